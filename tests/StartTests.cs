using System.Linq;
using System.Windows.Forms;
using CAN3_Monitor;
using Xunit;

namespace CAN3Monitor.Tests
{
    [Collection("program")]
    public class StartTests
    {
        private readonly StartedProgram program;

        public StartTests(StartedProgram program)
        {
            this.program = program;
        }

        [Fact]
        public void Start_fills_the_status_bar_and_opens_Device_Configuration()
        {
            Form1 form = StartedProgram.Form;
            Assert.True(program.DeviceConfigShown);
            Assert.True(form.Visible);
            Assert.Equal("H/W: 1 - Kvaser Virtual CAN Driver (channel 0)", form.TSSL_Hardware_Type.Text);
            Assert.Equal("Baudrate: 500K", form.TSSL_Baudrate.Text);
            Assert.Equal("S/P: 62.5%", form.TSSL_Sample.Text);
            Assert.Equal("SJW: 1", form.TSSL_SJW.Text);
            Assert.Equal("Log File not created/opened", form.TSSL_Log_File.Text);
        }

        [Fact]
        public void F_and_CS_signals_decode_through_the_formula_parser()
        {
            string ini = program.WriteIni("decode.ini", StartedProgram.Header,
                "@Periodic,291,Engine,8,S,100",
                "291,Temperature,0,8,0,F,(D)*0.25-40,degC",
                "291,Check,56,8,0,CS,B0^B1^B2");
            var layer = new Data_Process_Layer(ini);
            Assert.True(layer.Database_Ready);
            byte[] data = { 100, 0, 0, 0, 0, 0, 0, 0 };
            byte[] good = { 0x12, 0x34, 0x56, 0, 0, 0, 0, 0x70 };
            byte[] bad = { 0x12, 0x34, 0x56, 0, 0, 0, 0, 0x71 };

            string[,] info = layer.Generate_Info(291, data, good);
            Assert.Equal("Temperature", info[0, 0]);
            Assert.Equal("-15", info[0, 4]);
            Assert.Equal(" degC", info[0, 5]);
            Assert.Equal("(Correct)", info[1, 5]);
            Assert.Equal("(Checksums Error)", layer.Generate_Info(291, data, bad)[1, 5]);
        }
    }
}
