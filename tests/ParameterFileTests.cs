using System.Linq;
using CAN3_Monitor;
using Xunit;

namespace CAN3Monitor.Tests
{
    [Collection("program")]
    public class ParameterFileTests
    {
        private readonly StartedProgram program;

        public ParameterFileTests(StartedProgram program)
        {
            this.program = program;
        }

        private Data_Process_Layer Load(bool unicode, string header, params string[] lines) =>
            new Data_Process_Layer(program.WriteIni("rules.ini", unicode, new[] { header }.Concat(lines).ToArray()));

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Reads_the_header_and_message_lines_in_both_encodings(bool unicode)
        {
            var layer = Load(unicode, "WT CAN Message Data Initialisation File, 11060901, Bus Test, IN_FLSB",
                "@Periodic,291,Engine,8,S,100", "@Event,1000,Diag,4,E,50,3", "short");
            Assert.True(layer.FileValidation && layer.VersionValidation && layer.Database_Ready);
            Assert.Equal("Bus Test", layer.Project_Title);
            Assert.Equal(0, layer.DataNotation);

            Data_Process_Layer.CAN_MESSAGE engine = layer.Get_CAN_Message(291), diag = layer.Get_CAN_Message(1000);
            Assert.Equal(new object[] { "Engine", 8, true, 2, 100 }, new object[] { engine.CAN_NAME, engine.CAN_DLC, engine.CAN_TYPE, engine.CAN_EXTENSION, engine.CAN_INTERVAL });
            Assert.Equal(new object[] { "Diag", false, 4, 3 }, new object[] { diag.CAN_NAME, diag.CAN_TYPE, diag.CAN_EXTENSION, diag.CAN_REPEAT });
            Assert.Equal("ID:3E8h    DLC:4    Message Type:Event    Interval:50    No.of Repeat:3", diag.CAN_ID_LABEL.Text);
        }

        [Fact]
        public void Validates_the_header_and_version_and_lists_the_lines_in_error()
        {
            Assert.False(Load(false, "WT Something Else, 11060901, P, MN_FLSB").FileValidation);
            var old = Load(false, "WT CAN Message Data Initialisation File, 10000000, P, MN_FLSB");
            Assert.True(old.FileValidation);
            Assert.False(old.VersionValidation);

            var layer = Load(false, "WT CAN Message Data Initialisation File, 11060901, P, MN_FLSB",
                "@Periodic,x,NoId,8,S,100", "@Periodic,291,Engine,8,S,100", "291,NoLsb,x,8,0,S", "999,NoMessage,0,8,0,S", "291,Good,0,8,0,S");
            Assert.False(layer.Database_Ready);
            Assert.Equal(new[] { "@Periodic,x,NoId,8,S,100", "291,NoLsb,x,8,0,S", "999,NoMessage,0,8,0,S" }, layer.Get_Syntax_Error().Cast<string>());
        }

        // A signal 8 bits wide at lsb 12 of the bytes AB CD: where each notation takes its bits from.
        [Theory]
        [InlineData("MN_FLSB", 2, 0xBC)]
        [InlineData("MN_BLSB", 4, 0x0A)]
        [InlineData("IN_FLSB", 0, 0x0C)]
        [InlineData("XX", 2, 0xBC)]
        public void Raw_values_follow_the_notation(string notation, int expected, long raw)
        {
            var layer = Load(false, "WT CAN Message Data Initialisation File, 11060901, P, " + notation);
            Assert.Equal(expected, layer.DataNotation);
            Assert.Equal(raw, layer.Get_Raw_Data_Value(12, 8, new byte[] { 0xAB, 0xCD, 0, 0, 0, 0, 0, 0 }, 0, 2));
        }

        [Fact]
        public void Each_signal_type_is_decoded_with_its_fields_and_defaults()
        {
            var layer = Load(false, StartedProgram.Header, "@Periodic,291,Engine,8,S,100",
                "291,Temp,0,8,0,F,(D)-40,degC,255=Not available",
                "291,Gear,8,2,0,V,0=Park,1=Drive,[DEFAULT=Unknown]",
                "291,Lamp,16,1,0,B,B0:Lamp on",
                "291,Flags,24,2,0,B,B0:Left,B1:Right",
                "291,Mode,32,8,0,G,Normal",
                "291,Spare,40,8,0,S",
                "291,Counter,48,4,0,AC",
                "291,Roll,52,4,0,RC,(D),cnt,10 {rolling}",
                "291,Alone,56,1,0,B");
            Assert.True(layer.Database_Ready);
            byte[] data = { 0xFF, 0x02, 0x01, 0x02, 0x07, 0x09, 0x30, 0x00 };
            byte[] previous = { 0x50, 0x01, 0, 0, 0, 0, 0x05, 0 };
            string[,] info = layer.Generate_Info(291, data, previous);

            string[] Row(int i) => Enumerable.Range(0, 7).Select(c => info[i, c]).ToArray();
            Assert.Equal(new[] { "Temp", "00", "08", "FF", "-", " Not available", "(F).." }, Row(0));
            Assert.Equal(new[] { "Gear", "08", "02", "2", "2", " Unknown", "(V).." }, Row(1));
            Assert.Equal(new[] { "", "B0:1 (Lamp on)", "(B).." }, Row(2).Skip(4));
            Assert.StartsWith(" ---\r\n", info[3, 5]);
            Assert.EndsWith("B0:0 (Left)\r\n" + new string(' ', 67) + "B1:1 (Right)", info[3, 5]);
            Assert.Equal(new[] { "7", "Normal\r\n", "(G).." }, Row(4).Skip(4));
            Assert.Equal(new[] { "9", "(S).." }, new[] { info[5, 4], info[5, 6] });
            Assert.Equal(new[] { "5", "(AC)." }, new[] { info[6, 4], info[6, 6] });
            Assert.Equal(new[] { "3", "(RC)." }, new[] { info[7, 4], info[7, 6] });
            Assert.Equal(new[] { "", "B0:0 (", "(B).." }, Row(8).Skip(4));
            var roll = (Data_Process_Layer.CAN_SIGNAL)layer.Get_CAN_Message(291).CAN_SIGNALS[7];
            Assert.Equal(new object[] { "cnt", 10, "rolling" }, new object[] { roll.CAN_SIGNAL_UNIT, roll.ROLLING_COUNTER_INTERVAL, roll.Signal_Comment });

            data[1] = 0x01;
            data[0] = 100;
            info = layer.Generate_Info(291, data, previous);
            Assert.Equal(new[] { "60", " degC" }, new[] { info[0, 4], info[0, 5] });
            Assert.Equal(" Drive", info[1, 5]);
            Assert.Null(layer.Generate_Info(0x7FF, data, previous));
        }

        // Read_File, the reader of the plain-text form of the file
        [Fact]
        public void The_plain_text_reader_keeps_checksums_and_the_bracketed_defaults()
        {
            string plain = System.IO.Path.Combine(program.Folder, "plain.ini");
            System.IO.File.WriteAllLines(plain, new[] { StartedProgram.Header, "@Periodic,291,Engine,8,S,100",
                "291,Sum,0,8,0,CS,B1+B2", "291,Gear,8,2,0,V,0=Park,[3=Unknown]", "291,Lamp,16,2,0,B,[2=Off],B0:Left" });
            Data_Process_Layer layer = null;
            StartedProgram.Dialogs(() => layer = new Data_Process_Layer(plain));   // not the encoded form: its message is closed
            layer.Read_File();

            Assert.True(layer.Database_Ready);
            var signals = layer.Get_CAN_Message(291).CAN_SIGNALS.Cast<Data_Process_Layer.CAN_SIGNAL>().ToArray();
            Assert.Equal(new[] { "CS", "V", "B" }, signals.Select(s => s.CAN_SIGNAL_TYPE));
            Assert.Equal(new object[] { 3L, "Unknown", 2L, "Off" }, new object[] { signals[1].CAN_FORMULA_DEFAULT_VALUE,
                signals[1].CAN_FORMULA_DEFAULT_DESCRIPTION, signals[2].CAN_FORMULA_DEFAULT_VALUE, signals[2].CAN_FORMULA_DEFAULT_DESCRIPTION });
        }

        [Fact]
        public void An_access_key_that_fails_a_check_is_refused()
        {
            var device = new Verify_Device();
            ulong ean = 0x7330130006836;
            long serial = 12345;
            byte eanT = 0, serialT = 0;
            device.Get_EANT_SerialT(ean, serial, ref eanT, ref serialT);

            byte[] Key(byte b0, byte b1)
            {
                var key = new byte[] { b0, b1, 7, 0, 0, 0, 0, 0 };
                byte company = 1, sum = 0;
                device.Generate_CheckSum(ref key[0], ref key[1], ref key[2], ref key[3], ref key[4], ref company, ref sum);
                key[5] = sum;
                return key;
            }

            byte[] badChecksum = Key(eanT, serialT);
            badChecksum[5]++;
            foreach (byte[] key in new[] { badChecksum, Key((byte)(eanT + 1), serialT), Key(eanT, (byte)(serialT + 1)) })
            {
                byte[] k = key;
                Assert.False(device.Verify_Data(ref ean, ref serial, ref k));
            }
        }
    }
}
