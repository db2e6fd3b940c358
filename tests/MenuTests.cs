using CAN3_Monitor;
using Xunit;

namespace CAN3Monitor.Tests
{
    [Collection("program")]
    public class MenuTests
    {
        private static Form1 StartAnother()
        {
            var form = new Form1();
            StartedProgram.Dialogs(() => form.Show());
            return form;
        }

        [Fact]
        public void Help_shows_the_EULA_and_About_dialogs()
        {
            Form1 form = StartedProgram.Form;
            Assert.Equal(new[] { "EULA" }, StartedProgram.Dialogs(() => form.License_Menu.PerformClick(), d => StartedProgram.Choose(d, "OK")));
            Assert.Equal(new[] { "About CAN3 Monitor" }, StartedProgram.Dialogs(() => form.About_Menu.PerformClick(), d => StartedProgram.Choose(d, "OK")));
            Assert.Contains("CAN3 Monitor", CAN3_Monitor.My.MyProject.Forms.About.Label1.Text);
        }

        [Fact]
        public void Exit_asks_first_and_closes_on_Yes()
        {
            Form1 form = StartAnother();
            Assert.Equal(new[] { "CAN3 Monitor" }, StartedProgram.Dialogs(() => form.ExitToolStripMenuItem.PerformClick(), d => StartedProgram.Choose(d, "No")));
            Assert.False(form.IsDisposed);
            StartedProgram.Dialogs(() => form.ExitToolStripMenuItem.PerformClick(), d => StartedProgram.Choose(d, "Yes"));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void The_demo_counts_down_in_the_title_and_closes_when_its_time_is_up()
        {
            Form1 form = StartAnother();
            Assert.True(form.DEMO_TIMER.Enabled);
            form.demo_count = 3;
            Assert.True(StartedProgram.Pump(2000, () => form.Text.EndsWith("00:00:02 Remaining")));
            Assert.Equal("CAN3 Monitor - Parameter File(INI) Not Loaded - 00:00:02 Remaining", form.Text);
            Assert.Equal(new[] { "Demo time's up" }, StartedProgram.Dialogs(() => StartedProgram.Pump(3000, () => form.IsDisposed)));
            Assert.True(form.IsDisposed);
        }
    }
}
