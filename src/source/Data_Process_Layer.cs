using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CAN3_Monitor
{
	public class Data_Process_Layer
	{
		#region * 1. Constructor------
		public Data_Process_Layer(string fileName)
		{
			// Bit order for specific Lsb
			motorola_forward_lsb = new int[]{56, 57, 58, 59, 60, 61, 62, 63,
                                          48, 49, 50, 51, 52, 53, 54, 55,
                                          40, 41, 42, 43, 44, 45, 46, 47,
                                          32, 33, 34, 35, 36, 37, 38, 39,
                                          24, 25, 26, 27, 28, 29, 30, 31,
                                          16, 17, 18, 19, 20, 21, 22, 23,
                                          8,  9, 10, 11, 12, 13, 14, 15,
                                          0,  1,  2,  3,  4,  5,  6,  7};

			intel_standard_lsb = new int[]{0,  1,  2,  3,  4,  5,  6,  7,
                                     8,  9, 10, 11, 12, 13, 14, 15,
                                     16, 17, 18, 19, 20, 21, 22, 23,
                                     24, 25, 26, 27, 28, 29, 30, 31,
                                     32, 33, 34, 35, 36, 37, 38, 39,
                                     40, 41, 42, 43, 44, 45, 46, 47,
                                     48, 49, 50, 51, 52, 53, 54, 55,
                                     56, 57, 58, 59, 60, 61, 62, 63};
			syntaxError = new ArrayList();
			DataNotation = Form1.CAN3Format.MotorolaFowardlsb;
			FileName = fileName;
			Database_Ready = false;

			New_IC();

		}
		#endregion
		
		#region * 2 Class & Structure
		public struct Buffer_Structure
		{
			public int busload;
			public TabPage tabPage;
			public Label[] TB_Data;
			public Label[] LB_Data;
			public Label LB_DataLength;
			public Label TB_DataLength;
			public Label LB_TimeStamp;
			public Label TB_TimeStamp;
			public Label LB_Frequency;
			public Label TB_Frequency;
			public Label LB_Message_Mode;
			public Label TB_Message_Mode;
			public Label lblDataNotation;
			public Label extended_label;
			public TextBox Text_Box;
			public int Frequency;
			public int factor;
			public int id;
			public bool isExtended;
			public long previous_time;
			public long current_time;
			public long time_counter;
			public byte[] current_datas;
			public byte[] previous_datas;
			public void Initialize_Data()
			{

				TB_Data = new Label [8];
				LB_Data = new Label [8];
				Frequency = 0;
				factor = 2;
				tabPage = new TabPage();
				tabPage.Font = new Font("Comic Sans MS",(float) 6.75, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				tabPage.Location = new Point(4, 24);
				tabPage.Size = new Size(610, 335);
				tabPage.Anchor = (AnchorStyles) (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
				tabPage.TabIndex = 0;
				tabPage.Text = id.ToString();
				for(int i=0;i<=7;i++)
				{
					TB_Data[i] = new Label();
					tabPage.Controls.Add(TB_Data[i]);
					TB_Data[i].TextAlign = ContentAlignment.MiddleCenter;
					TB_Data[i].Location = new Point(86 + (25 *i), 23);
					TB_Data[i].Size = new Size(22, 16);
					TB_Data[i].BackColor = Color.LightGray;

					LB_Data[i] = new Label();
					LB_Data[i].Text = "D" + i.ToString();
					tabPage.Controls.Add(LB_Data[i]);
					LB_Data[i].Font = new Font("Comic Sans MS",(float) 6.75, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
					LB_Data[i].TextAlign = ContentAlignment.MiddleCenter;
					LB_Data[i].Location = new Point(83 + (25 * i), 5);
					LB_Data[i].Size = new Size(25, 16);


				}
				
				TB_DataLength = new Label();
				tabPage.Controls.Add(TB_DataLength);
				TB_DataLength.TextAlign = ContentAlignment.MiddleCenter;
				TB_DataLength.Location = new Point(46, 23);
				TB_DataLength.Size = new Size(20, 16);
				TB_DataLength.BackColor = Color.LightGray;
				
				LB_DataLength = new Label();
				tabPage.Controls.Add(LB_DataLength);
				LB_DataLength.Font = new Font("Comic Sans MS",(float) 7.5, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				LB_DataLength.Location = new Point(18, 24);
				LB_DataLength.Size = new Size(40, 19);
				LB_DataLength.Text = "DLC:";
				
				TB_TimeStamp = new Label();
				tabPage.Controls.Add(TB_TimeStamp);
				TB_TimeStamp.TextAlign = ContentAlignment.MiddleCenter;
				TB_TimeStamp.Location = new Point(365, 5);
				TB_TimeStamp.Size = new Size(80, 16);
				TB_TimeStamp.BackColor = Color.LightGray;
				
				LB_TimeStamp = new Label();
				tabPage.Controls.Add(LB_TimeStamp);
				LB_TimeStamp.Font = new Font("Comic Sans MS",(float) 6.75, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				LB_TimeStamp.Location = new Point(290, 5);
				LB_TimeStamp.Size = new Size(80, 16);
				LB_TimeStamp.Text = "Time Stamp";
				
				LB_Frequency = new Label();
				tabPage.Controls.Add(LB_Frequency);
				LB_Frequency.Font = new Font("Comic Sans MS",(float) 6.75, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				LB_Frequency.Location = new Point(290, 25);
				LB_Frequency.Size = new Size(75, 16);
				LB_Frequency.Text = "Interval(ms)";
				
				TB_Frequency = new Label();
				tabPage.Controls.Add(TB_Frequency);
				TB_Frequency.TextAlign = ContentAlignment.MiddleCenter;
				TB_Frequency.Location = new Point(365, 25);
				TB_Frequency.Size = new Size(80, 16);
				TB_Frequency.Text = "0";
				TB_Frequency.BackColor = Color.LightGray;

				lblDataNotation = new Label();
				tabPage.Controls.Add(lblDataNotation);
				lblDataNotation.TextAlign = ContentAlignment.MiddleRight;
				lblDataNotation.Location = new Point(470, 5);
				lblDataNotation.Size = new Size(200,20);
				lblDataNotation.Font = new Font("Comic Sans MS", (float)7.5, FontStyle.Regular, GraphicsUnit.Point, 0);
				
				extended_label = new Label();
				tabPage.Controls.Add(extended_label);
				extended_label.Location = new Point(470, 25);
				extended_label.Size = new Size (200, 20);
				extended_label.Font = new Font("Comic Sans MS",(float)7.5, FontStyle.Regular, GraphicsUnit.Point, 0);
				extended_label.TextAlign = ContentAlignment.MiddleRight;
				extended_label.BringToFront();

				Text_Box = new TextBox();
				Text_Box.Font = new Font("Courier New",(float)8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				tabPage.Controls.Add(Text_Box);
				Text_Box.Location = new Point(2, 45);
				Text_Box.Size = new Size(610, 290);
				Text_Box.ReadOnly = true;
				Text_Box.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
				Text_Box.ScrollBars = ScrollBars.Both;
				Text_Box.WordWrap = false;
				Text_Box.Multiline = true;
				Text_Box.Text = "";

			}
		}
		
		public struct CAN_SIGNAL
		{
			// Members which has to be initialize externally
			string name;
			int lsb;
			int bits;
			string unit; 	  // for formula value
			string type; 	  // 'S'-> spare, 'RC'-> roll counter, 'AC'-> auto counter, 'F'-> formula, 'B'-> bit, 'V'-> value
			// 'CS'-> checksum,  'G'  -> general


			string formula;   // formula for computation 
			string[] value_description;  // value description - string
			long[] value;
			int[] bitPosition;
			string[][] bitDescription;
			long bitDefaultValue;
			string bitDefaultDescription;

			string formulaDefaultDescription;
			long formulaDefaultValue;
			string generalDefaultDescription;
			long generalDefaultValue;
			string generalOtherDefaultDescription;

			object[] signal_object;
			long startup_value;
			int counter_interval;
			string comment;
			bool counter_updated;


			public string Signal_Comment
			{
				get
				{
					return comment;
				}
				set
				{
					comment = value;
				}
			}

			public bool Counter_Update
			{
				get
				{
					return counter_updated;
				}
				set
				{
					counter_updated = value;
				}
			}

			public int ROLLING_COUNTER_INTERVAL
			{
				get
				{
					return counter_interval;
				}
				set
				{
					counter_interval = value;
				}
			}

			public long CAN_GENERAL_DEFAULT_VALUE
			{
				get
				{
					return generalDefaultValue;
				}
				set
				{
					generalDefaultValue = value;
				}
			}


			public string CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION
			{
				get
				{
					return generalOtherDefaultDescription;
				}
				set
				{
					generalOtherDefaultDescription = value;
				}
			}

			public string CAN_GENERAL_DEFAULT_DESCRIPTION
			{
				get
				{
					return generalDefaultDescription;
				}
				set
				{
					generalDefaultDescription = value;
				}
			}

			public long CAN_SIGNAL_STARTUP_VALUE
			{
				get
				{
					return startup_value;
				}
				set
				{
					startup_value = value;
				}
			}

			public string CAN_FORMULA_DEFAULT_DESCRIPTION
			{
				get
				{
					return formulaDefaultDescription;
				}
				set
				{
					formulaDefaultDescription = value;
				}
			}

			public long CAN_FORMULA_DEFAULT_VALUE
			{
				get
				{
					return formulaDefaultValue;
				}
				set
				{
					formulaDefaultValue = value;
				}
			}

			public object[] CAN_SIGNAL_OBJECT
			{
				get
				{
					return signal_object;
				}
				set
				{
					signal_object = value;
				}
			}

			public long CAN_SIGNAL_BIT_DEFAULT_VALUE
			{
				get
				{
					return bitDefaultValue;
				}
				set
				{
					bitDefaultValue = value;
				}
			}

			public string CAN_SIGNAL_BIT_DEFAULT_DESCRIPTION
			{
				get
				{
					return bitDefaultDescription;
				}
				set
				{
					bitDefaultDescription = value;
				}
			}

			/// <summary>
			/// CAN_SIGNAL_BIT_DESCRIPTION[][0] contains high bits descriptions and CAN_SIGNAL_BIT_DESCRIPTION[][1] contains low bits description
			/// </summary>
			public string[][] CAN_SIGNAL_BIT_DESCRIPTION
			{
				get
				{
					return bitDescription;
				}
				set
				{
					bitDescription = value;
				}
			}

			public int[] CAN_SIGNAL_BIT_POSITION
			{
				get
				{
					return bitPosition;
				}
				set
				{
					bitPosition = value;
				}
			}


			public long[] CAN_SIGNAL_VALUE
			{
				get
				{
					return value;
				}
				set
				{
					this.value = value;
				}
			}

			public string[] CAN_SIGNAL_VALUE_DESCRIPTION
			{
				get
				{
					return value_description;
				}
				set
				{
					value_description = value;
				}
			}

			public string CAN_SIGNAL_NAME
			{
				get
				{
					return name;
				}
				set
				{
					name = value;
				}
			}

			public int CAN_SIGNAL_LSB
			{
				get
				{
					return lsb;
				}
				set
				{
					lsb = value;
				}
			}

			public int CAN_SIGNAL_BITS
			{
				get
				{
					return bits;
				}
				set
				{
					bits = value;
				}
			}

			public string CAN_SIGNAL_TYPE
			{
				get
				{
					return type;
				}
				set
				{
					type = value;
				}
			}

			public string CAN_SIGNAL_UNIT
			{
				get
				{
					return unit;
				}
				set
				{
					unit = value;
				}
			}
			
			public string CAN_SIGNAL_Formula
			{
				get
				{
					return formula;
				}
				set
				{
					formula = value;
				}
			}



			/// <summary>
			/// Check if the value where rolling counter or formula check value before calculation
			/// This is a trick to check if it is correct or not
			/// </summary>
			/// <param name="value"></param>
			/// <returns></returns>
			public bool CAN_SIGNAL_Check_Default_Value(long value)
			{
				if(formulaDefaultDescription.Equals("") & formulaDefaultValue.Equals(Int64.MaxValue) ) { return false; }
				if(value.Equals(this.formulaDefaultValue)) { return true; }
				else { return false; }
			}

			public void Initialize()
			{
				name = "";
				lsb = 0;
				bits = 0;
				type = "";
				unit = "";
				formula = "";
				value_description = null;
				value = null;
				formulaDefaultDescription = "";
				formulaDefaultValue = -1;
				generalOtherDefaultDescription = "";
				comment = "";
			}
		}

		public struct CAN_MESSAGE
		{
			int id; 		// cummunication message ID (standard / extended)
			int dlc; 		// data length ( 0 to 8 Byte)
			string name; 	// name of the communication message
			int interval; 	// message inteval
			byte[] data;
			ArrayList signals;
			TabPage tab_page;
			System.Windows.Forms.ListView signal_table;
			Label id_label;
			bool type; // False -> event , True -> periodic
			int repeat;  // no. of time the event mesage will repeat

			int extension; // 2 -> standard, 4 -> extended

			public int CAN_EXTENSION
			{
				get
				{
					return extension;
				}
				set
				{
					extension = value;
				}
			}

			public int CAN_REPEAT
			{
				get
				{
					return repeat;
				}
				set
				{
					repeat = value;
				}
			}

			public bool CAN_TYPE
			{
				get
				{
					return type;
				}
				set
				{
					type = value;
				}
			}

			public byte[] CAN_DATA
			{
				get
				{
					return data;
				}
				set
				{
					data = value;
				}
			}

			public Label CAN_ID_LABEL
			{
				get
				{
					return id_label;
				}
				set
				{
					id_label = value;
				}
			}

			public ArrayList CAN_SIGNALS
			{
				get
				{
					return signals;
				}
				set
				{
					signals = value;
				}
			}

			public System.Windows.Forms.ListView CAN_SIGNAL_TABLE
			{
				get
				{
					return signal_table;
				}
				set
				{
					signal_table = value;
				}
			}

			public System.Windows.Forms.TabPage CAN_TAB_PAGE
			{
				get
				{
					return tab_page;
				}
				set
				{
					tab_page = value;
				}
			}

			public int CAN_ID
			{
				get
				{
					return id;
				}
				set
				{
					id = value;
				}
			}

			public string CAN_NAME
			{
				get
				{
					return name;
				}
				set
				{
					name = value;
				}
			}

			public int CAN_DLC
			{
				get
				{
					return dlc;
				}
				set
				{
					dlc = value;
				}
			}

			public int CAN_INTERVAL
			{
				get
				{
					return interval;
				}
				set
				{
					interval = value;
				}
			}


			// Initialize Variable
			public void Initialize()
			{
				id = -1;
				dlc = -1;
				name = "";
				interval = 0;
				repeat = 1;
				data = new byte[8];
				type = true;
				tab_page = new TabPage();
				tab_page.Size = new System.Drawing.Size(632, 245);
				tab_page.Location = new Point(4, 23);
				tab_page.Font = new Font("Courier New", (float)8.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				tab_page.Anchor = (AnchorStyles) (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
				signals = new ArrayList();
				signal_table = new ListView();
				signal_table.Size = new Size(630, 216);
				signal_table.Location = new Point(2, 32);
				signal_table.Anchor = (AnchorStyles) (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
				signal_table.HeaderStyle = ColumnHeaderStyle.Nonclickable;
				signal_table.View = View.Details;
				signal_table.MultiSelect = false;
				signal_table.HideSelection = false;
				signal_table.FullRowSelect = true;
				signal_table.GridLines = true;
				signal_table.Columns.Add("Signal Name", 240, HorizontalAlignment.Center);
				signal_table.Columns.Add("sbp", 35, HorizontalAlignment.Center);
				signal_table.Columns.Add("bits", 40, HorizontalAlignment.Center);
				signal_table.Columns.Add("Type", 40, HorizontalAlignment.Center);
				signal_table.Columns.Add("Tx Data", 120, HorizontalAlignment.Center);
				signal_table.Columns.Add("Value", 150, HorizontalAlignment.Center);
				tab_page.Controls.Add(signal_table);
				id_label = new Label();
				id_label.Location = new Point(8, 8);
				id_label.Size = new Size(624, 16);
				id_label.Font = new Font("Arial", (float)8.25, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
				id_label.ForeColor = System.Drawing.Color.Navy;
				tab_page.Controls.Add(id_label);
			}
		}
		#endregion
		
		#region * 3 Const
		private int[] motorola_forward_lsb;
		private int[] intel_standard_lsb;
		ArrayList syntaxError;
		#endregion
		
		#region * 4 Property
		string FileName;
		public string Project_Title = "";
		public ArrayList CAN_Database;
		public int[] AC_List_Index, RC_List_Index;
		public bool[] AC_Boolean;
		public int[] RC_Boolean;
		public int DataNotation;
		public bool FileValidation, VersionValidation;
		public bool Database_Ready;
		private bool boIniFileUnicodeFormat;
		private bool boFileRdOddChar;
		#endregion
		
		#region * 5 Private Function
		private int CalCSumsValue(string CSFormula, int bitMasked,int b0, int b1, int b2, int b3, int b4, int b5, int b6, int b7)
		{
			int CSSumsValue = 0;

			CSFormula = CSFormula.ToUpper();
			CSFormula = CSFormula.Replace("B0", Conversion.Str(b0));
			CSFormula = CSFormula.Replace("B1", Conversion.Str(b1));
			CSFormula = CSFormula.Replace("B2", Conversion.Str(b2));
			CSFormula = CSFormula.Replace("B3", Conversion.Str(b3));
			CSFormula = CSFormula.Replace("B4", Conversion.Str(b4));
			CSFormula = CSFormula.Replace("B5", Conversion.Str(b5));
			CSFormula = CSFormula.Replace("B6", Conversion.Str(b6));
			CSFormula = CSFormula.Replace("B7", Conversion.Str(b7));
			
			return CSSumsValue;
		}

		public CAN_MESSAGE Get_CAN_Message(int id)
		{
			int i;
			CAN_MESSAGE message = new CAN_MESSAGE();

			for(i = 0; i <= CAN_Database.Count - 1; i++)
			{
				if(((CAN_MESSAGE)CAN_Database[i]).CAN_ID == id)
				{
					return (CAN_MESSAGE) CAN_Database[i];
				}
			}
			return message;
		}

		public string DPL_sReadUnicodeChar()
		{
			byte[] ubytes;
			byte ch1;
			byte ch2;
			string retVal = "";

			UnicodeEncoding vUniEncode = new UnicodeEncoding();
			ubytes = new byte[2];
			ch1 = 0;
			ch2 = 0;

			if(boIniFileUnicodeFormat)
			{
				FileSystem.FileGet(1, ref ch1);
				FileSystem.FileGet(1, ref ch2);
				ubytes[0] = (byte) (ch1 ^ 123);
				ubytes[1] = (byte) (ch2 ^ 255);

				if((ubytes[0] == 0) && (ubytes[1] == 0))
				{
					retVal = "NewLine";
				}
				else
				{
					retVal = vUniEncode.GetString(ubytes);
				}
			}
			else
			{
				FileSystem.FileGet(1, ref ch1);
				if(boFileRdOddChar)
				{
					ubytes[0] = (byte) (ch1 ^ 255);
					boFileRdOddChar = false;
				}
				else
				{
					ubytes[0] = (byte) (ch1 ^ 123);
					boFileRdOddChar = true;
				}

				ubytes[1] = (byte) 0;

				if(ubytes[0] == 0)
				{
					retVal = "NewLine";
				}
				else
				{
					retVal = vUniEncode.GetString(ubytes);
				}
			}
			return retVal;
		}

		public void New_IC()
		{
			string FileContent;

			CAN_Database = new ArrayList();
			AC_List_Index = new int[0];
			RC_List_Index = new int[0];
			AC_Boolean = new bool[0];
			RC_Boolean = new int[0];
			FileSystem.FileOpen(1, FileName, OpenMode.Binary, OpenAccess.Read, OpenShare.Default, -1);
			byte Byte1 = 0, Byte2 = 0;
			FileSystem.FileGet(1, ref Byte1);
			Byte1 = (byte) (Byte1 ^ 123);
			FileSystem.FileGet(1, ref Byte2);
			Byte2 = (byte) (Byte2 ^ 255);

			FileContent = System.Convert.ToString(Strings.Chr(Byte1)) + System.Convert.ToString(Strings.Chr(Byte2));
			//Determine Unicode file or Ascii file
			// "WT" is <Ascii> format, "l." is <Unicode> format
			if(FileContent.ToUpper().Equals("WT"))
			{
				boIniFileUnicodeFormat = false;
			}
			else
			{
				//Unicode file
				FileSystem.FileClose(1);
				boIniFileUnicodeFormat = true;
				FileContent = "";
				FileSystem.FileOpen(1, FileName, OpenMode.Binary, OpenAccess.Read, OpenShare.Default, -1);
				FileContent = FileContent + DPL_sReadUnicodeChar();
				FileContent = FileContent + DPL_sReadUnicodeChar();
			}
			FileSystem.FileClose(1);

			boFileRdOddChar = false;

			long lineCount = 0;

			syntaxError.Clear();

			if(FileContent.ToUpper().Equals("WT"))
			{
				FileSystem.FileOpen(1, FileName, OpenMode.Binary, OpenAccess.Read, OpenShare.Default, -1);
				boFileRdOddChar = false;

				string a_char = "";
				string line = "";

				while(!(FileSystem.EOF(1)))
				{
					a_char = DPL_sReadUnicodeChar();
					if(a_char == "NewLine")
					{
						if(line.Length > 6)
						{
							lineCount++;
							if(!Process_Line(line))
							{
								syntaxError.Add(line);
							}
							line = "";
						}
						else
						{
							line = "";
						}

						a_char = "";
					}
					line = line + a_char;
				}

				FileSystem.FileClose(1);

				// check syntax syntax error has, after process all line
				if(syntaxError.Count <= 0)
				{
					Database_Ready = true;
				}
				else
				{
					Database_Ready = false;
				}
			}
			else
            {
                MessageBox.Show("Invalid Parameter (INI) file,", "Parameter (INI) File Validataion", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		
		public bool Process_Line(string line)
		{
			bool return_val = true;
			try
			{
				if(line.ToUpper().IndexOf("WT CAN MESSAGE DATA INITIALISATION FILE")>= 0 )
				{
					if(line.Split(',')[0].TrimStart(null).TrimEnd(null).ToUpper().IndexOf("WT CAN MESSAGE DATA INITIALISATION FILE")>= 0)
					{
						 FileValidation = true; 
						return_val = true;
					} 
					else
					{
						FileValidation = false; 
						return return_val =false;
					}
					
					if(line.Split(',')[1].TrimStart(null).TrimEnd(null).ToUpper().IndexOf("11060901")>= 0)
					{
						VersionValidation = true; return_val = true;
					}
					else
					{
						VersionValidation = false; 
					}
					
					Project_Title = line.Split(',')[2].TrimStart(null).TrimEnd(null);

					switch(line.Split(',')[3].TrimStart(null).TrimEnd(null))
					{
						case "MN_FLSB":
							DataNotation = Form1.CAN3Format.MotorolaFowardlsb; // File is Motorola & LSB in forward type
							break;
						case "MN_BLSB":
							DataNotation = Form1.CAN3Format.MotorolaBackwardlsb; // File is Motorola & LSB is backwards type
							break;
						case "IN_FLSB":
							DataNotation = Form1.CAN3Format.IntelForwardlsb; // File is Intel & LSB in forward type
							break;
						default: 
							DataNotation = Form1.CAN3Format.MotorolaFowardlsb; // (i.e. invalid data type, use data manually set in Host
							break;
					}
				}
				else
				{
					if(line.StartsWith("@")) // CAN ID line
					{
						string[] new_buffer = line.Replace("@","").Split(',');
						if(!Process_CAN_ID_Header(new_buffer))
						{
							return_val = false;
							return return_val;
						}
						else
						{
							return_val = true;
						}
					}
					else // CAN signal line
					{
						if(line.Trim().Equals("")) // abandon blank line
						{
							return_val = true;
						}
						else
						{
							if(!Process_CAN_Signal(line))
							{
								return_val = false;
								return return_val;
							}
							else
							{
								return_val = true;
							}
						}
					}
				}
			}
			catch
			{
				// invalid syntax
				return_val = false;
			}
			return return_val;
		}

		/// <summary>
		/// Process CAN ID header line
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		private bool Process_CAN_ID_Header(string[] buffer)
		{
			try
			{
				bool return_val = true;
				int id = -1;
				string name = "";
				int dlc = -1;
				int extension = 2;
				int interval = 0;
				int repeat = 1;
				
				for(int i=0;i<=buffer.Length-1;i++)
				{
					switch (i)
					{
						case 0:
							if(buffer[i].ToUpper().IndexOf("PERIODIC") >= 0)
							{
								return_val = true;
							}
							else if(buffer[i].ToUpper().IndexOf("EVENT") >= 0)
							{
								return_val = false;

							}
							break;
						case 1:
							try
							{
								id = System.Convert.ToInt32(buffer[i]);
							}
							catch
							{
								id = -1;
							}
							break;
						case 2: 
							name = buffer[i].TrimStart(null).TrimEnd(null);
							break;
						case 3: 
							try
							{
								dlc = System.Convert.ToInt32(buffer[i]);
							}
							catch
							{
								dlc = -1;
							}
							break;
						case 4:
							if(buffer[i].TrimStart(null).TrimEnd(null).ToUpper().IndexOf("S") >= 0) // Standard CAN ID
							{
								extension = 2;
							}
							else if  (buffer[i].TrimStart(null).TrimEnd(null).ToUpper().IndexOf("E") >= 0) // EExtended CAN ID
							{
								extension = 4;
							}
							break;
						case 5: 
							try
							{
								interval = System.Convert.ToInt32(buffer[i]);
							}
							catch
							{
								interval = 0;
							}
							break;
						case 6:
							try
							{
								repeat = (int)System.Convert.ToInt64(buffer[i]);
							}
							catch
							{
								repeat = 1;
							}
							break;
					}
				}
				
				if((id >= 0) & (dlc >= 0))
				{
					CAN_MESSAGE message = new CAN_MESSAGE();
					message.Initialize();  // initialize variables
					message.CAN_ID = id;
					message.CAN_DLC = dlc;
					message.CAN_NAME = name;
					message.CAN_TYPE = return_val;
					message.CAN_EXTENSION = extension;
					message.CAN_INTERVAL = interval;
					message.CAN_REPEAT = repeat;
					message.CAN_TAB_PAGE.Text = message.CAN_NAME;
					string temp ="ID:" + Conversion.Hex(message.CAN_ID) + "h    DLC:" + message.CAN_DLC.ToString();
					
					if(message.CAN_TYPE) //the message is periodic type
					{
						temp = temp + "    Message Type:Periodic    Interval:" + message.CAN_INTERVAL.ToString();
					}
					else // event message type
					{
						temp = temp + "    Message Type:Event    Interval:" + message.CAN_INTERVAL.ToString() + "    No.of Repeat:" + message.CAN_REPEAT.ToString();
					}

					message.CAN_ID_LABEL.Text = temp;
					CAN_Database.Add(message); // Add to database
				}
				else // syntax error
				{
					return false; // return error
				}
			}
			catch
			{
				// invalid data
				return false;
			}
			return true;

		}

		public bool Process_CAN_Signal(string line)
		{
			bool return_val = false;
			string uppaer_bound_value = "";
			try  
			{
				int start_bit, ind_com2;
				string main_line;
				int id;
				string description, linetemp, linetemp2;
				int count;
				string[] new_buffer = line.Split(',');
				start_bit = Strings.InStr(line, "{", CompareMethod.Binary);
				ind_com2 = Strings.InStr(line, "}", CompareMethod.Binary);
				if (!(start_bit == 0) & !(ind_com2 == 0))
				{
					main_line = Strings.Mid(line,1,start_bit-1)+"";
					description = System.Convert.ToString(Strings.Mid(line,start_bit+1,ind_com2-start_bit-1));
					new_buffer = main_line.Split(',');
				}
				else
				{
					new_buffer = line.Split(',');
					description = "";
				}
				
				id = System.Convert.ToInt32(new_buffer[0]);
				CAN_MESSAGE message = Get_CAN_Message(id);
				int Index = CAN_Database.IndexOf(message);
				CAN_SIGNAL signal = new CAN_SIGNAL();
				signal.Initialize();
				signal.CAN_SIGNAL_NAME = new_buffer[1];
				signal.CAN_SIGNAL_LSB = System.Convert.ToInt32(new_buffer[2]);
				signal.CAN_SIGNAL_BITS = System.Convert.ToInt32(new_buffer[3]);
				signal.CAN_SIGNAL_STARTUP_VALUE = System.Convert.ToInt64(new_buffer[4]);

				// Parse the element according to the signal parameter type
				if((new_buffer.Length-1)>4)
				{
					linetemp = new_buffer[5];
					switch(linetemp.ToUpper().TrimStart(null).TrimEnd(null))
					{
						case "S": // Spare signals
							signal.CAN_SIGNAL_TYPE = "S";
							return_val = true; 
							break;
						case "RC": // Rolling counter
						{
							signal.CAN_SIGNAL_TYPE = "RC";
							signal.Counter_Update = false;
							signal.CAN_SIGNAL_Formula = new_buffer[6].TrimStart(null).TrimEnd(null);
							signal.CAN_SIGNAL_UNIT = signal.CAN_SIGNAL_UNIT + new_buffer[7].TrimStart(null).TrimEnd(null);
							signal.ROLLING_COUNTER_INTERVAL = (int)System.Convert.ToInt64(new_buffer[8].TrimStart(null).TrimEnd(null));

							if((new_buffer.Length-1)>= 9)
							{
								if((new_buffer[9].IndexOf("=")>= 0))
								{
									linetemp = new_buffer[9].Split('=')[0].TrimStart(null).TrimEnd(null);
									linetemp2 = new_buffer[9].Split('=')[1].TrimStart(null).TrimEnd(null);
									signal.CAN_FORMULA_DEFAULT_DESCRIPTION = linetemp2;
									signal.CAN_FORMULA_DEFAULT_VALUE = System.Convert.ToInt64(linetemp);
								}
							}
							return_val = true;
							break;
						}
						case "AC":
							signal.CAN_SIGNAL_TYPE = "AC"; // With value definition
							signal.Counter_Update = false;
							return_val = true; 
							break;
						case "F":
						{
							signal.CAN_SIGNAL_TYPE = "F"; // Valued base signal
							signal.CAN_SIGNAL_Formula = new_buffer[6].TrimStart(null).TrimEnd(null);
							signal.CAN_SIGNAL_UNIT = new_buffer[7].TrimStart(null).TrimEnd(null);
							if((new_buffer.Length-1)>= 8)
							{
								if((new_buffer[8].IndexOf("=")>= 0))
								{
									linetemp2 = new_buffer[8].Split('=')[0].TrimStart(null).TrimEnd(null);
									linetemp = new_buffer[8].Split('=')[1].TrimStart(null).TrimEnd(null);
									signal.CAN_FORMULA_DEFAULT_DESCRIPTION = linetemp;
									signal.CAN_FORMULA_DEFAULT_VALUE = System.Convert.ToInt64(linetemp2);
								}
							}
							return_val = true;
							break;
						}
						case "V":
						{
							signal.CAN_SIGNAL_TYPE = "V"; // Valued base signal
							if(signal.CAN_SIGNAL_BITS > 8)
								signal.CAN_SIGNAL_BITS = 8;

							signal.CAN_SIGNAL_VALUE = new long[(int)(Math.Round(Math.Pow(2, signal.CAN_SIGNAL_BITS) - 1) + 1)];
							signal.CAN_SIGNAL_VALUE_DESCRIPTION = new string[(int)(Math.Round(Math.Pow(2, signal.CAN_SIGNAL_BITS) - 1) + 1)];
							for(count=0;count<=signal.CAN_SIGNAL_VALUE.Length-1;count++)
							{
								signal.CAN_SIGNAL_VALUE[count] = count;
								signal.CAN_SIGNAL_VALUE_DESCRIPTION[count] = "Undefined Value";
							}

							for(count=6;count<=new_buffer.Length-1;count++)
							{
								if(!new_buffer[count].Trim().Equals(""))
								{
									if((new_buffer[count].IndexOf("[")>= 0 & new_buffer[count].IndexOf("]")>= 0))
									{
										if(new_buffer[count].IndexOf("=")>= 0)
										{
											linetemp = new_buffer[count].Substring(1, new_buffer[count].IndexOf("=") - 1);

											if(linetemp.ToUpper().IndexOf("DEFAULT")>= 0)
											{
												signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION = new_buffer[count].Remove(0, new_buffer[count].IndexOf("=") + 1);
												signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION = signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION.Substring(0, signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION.Length - 1);
                                            }
											else
											{
												signal.CAN_FORMULA_DEFAULT_DESCRIPTION = new_buffer[count].Remove(0, new_buffer[count].IndexOf("=") + 1);
												signal.CAN_FORMULA_DEFAULT_DESCRIPTION = signal.CAN_FORMULA_DEFAULT_DESCRIPTION.Substring(0, signal.CAN_FORMULA_DEFAULT_DESCRIPTION.Length - 1);
												signal.CAN_FORMULA_DEFAULT_VALUE = System.Convert.ToInt64(linetemp);
											}
                                        }
										else
										{
											return_val = false; return return_val;
                                        }
									}
                                    else
									{
										if(!(new_buffer[count].IndexOf("{")>= 0 | new_buffer[count].IndexOf("}")>= 0))
										{
											linetemp2 = new_buffer[count].Split('=')[0];
											int vvindex = System.Convert.ToInt32(linetemp2);
											
											if(vvindex > Information.UBound(signal.CAN_SIGNAL_VALUE, 1))
                                            {
                                                uppaer_bound_value = "Value signal name: " + signal.CAN_SIGNAL_NAME + "\r\n";
                                                uppaer_bound_value = uppaer_bound_value + "Value bit length is " + Conversion.Str(signal.CAN_SIGNAL_BITS);
                                                uppaer_bound_value = uppaer_bound_value + ", which has maximum range of " + Conversion.Str( Math.Pow(2, signal.CAN_SIGNAL_BITS) - 1) + "\r\n\r\n";
                                                uppaer_bound_value = uppaer_bound_value + "The value of this condition <" + new_buffer[count] + "> is out of range & will be ignored !";
                                                Interaction.MsgBox(uppaer_bound_value, MsgBoxStyle.Critical, "Warning");
											}
											else
											{
												signal.CAN_SIGNAL_VALUE[vvindex] = vvindex;
												signal.CAN_SIGNAL_VALUE_DESCRIPTION[vvindex] = new_buffer[count].Split('=')[1];
											}
										}
									}
								}
							}

							for(count=0;count<=signal.CAN_SIGNAL_VALUE.Length-1;count++)
							{
								if((signal.CAN_SIGNAL_VALUE_DESCRIPTION[count].Equals("Undefined Value")))
								{
									if(signal.CAN_SIGNAL_VALUE[count] == signal.CAN_FORMULA_DEFAULT_VALUE)
									{
										signal.CAN_SIGNAL_VALUE_DESCRIPTION[count] = signal.CAN_FORMULA_DEFAULT_DESCRIPTION;
									}
									else if(!(signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION.Equals("")))
									{
										signal.CAN_SIGNAL_VALUE_DESCRIPTION[count] = signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION;
									}
								}
							}

							if(signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION !=  "")
							{
								for(count=0;count<=signal.CAN_SIGNAL_VALUE.Length-1;count++)
								{
									if((signal.CAN_SIGNAL_VALUE_DESCRIPTION[count].Equals("Undefined Value")))
									{
										signal.CAN_SIGNAL_VALUE_DESCRIPTION[count] = signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION;
                                    }
                                }
                            }

							return_val = true;
							break;
						}
						case "CS":
						{
							signal.CAN_SIGNAL_TYPE = "CS"; // Check sums signal
							signal.CAN_SIGNAL_Formula = new_buffer[6].TrimStart(null).TrimEnd(null);
							signal.Counter_Update = false;
							return_val = true;
							break;
						}
						case "B":
						{
							signal.CAN_SIGNAL_TYPE = "B"; // bit base signal
							for(count=6;count<=new_buffer.Length-1;count++)
							{
								if(!new_buffer[count].Trim().Equals(""))
								{
									if((new_buffer[count].IndexOf("[")>= 0 & new_buffer[count].IndexOf("]")>= 0))
									{
										signal.CAN_FORMULA_DEFAULT_DESCRIPTION = new_buffer[count].Remove(0, new_buffer[count].IndexOf("=") + 1);
										signal.CAN_FORMULA_DEFAULT_DESCRIPTION = signal.CAN_FORMULA_DEFAULT_DESCRIPTION.Substring(0, signal.CAN_FORMULA_DEFAULT_DESCRIPTION.Length - 1);
										linetemp = new_buffer[count].Substring(1, new_buffer[count].IndexOf("=") - 1);
										signal.CAN_FORMULA_DEFAULT_VALUE = System.Convert.ToInt64(linetemp);
									}
                                    else
									{
										if(!(new_buffer[count].IndexOf("{")>= 0 | new_buffer[count].IndexOf("}")>= 0))
										{
											int bitdefination = System.Convert.ToInt32(new_buffer[count].Split(':')[0].Remove(0, 1));
											string descp = new_buffer[count].Remove(0, new_buffer[count].IndexOf(":") + 1);
											if(signal.CAN_SIGNAL_BIT_POSITION == null)
											{
												signal.CAN_SIGNAL_BIT_POSITION = new int[]{0};
												signal.CAN_SIGNAL_BIT_DESCRIPTION = new string[][] { new string[2] };

												signal.CAN_SIGNAL_BIT_POSITION[0] = System.Convert.ToInt32(bitdefination);
												signal.CAN_SIGNAL_BIT_DESCRIPTION[0][0] = descp;
											}
											else
											{
												signal.CAN_SIGNAL_BIT_POSITION = (int[])Utils.CopyArray(signal.CAN_SIGNAL_BIT_POSITION, new int[signal.CAN_SIGNAL_BIT_POSITION.Length + 1]);
												signal.CAN_SIGNAL_BIT_DESCRIPTION = (string[][])Utils.CopyArray(signal.CAN_SIGNAL_BIT_DESCRIPTION, new string[signal.CAN_SIGNAL_BIT_DESCRIPTION.Length + 1][]);
												signal.CAN_SIGNAL_BIT_DESCRIPTION[signal.CAN_SIGNAL_BIT_DESCRIPTION.Length - 1] = (string[])Utils.CopyArray(signal.CAN_SIGNAL_BIT_DESCRIPTION[signal.CAN_SIGNAL_BIT_DESCRIPTION.Length - 1], new string[2]);
												signal.CAN_SIGNAL_BIT_POSITION[signal.CAN_SIGNAL_BIT_POSITION.Length - 1] = bitdefination;
												signal.CAN_SIGNAL_BIT_DESCRIPTION[signal.CAN_SIGNAL_BIT_DESCRIPTION.Length - 1][0] = descp;
                                            }
                                        }
                                    }
                                }
                            }
							return_val = true;
							break;
						}
						case "G":
						{
							signal.CAN_SIGNAL_TYPE = "G"; // Check sums signal
							for(count=6;count<=new_buffer.Length-1;count++)
							{
								if(!new_buffer[count].Trim().Equals("") & !(new_buffer[count].IndexOf("{")>= 0 | new_buffer[count].IndexOf("}")>= 0))
								{
									signal.CAN_GENERAL_DEFAULT_DESCRIPTION = signal.CAN_GENERAL_DEFAULT_DESCRIPTION + new_buffer[count] + "\r\n";
								}
							}
							return_val = true;
							break;
						}
						default:
							return_val = true;
							break;
					}
					
					if((line.IndexOf("{")>= 0 & line.IndexOf("}")>= 0) & !signal.CAN_SIGNAL_TYPE.Equals(""))
					{
						signal.Signal_Comment = line.Substring(line.IndexOf("{") + 1, line.IndexOf("}") - (line.IndexOf("{") + 1));
					}
				}
				
				((CAN_MESSAGE)CAN_Database[Index]).CAN_SIGNALS.Add(signal); // adding the signal to the CAN_Database at particular Index (i.e.The CAN_ID)
			}
			catch (Exception ex)
			{
				return_val = false;
			}
			return return_val;
		}

		/// <summary>
		/// Read message id header line
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		private bool Read_CAN_Message_Header(string[] buffer)
		{
			bool return_val = true;
			try
			{
				int id = -1;
				string name = "";
				int dlc = -1;
				int extension = 2;
				int interval = 0;
				int repeat = 1;
				
				for(int i=0;i<=buffer.Length-1;i++)
				{
					switch (i)
					{
						case 0:
							if(buffer[i].ToUpper().IndexOf("PERIODIC") >= 0)
							{
								return_val = true;
								}
							else if(buffer[i].ToUpper().IndexOf("EVENT") >= 0)
							{
								return_val = false;

							}
							break;
						case 1:
							try
							{
								id = System.Convert.ToInt32(buffer[i]);
							}
							catch
							{
								id = -1;
							}
							break;
						case 2: 
							name = buffer[i].TrimStart(null).TrimEnd(null);
							break;
						case 3: 
							try
							{
								dlc = System.Convert.ToInt32(buffer[i]);
							}
							catch
							{
								dlc = -1;
							}
							break;
						case 4:
							if(buffer[i].TrimStart(null).TrimEnd(null).ToUpper().IndexOf("S") >= 0) // Standard CAN ID
							{
								extension = 2;
							}
							else if  (buffer[i].TrimStart(null).TrimEnd(null).ToUpper().IndexOf("E") >= 0) // Extended CAN ID
							{
								extension = 4;
							}
							break;
						case 5: 
							try
							{
								interval = System.Convert.ToInt32(buffer[i]);
							}
							catch
							{
								interval = 0;
							}
							break;
						case 6:
							try
							{
								repeat = (int)System.Convert.ToInt64(buffer[i]);
							}
							catch
							{
								repeat = 1;
							}
							break;
					}
				}
				
				if((id >= 0) & (dlc >= 0))
				{
					CAN_MESSAGE message = Get_CAN_Message(id);
					if(!message.CAN_ID.Equals(id))
					{
						message.Initialize();  // initialize variables
						message.CAN_ID = id;
						message.CAN_DLC = dlc;
						message.CAN_NAME = name;
						message.CAN_TYPE = return_val;
						message.CAN_EXTENSION = extension;
						message.CAN_INTERVAL = interval;
						message.CAN_REPEAT = repeat;
						message.CAN_TAB_PAGE.Text = message.CAN_NAME;
						string temp ="ID:" + Conversion.Hex(message.CAN_ID) + "h    DLC:" + message.CAN_DLC.ToString();
						
						if(message.CAN_TYPE) //the message is periodic type
						{
							temp = temp + "    Message Type:Periodic    Interval:" + message.CAN_INTERVAL.ToString();
						}
						else // event message type
						{
							temp = temp + "    Message Type:Event    Interval:" + message.CAN_INTERVAL.ToString() + "    No.of Repeat:" + message.CAN_REPEAT.ToString();
						}

						message.CAN_ID_LABEL.Text = temp;
						CAN_Database.Add(message); // Add to database
						
					}
					return_val = true;
				}
				else // syntax error
				{
					return_val = false; // return error
				}
			}
			catch
			{
				// invalid data
				return_val = false;
			}
			return return_val;

		}
		
		/// <summary>
		/// This fuctions read the configuration file and sepeate the content in to buffer
		/// </summary>
		public void Read_File()
		{
			syntaxError.Clear();
			CAN_Database = new ArrayList();
			AC_List_Index = new int[0];
			RC_List_Index = new int[0];
			AC_Boolean = new bool[0];
			RC_Boolean = new int[0];

			string line;
            int lineCount = 1;
			string[] new_buffer;
			string temp;
			
			int id = 0;
			int index = 0;
			int b = 0;
			int sig_position = 0;
			int i = 0;
			bool header_valid = false;

			StreamReader ParameterFile;
			ParameterFile = File.OpenText(FileName);
			line = ParameterFile.ReadLine();
			if(line != null)
			{
				if(line.Split(',')[0].TrimStart(null).TrimEnd(null).ToUpper().IndexOf("WT CAN MESSAGE DATA INITIALISATION FILE")>= 0 )
				{
					FileValidation = true;
					header_valid = true;
				} 
				else
				{
					FileValidation = false;
				}
				
				if(header_valid)
				{
					if(line.Split(',')[1].TrimStart(null).TrimEnd(null).ToUpper().IndexOf("11060901")>= 0)
					{
						VersionValidation = true;
					}
					else
					{
						VersionValidation = false; header_valid = false;
					}
				}
				
				if(header_valid)
				{
					Project_Title = line.Split(',')[2].TrimStart(null).TrimEnd(null);
					temp = line.Split(',')[3].TrimStart(null).TrimEnd(null);
					switch(temp)
					{
						case "MN_FLSB":
							DataNotation = Form1.CAN3Format.MotorolaFowardlsb; // File is Motorola & LSB in forward type
							break;
						case "MN_BLSB":
							DataNotation = Form1.CAN3Format.MotorolaBackwardlsb; // File is Motorola & LSB is backwards type
							break;
						case "IN_FLSB":
							DataNotation = Form1.CAN3Format.IntelForwardlsb; // File is Intel & LSB in forward type
							break;
						default:
							DataNotation = Form1.CAN3Format.MotorolaFowardlsb; // (i.e. invalid data type, use data manually set in Host
							break;
					}
					
					line = ParameterFile.ReadLine();
					lineCount++;
					while(line != null)
					{
						try
						{
							if(line.StartsWith("@")) // CAN ID line
							{
								new_buffer = line.Replace("@","").Split(',');
								
								if(!Read_CAN_Message_Header(new_buffer))
								{
									syntaxError.Add(lineCount);
								}
							}
							else // CAN signal line
							{
								if(!line.Trim().Equals("")) // abandon blank line
								{
									new_buffer = line.Split(',');
									id = System.Convert.ToInt32(new_buffer[0]);
									CAN_MESSAGE message = Get_CAN_Message(id);
									index = CAN_Database.IndexOf(message);
									CAN_SIGNAL signal = new CAN_SIGNAL();
									signal.Initialize(); // initialize struct
									signal.CAN_SIGNAL_NAME = new_buffer[1];
									signal.CAN_SIGNAL_LSB = System.Convert.ToInt32(new_buffer[2]);
									signal.CAN_SIGNAL_BITS = System.Convert.ToInt32(new_buffer[3]);
									signal.CAN_SIGNAL_STARTUP_VALUE = System.Convert.ToInt64(new_buffer[4]);


									if((new_buffer.Length-1)>4) // Parse the element according to the signal parameter type
									{
										temp = new_buffer[5];
										if(temp.ToUpper().IndexOf("S")>= 0 && temp.ToUpper().IndexOf("CS") < 0) // Spare signals
										{
											signal.CAN_SIGNAL_TYPE = "S";
										}
										else if(temp.ToUpper().IndexOf("RC")>= 0) // Rolling counter
										{
											signal.CAN_SIGNAL_TYPE = "RC";
											signal.Counter_Update = false;
											signal.CAN_SIGNAL_Formula = new_buffer[6].TrimStart(null).TrimEnd(null);
											signal.CAN_SIGNAL_UNIT = signal.CAN_SIGNAL_UNIT + new_buffer[7].TrimStart(null).TrimEnd(null);
											signal.ROLLING_COUNTER_INTERVAL = (int)System.Convert.ToInt64(new_buffer[8].TrimStart(null).TrimEnd(null));
											
											if((new_buffer.Length-1) >= 9)
											{
												if(new_buffer[9].IndexOf("=")>= 0)
												{
													temp = new_buffer[9].Split('=')[0].TrimStart(null).TrimEnd(null);
													string temp2 = new_buffer[9].Split('=')[1].TrimStart(null).TrimEnd(null);
													signal.CAN_FORMULA_DEFAULT_DESCRIPTION = temp2;
													
													try
													{
														signal.CAN_FORMULA_DEFAULT_VALUE = System.Convert.ToInt64(temp);
													}
													catch(Exception ex)
													{
														syntaxError.Add(lineCount);
													}
												}
											}
										}
										else if(temp.ToUpper().IndexOf("AC")>= 0)
										{
											signal.CAN_SIGNAL_TYPE = "AC"; // With value definition
											signal.Counter_Update = false;
										}
										else if(temp.ToUpper().IndexOf("CS")>= 0)
										{
											signal.CAN_SIGNAL_TYPE = "CS"; // Check sums signal
											signal.CAN_SIGNAL_Formula = new_buffer[6].TrimStart(null).TrimEnd(null);
											signal.Counter_Update = false;
										}
										else if(temp.IndexOf("F")>= 0)
										{
											signal.CAN_SIGNAL_TYPE = "F"; // Valued base signal
											signal.CAN_SIGNAL_Formula = new_buffer[6].TrimStart(null).TrimEnd(null);
											signal.CAN_SIGNAL_UNIT = new_buffer[7].TrimStart(null).TrimEnd(null);
											if((new_buffer.Length-1) >= 8)
											{
												if(new_buffer[8].IndexOf("=")>= 0)
												{
													string temp2 = new_buffer[8].Split('=')[0].TrimStart(null).TrimEnd(null);
													string temp3 = new_buffer[8].Split('=')[1].TrimStart(null).TrimEnd(null);
													signal.CAN_FORMULA_DEFAULT_DESCRIPTION = temp3;
													try
													{
														signal.CAN_FORMULA_DEFAULT_VALUE = System.Convert.ToInt64(temp2);
													}
													catch
													{
														syntaxError.Add(lineCount);
													}
												}
											}
										}
										else if(temp.IndexOf("V")>= 0)
										{
											signal.CAN_SIGNAL_TYPE = "V"; // Valued base signal

											signal.CAN_SIGNAL_VALUE = new long[(int)(Math.Round(Math.Pow(2, signal.CAN_SIGNAL_BITS) - 1) + 1)];
											signal.CAN_SIGNAL_VALUE_DESCRIPTION = new string[(int)(Math.Round(Math.Pow(2, signal.CAN_SIGNAL_BITS) - 1) + 1)];

											for(b=0;b<=signal.CAN_SIGNAL_VALUE.Length-1;b++)
											{
												signal.CAN_SIGNAL_VALUE[b] = b;
												signal.CAN_SIGNAL_VALUE_DESCRIPTION[b] = "undefined value";
											}

											for(b=6;b<=new_buffer.Length-1;b++)
											{
												if(!new_buffer[b].Trim().Equals(""))
												{
													if((new_buffer[b].IndexOf("[")>= 0 & new_buffer[b].IndexOf("]")>= 0))
													{
														if(new_buffer[b].IndexOf("=")>= 0)
														{
															string temp2 = new_buffer[b].Substring(1, new_buffer[b].IndexOf("=") - 1);
															if(temp2.ToUpper().IndexOf("DEFAULT")>= 0)
															{
																signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION = new_buffer[b].Remove(0, new_buffer[b].IndexOf("=") + 1);
																signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION = signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION.Substring(0, signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION.Length - 1);
															}
															else
															{
																signal.CAN_FORMULA_DEFAULT_DESCRIPTION = new_buffer[b].Remove(0, new_buffer[b].IndexOf("=") + 1);
																signal.CAN_FORMULA_DEFAULT_DESCRIPTION = signal.CAN_FORMULA_DEFAULT_DESCRIPTION.Substring(0, signal.CAN_FORMULA_DEFAULT_DESCRIPTION.Length - 1);

																try
																{
																	signal.CAN_FORMULA_DEFAULT_VALUE = System.Convert.ToInt64(temp2);
																}
																catch
																{
																	syntaxError.Add(lineCount);
																}
															}
														}
														else
														{
															syntaxError.Add(lineCount);
														}
													}
													else
													{
														if(!(new_buffer[b].IndexOf("{")>= 0 | new_buffer[b].IndexOf("}")>= 0))
														{
															string temp2 = new_buffer[b].Split('=')[0];
															sig_position = System.Convert.ToInt32(temp2);
															signal.CAN_SIGNAL_VALUE[sig_position] = sig_position;
															signal.CAN_SIGNAL_VALUE_DESCRIPTION[sig_position] = new_buffer[b].Split('=')[1];

															for(i=0;i<=signal.CAN_SIGNAL_VALUE.Length-1;i++)
															{
																if((signal.CAN_SIGNAL_VALUE_DESCRIPTION[i].Equals("undefined value")))
																{
																	if(signal.CAN_SIGNAL_VALUE[i] == signal.CAN_FORMULA_DEFAULT_VALUE)
																	{
																		signal.CAN_SIGNAL_VALUE_DESCRIPTION[i] = signal.CAN_FORMULA_DEFAULT_DESCRIPTION;
																	}
																	else if(!(signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION.Equals("")))
																	{
																		signal.CAN_SIGNAL_VALUE_DESCRIPTION[i] = signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION; // CAN_SIGNAL_VALUE_DESCRIPTION will be overwritten
																	}
																}
															}
														}
													}
												}
											}
										}
										else if(temp.IndexOf("B")>= 0)
										{
											signal.CAN_SIGNAL_TYPE = "B"; // bit base signal
											for(b=6;b<=new_buffer.Length-1;b++)
											{
												if(!new_buffer[b].Trim().Equals(""))
												{
													if((new_buffer[b].IndexOf("[")>= 0 & new_buffer[b].IndexOf("]")>= 0))
													{
														signal.CAN_FORMULA_DEFAULT_DESCRIPTION = new_buffer[b].Remove(0, new_buffer[b].IndexOf("=") + 1);
														signal.CAN_FORMULA_DEFAULT_DESCRIPTION = signal.CAN_FORMULA_DEFAULT_DESCRIPTION.Substring(0, signal.CAN_FORMULA_DEFAULT_DESCRIPTION.Length - 1);
														try
														{
															string temp2 = new_buffer[b].Substring(1, new_buffer[b].IndexOf("=") - 1);
															signal.CAN_FORMULA_DEFAULT_VALUE = System.Convert.ToInt64(temp2);
														}
														catch(Exception ex)
														{
															signal.CAN_FORMULA_DEFAULT_VALUE = (long)Math.Round(Math.Pow(2, signal.CAN_SIGNAL_BITS) - 1);
														}
													}
													else
													{
														if(!(new_buffer[b].IndexOf("{")>= 0 | new_buffer[b].IndexOf("}")>= 0))
														{
															int bitdefination = System.Convert.ToInt32(new_buffer[b].Split(':')[0].Remove(0, 1));
															string descp = new_buffer[b].Remove(0, new_buffer[b].IndexOf(":") + 1);
															if(signal.CAN_SIGNAL_BIT_POSITION == null)
															{
																signal.CAN_SIGNAL_BIT_POSITION = new int[]{0};
																signal.CAN_SIGNAL_BIT_DESCRIPTION = new string[][] { new string[2] };

																signal.CAN_SIGNAL_BIT_POSITION[0] = System.Convert.ToInt32(bitdefination);
																signal.CAN_SIGNAL_BIT_DESCRIPTION[0][0] = descp;
															}
															else
															{
																signal.CAN_SIGNAL_BIT_POSITION = (int[])Utils.CopyArray(signal.CAN_SIGNAL_BIT_POSITION, new int[signal.CAN_SIGNAL_BIT_POSITION.Length + 1]);
																signal.CAN_SIGNAL_BIT_DESCRIPTION = (string[][])Utils.CopyArray(signal.CAN_SIGNAL_BIT_DESCRIPTION, new string[signal.CAN_SIGNAL_BIT_DESCRIPTION.Length + 1][]);
																signal.CAN_SIGNAL_BIT_DESCRIPTION[signal.CAN_SIGNAL_BIT_DESCRIPTION.Length - 1] = (string[])Utils.CopyArray(signal.CAN_SIGNAL_BIT_DESCRIPTION[signal.CAN_SIGNAL_BIT_DESCRIPTION.Length - 1], new string[2]);
																signal.CAN_SIGNAL_BIT_POSITION[signal.CAN_SIGNAL_BIT_POSITION.Length - 1] = bitdefination;
																signal.CAN_SIGNAL_BIT_DESCRIPTION[signal.CAN_SIGNAL_BIT_DESCRIPTION.Length - 1][0] = descp;

															}
														}
													}
												}
											}
										}
										else if(temp.IndexOf("G")>= 0)
										{
											signal.CAN_SIGNAL_TYPE = "G"; // Check sums signal
											for(b=6;b<=new_buffer.Length-1;b++)
											{
												if(!new_buffer[b].Trim().Equals("") & !(new_buffer[b].IndexOf("{")>= 0 | new_buffer[b].IndexOf("}")>= 0))
												{
													signal.CAN_GENERAL_DEFAULT_DESCRIPTION = signal.CAN_GENERAL_DEFAULT_DESCRIPTION + new_buffer[b] + "\r\n";
												}
											}
										}

										if((line.IndexOf("{")>= 0 & line.IndexOf("}")>= 0))
										{
											signal.Signal_Comment = line.Substring(line.IndexOf("{") + 1, line.IndexOf("}") - (line.IndexOf("{") + 1));
										}
									}

									if((((CAN_MESSAGE)CAN_Database[index]).CAN_SIGNALS.Count == 0))
									{
										index = ((CAN_MESSAGE)CAN_Database[index]).CAN_SIGNALS.Add(signal);
									}
									else
									{
										for(i=0;i<=((CAN_MESSAGE)CAN_Database[index]).CAN_SIGNALS.Count-1;i++)
										{
											if((((CAN_SIGNAL)((CAN_MESSAGE)CAN_Database[index]).CAN_SIGNALS[i]).CAN_SIGNAL_LSB <= signal.CAN_SIGNAL_LSB) && (i == ((CAN_MESSAGE)CAN_Database[index]).CAN_SIGNALS.Count-1))
											{
												index = ((CAN_MESSAGE)CAN_Database[index]).CAN_SIGNALS.Add(signal);
												break;
											}
											else if((((CAN_SIGNAL)((CAN_MESSAGE)CAN_Database[index]).CAN_SIGNALS[i]).CAN_SIGNAL_LSB > signal.CAN_SIGNAL_LSB))
											{
												((CAN_MESSAGE)CAN_Database[index]).CAN_SIGNALS.Insert(i, signal);
												break;
											}
										}
									}
								}
							}
						}
						catch(Exception ex)
						{
							syntaxError.Add(lineCount);
						}
						line = ParameterFile.ReadLine();
	                    lineCount++;
					}
				}
			}
			ParameterFile.Close();
			
			if(FileValidation)
			{
				if(syntaxError.Count == 0)
				{
					Database_Ready = true;
				}
				else
				{
					Database_Ready = false;
				}
			}
			else
			{
				Database_Ready = false;
			}
		}
		#endregion

		#region * 6 Public method
		public long Get_Raw_Data_Value(int lsb, int bits, byte[] data, int format, int dlc)
		{
			long return_val=0;

			if(DataNotation.Equals(Form1.CAN3Format.MotorolaFowardlsb))
			{
				//d|cba987                                   // Big Endian Motorola
				//654321.0

				//0  1  2  3  4  5  6  7

				//d  c  b  a  9  8  7  6
				//5  4  3  2  1  .  .  .

				//63 62 61 60 59 58 57 56
				//55 54 53 52 51 50 49 48
				//47 46 45 44 43 42 41 40
				//39 38 37 36 35 34 33 32
				//31 30 29 28 27 26 25 24
				//23 22 21 20 19 18 17 16
				//15 14 13 12 11 10 9  8
				//7  6  5  4  3  2  1  0

				string data_64_bit_string = "";
				string data_hex=""; //Declarations
                data_hex = Conversion.Hex(((data[7] & 0xF0)) >> 4) + Conversion.Hex((data[7] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
                data_hex = Conversion.Hex(((data[6] & 0xF0)) >> 4) + Conversion.Hex((data[6] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
                data_hex = Conversion.Hex(((data[5] & 0xF0)) >> 4) + Conversion.Hex((data[5] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
                data_hex = Conversion.Hex(((data[4] & 0xF0)) >> 4) + Conversion.Hex((data[4] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
                data_hex = Conversion.Hex(((data[3] & 0xF0)) >> 4) + Conversion.Hex((data[3] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
                data_hex = Conversion.Hex(((data[2] & 0xF0)) >> 4) + Conversion.Hex((data[2] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
                data_hex = Conversion.Hex(((data[1] & 0xF0)) >> 4) + Conversion.Hex((data[1] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
                data_hex = Conversion.Hex(((data[0] & 0xF0)) >> 4) + Conversion.Hex((data[0] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
                long data_64_bit = System.Convert.ToInt64(data_64_bit_string, 16);
                long temp = 0;
                data_64_bit = data_64_bit >> motorola_forward_lsb[lsb];
                temp = data_64_bit & (long)Math.Round(Math.Pow(2, bits) - 1); // masked the value according to the specified length
                return temp;
			}
			else if(DataNotation.Equals(Form1.CAN3Format.MotorolaBackwardlsb))
			{
				//xxAB9876                                   // Big Endian Motorola
				//5543210.

				//0  1  2  3  4  5  6  7

				//x  x  A  B  9  8  7  6
				//5  4  3  2  1  0  .  .

				//63 62 61 60 59 58 57 56
				//55 54 53 52 51 50 49 48
				//47 46 45 44 43 42 41 40
				//39 38 37 36 35 34 33 32
				//31 30 29 28 27 26 25 24
				//23 22 21 20 19 18 17 16
				//15 14 13 12 11 10 9  8
				//7  6  5  4  3  2  1  0

				string data_64_bit_string="";
				string data_out;//Declarations
				string data_hex; 
				data_hex = Conversion.Hex(((data[7] & 0xF0)) >> 4) + Conversion.Hex((data[7] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[6] & 0xF0)) >> 4) + Conversion.Hex((data[6] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[5] & 0xF0)) >> 4) + Conversion.Hex((data[5] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[4] & 0xF0)) >> 4) + Conversion.Hex((data[4] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[3] & 0xF0)) >> 4) + Conversion.Hex((data[3] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[2] & 0xF0)) >> 4) + Conversion.Hex((data[2] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[1] & 0xF0)) >> 4) + Conversion.Hex((data[1] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[0] & 0xF0)) >> 4) + Conversion.Hex((data[0] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_out = "'";
				data_out = data_64_bit_string.Substring(0, dlc * 2);
				long data_64_bit = System.Convert.ToInt64(data_out, 16);
				long temp = 0;
				data_64_bit = data_64_bit >> lsb;
				temp = data_64_bit & (long)Math.Round(Math.Pow(2, bits) - 1); // masked the value according to the specified length 
				return temp;
			}
			else if(DataNotation.Equals(Form1.CAN3Format.IntelForwardlsb))
			{
				//7  6  5  4  3  2  1  0

				//9  8  7  6  .  .  .  .
				//4  3  2  1  0  x  x  B
				//x  x  x  x  x  x  x  5

				//0  1  2  3  4  5  6  7
				//8  9  10 11 12 13 14 15
				//16 17 18 19 20 21 22 23
				//24 25 26 27 28 29 30 31
				//32 33 34 35 36 37 38 39
				//40 41 42 43 44 45 46 47
				//48 49 50 51 52 53 54 55
				//56 57 58 59 60 61 62 63

				string data_64_bit_string = "";
				string data_hex;//Declarations
				data_hex = Conversion.Hex(((data[0] & 0xF0)) >> 4) + Conversion.Hex((data[0] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[1] & 0xF0)) >> 4) + Conversion.Hex((data[1] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[2] & 0xF0)) >> 4) + Conversion.Hex((data[2] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[3] & 0xF0)) >> 4) + Conversion.Hex((data[3] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[4] & 0xF0)) >> 4) + Conversion.Hex((data[4] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[5] & 0xF0)) >> 4) + Conversion.Hex((data[5] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[6] & 0xF0)) >> 4) + Conversion.Hex((data[6] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				data_hex = Conversion.Hex(((data[7] & 0xF0)) >> 4) + Conversion.Hex((data[7] & 0x0F)); data_64_bit_string = (data_hex + data_64_bit_string);
				long data_64_bit = System.Convert.ToInt64(data_64_bit_string, 16);
				long temp = 0;
				data_64_bit = data_64_bit >> intel_standard_lsb[lsb];
				temp = data_64_bit & (long)Math.Round(Math.Pow(2, bits) - 1); // masked the value according to the specified length 
				return temp;
			}

			else
				return return_val;

		}
		
		public double Get_Calculated_Value(string equation, long signal_value)
		{
			string formula = "0";
			formula = equation.Replace("(D)", signal_value.ToString());
		
			double cal_value = calculation(formula);
			if(cal_value.Equals((double)0))
			{
				return (double)0;
			}
			cal_value = Math.Round(cal_value, 4);				// only four decimal points
			return cal_value;
		}
		
		private double calculation(string formula)
		{
			double return_val = 0;
			int cal_times = 0;
			string lit;
			string l_hs;
			string math_opt;
			int i;
			string r_hs;
			string rs;
			double[] mathresult;
			double r_result;
			double l_result;
			try
			{
				if(!(Formula_Parser.FormulaParserLib_SetFormula(ref formula) == 1))
				{
					return 0;
				}

				string mErrMsg = "";

				if(!(Formula_Parser.FormulaParserLib_IsValid(ref mErrMsg) == 1))
				{
					return 0;
				}

				if(!(Formula_Parser.FormulaParserLib_Parse() == 1))
				{
					return 0;
				}

				if(!(Formula_Parser.FormulaParserLib_GetStatementNumber(ref cal_times) == 1))
				{
					return 0;
				}
				mathresult = new double[(cal_times - 1) + 1];

				// evaluate sentences
				for(i = 0; i <= cal_times - 1; i++)
				{
					lit = Strings.Space(1000);
					l_hs = Strings.Space(1000);
					math_opt = Strings.Space(1000);
					r_hs = Strings.Space(1000);
					rs = Strings.Space(1000);

					if(!(Formula_Parser.FormulaParserLib_GetStatement(i, ref lit, ref l_hs, ref math_opt, ref r_hs, ref rs) == 1))
					{
						return 0;
					}
					// This part is for erase space and null first, that i could compare the result easily.
					lit = Strings.Left(lit, Strings.Len(Strings.RTrim(lit)) - 1);
					l_hs = Strings.Left(l_hs, Strings.Len(Strings.RTrim(l_hs)) - 1);
					math_opt = Strings.Left(math_opt, Strings.Len(Strings.RTrim(math_opt)) - 1);
					r_hs = Strings.Left(r_hs, Strings.Len(Strings.RTrim(r_hs)) - 1);
					rs = Strings.Left(rs, Strings.Len(Strings.RTrim(rs)) - 1);

					if(Strings.Len(math_opt) > 0 & Strings.Len(lit) > 0 & Strings.Len(l_hs) > 0 & Strings.Len(rs) > 0)
					{
						switch(math_opt)
						{
							case "+":
								if(lit.StartsWith("Result"))
								{
									l_result = mathresult[System.Convert.ToInt32(lit.Substring(6))];
								}
								else
								{
									l_result = System.Convert.ToDouble(lit);
								}
								if(l_hs.StartsWith("Result"))
								{
									r_result = mathresult[System.Convert.ToInt32(l_hs.Substring(6))];
								}
								else
								{
									r_result = System.Convert.ToDouble(l_hs);
								}
								mathresult[i] = l_result + r_result;
								break;
							case "-":
								if(lit.StartsWith("Result"))
								{
									l_result = mathresult[System.Convert.ToInt32(lit.Substring(6))];
								}
								else
								{
									l_result = System.Convert.ToDouble(lit);
								}
								if(l_hs.StartsWith("Result"))
								{
									r_result = mathresult[System.Convert.ToInt32(l_hs.Substring(6))];
								}
								else
								{
									r_result = System.Convert.ToDouble(l_hs);
								}
								mathresult[i] = l_result - r_result;
								break;
							case "*":
								if(lit.StartsWith("Result"))
								{
									l_result = mathresult[System.Convert.ToInt32(lit.Substring(6))];
								}
								else
								{
									l_result = System.Convert.ToDouble(lit);
								}
								if(l_hs.StartsWith("Result"))
								{
									r_result = mathresult[System.Convert.ToInt32(l_hs.Substring(6))];
								}
								else
								{
									r_result = System.Convert.ToDouble(l_hs);
								}
								mathresult[i] = l_result * r_result;
								break;
							case "/":
								if(lit.StartsWith("Result"))
								{
									l_result = mathresult[System.Convert.ToInt32(lit.Substring(6))];
								}
								else
								{
									l_result = System.Convert.ToDouble(lit);
								}
								if(l_hs.StartsWith("Result"))
								{
									r_result = mathresult[System.Convert.ToInt32(l_hs.Substring(6))];
								}
								else
								{
									r_result = System.Convert.ToDouble(l_hs);
								}
								if(r_result == 0)
								{
									return 0;
								}
								mathresult[i] = l_result / r_result;
								break;
						}
					}
					else if((Strings.Len(lit) > 0 & Strings.Len(rs) > 0))
					{
						if(lit.StartsWith("Result"))
						{
							mathresult[i] = mathresult[(int)Math.Round(System.Convert.ToDouble(lit.Substring(6)))];
						}
						else
						{
							mathresult[i] = System.Convert.ToDouble(lit);
						}
					}
					else
					{
						return 0;
					}
				}
				return_val = mathresult[cal_times - 1];
			}
			catch(Exception ex)
			{
				Application.DoEvents();
			}
			return return_val;
		}
		public int Get_CS_Value(string equation, int BitMasked)
		{
			string formula = "0";
			formula = equation;
			int temp = CS_Calculation(formula, BitMasked);
			if(temp.Equals(0))
			{
				return 0;
			}
			return temp;
		}
		private int CS_Calculation(string formula, int BitMasked)
		{
			int return_val = 0;
			int cal_times = 0;
			int i;
			string lit;
			string l_hs;
			string math_opt;
			string r_hs;
			string rs;
			int[] mathresult;
			int r_result=0;
			int l_result=0;
			try
			{
				if(!(Formula_Parser.FormulaParserLib_SetFormula(ref formula) == 1))
				{
					return 0;
				}

				string mErrMsg = "";

				if(!(Formula_Parser.FormulaParserLib_IsValid(ref mErrMsg) == 1))
				{
					return 0;
				}

				if(!(Formula_Parser.FormulaParserLib_Parse() == 1))
				{
					return 0;
				}

				if(!(Formula_Parser.FormulaParserLib_GetStatementNumber(ref cal_times) == 1))
				{
					return 0;
				}
				mathresult = new int[(cal_times - 1) + 1];

				// evaluate sentences
				for(i = 0; i <= cal_times - 1; i++)
				{
					lit = Strings.Space(1000);
					l_hs = Strings.Space(1000);
					math_opt = Strings.Space(1000);
					r_hs = Strings.Space(1000);
					rs = Strings.Space(1000);

					if(!(Formula_Parser.FormulaParserLib_GetStatement(i, ref lit, ref l_hs, ref math_opt, ref r_hs, ref rs) == 1))
					{
						return 0;
					}
					// This part is for erase space and null first, that i could compare the result easily.
					lit = Strings.Left(lit, Strings.Len(Strings.RTrim(lit)) - 1);
					l_hs = Strings.Left(l_hs, Strings.Len(Strings.RTrim(l_hs)) - 1);
					math_opt = Strings.Left(math_opt, Strings.Len(Strings.RTrim(math_opt)) - 1);
					r_hs = Strings.Left(r_hs, Strings.Len(Strings.RTrim(r_hs)) - 1);
					rs = Strings.Left(rs, Strings.Len(Strings.RTrim(rs)) - 1);

					if(Strings.Len(math_opt) > 0 & Strings.Len(lit) > 0 & Strings.Len(l_hs) > 0 & Strings.Len(rs) > 0)
					{
						switch(math_opt)
						{
							case "+":
								if(lit.StartsWith("Result"))
								{
									l_result = mathresult[System.Convert.ToInt32(lit.Substring(6))];
								}
								else
								{
									l_result = System.Convert.ToInt32(lit);
								}
								if(l_hs.StartsWith("Result"))
								{
									r_result = mathresult[System.Convert.ToInt32(l_hs.Substring(6))];
								}
								else
								{
									r_result = System.Convert.ToInt32(l_hs);
								}
								mathresult[i] = (l_result + r_result) & BitMasked;
								break;
							case "-":
								if(lit.StartsWith("Result"))
								{
									l_result = mathresult[System.Convert.ToInt32(lit.Substring(6))];
								}
								else
								{
									l_result = System.Convert.ToInt32(lit);
								}
								if(l_hs.StartsWith("Result"))
								{
									r_result = mathresult[System.Convert.ToInt32(l_hs.Substring(6))];
								}
								else
								{
									r_result = System.Convert.ToInt32(l_hs);
								}
								mathresult[i] = (l_result - r_result) & BitMasked;
								break;
							case "*":
								if(lit.StartsWith("Result"))
								{
									l_result = mathresult[System.Convert.ToInt32(lit.Substring(6))];
								}
								else
								{
									l_result = (int)Math.Round(System.Convert.ToDouble(lit));
								}
								if(l_hs.StartsWith("Result"))
								{
									r_result = mathresult[System.Convert.ToInt32(l_hs.Substring(6))];
								}
								else
								{
									r_result = System.Convert.ToInt32(l_hs);
								}
								mathresult[i] = (l_result * r_result) & BitMasked;
								break;
							case "/":
								if(lit.StartsWith("Result"))
								{
									l_result = mathresult[System.Convert.ToInt32(lit.Substring(6))];
								}
								else
								{
									l_result = (int)Math.Round(System.Convert.ToDouble(lit));
								}
								if(l_hs.StartsWith("Result"))
								{
									r_result = mathresult[System.Convert.ToInt32(l_hs.Substring(6))];
								}
								else
								{
									r_result = System.Convert.ToInt32(l_hs);
								}
								if(r_result == 0)
								{
									return 0;
								}
								mathresult[i] = (int)((int)Math.Round(l_result / (double)(r_result)) & BitMasked);
								break;
							case "^":
								if(lit.StartsWith("Result"))
								{
									l_result = mathresult[System.Convert.ToInt32(lit.Substring(6))];
                                    lit = lit.Substring(6);
                                }
                                else
								{
									l_result = System.Convert.ToInt32(lit);
								}
								if(l_hs.StartsWith("Result"))
								{
									r_result = mathresult[System.Convert.ToInt32(l_hs.Substring(6))];
									l_hs = l_hs.Substring(6);
								}
								else
								{
									r_result = System.Convert.ToInt32(l_hs);
								}
								if(l_hs.Equals(0))
								{
									return 0;
								}
                                // Bitwise exclusive XOR
								mathresult[i] = (l_result ^ r_result) & BitMasked;   
								break;
						}
					}
					else if((Strings.Len(lit) > 0 & Strings.Len(rs) > 0))
					{
						if(lit.StartsWith("Result"))
						{
							mathresult[i] = mathresult[(int)Math.Round(System.Convert.ToDouble(lit.Substring(6)))];
						}
						else
						{
							mathresult[i] = (int)Math.Round(System.Convert.ToDouble(lit));
						}
					}
					else
					{
						return 0;
					}
				}
				return_val = mathresult[cal_times - 1];
			}
			catch(Exception ex)
			{
				Application.DoEvents();
			}
			return return_val;
		}
		
		/// <summary>
		/// Generate Display Info
		/// </summary>
		/// <param name="id"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public string[,] Generate_Info(int id, byte[] data, byte[] pre_data)
		{
			CAN_MESSAGE message = Get_CAN_Message(id);
			if(message.CAN_SIGNALS == null) { return null; }

			string[,] temp = new string[message.CAN_SIGNALS.Count - 1 + 1, 7];
			int i;
			
			for(i=0;i<=message.CAN_SIGNALS.Count-1;i++)
			{
				string result;
				string tx_data;
				long raw_data;
				CAN_SIGNAL signal = (CAN_SIGNAL)message.CAN_SIGNALS[i];
				
				if(signal.CAN_SIGNAL_NAME.Length >= 40)
				{temp[i,0] = signal.CAN_SIGNAL_NAME.Substring(0, 40);}
				else
				{temp[i,0] = signal.CAN_SIGNAL_NAME;}
				
				tx_data = "0" + signal.CAN_SIGNAL_LSB.ToString();
				result = "0" + signal.CAN_SIGNAL_BITS.ToString();
				temp[i,1] = tx_data.Substring(tx_data.Length - 2,2);
				temp[i,2] = result.Substring(result.Length - 2,2);
				raw_data = Get_Raw_Data_Value(signal.CAN_SIGNAL_LSB, signal.CAN_SIGNAL_BITS, data, 0, message.CAN_DLC);
				temp[i,3] = Conversion.Hex(raw_data);
				
				// formula signal
				if(signal.CAN_SIGNAL_TYPE.Equals("F"))
				{	temp[i,6] = "(F)..";
					double cal_data= Get_Calculated_Value(signal.CAN_SIGNAL_Formula, raw_data);
					if (!signal.CAN_FORMULA_DEFAULT_DESCRIPTION.Equals(""))
					{
						if(raw_data.Equals(signal.CAN_FORMULA_DEFAULT_VALUE))
						{
							temp[i,4] = "-";
							temp[i,5] = " " + signal.CAN_FORMULA_DEFAULT_DESCRIPTION;
						}
						else
						{
							temp[i,4] = cal_data.ToString();
							temp[i,5] = " " + signal.CAN_SIGNAL_UNIT;
						}
					}
					else
					{
						temp[i,4] = cal_data.ToString();
						temp[i,5] = " " + signal.CAN_SIGNAL_UNIT;
					}
					
				}
				else if(signal.CAN_SIGNAL_TYPE.Equals("G"))
				{
					temp[i,6] = "(G)..";
					if(!signal.CAN_FORMULA_DEFAULT_DESCRIPTION.Equals(""))
					{
						if(raw_data.Equals(signal.CAN_FORMULA_DEFAULT_VALUE))
						{
							temp[i,4] = "-";
							temp[i,5] = " " + signal.CAN_FORMULA_DEFAULT_DESCRIPTION;
						}
						else if (string.IsNullOrEmpty(signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION))
						{
							temp[i,4] = raw_data.ToString();
							temp[i,5] = signal.CAN_GENERAL_DEFAULT_DESCRIPTION;
						}
						else
						{
							temp[i,4] = raw_data.ToString();
							temp[i,5] = signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION;
						}
					}
					else if (string.IsNullOrEmpty(signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION))
					{
						temp[i,4] = raw_data.ToString();
						temp[i,5] = signal.CAN_GENERAL_DEFAULT_DESCRIPTION;
					}
					else
					{
						temp[i,4] = raw_data.ToString();
						temp[i,5] = signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION;
					}
				}
				
				// Value base signal
				else if(signal.CAN_SIGNAL_TYPE.Equals("V"))
				{	temp[i,6] = "(V)..";
					bool isfind = false;
					temp[i,4] = raw_data.ToString();
					if(signal.CAN_FORMULA_DEFAULT_VALUE.Equals(raw_data))
					{
						temp[i,5] = " " + signal.CAN_FORMULA_DEFAULT_DESCRIPTION;
					}
					else
					{
						int j;
						
						for(j=0;j<=signal.CAN_SIGNAL_VALUE.Length-1;j++)
						{
							long desp_value = System.Convert.ToInt64(signal.CAN_SIGNAL_VALUE[j]);
							if( desp_value.Equals(raw_data))
							{
								temp[i,5] = " " + signal.CAN_SIGNAL_VALUE_DESCRIPTION[j];
								isfind = true;
								break;
							}
						}
						if( !isfind)
						{
							if(signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION == null)
							{
								temp[i,5] = " undefined value";
							}
							else
							{
								temp[i,5] = " " + signal.CAN_GENERAL_OTHER_DEFAULT_DESCRIPTION;
							}
						}
					}
				}
				// bits base signal
				else if(signal.CAN_SIGNAL_TYPE.Equals("B"))
				{
					temp[i,6] = "(B)..";
					if(signal.CAN_SIGNAL_BITS.Equals(1))
					{
						temp[i,4] = "";
						temp[i,5] = temp[i,5] + "B0";
						temp[i,5] = temp[i,5] + ":" + System.Convert.ToString(raw_data & 1) + " (";
						
						int bb;
						for(bb=0;signal.CAN_SIGNAL_BIT_POSITION != null && bb<=signal.CAN_SIGNAL_BIT_POSITION.Length-1;bb++)
						{
							if(signal.CAN_SIGNAL_BIT_POSITION[bb].Equals(0))
							{
								temp[i,5] = temp[i,5] + signal.CAN_SIGNAL_BIT_DESCRIPTION[bb][0] + ")";
							}
						}
					}
					else
					{
						temp[i,4] = raw_data.ToString("X");
						if(signal.CAN_FORMULA_DEFAULT_VALUE.Equals(raw_data) & (!signal.CAN_FORMULA_DEFAULT_DESCRIPTION.Equals("")))
						{
							temp[i,5] = " " + signal.CAN_FORMULA_DEFAULT_DESCRIPTION;
						}
						else
						{
							temp[i,5] = " ---";
						}
						
						if(signal.CAN_SIGNAL_BIT_POSITION != null)
						{	int j;
							for(j=0;j<=signal.CAN_SIGNAL_BITS-1;j++)
							{
								temp[i,5] = temp[i,5] + "\r\n                                                                   ";
								long temp_bit = (raw_data & (long)(Math.Round(Math.Pow(2,  j))));
								temp[i,5] = temp[i,5] + "B" + j.ToString();
								temp[i,5] = temp[i,5] + ":" + (temp_bit >> j).ToString();
								bool isfind = false;
								int bb;
								for(bb=0;bb<=signal.CAN_SIGNAL_BIT_POSITION.Length-1;bb++)
								{
									if(signal.CAN_SIGNAL_BIT_POSITION[bb].Equals(j))
									{
										temp[i,5] = temp[i,5] + " (" + signal.CAN_SIGNAL_BIT_DESCRIPTION[bb][0] + ")";
										isfind = true;
									}
								}
								if (!isfind)
								{
									temp[i,5] = temp[i,5] + "";
								}
							}
						}
						else
						{
							temp[i,4] = raw_data.ToString();
							temp[i,5] = "n/a";
						}
					}
				}
				// Direct signal
				else if(signal.CAN_SIGNAL_TYPE.Equals("S"))
				{
					temp[i,6] = "(S)..";
					temp[i,4] = raw_data.ToString();
				}
				// Auto Counter
				else if(signal.CAN_SIGNAL_TYPE.Equals("AC"))
				{
					long Pre_raw_data = Get_Raw_Data_Value(signal.CAN_SIGNAL_LSB, signal.CAN_SIGNAL_BITS, pre_data, 0, message.CAN_DLC);
					temp[i,6] = "(AC).";
					temp[i,4] = Pre_raw_data.ToString();
					
				}
				// Check Sums
				else if(signal.CAN_SIGNAL_TYPE.Equals("CS"))
				{
					long previousData = Get_Raw_Data_Value(signal.CAN_SIGNAL_LSB, signal.CAN_SIGNAL_BITS, pre_data, 0, message.CAN_DLC);
					int bitMasked = (int)(Math.Round(Math.Pow(2,signal.CAN_SIGNAL_BITS)-1));
					string formula = Strings.UCase(signal.CAN_SIGNAL_Formula);
					formula = formula.Replace("B0",Conversion.Str(pre_data[0]));
					formula = formula.Replace("B1",Conversion.Str(pre_data[1]));
					formula = formula.Replace("B2",Conversion.Str(pre_data[2]));
					formula = formula.Replace("B3",Conversion.Str(pre_data[3]));
					formula = formula.Replace("B4",Conversion.Str(pre_data[4]));
					formula = formula.Replace("B5",Conversion.Str(pre_data[5]));
					formula = formula.Replace("B6",Conversion.Str(pre_data[6]));
					formula = formula.Replace("B7",Conversion.Str(pre_data[7]));
					long cal_tempdata = System.Convert.ToInt64(Get_CS_Value(formula, bitMasked));
					temp[i,6] = "(CS).";
					temp[i,4] = previousData.ToString();
					if(previousData == cal_tempdata)
					{
						temp[i,5] = "(Correct)";
					}
					else
					{
						temp[i,5] = "(Checksums Error)";
					}
				}
				// Rolling Counter
				else if(signal.CAN_SIGNAL_TYPE.Equals("RC"))
				{	temp[i,6] = "(RC).";
					temp[i,4] = raw_data.ToString();
				}
				// no defined signal
				else
				{
					temp[i,6] = ".....";
					temp[i,4] = raw_data.ToString();
				}

			}
			
			return temp;
		}
		
		public ArrayList Get_Syntax_Error()
		{
			return syntaxError;
		}
		#endregion


        
	}
}
