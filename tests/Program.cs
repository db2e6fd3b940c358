using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CAN3_Monitor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CAN3Monitor.Tests
{
    // The program as a user starts it: Program.frm shown from a fresh work folder, with the
    // Device Configuration dialog that Form1_Load opens closed by OK.
    public class StartedProgram
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "can3-" + Guid.NewGuid().ToString("N"));

        public StartedProgram()
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MathsFormula.dll"), Path.Combine(Folder, "MathsFormula.dll"));
            Directory.SetCurrentDirectory(Folder);
            Environment.SetEnvironmentVariable("CANLIB_STANDIN_BUS", Path.Combine(Folder, "bus.txt"));
            WhenShown<DeviceConfig>(d => { DeviceConfigShown = true; d.OK_Button.PerformClick(); });
            Program.frm.Show();
            Pump(200);
        }

        public bool DeviceConfigShown;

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

        // Acts on the next form of type T that opens (a modal dialog), from inside its message loop.
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        // A parameter file in the encoded "WT" ASCII form that Data_Process_Layer reads: each byte
        // XOR 123 and 255 in turn, a line ending as an encoded 0.
        public string WriteIni(string name, params string[] lines)
        {
            var bytes = new System.Collections.Generic.List<byte>();
            foreach (char c in string.Join("\0", lines) + "\0")
                bytes.Add((byte)(c ^ (bytes.Count % 2 == 0 ? 123 : 255)));
            string path = Path.Combine(Folder, name);
            File.WriteAllBytes(path, bytes.ToArray());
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
