using System.Linq;
using System.Windows.Forms;
using CAN3_Monitor;
using Xunit;

namespace CAN3Monitor.Tests
{
    [Collection("program")]
    public class BusTests
    {
        private readonly StartedProgram program;

        public BusTests(StartedProgram program)
        {
            this.program = program;
            StartedProgram.Offline();
            StartedProgram.Form.btn_Clean_ALL_Buffer.PerformClick();
            StartedProgram.Form.dataLayer = null;
        }

        [Fact]
        public void Online_lists_received_ids_and_shows_their_bytes_then_Offline_leaves_the_bus()
        {
            program.WriteBus("50 123 2 8 11 22 33 44 55 66 77 88", "60 18FF0001 4 2 AA BB");
            Form1 form = StartedProgram.Form;
            form.Btn_Online.PerformClick();
            Assert.Equal("CAN status: ON-LINE", form.TSSL_Status.Text);
            Assert.Equal("Offline", form.Btn_Online.Text);
            Assert.False(form.HardwareSettingToolStripMenuItem.Enabled);

            Assert.True(StartedProgram.Pump(3000, () => form.CLB_CAN_ID_List.Items.Count == 2));
            Assert.Equal(new object[] { "0123", "18FF0001" }, form.CLB_CAN_ID_List.Items.Cast<object>());
            Assert.Equal(new object[] { "0123", "18FF0001" }, form.CLB_DataLog.Items.Cast<object>());

            form.CLB_CAN_ID_List.SetItemChecked(1, true);
            form.CLB_CAN_ID_List.SelectedIndex = 1;
            TabPage tab = form.TabControl1.SelectedTab;
            Assert.Equal("18FF0001", tab.Text);
            Label[] bytes = tab.Controls.OfType<Label>().Where(l => l.BackColor == System.Drawing.Color.LightGray).ToArray();
            Assert.True(StartedProgram.Pump(2000, () => bytes.Any(l => l.Text == "AA")));
            Assert.Contains(tab.Controls.OfType<Label>(), l => l.Text == "Mode: Extended (29bits)");
            Assert.Contains(tab.Controls.OfType<TextBox>(), t => t.Text == "<Parameter Database not loaded>");

            form.Btn_Online.PerformClick();
            Assert.Equal("CAN status: OFF-LINE", form.TSSL_Status.Text);
            Assert.False(Kvaser_Functions.KF_ACTIVATED);
            Assert.True(form.HardwareSettingToolStripMenuItem.Enabled);
        }
    }
}
