using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CAN3_Monitor;
using Xunit;

namespace CAN3Monitor.Tests
{
    [Collection("program")]
    public class FileTests
    {
        private readonly StartedProgram program;
        private readonly Form1 form = StartedProgram.Form;

        public FileTests(StartedProgram program)
        {
            this.program = program;
            StartedProgram.Offline();
            form.btn_Clean_ALL_Buffer.PerformClick();
            form.DEMO_TIMER.Enabled = false;
        }

        private System.Collections.Generic.List<string> Menu(MenuItem item, string path) =>
            StartedProgram.Dialogs(() => item.PerformClick(), d => StartedProgram.Choose(d, path));

        private void Receive(params string[] frames)
        {
            program.WriteBus(frames);
            form.Btn_Online.PerformClick();
            form.DEMO_TIMER.Enabled = false;   // Online starts it again; its countdown would change the title
            Assert.True(StartedProgram.Pump(3000, () => form.CLB_CAN_ID_List.Items.Count > 0));
        }

        [Fact]
        public void Load_parameter_file_names_the_title_tabs_and_notation_and_remembers_its_folder()
        {
            Receive("50 123 2 8 64 0 0 0 0 0 0 0");
            form.CLB_CAN_ID_List.SetItemChecked(0, true);
            form.CLB_CAN_ID_List.SelectedIndex = 0;
            string ini = program.WriteIni("good.ini", StartedProgram.Header, "@Periodic,291,Engine,8,S,100",
                "291,Temperature,0,8,0,F,(D)*0.25-40,degC");

            Assert.Equal(new[] { "Open" }, Menu(form.LoadDataFileToolStripMenuItem, ini));
            Assert.Equal("CAN3 Monitor - Test Project", form.Text);
            TabPage tab = form.TabControl1.SelectedTab;
            Assert.Equal("0123 Engine", tab.Text);
            Assert.Contains(tab.Controls.OfType<Label>(), l => l.Text == "Notation: Motorola Forward lsb");
            Assert.True(StartedProgram.Pump(2000, () => tab.Controls.OfType<TextBox>().Single().Text.Contains("-15 degC")));
            Assert.Equal(program.Folder, File.ReadAllText(form.CAN3MonIniFileName));
        }

        [Fact]
        public void Bad_parameter_files_give_their_message_and_load_nothing()
        {
            string header = program.WriteIni("header.ini", "WT Other File, 11060901, P, MN_FLSB", "@Periodic,291,Engine,8,S,100");
            string version = program.WriteIni("version.ini", "WT CAN Message Data Initialisation File, 10000000, P, MN_FLSB");
            string syntax = program.WriteIni("syntax.ini", StartedProgram.Header, "@Periodic,291,Engine,8,S,100", "291,Broken,x,8,0,F,(D),V");

            foreach (var (file, message) in new[] { (header, "File Validation"), (version, "Parameter (INI) File Version Validataion"), (syntax, "Syntax Error") })
            {
                Assert.Equal(new[] { "Open", message }, Menu(form.LoadDataFileToolStripMenuItem, file));
                Assert.Null(form.dataLayer);
            }
            Assert.Equal(new[] { "291,Broken,x,8,0,F,(D),V" }, new Data_Process_Layer(syntax).Get_Syntax_Error().Cast<string>());
        }

        // Logging is licensed only: the test starts behind the licence check, with what it enables.
        [Theory]
        [InlineData("Create/Open Log File (*.log)", "0123\t2\t0A\tFF\t00\t00\t00\t00\t00\t00\t500\t 0.450")]
        [InlineData("Create/Open Ascii File (*.asc)", "   0.500000 1 123             Rx   d 2 0A FF                    ID = 291")]
        public void Ticked_ids_are_logged_to_the_file_set_from_the_menu(string menu, string line)
        {
            form.CLB_DataLog.Enabled = true;
            form.SaveLogFileAsToolStripMenuItem.Enabled = true;
            string log = Path.Combine(program.Folder, Guid.NewGuid().ToString("N") + (menu.Contains("Ascii") ? ".asc" : ".log"));
            Assert.Equal(new[] { "Create/Save As" }, Menu(form.MenuItem1.MenuItems.Cast<MenuItem>().Single(m => m.Text == menu), log));
            Assert.Equal("File Name: " + Path.GetFileName(log), form.TSSL_Log_File.Text);
            Assert.Equal(program.Folder, File.ReadAllText(form.CAN3MonReplayFileName));

            Receive("50 123 2 2 0A FF", "500 123 2 2 0A FF", "600 123 2 2 0B FF");
            form.CLB_DataLog.SetItemChecked(0, true);
            Assert.True(StartedProgram.Pump(3000, () => File.ReadAllText(log).Contains("0B")));
            StartedProgram.Offline();

            string[] lines = File.ReadAllText(log).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Contains(line, lines);
            if (menu.Contains("Ascii"))
            {
                Assert.StartsWith("date ", lines[0]);
                Assert.Equal("Begin Triggerblock " + lines[0], lines[5]);
                Assert.Equal(new[] { "End Triggerblock", "" }, lines.Skip(lines.Length - 2));
            }
            else
            {
                Assert.Equal("CAN3 Monitor Version ", lines[0]);
                Assert.Equal("ID\tDLC\tD0\tD1\tD2\tD3\tD4\tD5\tD6\tD7\tTime\t GapTime", lines[3]);
                Assert.Equal(8, lines.Length);  // 4 header lines, 2 frames, a blank line at the end
            }
        }

        [Fact]
        public void Save_Setting_and_the_last_folders_are_read_back_at_the_next_start()
        {
            Menu(form.LoadDataFileToolStripMenuItem, program.WriteIni("folder.ini", StartedProgram.Header));
            object[] locked = null;
            var titles = StartedProgram.Dialogs(() => form.HardwareSettingToolStripMenuItem.PerformClick(), d =>
            {
                var config = (DeviceConfig)d;
                // demo mode: the bit timing is forced to 500K / 62.5% / SJW 1 and locked
                locked = new object[] { config.CB_Baudrate.Text, config.CB_SamplingPoint.Text, config.CB_SJW.Text,
                    config.CB_Baudrate.Enabled || config.CB_SamplingPoint.Enabled || config.CB_SJW.Enabled };
                config.CB_Baudrate.SelectedIndex = 5;        // a licensed user's choice
                config.CB_SamplingPoint.SelectedIndex = 4;
                config.CB_SJW.SelectedIndex = 1;
                config.btn_Save.PerformClick();
            });
            Assert.Equal(new[] { "Device Configuration" }, titles);
            Assert.Equal(new object[] { "500K", "62.5%", "1", false }, locked);
            Assert.Equal(new object[] { -3, 5, 2, 2, "Baudrate: 250K", "S/P: 75%", "SJW: 2" },
                new object[] { form.baudrate, form.tseg1, form.tseg2, form.sjw, form.TSSL_Baudrate.Text, form.TSSL_Sample.Text, form.TSSL_SJW.Text });
            Assert.Equal("DeviceBaudrateIdx: 5\r\nDeviceSamplingPointIdx: 4\r\nDeviceSJWIdx: 1\r\n", File.ReadAllText(form.CAN3DatFileName));

            // The next start, on a card the licence check cannot identify: its warning comes after
            // the settings are read, before Device Configuration forces the demo's bit timing.
            var next = new Form1();
            int[] read = null;
            Environment.SetEnvironmentVariable("CANLIB_STANDIN_EAN", "0");
            try
            {
                titles = StartedProgram.Dialogs(() => next.Show(), d =>
                {
                    read = read ?? new[] { next.BaudrateIdx, next.SamplingPointIdx, next.SJWIdx };
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("CANLIB_STANDIN_EAN", null);
                next.Close();
            }
            Assert.Equal(new[] { 5, 4, 1 }, read);
            Assert.Equal(new[] { "Warning", "Warning", "Warning", "Device Configuration" }, titles);
            Assert.Equal(program.Folder, next.fileOpenDirectory);
            Assert.Equal(program.Folder, next.fileReplayDirectory);
        }
    }
}
