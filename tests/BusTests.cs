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
            program.WriteBus("50 123 2 8 11 22 33 44 55 66 77 88", "55 124 2 0", "60 18FF0001 4 2 AA BB");
            Form1 form = StartedProgram.Form;
            form.Btn_Online.PerformClick();
            Assert.Equal("CAN status: ON-LINE", form.TSSL_Status.Text);
            Assert.Equal("Offline", form.Btn_Online.Text);
            Assert.False(form.HardwareSettingToolStripMenuItem.Enabled);

            // a frame with no data bytes is a frame too
            Assert.True(StartedProgram.Pump(3000, () => form.CLB_CAN_ID_List.Items.Count == 3));
            Assert.Equal(new object[] { "0123", "0124", "18FF0001" }, form.CLB_CAN_ID_List.Items.Cast<object>());
            Assert.Equal(new object[] { "0123", "0124", "18FF0001" }, form.CLB_DataLog.Items.Cast<object>());

            form.CLB_CAN_ID_List.SetItemChecked(2, true);
            form.CLB_CAN_ID_List.SelectedIndex = 2;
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

        [Fact]
        public void Enable_All_opens_and_closes_every_tab_and_Clear_All_empties_the_lists()
        {
            Form1 form = StartedProgram.Form;
            program.WriteBus("50 123 2 1 01", "60 456 2 1 02", "70 1ABCDEF 4 1 03");
            form.Btn_Online.PerformClick();
            Assert.True(StartedProgram.Pump(3000, () => form.CLB_CAN_ID_List.Items.Count == 3));
            Assert.Equal(0, form.TabControl1.TabPages.Count);

            form.cb_EnableAll.Checked = true;
            Assert.Equal(new[] { "0123", "01ABCDEF", "0456" }, form.TabControl1.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Equal(3, form.CLB_CAN_ID_List.CheckedItems.Count);
            form.cb_EnableAll.Checked = false;
            Assert.Equal(0, form.TabControl1.TabPages.Count);
            Assert.Equal(0, form.CLB_CAN_ID_List.CheckedItems.Count);

            form.btn_Clean_ALL_Buffer.PerformClick();
            Assert.Empty(form.CLB_CAN_ID_List.Items);
            Assert.Empty(form.CLB_DataLog.Items);
            Assert.Equal("Bus Load (Peak):00.00%, (Current):00.00%", form.lb_Busload.Text);

            // the buffers start again: an ID seen after Clear All opens its own tab
            form.cb_EnableAll.Checked = true;
            form.Btn_Online.PerformClick();
            form.Btn_Online.PerformClick();
            Assert.True(StartedProgram.Pump(3000, () => form.TabControl1.TabPages.Count == 3));
            Assert.Equal("0123", form.TabControl1.TabPages[0].Text);
        }

        [Fact]
        public void Bus_load_is_shown_every_4_seconds_and_Reset_zeroes_the_peak()
        {
            Form1 form = StartedProgram.Form;
            program.WriteBus(Enumerable.Range(1, 200).Select(i => (i * 10) + " 123 2 8 00 00 00 00 00 00 00 00").ToArray());
            form.Btn_Online.PerformClick();
            Assert.Equal("Bus Load (Peak):00.00%, (Current):00.00%", form.lb_Busload.Text);
            Assert.True(StartedProgram.Pump(5000, () => !form.lb_Busload.Text.Contains("00.00")));
            var load = System.Text.RegularExpressions.Regex.Match(form.lb_Busload.Text, @"^Bus Load \(Peak\):([\d.]+)%, \(Current\):([\d.]+)%$");
            Assert.True(load.Success, form.lb_Busload.Text);
            Assert.True(double.Parse(load.Groups[2].Value) >= 0.43);   // at least 200 frames of 108 bits in 4 s at 500K
            Assert.Equal(load.Groups[1].Value, load.Groups[2].Value);

            form.Bus_Load_Refresh.PerformClick();
            Assert.Equal("Bus Load (Peak):00.00%, (Current):00.00%", form.lb_Busload.Text);
            Assert.Equal(0, form.Busload_Progressbar.Value);
            Assert.True(StartedProgram.Pump(5000, () => form.lb_Busload.Text == "Bus Load (Peak):0%, (Current):0%"));
        }

        [Fact]
        public void Error_frames_are_counted_logged_when_asked_and_cleared()
        {
            Form1 form = StartedProgram.Form;
            form.SaveLogFileAsToolStripMenuItem.Enabled = true;   // logging is licensed only: behind the check
            string log = System.IO.Path.Combine(program.Folder, "errors.log");
            StartedProgram.Dialogs(() => form.SaveLogFileAsToolStripMenuItem.PerformClick(), d => StartedProgram.Choose(d, log));
            form.cb_LogErrorFrame.Checked = true;
            form.lblErrorFrameCnt.Text = "0";
            program.WriteBus("50 0 32 0", "60 0 32 0", "70 0 32 0");
            form.Btn_Online.PerformClick();
            Assert.True(StartedProgram.Pump(3000, () => form.lblErrorFrameCnt.Text == "3"));
            form.cb_LogErrorFrame.Checked = false;

            string[] lines = System.IO.File.ReadAllText(log).Split(new[] { "\r\n" }, System.StringSplitOptions.None);
            Assert.Equal("ID\tDLC\tD0\tD1\tD2\tD3\tD4\tD5\tD6\tD7\tTimestamp", lines[3]);
            Assert.Equal(new[] { "****\tErrorFrame\t\t\t\t\t\t\t\t50", "****\tErrorFrame\t\t\t\t\t\t\t\t60", "****\tErrorFrame\t\t\t\t\t\t\t\t70" }, lines.Skip(4).Take(3));

            form.Button1.PerformClick();
            Assert.Equal("0", form.lblErrorFrameCnt.Text);
        }
    }
}
