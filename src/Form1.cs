using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace CAN3_Monitor
{

[DesignerGenerated]
public class Form1 : Form
{
	private System.ComponentModel.IContainer components;

	public virtual System.Windows.Forms.MainMenu MainMenu1 { get; set; }

	public virtual System.Windows.Forms.MenuItem MenuItem1 { get; set; }

	public virtual System.Windows.Forms.MenuItem MenuItem8 { get; set; }

	public virtual System.Windows.Forms.MenuItem MenuItem9 { get; set; }

	public virtual System.Windows.Forms.MenuItem HardwareSettingToolStripMenuItem { get; set; }

	public virtual System.Windows.Forms.MenuItem LoadDataFileToolStripMenuItem { get; set; }

	public virtual System.Windows.Forms.MenuItem SaveLogFileAsToolStripMenuItem { get; set; }

	public virtual System.Windows.Forms.MenuItem ExitToolStripMenuItem { get; set; }

	public virtual System.Windows.Forms.GroupBox GB_CANSetting { get; set; }

	public virtual System.Windows.Forms.GroupBox GroupBox1 { get; set; }

	public virtual System.Windows.Forms.CheckedListBox CLB_CAN_ID_List { get; set; }

	public virtual System.Windows.Forms.CheckedListBox CLB_DataLog { get; set; }

	public virtual System.Windows.Forms.CheckBox cb_EnableAll { get; set; }

	public virtual System.Windows.Forms.Button btn_Clean_ALL_Buffer { get; set; }

	public virtual System.Windows.Forms.TabControl TabControl1 { get; set; }

	public virtual System.Windows.Forms.Timer Update_CAN_Message_Frequency { get; set; }

	public virtual System.Windows.Forms.Timer Update_Display_Buffer_Timer { get; set; }

	public virtual System.Windows.Forms.ToolTip ToolTip1 { get; set; }

	public virtual System.Windows.Forms.StatusBarPanel TSSL_Hardware_Type { get; set; }

	public virtual System.Windows.Forms.StatusBarPanel TSSL_Baudrate { get; set; }

	public virtual System.Windows.Forms.StatusBarPanel TSSL_Status { get; set; }

	public virtual System.Windows.Forms.StatusBarPanel TSSL_Log_File { get; set; }

	public virtual System.Windows.Forms.StatusBar StatusBar1 { get; set; }

	public virtual System.Windows.Forms.StatusBarPanel TSSL_Sample { get; set; }

	public virtual System.Windows.Forms.StatusBarPanel TSSL_SJW { get; set; }

	public virtual System.Windows.Forms.Timer DEMO_TIMER { get; set; }

	internal virtual System.Windows.Forms.Timer Read_CAN_Message_Timer { get; set; }

	internal virtual System.Windows.Forms.ProgressBar Busload_Progressbar { get; set; }

	internal virtual System.Windows.Forms.Label lb_Busload { get; set; }

	public virtual System.Windows.Forms.Button Bus_Load_Refresh { get; set; }

	internal virtual System.Windows.Forms.Timer Busload_Timer { get; set; }

	internal virtual System.Windows.Forms.MenuItem MenuItem2 { get; set; }

	internal virtual System.Windows.Forms.MenuItem License_Menu { get; set; }

	internal virtual System.Windows.Forms.MenuItem MenuItem5 { get; set; }

	internal virtual System.Windows.Forms.MenuItem About_Menu { get; set; }

	internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1 { get; set; }

	internal virtual System.Windows.Forms.MenuItem SaveAscFileAsToolStripMenu { get; set; }

	internal virtual System.Windows.Forms.Label Label1 { get; set; }

	internal virtual System.Windows.Forms.Label lblErrorFrameCnt { get; set; }

	internal virtual System.Windows.Forms.Button Button1 { get; set; }

	public virtual System.Windows.Forms.CheckBox cb_LogErrorFrame { get; set; }

	public virtual System.Windows.Forms.Button Btn_Online { get; set; }

	public string fileOpenDirectory = Application.StartupPath;  // It is the initial directory location to point to the INI file during Load Paramter

	public string fileReplayDirectory = Application.StartupPath;  // It is the initial directory location to point to the log file during log file creation

	public string CAN3DatFileName;  // Device Setting File Name;

	public string CAN3MonIniFileName; // A txt file store last Load Parameter INI file folder;

	public string CAN3MonReplayFileName;  // A txt file store last log file folder;

	public string CAN3WorkFolder;

	public string fileDeviceDataDir;

	public string RootDir;

	private DeviceConfig deviceConfig;

	public string DataNotationStr;

	public struct CAN3Format  //Define format
	{
		public const int IntelForwardlsb = 0;

		public const int IntelForwardmsb = 1;

		public const int MotorolaFowardlsb = 2;

		public const int MotorolaForwardmsb = 3;

		public const int MotorolaBackwardlsb = 4;

		public const int MotorolaBackwardmsb = 5;

		public const int NotationIntel = 200;

		public const int NotationMotorola = 201;

		public const int NotationUndefined = 255;

		public string FormatType;
	}

	public string title = "CAN3 Monitor";

	public bool CAN3MonRecordFileInLog = true;

	public int baudrate = -2;

	public int baudrate_K = 500000;

	public int hardwareChannel = 0;

	public int tseg1 = 4;

	public int tseg2 = 3;

	public string sample = "";

	public int sjw = 1;

	public int BaudrateIdx = 6;

	public int SamplingPointIdx = 2;

	public int SJWIdx = 0;

	public int noOfSample = 3;

	public int demo_count;

	private Data_Process_Layer.Buffer_Structure[] Display_Buffer_List = new Data_Process_Layer.Buffer_Structure[1];

	private string[] Data_Buffer = new string[1];

	public Data_Process_Layer dataLayer;

	private string Data_Log;

	private string Datalog_Filename = "";

	private string dummySpace = "..................................................";

	private bool onOff = false;

	private FileStream Fs;

	private StreamWriter SwFromFileStreamDefaultEnc;

	private int busload;

	private double busload_percentage;

	private double busload_MAX;

	[DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
	private static extern long GetTickCount();

	[STAThread]
	public static void Main()
	{
		Application.Run(CAN3_Monitor.My.MyProject.Forms.Form1);
	}

	public Form1()
	{
		base.Load += Form1_Load;
		base.FormClosed += Form1_FormClosed;
		try
		{
			InitializeComponent();
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			MessageBox.Show("Invalid Device Firmware/Driver Version:\r\n- Device Firmware must be version 2.0 or above\r\n- Driver must be version 4.2 or above", "Check Firmware/Driver Version", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			ProjectData.ClearProjectError();
		}
	}

	[DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			onOff = false;
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
		this.MainMenu1 = new System.Windows.Forms.MainMenu(this.components);
		this.MenuItem1 = new System.Windows.Forms.MenuItem();
		this.LoadDataFileToolStripMenuItem = new System.Windows.Forms.MenuItem();
		this.MenuItem8 = new System.Windows.Forms.MenuItem();
		this.SaveLogFileAsToolStripMenuItem = new System.Windows.Forms.MenuItem();
		this.SaveAscFileAsToolStripMenu = new System.Windows.Forms.MenuItem();
		this.MenuItem9 = new System.Windows.Forms.MenuItem();
		this.ExitToolStripMenuItem = new System.Windows.Forms.MenuItem();
		this.HardwareSettingToolStripMenuItem = new System.Windows.Forms.MenuItem();
		this.MenuItem2 = new System.Windows.Forms.MenuItem();
		this.License_Menu = new System.Windows.Forms.MenuItem();
		this.MenuItem5 = new System.Windows.Forms.MenuItem();
		this.About_Menu = new System.Windows.Forms.MenuItem();
		this.GB_CANSetting = new System.Windows.Forms.GroupBox();
		this.Btn_Online = new System.Windows.Forms.Button();
		this.GroupBox1 = new System.Windows.Forms.GroupBox();
		this.cb_LogErrorFrame = new System.Windows.Forms.CheckBox();
		this.CLB_CAN_ID_List = new System.Windows.Forms.CheckedListBox();
		this.CLB_DataLog = new System.Windows.Forms.CheckedListBox();
		this.btn_Clean_ALL_Buffer = new System.Windows.Forms.Button();
		this.cb_EnableAll = new System.Windows.Forms.CheckBox();
		this.TabControl1 = new System.Windows.Forms.TabControl();
		this.Update_CAN_Message_Frequency = new System.Windows.Forms.Timer(this.components);
		this.Update_Display_Buffer_Timer = new System.Windows.Forms.Timer(this.components);
		this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.TSSL_Hardware_Type = new System.Windows.Forms.StatusBarPanel();
		this.TSSL_Baudrate = new System.Windows.Forms.StatusBarPanel();
		this.TSSL_Status = new System.Windows.Forms.StatusBarPanel();
		this.TSSL_Log_File = new System.Windows.Forms.StatusBarPanel();
		this.StatusBar1 = new System.Windows.Forms.StatusBar();
		this.TSSL_Sample = new System.Windows.Forms.StatusBarPanel();
		this.TSSL_SJW = new System.Windows.Forms.StatusBarPanel();
		this.DEMO_TIMER = new System.Windows.Forms.Timer(this.components);
		this.Read_CAN_Message_Timer = new System.Windows.Forms.Timer(this.components);
		this.Busload_Progressbar = new System.Windows.Forms.ProgressBar();
		this.lb_Busload = new System.Windows.Forms.Label();
		this.Bus_Load_Refresh = new System.Windows.Forms.Button();
		this.Busload_Timer = new System.Windows.Forms.Timer(this.components);
		this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		this.Label1 = new System.Windows.Forms.Label();
		this.lblErrorFrameCnt = new System.Windows.Forms.Label();
		this.Button1 = new System.Windows.Forms.Button();
		this.HardwareSettingToolStripMenuItem.Click += HardwareSettingToolStripMenuItem_Click;
		this.LoadDataFileToolStripMenuItem.Click += LoadDataFileToolStripMenuItem_Click;
		this.SaveLogFileAsToolStripMenuItem.Click += SaveLogFileAsToolStripMenuItem_Click;
		this.SaveAscFileAsToolStripMenu.Click += SaveAscFileAsToolStripMenu_Click;
		this.ExitToolStripMenuItem.Click += ExitToolStripMenuItem_Click;
		this.License_Menu.Click += License_Menu_Click;
		this.About_Menu.Click += About_Menu_Click;
		this.CLB_CAN_ID_List.SelectedIndexChanged += CLB_CAN_ID_List_SelectedIndexChanged;
		this.cb_EnableAll.CheckedChanged += cb_EnableAll_CheckedChanged;
		this.cb_EnableAll.Enter += cb_EnableAll_MouseEnter;
		this.btn_Clean_ALL_Buffer.MouseUp += btn_Clean_ALL_Buffer_Click;
		this.btn_Clean_ALL_Buffer.MouseClick += btn_Clean_ALL_Buffer_Click;
		this.btn_Clean_ALL_Buffer.Click += (s, ev) => btn_Clean_ALL_Buffer_Click(s, ev as MouseEventArgs);
		this.btn_Clean_ALL_Buffer.Enter += btn_Clean_ALL_Buffer_Focus;
		this.Bus_Load_Refresh.Click += Bus_Load_Refresh_Click;
		this.Bus_Load_Refresh.Enter += btn_Clean_ALL_Buffer_Focus;
		this.Btn_Online.Click += (s, ev) => Btn_OnOff_Click(s, ev as MouseEventArgs);
		this.Btn_Online.Enter += Btn_OnOff_MouseOver;
		this.Button1.Click += Button1_Click;
		this.Update_CAN_Message_Frequency.Tick += Update_CAN_Message_Frequency_Tick;
		this.Update_Display_Buffer_Timer.Tick += Update_Display_Buffer_Timer_Tick;
		this.DEMO_TIMER.Tick += DEMO_TIMER_Tick;
		this.Read_CAN_Message_Timer.Tick += Read_Timer_Tick;
		this.Busload_Timer.Tick += BUS_LOAD_TIMER_Tick;
		((System.Windows.Forms.Control)this.GB_CANSetting).SuspendLayout();
		((System.Windows.Forms.Control)this.GroupBox1).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.TSSL_Hardware_Type).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.TSSL_Baudrate).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.TSSL_Status).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.TSSL_Log_File).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.TSSL_Sample).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.TSSL_SJW).BeginInit();
		((Control)this).SuspendLayout();
		this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[3]
		{
			this.MenuItem1,
			this.HardwareSettingToolStripMenuItem,
			this.MenuItem2
		});
		this.MenuItem1.Index = 0;
		this.MenuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[6] { this.LoadDataFileToolStripMenuItem, this.MenuItem8, this.SaveLogFileAsToolStripMenuItem, this.SaveAscFileAsToolStripMenu, this.MenuItem9, this.ExitToolStripMenuItem });
		this.MenuItem1.Text = "File";
		this.LoadDataFileToolStripMenuItem.Index = 0;
		this.LoadDataFileToolStripMenuItem.Text = "Load Parameter File(INI)";
		this.MenuItem8.Index = 1;
		this.MenuItem8.Text = "-";
		this.SaveLogFileAsToolStripMenuItem.Index = 2;
		this.SaveLogFileAsToolStripMenuItem.Text = "Create/Open Log File (*.log)";
		this.SaveAscFileAsToolStripMenu.Index = 3;
		this.SaveAscFileAsToolStripMenu.Text = "Create/Open Ascii File (*.asc)";
		this.MenuItem9.Index = 4;
		this.MenuItem9.Text = "-";
		this.ExitToolStripMenuItem.Index = 5;
		this.ExitToolStripMenuItem.Text = "Exit";
		this.HardwareSettingToolStripMenuItem.Index = 1;
		this.HardwareSettingToolStripMenuItem.Text = "Device Configuration";
		this.MenuItem2.Index = 2;
		this.MenuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[3]
		{
			this.License_Menu,
			this.MenuItem5,
			this.About_Menu
		});
		this.MenuItem2.Text = "Help";
		this.License_Menu.Index = 0;
		this.License_Menu.Text = "EULA";
		this.MenuItem5.Index = 1;
		this.MenuItem5.Text = "-";
		this.About_Menu.Index = 2;
		this.About_Menu.Text = "About CAN3 Monitor";
		((Control)this.GB_CANSetting).BackColor = System.Drawing.SystemColors.Control;
		this.GB_CANSetting.Controls.Add(this.Btn_Online);
		((Control)this.GB_CANSetting).Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		((Control)this.GB_CANSetting).Location = new System.Drawing.Point(4, 4);
		((Control)this.GB_CANSetting).Name = "GB_CANSetting";
		((Control)this.GB_CANSetting).Size = new System.Drawing.Size(166, 48);
		((Control)this.GB_CANSetting).TabIndex = 1;
		this.GB_CANSetting.TabStop = false;
		((Control)this.GB_CANSetting).Text = "CAN BUS";
		((Control)this.Btn_Online).BackColor = System.Drawing.SystemColors.Control;
		((Control)this.Btn_Online).Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		((Control)this.Btn_Online).ForeColor = System.Drawing.Color.Green;
		((Control)this.Btn_Online).Location = new System.Drawing.Point(6, 19);
		((Control)this.Btn_Online).Name = "Btn_Online";
		((Control)this.Btn_Online).Size = new System.Drawing.Size(154, 22);
		((Control)this.Btn_Online).TabIndex = 2;
		((Control)this.Btn_Online).Text = "Online";
		this.Btn_Online.UseVisualStyleBackColor = false;
		((Control)this.GroupBox1).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
		((Control)this.GroupBox1).BackColor = System.Drawing.SystemColors.Control;
		this.GroupBox1.Controls.Add(this.cb_LogErrorFrame);
		this.GroupBox1.Controls.Add(this.CLB_CAN_ID_List);
		this.GroupBox1.Controls.Add(this.CLB_DataLog);
		this.GroupBox1.Controls.Add(this.btn_Clean_ALL_Buffer);
		this.GroupBox1.Controls.Add(this.cb_EnableAll);
		((Control)this.GroupBox1).Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		((Control)this.GroupBox1).Location = new System.Drawing.Point(4, 53);
		((Control)this.GroupBox1).Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		((Control)this.GroupBox1).Name = "GroupBox1";
		((Control)this.GroupBox1).Size = new System.Drawing.Size(246, 512);
		((Control)this.GroupBox1).TabIndex = 2;
		this.GroupBox1.TabStop = false;
		((Control)this.GroupBox1).Text = "CAN Message ID                 Log Selected Signal";
		((Control)this.cb_LogErrorFrame).Anchor = AnchorStyles.Bottom;
		((Control)this.cb_LogErrorFrame).Font = new System.Drawing.Font("Times New Roman", 6.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		((Control)this.cb_LogErrorFrame).Location = new System.Drawing.Point(127, 487);
		((Control)this.cb_LogErrorFrame).Name = "cb_LogErrorFrame";
		((Control)this.cb_LogErrorFrame).Size = new System.Drawing.Size(98, 21);
		((Control)this.cb_LogErrorFrame).TabIndex = 5;
		((Control)this.cb_LogErrorFrame).Text = "Log Error Frame";
		((Control)this.CLB_CAN_ID_List).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.CLB_CAN_ID_List.BackColor = System.Drawing.Color.White;
		this.CLB_CAN_ID_List.CheckOnClick = true;
		((Control)this.CLB_CAN_ID_List).Font = new System.Drawing.Font("Comic Sans MS", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		((Control)this.CLB_CAN_ID_List).Location = new System.Drawing.Point(2, 18);
		((Control)this.CLB_CAN_ID_List).Name = "CLB_CAN_ID_List";
		((Control)this.CLB_CAN_ID_List).Size = new System.Drawing.Size(119, 454);
		((Control)this.CLB_CAN_ID_List).TabIndex = 3;
		((Control)this.CLB_DataLog).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.CLB_DataLog.BackColor = System.Drawing.Color.White;
		this.CLB_DataLog.CheckOnClick = true;
		((Control)this.CLB_DataLog).Location = new System.Drawing.Point(127, 18);
		((Control)this.CLB_DataLog).Name = "CLB_DataLog";
		((Control)this.CLB_DataLog).Size = new System.Drawing.Size(113, 454);
		((Control)this.CLB_DataLog).TabIndex = 4;
		((Control)this.btn_Clean_ALL_Buffer).Anchor = AnchorStyles.Bottom;
		((Control)this.btn_Clean_ALL_Buffer).BackColor = System.Drawing.SystemColors.Control;
		((Control)this.btn_Clean_ALL_Buffer).Font = new System.Drawing.Font("Times New Roman", 6.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		((Control)this.btn_Clean_ALL_Buffer).Location = new System.Drawing.Point(7, 492);
		((Control)this.btn_Clean_ALL_Buffer).Name = "btn_Clean_ALL_Buffer";
		((Control)this.btn_Clean_ALL_Buffer).Size = new System.Drawing.Size(75, 18);
		((Control)this.btn_Clean_ALL_Buffer).TabIndex = 3;
		((Control)this.btn_Clean_ALL_Buffer).Text = "Clear All";
		this.btn_Clean_ALL_Buffer.UseVisualStyleBackColor = false;
		((Control)this.cb_EnableAll).Anchor = AnchorStyles.Bottom;
		((Control)this.cb_EnableAll).Font = new System.Drawing.Font("Times New Roman", 6.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		((Control)this.cb_EnableAll).Location = new System.Drawing.Point(8, 476);
		((Control)this.cb_EnableAll).Name = "cb_EnableAll";
		((Control)this.cb_EnableAll).Size = new System.Drawing.Size(75, 15);
		((Control)this.cb_EnableAll).TabIndex = 3;
		((Control)this.cb_EnableAll).Text = "Enable All";
		this.TabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.TabControl1.Font = new System.Drawing.Font("Comic Sans MS", 7.5f);
		((Control)this.TabControl1).Location = new System.Drawing.Point(253, -1);
		this.TabControl1.Multiline = true;
		((Control)this.TabControl1).Name = "TabControl1";
		this.TabControl1.SelectedIndex = 0;
		((Control)this.TabControl1).Size = new System.Drawing.Size(751, 526);
		((Control)this.TabControl1).TabIndex = 3;
		this.Update_CAN_Message_Frequency.Interval = 1000;
		this.Update_Display_Buffer_Timer.Interval = 500;
		this.TSSL_Hardware_Type.MinWidth = 200;
		this.TSSL_Hardware_Type.Name = "TSSL_Hardware_Type";
		this.TSSL_Hardware_Type.Width = 330;
		this.TSSL_Baudrate.MinWidth = 30;
		this.TSSL_Baudrate.Name = "TSSL_Baudrate";
		this.TSSL_Status.Name = "TSSL_Status";
		this.TSSL_Status.Width = 130;
		this.TSSL_Log_File.Name = "TSSL_Log_File";
		this.TSSL_Log_File.Width = 200;
		this.StatusBar1.Font = new System.Drawing.Font("Times New Roman", 6.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		((Control)this.StatusBar1).Location = new System.Drawing.Point(0, 569);
		((Control)this.StatusBar1).Name = "StatusBar1";
		this.StatusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[6] { this.TSSL_Hardware_Type, this.TSSL_Baudrate, this.TSSL_Sample, this.TSSL_SJW, this.TSSL_Status, this.TSSL_Log_File });
		this.StatusBar1.ShowPanels = true;
		((Control)this.StatusBar1).Size = new System.Drawing.Size(1016, 22);
		((Control)this.StatusBar1).TabIndex = 0;
		((Control)this.StatusBar1).Text = "StatusBar1";
		this.TSSL_Sample.Name = "TSSL_Sample";
		this.TSSL_Sample.Width = 80;
		this.TSSL_SJW.Name = "TSSL_SJW";
		this.TSSL_SJW.Width = 50;
		this.DEMO_TIMER.Interval = 1000;
		this.Read_CAN_Message_Timer.Interval = 250;
		((Control)this.Busload_Progressbar).Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		((Control)this.Busload_Progressbar).BackColor = System.Drawing.SystemColors.ControlLight;
		((Control)this.Busload_Progressbar).ForeColor = System.Drawing.Color.Lime;
		((Control)this.Busload_Progressbar).Location = new System.Drawing.Point(483, 542);
		((Control)this.Busload_Progressbar).Name = "Busload_Progressbar";
		this.Busload_Progressbar.RightToLeftLayout = true;
		((Control)this.Busload_Progressbar).Size = new System.Drawing.Size(109, 12);
		this.Busload_Progressbar.Step = 1;
		this.Busload_Progressbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
		((Control)this.Busload_Progressbar).TabIndex = 4;
		this.Busload_Progressbar.Value = 10;
		((Control)this.lb_Busload).Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		((Control)this.lb_Busload).AutoSize = true;
		((Control)this.lb_Busload).Font = new System.Drawing.Font("Times New Roman", 6.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		((Control)this.lb_Busload).Location = new System.Drawing.Point(263, 543);
		((Control)this.lb_Busload).Name = "lb_Busload";
		((Control)this.lb_Busload).Size = new System.Drawing.Size(192, 12);
		((Control)this.lb_Busload).TabIndex = 5;
		((Control)this.lb_Busload).Text = "Bus Load (Peak): 100.00%, (Current): 100.0%";
		((Control)this.Bus_Load_Refresh).Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		((Control)this.Bus_Load_Refresh).BackColor = System.Drawing.SystemColors.Control;
		((Control)this.Bus_Load_Refresh).Font = new System.Drawing.Font("Times New Roman", 6.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		((Control)this.Bus_Load_Refresh).Location = new System.Drawing.Point(610, 539);
		((Control)this.Bus_Load_Refresh).Name = "Bus_Load_Refresh";
		((Control)this.Bus_Load_Refresh).Size = new System.Drawing.Size(56, 20);
		((Control)this.Bus_Load_Refresh).TabIndex = 3;
		((Control)this.Bus_Load_Refresh).Text = "Reset";
		this.Bus_Load_Refresh.UseVisualStyleBackColor = false;
		this.Busload_Timer.Interval = 4000;
		this.OpenFileDialog1.FileName = "OpenFileDialog1";
		((Control)this.Label1).AutoSize = true;
		((Control)this.Label1).Location = new System.Drawing.Point(895, 533);
		((Control)this.Label1).Name = "Label1";
		((Control)this.Label1).Size = new System.Drawing.Size(67, 13);
		((Control)this.Label1).TabIndex = 6;
		((Control)this.Label1).Text = "Error Frame :";
		((Control)this.lblErrorFrameCnt).AutoSize = true;
		((Control)this.lblErrorFrameCnt).Location = new System.Drawing.Point(964, 533);
		((Control)this.lblErrorFrameCnt).Name = "lblErrorFrameCnt";
		((Control)this.lblErrorFrameCnt).Size = new System.Drawing.Size(13, 13);
		((Control)this.lblErrorFrameCnt).TabIndex = 7;
		((Control)this.lblErrorFrameCnt).Text = "0";
		((Control)this.Button1).Location = new System.Drawing.Point(894, 547);
		((Control)this.Button1).Name = "Button1";
		((Control)this.Button1).Size = new System.Drawing.Size(98, 19);
		((Control)this.Button1).TabIndex = 8;
		((Control)this.Button1).Text = "Clear Error Frame";
		this.Button1.UseVisualStyleBackColor = true;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		((Control)this).BackColor = System.Drawing.SystemColors.Control;
		((Control)this).ClientSize = new System.Drawing.Size(1016, 591);
		this.Controls.Add(this.Button1);
		this.Controls.Add(this.lblErrorFrameCnt);
		this.Controls.Add(this.Label1);
		this.Controls.Add(this.lb_Busload);
		this.Controls.Add(this.Busload_Progressbar);
		this.Controls.Add(this.TabControl1);
		this.Controls.Add(this.Bus_Load_Refresh);
		this.Controls.Add(this.GroupBox1);
		this.Controls.Add(this.GB_CANSetting);
		this.Controls.Add(this.StatusBar1);
		this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		((Form)this).Menu = this.MainMenu1;
		((Control)this).Name = "Form1";
		((Form)this).StartPosition = FormStartPosition.CenterScreen;
		((Control)this).Text = "CAN3 Monitor";
		((Control)this.GB_CANSetting).ResumeLayout(false);
		((Control)this.GroupBox1).ResumeLayout(false);
		((ISupportInitialize)this.TSSL_Hardware_Type).EndInit();
		((ISupportInitialize)this.TSSL_Baudrate).EndInit();
		((ISupportInitialize)this.TSSL_Status).EndInit();
		((ISupportInitialize)this.TSSL_Log_File).EndInit();
		((ISupportInitialize)this.TSSL_Sample).EndInit();
		((ISupportInitialize)this.TSSL_SJW).EndInit();
		((Control)this).ResumeLayout(false);
		((Control)this).PerformLayout();
	}

	private void Btn_OnOff_MouseOver(object sender, EventArgs e)
	{
		Btn_Online.Focus();
	}

	private void Btn_OnOff_Click(object sender, MouseEventArgs e)
	{
		if (Module_DeviceKey.Check_Device())
		{
			Btn_Online.Enabled = true;
			DEMO_TIMER.Enabled = false;
			CLB_DataLog.Enabled = true;
			SaveLogFileAsToolStripMenuItem.Enabled = true;
			demo_count = 0;
			if (dataLayer == null)
			{
				Set_Title("", "Parameter File(INI) Not Loaded");
			}
			else if (!dataLayer.Project_Title.Equals(""))
			{
				Set_Title("", dataLayer.Project_Title);
			}
			else
			{
				Set_Title("", "Parameter File(INI) is ready");
			}
		}
		else
		{
			if (demo_count.Equals(0))
			{
				demo_count = 300;
			}
			CLB_DataLog.Enabled = false;
			SaveLogFileAsToolStripMenuItem.Enabled = false;
			DEMO_TIMER.Enabled = true;
		}
		if (Btn_Online.Text.Equals("Online"))
		{
			if (Kvaser_Functions.ActivateCAN(hardwareChannel, baudrate, tseg1, tseg2, sjw, noOfSample))
			{
				lb_Busload.Text = "Bus Load (Peak):00.00%, (Current):00.00%";
				busload_MAX = 0.0;
				busload_percentage = 0.0;
				Busload_Progressbar.Value = 0;
				Kvaser_Functions.Flush_Receive_Queue();
				Btn_Online.Text = "Offline";
				HardwareSettingToolStripMenuItem.Enabled = false;
				Btn_Online.ForeColor = System.Drawing.Color.Red;
				Update_CAN_Message_Frequency.Enabled = true;
				Update_Display_Buffer_Timer.Enabled = true;
				TSSL_Status.Text = "CAN status: ON-LINE";
				onOff = true;
				Read_CAN_Message_Timer.Enabled = true;
				Busload_Timer.Enabled = true;
			}
			else
			{
				Update_CAN_Message_Frequency.Enabled = false;
				Update_Display_Buffer_Timer.Enabled = false;
				HardwareSettingToolStripMenuItem.Enabled = true;
				TSSL_Status.Text = "CAN status: OFF-LINE";
				onOff = false;
				Read_CAN_Message_Timer.Enabled = false;
				Busload_Timer.Enabled = false;
			}
		}
		else
		{
			Kvaser_Functions.DeActivateCAN();
			onOff = false;
			HardwareSettingToolStripMenuItem.Enabled = true;
			Update_CAN_Message_Frequency.Enabled = false;
			Update_Display_Buffer_Timer.Enabled = false;
			Btn_Online.Text = "Online";
			TSSL_Status.Text = "CAN status: OFF-LINE";
			Btn_Online.ForeColor = System.Drawing.Color.Green;
			Read_CAN_Message_Timer.Enabled = false;
			Busload_Timer.Enabled = false;
		}
	}

	private void Form1_Load(object sender, EventArgs e)
	{
		base.Text = CAN3_Monitor.My.MyProject.Application.Info.Title;
		lb_Busload.Text = "Bus Load (Peak):00.00%, (Current):00.00%";
		busload_MAX = 0.0;
		busload_percentage = 0.0;
		Busload_Progressbar.Value = 0;
		RootDir = FileSystem.CurDir();
		string mathsFormulaPath = Path.Combine(FileSystem.CurDir(), "MathsFormula.dll");
		if (!File.Exists(mathsFormulaPath))
		{
			string message = "File <MathsFormula.dll>  is missing from the root directory.\r\n\r\n";
			message += "Please re-install this program. If problem persist, please conntact administration.";
			Interaction.MsgBox(message, MsgBoxStyle.Critical, "Warning");
			Close();
			return;
		}
		CAN3Mon_GetWTWorkFolder();
		try
		{
			fileDeviceDataDir = Path.Combine(CAN3WorkFolder, "Kvaser Device Data", "Access Key");
			CAN3DatFileName = Path.Combine(CAN3WorkFolder, "CAN3", "CAN3 Sim-Mon Device Setting.dat");
			if (FileSystem.Dir(fileDeviceDataDir, FileAttribute.Directory).ToString() == "")
			{
				FileSystem.MkDir(fileDeviceDataDir);
			}
			string settingFolder = Path.Combine(CAN3WorkFolder, "CAN3");
			if (FileSystem.Dir(settingFolder, FileAttribute.Directory).ToString() == "")
			{
				FileSystem.MkDir(settingFolder);
			}
			CAN3MonIniFileName = Path.Combine(CAN3WorkFolder, "CAN3", "LastMonIniFolder.txt");
			string oldFolderFile = "C:\\OBRETIX\\LastMonIniFolder.txt";
			if (!File.Exists(CAN3MonIniFileName) && File.Exists(oldFolderFile))
			{
				File.Copy(oldFolderFile, CAN3MonIniFileName);
			}
			if (File.Exists(CAN3MonIniFileName))
			{
				StreamReader iniFolderReader = new StreamReader(CAN3MonIniFileName);
				fileOpenDirectory = iniFolderReader.ReadLine();
				iniFolderReader.Close();
			}
			else
			{
				fileOpenDirectory = "C:\\";
			}
			CAN3MonReplayFileName = Path.Combine(CAN3WorkFolder, "CAN3", "LastMonReplayFolder.txt");
			oldFolderFile = "C:\\OBRETIX\\LastMonReplayFolder.txt";
			if (!File.Exists(CAN3MonReplayFileName) && File.Exists(oldFolderFile))
			{
				File.Copy(oldFolderFile, CAN3MonReplayFileName);
			}
			if (File.Exists(CAN3MonReplayFileName))
			{
				StreamReader replayFolderReader = new StreamReader(CAN3MonReplayFileName);
				fileReplayDirectory = replayFolderReader.ReadLine();
				replayFolderReader.Close();
			}
			else
			{
				fileReplayDirectory = "C:\\";
			}
			if (File.Exists(CAN3DatFileName))
			{
				StreamReader settingReader = new StreamReader(CAN3DatFileName);
				while (!settingReader.EndOfStream)
				{
					string line = settingReader.ReadLine();
					int colon = Strings.InStr(1, line, ":", CompareMethod.Binary);
					string key = Strings.Trim(Strings.Left(line, colon));
					string value = Strings.Trim(line.Substring(colon + 1, line.Length - colon - 1));
					if (key == "DeviceBaudrateIdx:")
					{
						BaudrateIdx = (int)Math.Round(Conversion.Val(value));
						continue;
					}
					switch (key)
					{
					case "DeviceSamplingPointIdx:":
						SamplingPointIdx = (int)Math.Round(Conversion.Val(value));
						continue;
					case "DeviceSJWIdx:":
						SJWIdx = (int)Math.Round(Conversion.Val(value));
						continue;
					}
				}
				settingReader.Close();
			}
			Kvaser_Functions.incoming_msg.Redim_Data();
			TSSL_Log_File.Text = "Log File not created/opened";
			Datalog_Filename = "";
			ToolTip1.SetToolTip(CLB_DataLog, "Checked to start data logging, Unchecked to save");
			string[] hardwareList = Kvaser_Functions.Hardware_Type();
			if (hardwareList.Length == 0)
			{
				TSSL_Hardware_Type.Text = "Hardware Not Detected";
			}
			else
			{
				TSSL_Hardware_Type.Text = "H/W: " + (1 + hardwareChannel).ToString() + " - " + hardwareList[hardwareChannel];
				if (Module_DeviceKey.Check_Device())
				{
					Btn_Online.Enabled = true;
					DEMO_TIMER.Enabled = false;
					CLB_DataLog.Enabled = true;
					SaveLogFileAsToolStripMenuItem.Enabled = true;
					demo_count = 0;
				}
				else
				{
					if (demo_count.Equals(0))
					{
						demo_count = 300;
					}
					CLB_DataLog.Enabled = false;
					SaveLogFileAsToolStripMenuItem.Enabled = false;
					DEMO_TIMER.Enabled = true;
				}
			}
			TSSL_Baudrate.Text = "Baudrate: " + Kvaser_Functions.Baudrate_Type(baudrate);
			TSSL_Sample.Text = "S/P: 62.5%";
			TSSL_SJW.Text = "SJW: 1";
			TSSL_Status.Text = "CAN status: OFF-LINE";
			base.Text = "CAN3 Monitor - Parameter File(INI) Not Loaded";
			Set_Title("", "Parameter File(INI) Not Loaded");
			Show();
			deviceConfig = new DeviceConfig(this);
			deviceConfig.ShowDialog();
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			MessageBox.Show("Invalid Device Firmware/Driver Version:\r\n- Device Firmware must be version 2.0 or above\r\n- Driver must be version 4.2 or above\r\n\r\n" + ex.Message, "Check Firmware/Driver Version", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			ProjectData.ClearProjectError();
		}
	}

	private void ReceiveOK(Kvaser_Functions.Kvaser_CAN_Msg Incoming_Message)
	{
		int dlc = Incoming_Message.dlc;
		string padding = "00000000";
		string idText = Conversion.Hex(Incoming_Message.id);
		// Convert to hex based on Standard/Extended format
		if (Incoming_Message.flag == 2)
		{
			padding = padding.Substring(0, 4 - idText.Length);
			idText = padding + idText;
			busload += 108;
		}
		else if (Incoming_Message.flag == 4)
		{
			padding = padding.Substring(0, 8 - idText.Length);
			idText = padding + idText;
			busload += 127;
		}
		else
		{
			Application.DoEvents();
			return;
		}
		int bufferLength = 0;
		if (!CLB_CAN_ID_List.Items.Contains(idText))
		{
			bufferLength = Data_Buffer.Length;
			CLB_CAN_ID_List.Items.Add(idText);
			CLB_DataLog.Items.Add(idText);
			Data_Buffer = (string[])Utils.CopyArray(Data_Buffer, new string[bufferLength + 1]);
			Display_Buffer_List = (Data_Process_Layer.Buffer_Structure[])Utils.CopyArray(Display_Buffer_List, new Data_Process_Layer.Buffer_Structure[bufferLength + 1]);
			Display_Buffer_List[bufferLength - 1] = default(Data_Process_Layer.Buffer_Structure);
			Display_Buffer_List[bufferLength - 1].Initialize_Data();
			Display_Buffer_List[bufferLength - 1].id = Incoming_Message.id;
			switch (Incoming_Message.flag)
			{
			case 2:
				Display_Buffer_List[bufferLength - 1].isExtended = false;
				Display_Buffer_List[bufferLength - 1].extended_label.Text = "Mode: Standard (11bits)";
				break;
			case 4:
				Display_Buffer_List[bufferLength - 1].isExtended = true;
				Display_Buffer_List[bufferLength - 1].extended_label.Text = "Mode: Extended (29bits)";
				break;
			default:
				Display_Buffer_List[bufferLength - 1].isExtended = false;
				Display_Buffer_List[bufferLength - 1].extended_label.Text = "Mode: Standard (11bits)";
				break;
			}
			Display_Buffer_List[bufferLength - 1].lblDataNotation.Text = DataNotationStr;
			if (dataLayer != null)
			{
				Display_Buffer_List[bufferLength - 1].tabPage.Text = idText + " " + dataLayer.Get_CAN_Message(Display_Buffer_List[bufferLength - 1].id).CAN_NAME;
			}
			else
			{
				Display_Buffer_List[bufferLength - 1].tabPage.Text = idText;
			}
			if (cb_EnableAll.Checked)
			{
				CLB_CAN_ID_List.SetItemChecked(bufferLength - 1, true);
				if (TabControl1.TabPages.Count.Equals(0))
				{
					TabControl1.Controls.Add(Display_Buffer_List[bufferLength - 1].tabPage);
					TabControl1.SelectedIndex = TabControl1.TabPages.Count - 1;
				}
				else
				{
					int lastTab = TabControl1.TabPages.Count - 1;
					for (int i = 0; i <= lastTab; i++)
					{
						if (string.Compare(TabControl1.TabPages[i].Text, Display_Buffer_List[bufferLength - 1].tabPage.Text, false) > 0)
						{
							TabControl1.TabPages.Insert(i, Display_Buffer_List[bufferLength - 1].tabPage);
							TabControl1.SelectedIndex = TabControl1.TabPages.Count - 1;
							TabControl1.Refresh();
							break;
						}
						if (i.Equals(TabControl1.TabPages.Count - 1))
						{
							TabControl1.TabPages.Add(Display_Buffer_List[bufferLength - 1].tabPage);
							TabControl1.SelectedIndex = TabControl1.TabPages.Count - 1;
							TabControl1.Refresh();
						}
					}
				}
			}
		}
		int listIndex = CLB_CAN_ID_List.Items.IndexOf(idText);
		Display_Buffer_List[listIndex].Frequency++;
		int interval = 0;
		if (Display_Buffer_List[listIndex].previous_time.Equals(0L))
		{
			Display_Buffer_List[listIndex].previous_time = Incoming_Message.timestamp;
		}
		else
		{
			interval = (int)(Incoming_Message.timestamp - Display_Buffer_List[listIndex].previous_time);
			Display_Buffer_List[listIndex].time_counter += interval;
			Display_Buffer_List[listIndex].previous_time = Incoming_Message.timestamp;
		}
		Display_Buffer_List[listIndex].previous_datas = Display_Buffer_List[listIndex].current_datas;
		Display_Buffer_List[listIndex].current_datas = Incoming_Message.data;
		string line = idText + "\t";
		line = line + Incoming_Message.dlc.ToString() + "\t";
		line = line + Incoming_Message.data[0].ToString("X2") + "\t";
		line = line + Incoming_Message.data[1].ToString("X2") + "\t";
		line = line + Incoming_Message.data[2].ToString("X2") + "\t";
		line = line + Incoming_Message.data[3].ToString("X2") + "\t";
		line = line + Incoming_Message.data[4].ToString("X2") + "\t";
		line = line + Incoming_Message.data[5].ToString("X2") + "\t";
		line = line + Incoming_Message.data[6].ToString("X2") + "\t";
		line = line + Incoming_Message.data[7].ToString("X2") + "\t";
		line = line + Incoming_Message.timestamp.ToString() + "\t";
		double intervalSeconds = (double)interval / 1000.0;
		line = line + Strings.Space(1) + Strings.Format(intervalSeconds, "#0.000");
		Data_Buffer[listIndex] = line;
		line += "\r\n";
		if (Datalog_Filename.Equals("") || !CLB_DataLog.GetItemChecked(listIndex))
		{
			return;
		}
		Fs = new FileStream(Datalog_Filename, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
		string dataBytes = "";
		string ascTime = "";
		if (!CAN3MonRecordFileInLog)
		{
			ascTime = Strings.Trim(Incoming_Message.timestamp.ToString()) + "000";
			if (Strings.Len(ascTime) < 7)
			{
				ascTime = "000000" + ascTime;
				ascTime = "   0." + Strings.Right(ascTime, 6);
			}
			else
			{
				ascTime = Strings.Space(4) + ascTime;
				ascTime = Strings.Right(ascTime, 10);
				ascTime = Strings.Left(ascTime, 4) + "." + Strings.Right(ascTime, 6);
			}
			line = ascTime + " 1 ";
			string idColumn = Strings.Mid(Strings.Trim(Conversion.Hex(Incoming_Message.id)) + Strings.Space(15), 1, 15);
			line = line + idColumn + " Rx   d " + Strings.Trim(Incoming_Message.dlc.ToString()) + " ";
			if (dlc == 0)
			{
				dataBytes = Strings.Space(24);
			}
			else
			{
				string hexBytes = Incoming_Message.data[0].ToString("X2") + Strings.Space(1);
				hexBytes = hexBytes + Incoming_Message.data[1].ToString("X2") + Strings.Space(1);
				hexBytes = hexBytes + Incoming_Message.data[2].ToString("X2") + Strings.Space(1);
				hexBytes = hexBytes + Incoming_Message.data[3].ToString("X2") + Strings.Space(1);
				hexBytes = hexBytes + Incoming_Message.data[4].ToString("X2") + Strings.Space(1);
				hexBytes = hexBytes + Incoming_Message.data[5].ToString("X2") + Strings.Space(1);
				hexBytes = hexBytes + Incoming_Message.data[6].ToString("X2") + Strings.Space(1);
				hexBytes = hexBytes + Incoming_Message.data[7].ToString("X2") + Strings.Space(1);
				dataBytes = Strings.Left(hexBytes, dlc * 3) + Strings.Space((8 - dlc) * 3);
			}
			line = line + dataBytes + " ID = " + Strings.Trim(Conversion.Str(Conversion.Val("&H" + idText)));
			line += "\r\nEnd Triggerblock";
		}
		if (Fs.Length != 0L)
		{
			if (CAN3MonRecordFileInLog)
			{
				Fs.Position = Fs.Length - 2;
			}
			else
			{
				Fs.Position = Fs.Length - Strings.Len("End Triggerblock\r\n");
			}
		}
		SwFromFileStreamDefaultEnc = new StreamWriter(Fs, Encoding.Default.GetPreamble().Length == 0 ? Encoding.Default : new UTF8Encoding(false));
		SwFromFileStreamDefaultEnc.AutoFlush = true;
		SwFromFileStreamDefaultEnc.NewLine = "\r\n";
		if (Fs.Length == 0L)
		{
			if (CAN3MonRecordFileInLog)
			{
				SwFromFileStreamDefaultEnc.WriteLine("CAN3 Monitor Version ");
				SwFromFileStreamDefaultEnc.WriteLine("Date: " + DateAndTime.Today.Day.ToString() + "-" + DateAndTime.Today.Month.ToString() + "-" + DateAndTime.Today.Year.ToString() + "\tTime: " + DateAndTime.Now.Hour.ToString() + ":" + DateAndTime.Now.Minute.ToString());
				if (dataLayer != null)
				{
					if (dataLayer.Project_Title.Equals(""))
					{
						SwFromFileStreamDefaultEnc.WriteLine("Project Title: Un-Define Project Title");
					}
					else
					{
						SwFromFileStreamDefaultEnc.WriteLine("Project Title: " + dataLayer.Project_Title);
					}
				}
				else
				{
					SwFromFileStreamDefaultEnc.WriteLine("Project Title: n/a");
				}
				string header = "ID\tDLC\tD0\tD1\tD2\tD3\tD4\tD5\tD6\tD7";
				header += "\tTime\t GapTime";
				SwFromFileStreamDefaultEnc.WriteLine(header);
			}
			else
			{
				string dateLine = GetDateLineStr();
				SwFromFileStreamDefaultEnc.WriteLine(dateLine);
				SwFromFileStreamDefaultEnc.WriteLine("base hex  timestamps absolute");
				SwFromFileStreamDefaultEnc.WriteLine("// Time stamp accuracy to 1ms");
				SwFromFileStreamDefaultEnc.WriteLine("internal events logged");
				SwFromFileStreamDefaultEnc.WriteLine("// Version xxxxx");
				SwFromFileStreamDefaultEnc.WriteLine("Begin Triggerblock " + dateLine);
				SwFromFileStreamDefaultEnc.WriteLine("// time    CAN ID(hex)         attr dlc data ... ");
				SwFromFileStreamDefaultEnc.WriteLine(ascTime + " Start of measurement");
			}
		}
		SwFromFileStreamDefaultEnc.WriteLine(line);
		SwFromFileStreamDefaultEnc.Flush();
		SwFromFileStreamDefaultEnc.Close();
		Fs.Close();
	}

	private void ReceiveErrorFrame(Kvaser_Functions.Kvaser_CAN_Msg Incoming_Message)
	{
		bool logToFile = true;
		string frameType = "ErrorFrame";
		int errorFrameCount = Convert.ToInt32(lblErrorFrameCnt.Text);
		errorFrameCount++;
		lblErrorFrameCnt.Text = Strings.Trim(Conversion.Str(errorFrameCount));
		if (!cb_LogErrorFrame.Checked)
		{
			return;
		}
		string line = "****\t";
		line += frameType;
		line += "\t";
		line += "\t";
		line += "\t";
		line += "\t";
		line += "\t";
		line += "\t";
		line += "\t";
		line = line + "\t" + Incoming_Message.timestamp.ToString();
		line += "\r\n";
		if (Datalog_Filename.Equals("") || !logToFile)
		{
			return;
		}
		Fs = new FileStream(Datalog_Filename, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
		string ascTime = "";
		if (!CAN3MonRecordFileInLog)
		{
			ascTime = Strings.Trim(Incoming_Message.timestamp.ToString()) + "000";
			if (Strings.Len(ascTime) < 7)
			{
				ascTime = "000000" + ascTime;
				ascTime = "   0." + Strings.Right(ascTime, 6);
			}
			else
			{
				ascTime = Strings.Space(4) + ascTime;
				ascTime = Strings.Right(ascTime, 10);
				ascTime = Strings.Left(ascTime, 4) + "." + Strings.Right(ascTime, 6);
			}
			line = ascTime + " 1 ";
			line += frameType;
			line += "\r\nEnd Triggerblock";
		}
		if (Fs.Length != 0L)
		{
			if (CAN3MonRecordFileInLog)
			{
				Fs.Position = Fs.Length - 2;
			}
			else
			{
				Fs.Position = Fs.Length - Strings.Len("End Triggerblock\r\n");
			}
		}
		SwFromFileStreamDefaultEnc = new StreamWriter(Fs, Encoding.Default.GetPreamble().Length == 0 ? Encoding.Default : new UTF8Encoding(false));
		SwFromFileStreamDefaultEnc.AutoFlush = true;
		SwFromFileStreamDefaultEnc.NewLine = "\r\n";
		if (Fs.Length == 0L)
		{
			if (CAN3MonRecordFileInLog)
			{
				SwFromFileStreamDefaultEnc.WriteLine("CAN3 Monitor Version ");
				SwFromFileStreamDefaultEnc.WriteLine("Date: " + DateAndTime.Today.Day.ToString() + "-" + DateAndTime.Today.Month.ToString() + "-" + DateAndTime.Today.Year.ToString() + "\tTime: " + DateAndTime.Now.Hour.ToString() + ":" + DateAndTime.Now.Minute.ToString());
				if (dataLayer != null)
				{
					if (dataLayer.Project_Title.Equals(""))
					{
						SwFromFileStreamDefaultEnc.WriteLine("Project Title: Un-Define Project Title");
					}
					else
					{
						SwFromFileStreamDefaultEnc.WriteLine("Project Title: " + dataLayer.Project_Title);
					}
				}
				else
				{
					SwFromFileStreamDefaultEnc.WriteLine("Project Title: n/a");
				}
				string header = "ID\tDLC\tD0\tD1\tD2\tD3\tD4\tD5\tD6\tD7";
				header += "\tTimestamp";
				SwFromFileStreamDefaultEnc.WriteLine(header);
			}
			else
			{
				string dateLine = GetDateLineStr();
				SwFromFileStreamDefaultEnc.WriteLine(dateLine);
				SwFromFileStreamDefaultEnc.WriteLine("base hex  timestamps absolute");
				SwFromFileStreamDefaultEnc.WriteLine("// Time stamp accuracy to 1ms");
				SwFromFileStreamDefaultEnc.WriteLine("internal events logged");
				SwFromFileStreamDefaultEnc.WriteLine("// Version xxxxx");
				SwFromFileStreamDefaultEnc.WriteLine("Begin Triggerblock " + dateLine);
				SwFromFileStreamDefaultEnc.WriteLine("// time    CAN ID(hex)         attr dlc data ... ");
				SwFromFileStreamDefaultEnc.WriteLine(ascTime + " Start of measurement");
			}
		}
		SwFromFileStreamDefaultEnc.WriteLine(line);
		SwFromFileStreamDefaultEnc.Flush();
		SwFromFileStreamDefaultEnc.Close();
		Fs.Close();
	}

	private void CLB_CAN_ID_List_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (CLB_CAN_ID_List.SelectedItem == null)
		{
			return;
		}
		int selectedIndex = CLB_CAN_ID_List.SelectedIndex;
		int bufferIndex = -1;
		string idText = CLB_CAN_ID_List.SelectedItem.ToString();
		for (int i = 0; i <= Display_Buffer_List.Length - 1; i++)
		{
			if (Display_Buffer_List[i].id.Equals(Convert.ToInt32(idText, 16)))
			{
				bufferIndex = i;
				break;
			}
		}
		if (bufferIndex == -1)
		{
			Interaction.MsgBox("Encounter Indexing Error, request cencel!");
			return;
		}
		if (CLB_CAN_ID_List.GetItemChecked(selectedIndex))
		{
			if (TabControl1.TabPages.Count.Equals(0))
			{
				TabControl1.Controls.Add(Display_Buffer_List[bufferIndex].tabPage);
				TabControl1.SelectedIndex = TabControl1.TabPages.Count - 1;
				return;
			}
			int lastTab = TabControl1.TabPages.Count - 1;
			for (int i = 0; i <= lastTab; i++)
			{
				if (string.Compare(TabControl1.TabPages[i].Text, Display_Buffer_List[bufferIndex].tabPage.Text, false) > 0)
				{
					TabControl1.TabPages.Insert(i, Display_Buffer_List[bufferIndex].tabPage);
					TabControl1.SelectedIndex = TabControl1.TabPages.Count - 1;
					TabControl1.Refresh();
					break;
				}
				if (i.Equals(TabControl1.TabPages.Count - 1))
				{
					TabControl1.TabPages.Add(Display_Buffer_List[bufferIndex].tabPage);
					TabControl1.SelectedIndex = TabControl1.TabPages.Count - 1;
					TabControl1.Refresh();
				}
			}
		}
		else
		{
			TabControl1.TabPages.Remove(Display_Buffer_List[bufferIndex].tabPage);
			TabControl1.Refresh();
		}
	}

	private void Update_CAN_Message_Frequency_Tick(object sender, EventArgs e)
	{
		if (Display_Buffer_List.Length < 1)
		{
			return;
		}
		for (int i = 0; i <= Display_Buffer_List.Length - 2; i++)
		{
			if (Display_Buffer_List[i].Frequency <= 0)
			{
				continue;
			}
			Display_Buffer_List[i].TB_Frequency.Text = Math.Round((double)Display_Buffer_List[i].time_counter / (double)Display_Buffer_List[i].Frequency).ToString();
			Display_Buffer_List[i].Frequency = 0;
			Display_Buffer_List[i].time_counter = 0L;
		}
	}

	private void HardwareSettingToolStripMenuItem_Click(object sender, EventArgs e)
	{
		deviceConfig = new DeviceConfig(this);
		deviceConfig.ShowDialog();
	}

	private void cb_EnableAll_MouseEnter(object sender, EventArgs e)
	{
		cb_EnableAll.Focus();
	}

	private void cb_EnableAll_CheckedChanged(object sender, EventArgs e)
	{
		if (cb_EnableAll.Checked)
		{
			for (int i = 0; i <= CLB_CAN_ID_List.Items.Count - 1; i++)
			{
				if (CLB_CAN_ID_List.GetItemChecked(i))
				{
					continue;
				}
				CLB_CAN_ID_List.SetItemChecked(i, true);
				if (TabControl1.TabPages.Count.Equals(0))
				{
					TabControl1.TabPages.Add(Display_Buffer_List[i].tabPage);
					TabControl1.SelectedIndex = TabControl1.TabPages.Count - 1;
					TabControl1.Refresh();
					continue;
				}
				int lastTab = TabControl1.TabPages.Count - 1;
				for (int j = 0; j <= lastTab; j++)
				{
					if (string.Compare(TabControl1.TabPages[j].Text, Display_Buffer_List[i].tabPage.Text, false) > 0)
					{
						TabControl1.TabPages.Insert(j, Display_Buffer_List[i].tabPage);
						TabControl1.SelectedIndex = TabControl1.TabPages.Count - 1;
						TabControl1.Refresh();
						break;
					}
					if (j.Equals(TabControl1.TabPages.Count - 1))
					{
						TabControl1.TabPages.Add(Display_Buffer_List[i].tabPage);
						TabControl1.SelectedIndex = TabControl1.TabPages.Count - 1;
						TabControl1.Refresh();
					}
				}
			}
			return;
		}
		int lastOpenTab = TabControl1.TabPages.Count - 1;
		for (int k = 0; k <= lastOpenTab && (k != 0 || TabControl1.TabPages.Count != 0); k++)
		{
			try
			{
				string idText = TabControl1.TabPages[k].Text;
				idText = idText.Split(' ')[0];
				if (CLB_CAN_ID_List.Items.Contains(idText))
				{
					TabControl1.Controls.Remove(TabControl1.TabPages[k]);
					CLB_CAN_ID_List.SetItemChecked(CLB_CAN_ID_List.Items.IndexOf(idText), false);
					TabControl1.Refresh();
					k--;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Application.DoEvents();
				ProjectData.ClearProjectError();
			}
		}
	}

	private void btn_Clean_ALL_Buffer_Focus(object sender, EventArgs e)
	{
		btn_Clean_ALL_Buffer.Focus();
	}

	private void btn_Clean_ALL_Buffer_Click(object sender, MouseEventArgs e)
	{
		lb_Busload.Text = "Bus Load (Peak):00.00%, (Current):00.00%";
		busload_MAX = 0.0;
		busload_percentage = 0.0;
		Busload_Progressbar.Value = 0;
		cb_EnableAll.Checked = false;
		Display_Buffer_List = new Data_Process_Layer.Buffer_Structure[1];
		Data_Log = "";
		Data_Buffer = new string[1];
		TabControl1.Controls.Clear();
		CLB_DataLog.Items.Clear();
		CLB_CAN_ID_List.Items.Clear();
		TabControl1.Select();
	}

	public void Set_Title(string front, string back)
	{
		base.Text = "CAN3 Monitor - " + back;
	}

	private void LoadDataFileToolStripMenuItem_Click(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.DefaultExt = "*.ini";
		openFileDialog.Filter = "INI File (*.ini)|*.ini|All Files (*.*)|*.*";
		openFileDialog.InitialDirectory = fileOpenDirectory;
		if (openFileDialog.ShowDialog() != DialogResult.OK || openFileDialog.FileName.Length <= 0)
		{
			return;
		}
		fileOpenDirectory = Path.GetDirectoryName(openFileDialog.FileName);
		FileStream fileStream = new FileStream(CAN3MonIniFileName, FileMode.Create);
		StreamWriter streamWriter = new StreamWriter(fileStream);
		streamWriter.Write(fileOpenDirectory);
		streamWriter.Close();
		dataLayer = new Data_Process_Layer(openFileDialog.FileName);
		if (!dataLayer.FileValidation)
		{
			MessageBox.Show("Incorrect Parameter (INI) file", "File Validation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			dataLayer = null;
			return;
		}
		if (!dataLayer.VersionValidation)
		{
			MessageBox.Show("Invalid Parameter (INI) file Version", "Parameter (INI) File Version Validataion", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			dataLayer = null;
			return;
		}
		if (!dataLayer.Database_Ready)
		{
			ArrayList syntax_Error = dataLayer.Get_Syntax_Error();
			string message = "Parameter File Syntax Error on:\r\n";
			if (syntax_Error.Count > 0)
			{
				for (int i = 0; i <= syntax_Error.Count - 1; i++)
				{
					message = message + "Line: " + syntax_Error[i].ToString() + "\r\n";
				}
				MessageBox.Show(message, "Syntax Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			dataLayer = null;
			Set_Title("", "Parameter(INI) Data File Not Loaded");
			return;
		}
		if (!dataLayer.Project_Title.Equals(""))
		{
			Set_Title("", dataLayer.Project_Title);
		}
		switch (dataLayer.DataNotation)
		{
		case CAN3Format.MotorolaFowardlsb:
			DataNotationStr = "Notation: Motorola Forward lsb";
			break;
		case CAN3Format.MotorolaBackwardlsb:
			DataNotationStr = "Notation: Motorola backward lsb";
			break;
		case CAN3Format.IntelForwardlsb:
			DataNotationStr = "Notation: Intel Standard (Forward lsb)";
			break;
		default:
			DataNotationStr = "Notation: Undefined";
			break;
		}
		for (int i = 0; i <= Display_Buffer_List.Length - 2; i++)
		{
			string idText = Conversion.Hex(Display_Buffer_List[i].id);
			string padding = "00000000";
			string tabText = "";
			if (Display_Buffer_List[i].isExtended)
			{
				padding = padding.Substring(0, 8 - idText.Length);
			}
			else
			{
				padding = padding.Substring(0, 4 - idText.Length);
			}
			tabText = padding + idText + " " + dataLayer.Get_CAN_Message(Display_Buffer_List[i].id).CAN_NAME;
			Display_Buffer_List[i].tabPage.Text = tabText;
			Display_Buffer_List[i].lblDataNotation.Text = DataNotationStr;
		}
	}

	private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
	{
		DialogResult dialogResult = MessageBox.Show("Do you want to exit the program ?", "CAN3 Monitor", MessageBoxButtons.YesNo);
		if (dialogResult == DialogResult.Yes)
		{
			onOff = false;
			Close();
		}
	}

	private void SaveLogFileAsToolStripMenuItem_Click(object sender, EventArgs e)
	{
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		saveFileDialog.DefaultExt = "*.log";
		saveFileDialog.Title = "Create/Save As";
		saveFileDialog.Filter = "Text Log File (*.log)|*.log|All Files (*.*)|*.*";
		saveFileDialog.InitialDirectory = fileReplayDirectory;
		if (saveFileDialog.ShowDialog() != DialogResult.OK || saveFileDialog.FileName.Length <= 0)
		{
			return;
		}
		FileStream fileStream = File.Create(saveFileDialog.FileName);
		fileStream.Close();
		string[] pathParts = saveFileDialog.FileName.Split(Path.DirectorySeparatorChar);
		TSSL_Log_File.Text = "File Name: " + pathParts[pathParts.Length - 1];
		fileReplayDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
		Datalog_Filename = saveFileDialog.FileName;
		FileStream replayFolderStream = new FileStream(CAN3MonReplayFileName, FileMode.Create);
		StreamWriter streamWriter = new StreamWriter(replayFolderStream);
		streamWriter.Write(fileReplayDirectory);
		streamWriter.Close();
		CAN3MonRecordFileInLog = true;
	}

	private void SaveAscFileAsToolStripMenu_Click(object sender, EventArgs e)
	{
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		saveFileDialog.DefaultExt = "*.asc";
		saveFileDialog.Title = "Create/Save As";
		saveFileDialog.Filter = "Text Ascii File (*.asc)|*.asc|All Files (*.*)|*.*";
		saveFileDialog.InitialDirectory = fileReplayDirectory;
		if (saveFileDialog.ShowDialog() != DialogResult.OK || saveFileDialog.FileName.Length <= 0)
		{
			return;
		}
		FileStream fileStream = File.Create(saveFileDialog.FileName);
		fileStream.Close();
		string[] pathParts = saveFileDialog.FileName.Split(Path.DirectorySeparatorChar);
		TSSL_Log_File.Text = "File Name: " + pathParts[pathParts.Length - 1];
		fileReplayDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
		Datalog_Filename = saveFileDialog.FileName;
		FileStream replayFolderStream = new FileStream(CAN3MonReplayFileName, FileMode.Create);
		StreamWriter streamWriter = new StreamWriter(replayFolderStream);
		streamWriter.Write(fileReplayDirectory);
		streamWriter.Close();
		CAN3MonRecordFileInLog = false;
	}

	private void Update_Display_Buffer_Timer_Tick(object sender, EventArgs e)
	{
		int lastIndex = Display_Buffer_List.Length - 2;
		for (int i = 0; i <= lastIndex; i++)
		{
			if (CLB_CAN_ID_List.Items.Count == 0)
			{
				break;
			}
			try
			{
				if (!CLB_CAN_ID_List.GetItemChecked(i) || !TabControl1.SelectedTab.Equals(Display_Buffer_List[i].tabPage))
				{
					continue;
				}
				Display_Buffer_List[i].TB_Data[0].Text = "";
				Display_Buffer_List[i].TB_Data[1].Text = "";
				Display_Buffer_List[i].TB_Data[2].Text = "";
				Display_Buffer_List[i].TB_Data[3].Text = "";
				Display_Buffer_List[i].TB_Data[4].Text = "";
				Display_Buffer_List[i].TB_Data[5].Text = "";
				Display_Buffer_List[i].TB_Data[6].Text = "";
				Display_Buffer_List[i].TB_Data[7].Text = "";
				Display_Buffer_List[i].TB_DataLength.Text = Data_Buffer[i].Split('\t')[1];
				Display_Buffer_List[i].TB_TimeStamp.Text = Data_Buffer[i].Split('\t')[10];
				int lastByte = Convert.ToInt16(Display_Buffer_List[i].TB_DataLength.Text) - 1;
				for (int j = 0; j <= lastByte; j++)
				{
					Display_Buffer_List[i].TB_Data[j].Text = Data_Buffer[i].Split('\t')[j + 2];
				}
				string info = "";
				if (dataLayer != null)
				{
					string[,] signals = dataLayer.Generate_Info(Display_Buffer_List[i].id, Display_Buffer_List[i].current_datas, Display_Buffer_List[i].previous_datas);
					if (signals != null)
					{
						int lastSignal = (int)Math.Round((double)signals.Length / 7.0 - 1.0);
						for (int j = 0; j <= lastSignal; j++)
						{
							if (signals[j, 0].Length > 50)
							{
								signals[j, 0] = signals[j, 0].Substring(0, 46);
							}
							try
							{
								string position = "(" + signals[j, 1] + "," + signals[j, 2] + ")D=" + signals[j, 3] + "h" + dummySpace;
								position = Strings.Left(position, 22);
								info = info + position + signals[j, 6] + signals[j, 0] + dummySpace.Substring(0, 40 - signals[j, 0].Length) + Strings.Space(1) + signals[j, 4] + signals[j, 5] + "\r\n";
							}
							catch (Exception ex)
							{
								ProjectData.SetProjectError(ex);
								info = info + "Err\r\n";
								ProjectData.ClearProjectError();
							}
						}
					}
					else
					{
						info = "<Parameter Database not loaded>";
					}
				}
				else
				{
					info = "<Parameter Database not loaded>";
				}
				Display_Buffer_List[i].Text_Box.Text = info;
				Display_Buffer_List[i].LB_DataLength.Select();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Application.DoEvents();
				ProjectData.ClearProjectError();
			}
		}
	}

	private void DEMO_TIMER_Tick(object sender, EventArgs e)
	{
		demo_count--;
		if (demo_count <= 0)
		{
			DEMO_TIMER.Enabled = false;
			MessageBox.Show("Thank you for using CAN3 Monitor", "Demo time's up", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			onOff = false;
			Close();
			return;
		}
		TimeSpan timeSpan = new TimeSpan(0, 0, demo_count);
		if (dataLayer == null)
		{
			Set_Title("(DEMO)", "Parameter File(INI) Not Loaded - " + timeSpan.ToString() + " Remaining");
		}
		else if (!dataLayer.Project_Title.Equals(""))
		{
			Set_Title("(DEMO)", dataLayer.Project_Title + " - " + timeSpan.ToString() + " Remaining");
		}
		else
		{
			Set_Title("(DEMO)", "Parameter File(INI) is ready - " + timeSpan.ToString() + " Remaining");
		}
	}

	private void Read_Timer_Tick(object sender, EventArgs e)
	{
		while (onOff)
		{
			Application.DoEvents();
			Kvaser_Functions.Kvaser_CAN_Msg incoming_Message = Kvaser_Functions.CAN_Read();
			Application.DoEvents();
			if (incoming_Message.flag == 32)
			{
				Read_CAN_Message_Timer.Enabled = false;
				ReceiveErrorFrame(incoming_Message);
				incoming_Message.flag = 0;
				continue;
			}
			if (incoming_Message.dlc.Equals(0) & incoming_Message.id.Equals(0) & incoming_Message.timestamp.Equals(0L))
			{
				Read_CAN_Message_Timer.Enabled = true;
				break;
			}
			Read_CAN_Message_Timer.Enabled = false;
			ReceiveOK(incoming_Message);
		}
	}

	private void BUS_LOAD_TIMER_Tick(object sender, EventArgs e)
	{
		double load = (double)busload / (double)baudrate_K / 4.0;
		if (load > busload_MAX)
		{
			busload_MAX = load;
		}
		lb_Busload.Text = "Bus Load (Peak):" + Math.Round(busload_MAX * 100.0, 2).ToString() + "%, (Current):" + Math.Round(load * 100.0, 2).ToString() + "%";
		if (load >= 1.0)
		{
			Busload_Progressbar.Value = Busload_Progressbar.Maximum;
		}
		else
		{
			Busload_Progressbar.Value = (int)Math.Round(load * 100.0);
		}
		Busload_Progressbar.Update();
		busload = 0;
	}

	private void Bus_Load_Refresh_Click(object sender, EventArgs e)
	{
		lb_Busload.Text = "Bus Load (Peak):00.00%, (Current):00.00%";
		busload_MAX = 0.0;
		busload_percentage = 0.0;
		Busload_Progressbar.Value = 0;
	}

	private void About_Menu_Click(object sender, EventArgs e)
	{
		CAN3_Monitor.My.MyProject.Forms.About.ShowDialog();
	}

	private void License_Menu_Click(object sender, EventArgs e)
	{
		CAN3_Monitor.My.MyProject.Forms.License_Agreement_Dialog.ShowDialog();
	}

	private void Form1_FormClosed(object sender, FormClosedEventArgs e)
	{
	}

	private void CAN3Mon_GetWTWorkFolder()
	{
		string path = "C:\\ProgramData\\OBRETIX";
		if (FileSystem.Dir(path, FileAttribute.Directory).ToString() == "")
		{
			FileSystem.MkDir(path);
		}
		CAN3WorkFolder = path;
	}

	public void CAN3Mon_SaveDeviceSetting()
	{
		FileStream fileStream = new FileStream(CAN3DatFileName, FileMode.Create);
		StreamWriter streamWriter = new StreamWriter(fileStream);
		streamWriter.Write("DeviceBaudrateIdx: " + Strings.Trim(Conversion.Str(BaudrateIdx)) + "\r\n");
		streamWriter.Write("DeviceSamplingPointIdx: " + Strings.Trim(Conversion.Str(SamplingPointIdx)) + "\r\n");
		streamWriter.Write("DeviceSJWIdx: " + Strings.Trim(Conversion.Str(SJWIdx)) + "\r\n");
		streamWriter.Close();
	}

	private string GetDateLineStr()
	{
		string day = "";
		string month = "";
		string date = Conversions.ToString(DateTime.Today) + Strings.Space(6);
		if (Operators.CompareString(Strings.Mid(date, 1, 1), "0", false) == 0)
		{
			day = Strings.Space(1) + Strings.Trim(Strings.Mid(date, 2, 1));
		}
		else
		{
			day = Strings.Space(1) + Strings.Mid(date, 1, 2);
		}
		month = Strings.Space(1) + Strings.Trim(GetMonthText(Strings.Mid(date, 4, 2)));
		string year = Strings.Space(1) + Strings.Trim(Strings.Mid(date, 7, 4));
		DayOfWeek dayOfWeek = DateTime.Today.DayOfWeek;
		string time = Strings.Trim(Strings.LCase(Conversions.ToString(DateAndTime.TimeOfDay)));
		if (Operators.CompareString(Strings.Mid(time, 2, 1), ":", false) == 0)
		{
			time = "0" + time;
		}
		return "date" + GetDayOfWeekText(dayOfWeek) + month + day + "  " + time + year;
	}

	private string GetHexStrLead0(int V, int L)
	{
		string hex = "000000000" + Strings.Trim(Conversion.Hex(V));
		return Strings.Space(1) + Strings.Right(hex, L);
	}

	private string GetDayOfWeekText(DayOfWeek DOW)
	{
		string result = "";
		if (DOW != DayOfWeek.Sunday)
		{
			if (DOW == DayOfWeek.Monday)
			{
				result = " Mon";
			}
			else if (DOW == DayOfWeek.Tuesday)
			{
				result = " Tue";
			}
			else if (DOW == DayOfWeek.Wednesday)
			{
				result = " Wed";
			}
			else if (DOW == DayOfWeek.Thursday)
			{
				result = " Thu";
			}
			else if (DOW == DayOfWeek.Friday)
			{
				result = " Fri";
			}
			else if (DOW == DayOfWeek.Saturday)
			{
				result = " Sat";
			}
			else
			{
				result = " ???";
			}
		}
		else
		{
			result = " Sun";
		}
		return result;
	}

	private string GetMonthText(string M)
	{
		M = Strings.Trim(M);
		if (Operators.CompareString(Strings.Mid(M, 1, 1), "0", false) == 0)
		{
			M = Strings.Mid(M, 2, Strings.Len(M) - 1);
		}
		string result = "";
		if (Operators.CompareString(M, "1", false) == 0)
		{
			result = " Jan";
		}
		else if (Operators.CompareString(M, "2", false) == 0)
		{
			result = " Feb";
		}
		else if (Operators.CompareString(M, "3", false) == 0)
		{
			result = " Mar";
		}
		else if (Operators.CompareString(M, "4", false) == 0)
		{
			result = " Apr";
		}
		else if (Operators.CompareString(M, "5", false) == 0)
		{
			result = " May";
		}
		else if (Operators.CompareString(M, "6", false) == 0)
		{
			result = " Jun";
		}
		else if (Operators.CompareString(M, "7", false) == 0)
		{
			result = " Jul";
		}
		else if (Operators.CompareString(M, "8", false) == 0)
		{
			result = " Aug";
		}
		else if (Operators.CompareString(M, "9", false) == 0)
		{
			result = " Sep";
		}
		else if (Operators.CompareString(M, "10", false) == 0)
		{
			result = " Oct";
		}
		else if (Operators.CompareString(M, "11", false) == 0)
		{
			result = " Nov";
		}
		else if (Operators.CompareString(M, "12", false) == 0)
		{
			result = " Dec";
		}
		else
		{
			result = " ???";
		}
		return result;
	}

	private void Button1_Click(object sender, EventArgs e)
	{
		lblErrorFrameCnt.Text = "0";
	}
}
}
