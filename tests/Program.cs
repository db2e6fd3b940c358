using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CAN3_Monitor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CAN3Monitor.Tests
{
    // The program as a user starts it: Program.frm shown from a fresh work folder, the Device
    // Configuration dialog that Form1_Load opens answered and closed.
    public class StartedProgram : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "can3-" + Guid.NewGuid().ToString("N"));

        public StartedProgram()
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MathsFormula.dll"), Path.Combine(Folder, "MathsFormula.dll"));
            Directory.SetCurrentDirectory(Folder);
            Environment.SetEnvironmentVariable("CANLIB_STANDIN_BUS", Path.Combine(Folder, "bus.txt"));
            DeviceConfigShown = Dialogs(() => Program.frm.Show()).Contains("Device Configuration");
            // the file dialogs start here, not in "C:\" (missing on Linux, where Mono falls back
            // on folders that may be gone too)
            Program.frm.fileOpenDirectory = Program.frm.fileReplayDirectory = Folder;
        }

        public bool DeviceConfigShown;

        public void Dispose()
        {
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(Folder, true);
        }

        public static Form1 Form => Program.frm;

        // Runs the message loop (timers, dialogs) until the condition holds or the time is up.
        public static bool Pump(int milliseconds, Func<bool> until = null)
        {
            var clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (until != null && until()) return true;
                System.Threading.Thread.Sleep(10);
            }
            return until == null || until();
        }

        // Runs `during`, answering each dialog that opens meanwhile: `answer` gets it, then it is
        // closed if still open. Returns the titles of the dialogs, in order.
        public static List<string> Dialogs(Action during, Action<Form> answer = null)
        {
            var seen = new List<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // the innermost dialog only: one that opens another from its Load is still loading
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !(f is Form1));
                if (form == null || seen.Contains(form)) return;
                seen.Add(form);
                answer?.Invoke(form);
                if (form.Visible) form.Close();
            };
            timer.Start();
            try { during(); Pump(100); }
            finally { timer.Dispose(); }
            return seen.ConvertAll(f => f.Text);
        }

        // Answers a file dialog (Mono's) with a path, or a message box with one of its buttons.
        public static void Choose(Form dialog, string pathOrButton)
        {
            var controls = new List<Control>();
            for (int i = -1; i < controls.Count; i++)
                controls.AddRange((i < 0 ? dialog : controls[i]).Controls.Cast<Control>());
            Label label = controls.OfType<Label>().FirstOrDefault(l => l.Text == "File name:");
            ComboBox name = label == null ? null : controls.OfType<ComboBox>().OrderBy(c => System.Math.Abs(c.Top - label.Top)).First();
            if (name != null) name.Text = pathOrButton;
            controls.OfType<Button>().FirstOrDefault(b => name != null ? b.Text.Contains("Open") || b.Text.Contains("Save") : b.Text.Replace("&", "") == pathOrButton)?.PerformClick();
        }

        // A parameter file in the encoded form that Data_Process_Layer reads: each byte XOR 123
        // and 255 in turn, a line ending as an encoded 0; ASCII, or UTF-16 (two bytes a character).
        public string WriteIni(string name, params string[] lines) => WriteIni(name, false, lines);

        public string WriteIni(string name, bool unicode, params string[] lines)
        {
            byte[] plain = (unicode ? System.Text.Encoding.Unicode : System.Text.Encoding.ASCII).GetBytes(string.Join("\0", lines) + "\0");
            for (int i = 0; i < plain.Length; i++)
                plain[i] ^= (byte)(i % 2 == 0 ? 123 : 255);
            string path = Path.Combine(Folder, name);
            File.WriteAllBytes(path, plain);
            return path;
        }

        public const string Header = "WT CAN Message Data Initialisation File, 11060901, Test Project, MN_FLSB";

        public void WriteBus(params string[] frames) => File.WriteAllLines(Path.Combine(Folder, "bus.txt"), frames);

        public static void Offline()
        {
            if (Form.Btn_Online.Text == "Offline") Form.Btn_Online.PerformClick();
        }
    }

    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<StartedProgram> { }
}
