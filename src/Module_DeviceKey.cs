using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace CAN3_Monitor
{
    sealed class Module_DeviceKey
    {
        public static bool Check_Device()
        {
            bool allowLED;
            byte[] accessKeyfromCardFunc;

            Verify_Device checkDevice = new Verify_Device();
            allowLED = false;
			if (Kvaser_Functions.KF_ACTIVATED)
			{
				Kvaser_Functions.DeActivateCAN();
			}
            Kvaser_Functions.ActivateCAN(Program.frm.hardwareChannel, Program.frm.baudrate, Program.frm.tseg1, Program.frm.tseg2, Program.frm.sjw, Program.frm.noOfSample);

            ulong EANNum = Conversions.ToULong(Kvaser_Functions.Get_EAN_Number(Program.frm.hardwareChannel));
            long SerialNum = Kvaser_Functions.Get_Serial_Number(Program.frm.hardwareChannel);
            accessKeyfromCardFunc = Kvaser_Functions.Get_Customer_Data();

			Kvaser_Functions.DeActivateCAN();
			Kvaser_Functions.KF_ACTIVATED = false;
			if ((EANNum == 0L) | (SerialNum == 0L) | (EANNum == 0) | SerialNum == 0L)
			{
				string messBox;
				messBox = "Unidentified EAN or Serial number found!" + "\r\n\r\n";
				MessageBox.Show(messBox + "Please contact supplier for details.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
			}
			string pcicardDescrip;
			pcicardDescrip = "";
			switch (EANNum)
			{
				case 2026405030277897UL:
					pcicardDescrip = "PCIcanx 4xHS";
					break;
				case 2026405030277910UL:
					pcicardDescrip = "PCIcanx HS/HS";
					break;
				case 2026405030277923UL:
					pcicardDescrip = "PCIcanx HS";
					break;
				case 2026405030277985UL:
					pcicardDescrip = "PCI104 + HS/HS IDC";
					break;
				case 2026405030278201UL:
					pcicardDescrip = "PCIcanx II HS/HS";
					break;
				case 2026405030278214UL:
					pcicardDescrip = "PCIcanx II HS";
					break;
				case 2026405030278433UL:
					pcicardDescrip = "PCI104+ HS/HS";
					break;
				case 2026405030281300UL:
					pcicardDescrip = "PCIEcan HS/HS";
					break;
				case 2026405030281797UL:
					pcicardDescrip = "PCI104 HS/HS IDC";
					break;
				case 2026405030281810UL:
					pcicardDescrip = "PCIEcan HS";
					break;
				case 2026405030282114UL:
					pcicardDescrip = "PCI104 HS/HS";
					break;
				case 2026405030291510UL:
					allowLED = true;
					pcicardDescrip = "PCIEcan 4xHS";
					break;
				case 2026405030291585UL:
					pcicardDescrip = "Mini PCI Express HS";
					break;
                case 2026405030294583UL:
                    pcicardDescrip = "Mini PCI Express 2xHS";
                    break;
            }


            if (accessKeyfromCardFunc == null)
			{
				if (!string.Equals(pcicardDescrip, "", StringComparison.Ordinal))
				{
					if (!GetAccessKeyFromFile(EANNum, SerialNum, ref accessKeyfromCardFunc))
					{
						string messBox;
						messBox = "EAN: " + Strings.Trim(Conversion.Hex(EANNum)) + "\r\n";
						messBox += "Serial No: " + Strings.Trim(Conversion.Str(SerialNum)) + "\r\n\r\n";
						messBox += "Access Key for device- " + pcicardDescrip + " not found!" + "\r\n\r\n";
						messBox += "Import Access Key file for the PCI card?";
						DialogResult r = MessageBox.Show(messBox, "CAN3 Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.None);
						if (r == DialogResult.Yes)
						{
                            Program.frm.OpenFileDialog1.Title = "PCI Access Key (Import)";
							Program.frm.OpenFileDialog1.Filter = "Data file (*.txt)|*.TXT|All file (*.*)|*.*";
							Program.frm.OpenFileDialog1.DefaultExt = "txt";
							Program.frm.OpenFileDialog1.FileName = "";

							if (Program.frm.OpenFileDialog1.ShowDialog() != DialogResult.OK)
							{
								return false;
							}
							else
							{
								string fileFullPath, fileName = "";
								fileFullPath = Program.frm.OpenFileDialog1.FileName;
								for (int i = Strings.Len(fileFullPath); i >= 1; i += -1)
								{
									if (string.Equals(Strings.Mid(fileFullPath, i, 1), System.IO.Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
									{
										fileName = Strings.Mid(fileFullPath, i + 1, Strings.Len(fileFullPath) - i);
										break;
									}
								}
                                FileSystem.FileCopy(fileFullPath, System.IO.Path.Combine(Program.frm.fileDeviceDataDir, fileName));

								//restart the application
								Application.Restart();
								return false;
							}
						}
						else
						{
							return false;
						}
					}
				}
				else
				{
					return false;
				}
			}

			if (checkDevice.Verify_Data(ref EANNum, ref SerialNum, ref accessKeyfromCardFunc))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        static bool GetAccessKeyFromFile(ulong EANNum, long SerialNum, ref byte[] CustomerKey)
        {
            byte[] framebytetemp = new byte[8];

            string eanNumHex;
            eanNumHex = ("000000" + Strings.Trim(Conversion.Hex((long)EANNum & 0xFFFFFFL)));
            //'L- means Long, the number is long integer,
            eanNumHex = Strings.Right(eanNumHex, 6);


            string sternString, serialNum;
            serialNum = Strings.Trim(Conversion.Str(SerialNum & 268435455L));
            sternString = eanNumHex + "-" + serialNum;
            string fileNameGetFolder;
            //'******** read file from folder and check every file names' have the constructed filename or not
            fileNameGetFolder = FileSystem.Dir(System.IO.Path.Combine(Program.frm.fileDeviceDataDir, "*.txt"), FileAttribute.Normal);

            while (!string.IsNullOrEmpty(fileNameGetFolder))
            {
                if (Strings.InStr(1, fileNameGetFolder, sternString, Microsoft.VisualBasic.CompareMethod.Text) != 0)
                {
                    short i;
                    int inStrNum;
                    string strlineinput_EAN_SerialNum;
                    string rawgetstring;
                    FileSystem.FileOpen(2, System.IO.Path.Combine(Program.frm.fileDeviceDataDir, fileNameGetFolder), OpenMode.Input, OpenAccess.Read, OpenShare.Default, -1);
                    strlineinput_EAN_SerialNum = FileSystem.LineInput(2);
                    FileSystem.FileClose(2);
                    inStrNum = Strings.InStr(1, strlineinput_EAN_SerialNum, serialNum, CompareMethod.Text);
                    if (string.Equals(strlineinput_EAN_SerialNum, "", StringComparison.Ordinal) | inStrNum == 0)
                    {
                        break;
                    }
                    else
                    {
                        strlineinput_EAN_SerialNum = Strings.Trim(Strings.Mid(strlineinput_EAN_SerialNum, inStrNum + Strings.Len(serialNum) + 1, 24));
                        i = 1;
                        inStrNum = 1;
                        do
                        {
                            rawgetstring = "&H" + Strings.Mid(strlineinput_EAN_SerialNum, i, 2);
                            framebytetemp[inStrNum - 1] = (byte)Math.Round(Conversion.Val(rawgetstring));
                            i = (short)(i + 3);
                            inStrNum = (short)(inStrNum + 1);
                        }
                        while (inStrNum <= 8);
                        CustomerKey = framebytetemp;
                        return true;
                    }
                }

                fileNameGetFolder = FileSystem.Dir();
            }
            return false;
        }
    }

    public class Verify_Device
    {
        public Verify_Device()
        {
        }

        [System.CLSCompliant(false)]
        protected internal bool Verify_Data(ref ulong ean, ref long serial, ref byte[] customerdata)
        {
            byte variable2 = 0;
            byte companyCode = 1;
            byte serialT = 0, eanT = 0, byte0 = 0, byte1 = 0;
            bool return_out;

            return_out = false;

            Generate_CheckSum(ref customerdata[0], ref customerdata[1], ref customerdata[2], ref customerdata[3], ref customerdata[4], ref companyCode, ref variable2);
            if (variable2.Equals(customerdata[5]))
            {
                return_out = true;
            }
            else
            {
                return_out = false;
                return return_out;
            }
            Get_EANT_SerialT(ean, serial, ref eanT, ref serialT);
            if (eanT.Equals(customerdata[0]))
            {
                return_out = true;
            }
            else
            {
                return_out = false;
                return return_out;
            }
            if (serialT.Equals(customerdata[1]))
            {
                return_out = true;
            }
            else
            {
                return_out = false;
                return return_out;
            }
            Get_Byte0_Byte1(eanT, serialT, customerdata[2], ref byte0, ref byte1);
            if (byte0.Equals(customerdata[3]))
            {
                return_out = true;
            }
            else
            {
                return_out = false;
                return return_out;
            }
            if (byte1.Equals(customerdata[4]))
            {
                return_out = true;
            }
            else
            {
                return_out = false;
                return return_out;
            }
            return return_out;
        }

        protected internal void Get_Byte0_Byte1(byte ean, byte serial, int randomSeed, ref byte byte0, ref byte byte1)
        {
            int value, tempMultiply;
            int apple = 0;
            byte bittempp = BitConverter.GetBytes(randomSeed)[0];
            tempMultiply = ean;
            int pone = serial;
            value = tempMultiply * pone;
            apple = 65535 & ((value ^ 0xff0) + 192);
            for (int green = 0; green <= 7; green++)
            {
                    if (green <= 3)
                    {
                        apple = apple + Encoding(ref ean, (int)(bittempp & (long)Math.Round(Math.Pow(2.0, (double)green))));
                    }
                    else
                    {
                        apple = apple + Encoding(ref serial, (int)(bittempp & (long)System.Math.Round(System.Math.Pow(2.0, green))));
                    }
                    apple &= 1048575;
            }
                byte0 = (byte)(apple & 255);
                byte1 = (byte)(apple >> 8 & 255);
            
        }

        private int Encoding(ref byte eanSerial, int i)
        {
            int value;
            int num, variable_x, variable_y;
            switch (i)
            {
                case 1:
                    variable_x = ((int)(byte)(eanSerial << 0) + (eanSerial ^ 255));
                    break;
                case 2:
                    variable_x = (((eanSerial ^ 255) << 8) + eanSerial);
                    break;
                case 4:
                    variable_y = eanSerial;
                    variable_y = variable_y * variable_y;
                    variable_x = variable_y;
                    break;
                case 8:
                    variable_x = ((int)(byte)(eanSerial << 4) + 1285);
                    break;
                case 16:
                    variable_x = ((int)(byte)(eanSerial << 0) + (eanSerial ^ 255));
                    break;
                case 32:
                    variable_x = (((eanSerial ^ 255) << 8) + eanSerial);
                    break;
                case 64:
                    num = eanSerial;
                    num = num * num;
                    variable_x = num;
                    break;
                case 128:
                    variable_x = ((int)(byte)(eanSerial << 4) + 2570);
                    break;
                default:
                    variable_x = 2565;
                    break;
            }
            value = variable_x & 65535;
            return value;
        }

        [System.CLSCompliant(false)]
        protected internal void Get_EANT_SerialT(ulong ean, long serial, ref byte eanTByte, ref byte serialTByte)
        {
            byte[] eanByte;
            //register a 32-bit register for checking the byte data range
            int whole_ean = 0;
            int bitmax = 16777216;
            bitmax -= 1;
            eanTByte = 0;
            serialTByte = 0;
            eanByte = BitConverter.GetBytes(ean);
            byte[] serialByte = BitConverter.GetBytes(serial);
            int whole_serial = 0;
            for (int iz = 0; iz <= 7; iz++)
            {
                whole_ean = bitmax & (whole_ean + eanByte[iz]);
                whole_serial = bitmax & (whole_serial + serialByte[iz]);
                if (iz.Equals(7))
                {
                    whole_ean = bitmax & (whole_ean + 129);
                    whole_serial = bitmax & (whole_serial + 89);
                }
            }
            eanTByte = (byte)BitConverter.GetBytes(whole_ean)[0];
            serialTByte = (byte)BitConverter.GetBytes(whole_serial)[0];
        }

        protected internal void Generate_CheckSum(ref byte eanT, ref byte serialT, ref byte randomSeed, ref byte byte0, ref byte byte1, ref byte companyCode, ref byte checksum)
        {
            //'register a 56-bit register for checking the byte data range
            long checksumTemp;
            long longReg = 0L;
            checksum = 0;
            checksumTemp = 72057594037927936L;
            checksumTemp -= 1L;
            longReg = checksumTemp & checked(longReg + eanT);
            longReg = checksumTemp & checked(longReg + serialT);
            longReg = checksumTemp & checked(longReg + randomSeed);
            longReg = checksumTemp & checked(longReg + byte0);
            longReg = checksumTemp & checked(longReg + byte1);
            longReg = checksumTemp & checked(longReg + companyCode);
            longReg = checksumTemp & checked(longReg + 1L);
            checksum = System.BitConverter.GetBytes(longReg)[0];
        }

        protected internal void Generate_String(ref byte eanT, ref byte serialT, ref byte randomSeed, ref byte byte0, ref byte byte1, ref byte companyCode, ref byte checksum)
        {
            string sternString;
            sternString = "-00";
            sternString = "0" + Conversion.Hex(companyCode) + sternString;
            if (sternString.Length == 5)
            {
                sternString = "-" + sternString;
            }
            else
            {
                sternString = "-" + sternString.Substring(1);
            }
            sternString = "0" + Conversion.Hex(checksum) + sternString;
            if (sternString.Length == 8)
            {
                sternString = "-" + sternString;
            }
            else
            {
                sternString = "-" + sternString.Substring(1);
            }
            sternString = "0" + Conversion.Hex(byte1) + sternString;
            if (sternString.Length == 11)
            {
                sternString = "-" + sternString;
            }
            else
            {
                sternString = "-" + sternString.Substring(1);
            }
            sternString = "0" + Conversion.Hex(byte0) + sternString;
            if (sternString.Length == 14)
            {
                sternString = "-" + sternString;
            }
            else
            {
                sternString = "-" + sternString.Substring(1);
            }
            sternString = "0" + Conversion.Hex(randomSeed) + sternString;
            if (sternString.Length == 17)
            {
                sternString = "-" + sternString;
            }
            else
            {
                sternString = "-" + sternString.Substring(1);
            }
            sternString = "0" + Conversion.Hex(serialT) + sternString;
            if (sternString.Length == 20)
            {
                sternString = "-" + sternString;
            }
            else
            {
                sternString = "-" + sternString.Substring(1);
            }
            sternString = "0" + Conversion.Hex(eanT) + sternString;
            if (sternString.Length == 23)
            {
                sternString = sternString;
            }
            else
            {
                sternString = sternString.Substring(1);
            }
        }

    }
}
