using System;
using System.IO;
using CAN3_Monitor;
using Xunit;

namespace CAN3Monitor.Tests
{
    [Collection("program")]
    public class LicenceTests : IDisposable
    {
        private readonly Form1 form = StartedProgram.Form;

        public LicenceTests()
        {
            StartedProgram.Offline();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("CANLIB_STANDIN_EAN", null);
            Environment.SetEnvironmentVariable("CANLIB_STANDIN_SERIAL", null);
        }

        [Fact]
        public void Without_an_access_key_Online_stays_in_demo_mode()
        {
            Assert.False(Module_DeviceKey.Check_Device());
            form.Btn_Online.PerformClick();
            Assert.True(form.DEMO_TIMER.Enabled);
            Assert.False(form.CLB_DataLog.Enabled);
            Assert.False(form.SaveLogFileAsToolStripMenuItem.Enabled);
            Assert.Equal("CAN status: ON-LINE", form.TSSL_Status.Text);
        }

        [Fact]
        public void A_PCI_card_is_offered_a_key_import_and_a_key_file_that_does_not_verify_is_refused()
        {
            Environment.SetEnvironmentVariable("CANLIB_STANDIN_EAN", "73-30130-00683-6");  // PCIEcan 4xHS
            Environment.SetEnvironmentVariable("CANLIB_STANDIN_SERIAL", "12345");
            bool granted = true;
            Assert.Equal(new[] { "CAN3 Monitor" }, StartedProgram.Dialogs(() => granted = Module_DeviceKey.Check_Device(), d => StartedProgram.Choose(d, "No")));
            Assert.False(granted);

            File.WriteAllText(Path.Combine(form.fileDeviceDataDir, "006836-12345.txt"), "73-30130-00683-6 12345 01-02-03-04-05-06-07-08\r\n");
            Assert.Empty(StartedProgram.Dialogs(() => granted = Module_DeviceKey.Check_Device()));
            Assert.False(granted);

            Environment.SetEnvironmentVariable("CANLIB_STANDIN_EAN", "0");
            Assert.Equal(new[] { "Warning" }, StartedProgram.Dialogs(() => granted = Module_DeviceKey.Check_Device()));
            Assert.False(granted);
        }
    }
}
