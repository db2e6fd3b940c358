using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CAN3_Monitor {
public partial class DeviceConfig : Form {
	public DeviceConfig()
	{
	    Load += new System.EventHandler(DeviceConfig_Load);
	    this.InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
	    if (disposing && this.components != null) {
	        this.components.Dispose();
	    }
	    base.Dispose(disposing);
	}
	internal virtual Label Label2 {
		get { return this._Label2; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { this._Label2 = value; }
	}
	internal virtual ComboBox CB_SamplingPoint {
		get { return this._CB_SamplingPoint; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set {
			EventHandler handler = CB_SamplingPoint_SelectedIndexChanged;
			if (this._CB_SamplingPoint != null) {
				this._CB_SamplingPoint.SelectedIndexChanged -= handler;
			}
			this._CB_SamplingPoint = value;
			if (this._CB_SamplingPoint != null) {
				this._CB_SamplingPoint.SelectedIndexChanged += handler;
			}
		}
	}
	internal virtual Label Label3 {
		get { return this._Label3; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { this._Label3 = value; }
	}
	internal virtual Button btn_Save {
		get { return this._btn_Save; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set {
			EventHandler handler = btn_Save_Click;
			if (this._btn_Save != null) {
				this._btn_Save.Click -= handler;
			}
			this._btn_Save = value;
			if (this._btn_Save != null) {
				this._btn_Save.Click += handler;
			}
		}
	}
	internal virtual ComboBox CB_SJW {
		get { return this._CB_SJW; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set {
			EventHandler handler = CB_SJW_SelectedIndexChanged;
			if (this._CB_SJW != null) {
				this._CB_SJW.SelectedIndexChanged -= handler;
			}
			this._CB_SJW = value;
			if (this._CB_SJW != null) {
				this._CB_SJW.SelectedIndexChanged += handler;
			}
		}
	}
	internal virtual Button OK_Button {
		get { return this._OK_Button; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set {
			EventHandler handler = OK_Button_Click;
			if (this._OK_Button != null) {
				this._OK_Button.Click -= handler;
			}
			this._OK_Button = value;
			if (this._OK_Button != null) {
				this._OK_Button.Click += handler;
			}
		}
	}
	internal virtual Button btn_hardwareScan {
		get { return this._btn_hardwareScan; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set {
			EventHandler handler = btn_hardwareScan_Click;
			if (this._btn_hardwareScan != null) {
				this._btn_hardwareScan.Click -= handler;
			}
			this._btn_hardwareScan = value;
			if (this._btn_hardwareScan != null) {
				this._btn_hardwareScan.Click += handler;
			}
		}
	}
	internal virtual ComboBox CB_Hardware {
		get { return this._CB_Hardware; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set {
			EventHandler handler = CB_Hardware_SelectedIndexChanged;
			if (this._CB_Hardware != null) {
				this._CB_Hardware.SelectedIndexChanged -= handler;
			}
			this._CB_Hardware = value;
			if (this._CB_Hardware != null) {
				this._CB_Hardware.SelectedIndexChanged += handler;
			}
		}
	}
	internal virtual Label Label1 {
		get { return this._Label1; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { this._Label1 = value; }
	}
	internal virtual ComboBox CB_Baudrate {
		get { return this._CB_Baudrate; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set {
			EventHandler handler = CB_Baudrate_SelectedIndexChanged;
			if (this._CB_Baudrate != null) {
				this._CB_Baudrate.SelectedIndexChanged -= handler;
			}
			this._CB_Baudrate = value;
			if (this._CB_Baudrate != null) {
				this._CB_Baudrate.SelectedIndexChanged += handler;
			}
		}
	}
	internal virtual Label Label81 {
		get { return this._Label81; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		set { this._Label81 = value; }
	}

	public DeviceConfig(object sender)
	{
		Load += new System.EventHandler(DeviceConfig_Load);
	    this.InitializeComponent();
		Form1 = sender;
	    this.CB_Baudrate.SelectedIndex = Conversions.ToInteger(NewLateBinding.LateGet(this.Form1, null, "BaudrateIdx", new object[] {}, null, null, null));
	    Application.DoEvents();
	    this.CB_SamplingPoint.SelectedIndex = Conversions.ToInteger(NewLateBinding.LateGet(this.Form1, null, "SamplingPointIdx", new object[] {}, null, null, null));
	    Application.DoEvents();
	    this.CB_SJW.SelectedIndex = Conversions.ToInteger(NewLateBinding.LateGet(this.Form1, null, "SJWIdx", new object[] {}, null, null, null));
	    Application.DoEvents();
	    btn_Save.Visible = false;
	}

	private void DeviceConfig_Load(System.Object sender, System.EventArgs e)
	{
	    btn_hardwareScan_Click(sender, e);
	}

	private void OK_Button_Click(System.Object sender, System.EventArgs e)
	{
		this.DialogResult = DialogResult.OK;
		this.Close();
	}
	private void btn_hardwareScan_Click(System.Object sender, System.EventArgs e)
	{
		//*******************************************************
		//'Resets and repopulates the list of hardware devices
		//*******************************************************
		this.CB_Hardware.Text = "";
		this.CB_Hardware.Items.Clear();
		this.CB_Hardware.Items.AddRange(Kvaser_Functions.Hardware_Type());

		for (int i = 1; i <= this.CB_Hardware.Items.Count; i++) {
			//Populate channel list
			this.CB_Hardware.Items[i - 1] = (i.ToString() + " - " + this.CB_Hardware.Items[i - 1].ToString());
		}

		//device name list is populated, check whether hardware is detected or not
		if (this.CB_Hardware.Items.Count != 0) {
			//if required channel is >= total number of channel reset it to zero
			if (Operators.ConditionalCompareObjectGreaterEqual(NewLateBinding.LateGet(this.Form1, null, "hardwareChannel", new object[] {}, null, null, null), this.CB_Hardware.Items.Count, false)) {
				this.CB_Hardware.SelectedIndex = 0;
				NewLateBinding.LateSet(this.Form1, null, "hardwareChannel", new object[] { 0 }, null, null);
			} else {
				this.CB_Hardware.SelectedIndex = Conversions.ToInteger(NewLateBinding.LateGet(this.Form1, null, "hardwareChannel", new object[] {}, null, null, null));
			}

			//'-------------------------------------
			//'Check if program is activated or not
			//'-------------------------------------
			if (CAN3_Monitor.Module_DeviceKey.Check_Device()) {
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "BTN_ONLINE", new object[] {}, null, null, null), null, "Enabled", new object[] { true }, null, null, false, true);

				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "DEMO_TIMER", new object[] {}, null, null, null), null, "Enabled", new object[] { false }, null, null, false, true);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "CLB_DataLog", new object[] {}, null, null, null), null, "Enabled", new object[] { true }, null, null, false, true);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "SaveLogFileAsToolStripMenuItem", new object[] {}, null, null, null), null, "Enabled", new object[] { true }, null, null, false, true);
				NewLateBinding.LateSet(this.Form1, null, "demo_count", new object[] { 0 }, null, null);

				//Bit Timing
				this.CB_Baudrate.Enabled = true;
				this.CB_SamplingPoint.Enabled = true;
				this.CB_SJW.Enabled = true;

				//Signal error in Parameter File
				if (NewLateBinding.LateGet(this.Form1, null, "dataLayer", new object[] {}, null, null, null) == null) {
					NewLateBinding.LateSet(this.Form1, null, "Text", new object[] { "CAN3 Monitor - Parameter File(INI) Not Loaded" }, null, null);
				} else if (!NewLateBinding.LateGet(NewLateBinding.LateGet(this.Form1, null, "dataLayer", new object[] {}, null, null, null), null, "Project_Title", new object[] {}, null, null, null).Equals("")) {
					NewLateBinding.LateSet(this.Form1, null, "Text", new object[] { "CAN3 Monitor - " + Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(this.Form1, null, "dataLayer", new object[] {}, null, null, null), null, "Project_Title", new object[] {}, null, null, null)) }, null, null);
				} else {
					NewLateBinding.LateSet(this.Form1, null, "Text", new object[] { "CAN3 Monitor - Parameter File(INI) is ready" }, null, null);
				}


			} else {
				if (NewLateBinding.LateGet(this.Form1, null, "demo_count", new object[] {}, null, null, null).Equals(0)) {
					//Only when retrying more than 30 seconds, then it shows demo mode
					NewLateBinding.LateSet(this.Form1, null, "demo_count", new object[] { 300 }, null, null);
				}

                CB_Baudrate.SelectedIndex = 6;
                CB_Baudrate.Enabled = false;
                CB_SamplingPoint.SelectedIndex = 2;
                CB_SamplingPoint.Enabled = false;
                CB_SJW.SelectedIndex = 0;
                CB_SJW.Enabled = false;

				//make sure the data logger is OFF
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "CLB_DataLog", new object[] {}, null, null, null), null, "Enabled", new object[] { false }, null, null, false, true);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "SaveLogFileAsToolStripMenuItem", new object[] {}, null, null, null), null, "Enabled", new object[] { false }, null, null, false, true);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "DEMO_TIMER", new object[] {}, null, null, null), null, "Enabled", new object[] { true }, null, null, false, true);
			}


		} else {
			//No hardware detected
			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Hardware_Type", new object[] {}, null, null, null), null, "Text", new object[] { "Hardware Not Detected" }, null, null, false, true);
		}
	}


	private void CB_Baudrate_SelectedIndexChanged(System.Object sender, System.EventArgs e)
	{
		switch (this.CB_Baudrate.SelectedIndex) {
			case 0:
				NewLateBinding.LateSet(this.Form1, null, "baudrate", new object[] { -7 }, null, null);
		        NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Baudrate", new object[] {}, null, null, null), null, "Text", new object[] { "Baudrate: 50K" }, null, null, false, true);
				break;
			case 1:
				NewLateBinding.LateSet(this.Form1, null, "baudrate", new object[] { -6 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Baudrate", new object[] {}, null, null, null), null, "Text", new object[] { "Baudrate: 62K" }, null, null, false, true);
				break;
			case 2:
				NewLateBinding.LateSet(this.Form1, null, "baudrate", new object[] { -8 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Baudrate", new object[] {}, null, null, null), null, "Text", new object[] { "Baudrate: 83K" }, null, null, false, true);
				break;
			case 3:
				NewLateBinding.LateSet(this.Form1, null, "baudrate", new object[] { -5 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Baudrate", new object[] {}, null, null, null), null, "Text", new object[] { "Baudrate: 100K" }, null, null, false, true);
				break;
			case 4:
				NewLateBinding.LateSet(this.Form1, null, "baudrate", new object[] { -4 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Baudrate", new object[] {}, null, null, null), null, "Text", new object[] { "Baudrate: 125K" }, null, null, false, true);
				break;
			case 5:
				NewLateBinding.LateSet(this.Form1, null, "baudrate", new object[] { -3 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Baudrate", new object[] {}, null, null, null), null, "Text", new object[] { "Baudrate: 250K" }, null, null, false, true);
				break;
			case 6:
				NewLateBinding.LateSet(this.Form1, null, "baudrate", new object[] { -2 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Baudrate", new object[] {}, null, null, null), null, "Text", new object[] { "Baudrate: 500K" }, null, null, false, true);
				break;
			case 7:
				NewLateBinding.LateSet(this.Form1, null, "baudrate", new object[] { -1 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Baudrate", new object[] {}, null, null, null), null, "Text", new object[] { "Baudrate: 1M" }, null, null, false, true);
				break;
			default:
				NewLateBinding.LateSet(this.Form1, null, "baudrate", new object[] { -2 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Baudrate", new object[] {}, null, null, null), null, "Text", new object[] { "Baudrate: 500K" }, null, null, false, true);
				break;
		}

        NewLateBinding.LateSet(Form1, null, "BaudrateIdx", new object[] { this.CB_Baudrate.SelectedIndex }, null, null);
        this.btn_Save.Enabled = true;
        this.btn_Save.Visible = true;
	}

	private void CB_Hardware_SelectedIndexChanged(System.Object sender, System.EventArgs e)
	{
		NewLateBinding.LateSet(this.Form1, null, "hardwareChannel", new object[] { this.CB_Hardware.SelectedIndex }, null, null);
		NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Hardware_Type", new object[] {}, null, null, null), null, "Text", new object[] { "H/W: " + this.CB_Hardware.SelectedItem.ToString() }, null, null, false, true);


		if (CAN3_Monitor.Module_DeviceKey.Check_Device()) {
			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "BTN_ONLINE", new object[] {}, null, null, null), null, "Enabled", new object[] { true }, null, null, false, true);

			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "DEMO_TIMER", new object[] {}, null, null, null), null, "Enabled", new object[] { false }, null, null, false, true);
			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "CLB_DataLog", new object[] {}, null, null, null), null, "Enabled", new object[] { true }, null, null, false, true);
			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "SaveLogFileAsToolStripMenuItem", new object[] {}, null, null, null), null, "Enabled", new object[] { true }, null, null, false, true);
			NewLateBinding.LateSet(this.Form1, null, "demo_count", new object[] { 0 }, null, null);

			//Bit Timing
			this.CB_Baudrate.Enabled = true;
			this.CB_SamplingPoint.Enabled = true;
			this.CB_SJW.Enabled = true;

			//Signal error in Parameter File
			if (NewLateBinding.LateGet(this.Form1, null, "dataLayer", new object[] {}, null, null, null) == null) {
				NewLateBinding.LateSet(this.Form1, null, "Text", new object[] { "CAN3 Monitor - Parameter File(INI) Not Loaded" }, null, null);
			} else if (!NewLateBinding.LateGet(NewLateBinding.LateGet(Form1, null, "dataLayer", new object[] {}, null, null, null), null, "Project_Title", new object[] {}, null, null, null).Equals("")) {
				NewLateBinding.LateSet(this.Form1, null, "Text", new object[] { "CAN3 Monitor - " + Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(Form1, null, "dataLayer", new object[] {}, null, null, null), null, "Project_Title", new object[] {}, null, null, null)) }, null, null);
			} else {
				NewLateBinding.LateSet(this.Form1, null, "Text", new object[] { "CAN3 Monitor - Parameter File(INI) is ready" }, null, null);
			}


		} else {
			if (NewLateBinding.LateGet(Form1, null, "demo_count", new object[] {}, null, null, null).Equals(0)) {
				//Only when retrying more than 30 seconds, then it shows demo mode
				NewLateBinding.LateSet(this.Form1, null, "demo_count", new object[] { 300 }, null, null);
			}

            this.CB_Baudrate.SelectedIndex = 6;
            this.CB_Baudrate.Enabled = false;
            this.CB_SamplingPoint.SelectedIndex = 2;
            this.CB_SamplingPoint.Enabled = false;
            this.CB_SJW.SelectedIndex = 0;
            this.CB_SJW.Enabled = false;

			//make sure the data logger is OFF
			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "CLB_DataLog", new object[] {}, null, null, null), null, "Enabled", new object[] { false }, null, null, false, true);

			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "SaveLogFileAsToolStripMenuItem", new object[] {}, null, null, null), null, "Enabled", new object[] { false }, null, null, false, true);
			NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "DEMO_TIMER", new object[] {}, null, null, null), null, "Enabled", new object[] { true }, null, null, false, true);
		}

	}


	private void CB_SamplingPoint_SelectedIndexChanged(System.Object sender, System.EventArgs e)
	{
		switch (this.CB_SamplingPoint.SelectedIndex) {
			case 0:
				NewLateBinding.LateSet(this.Form1, null, "tseg1", new object[] { 3 }, null, null);
				NewLateBinding.LateSet(this.Form1, null, "tseg2", new object[] { 4 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Sample", new object[] {}, null, null, null), null, "Text", new object[] { "S/P: 50%" }, null, null, false, true);
				NewLateBinding.LateSet(this.Form1, null, "sample", new object[] { "50%" }, null, null);
				break;
			case 1:
				NewLateBinding.LateSet(this.Form1, null, "tseg1", new object[] { 8 }, null, null);
				NewLateBinding.LateSet(this.Form1, null, "tseg2", new object[] { 7 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Sample", new object[] {}, null, null, null), null, "Text", new object[] { "S/P: 56.3%" }, null, null, false, true);
				NewLateBinding.LateSet(this.Form1, null, "sample", new object[] { "56.3%" }, null, null);
				break;
			case 2:
				NewLateBinding.LateSet(this.Form1, null, "tseg1", new object[] { 4 }, null, null);
				NewLateBinding.LateSet(this.Form1, null, "tseg2", new object[] { 3 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Sample", new object[] {}, null, null, null), null, "Text", new object[] { "S/P: 62.5%" }, null, null, false, true);
				NewLateBinding.LateSet(this.Form1, null, "sample", new object[] { "62.5%" }, null, null);
				break;
			case 3:
				NewLateBinding.LateSet(this.Form1, null, "tseg1", new object[] { 10 }, null, null);
				NewLateBinding.LateSet(this.Form1, null, "tseg2", new object[] { 5 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Sample", new object[] {}, null, null, null), null, "Text", new object[] { "S/P: 68.8%" }, null, null, false, true);
				NewLateBinding.LateSet(this.Form1, null, "sample", new object[] { "68.8%" }, null, null);
				break;
			case 4:
				NewLateBinding.LateSet(this.Form1, null, "tseg1", new object[] { 5 }, null, null);
				NewLateBinding.LateSet(this.Form1, null, "tseg2", new object[] { 2 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Sample", new object[] {}, null, null, null), null, "Text", new object[] { "S/P: 75%" }, null, null, false, true);
				NewLateBinding.LateSet(this.Form1, null, "sample", new object[] { "75%" }, null, null);
				break;
			case 5:
				NewLateBinding.LateSet(this.Form1, null, "tseg1", new object[] { 12 }, null, null);
				NewLateBinding.LateSet(this.Form1, null, "tseg2", new object[] { 3 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Sample", new object[] {}, null, null, null), null, "Text", new object[] { "S/P: 81.3%" }, null, null, false, true);
				NewLateBinding.LateSet(this.Form1, null, "sample", new object[] { "81.3%" }, null, null);
				break;
			case 6:
				NewLateBinding.LateSet(this.Form1, null, "tseg1", new object[] { 13 }, null, null);
				NewLateBinding.LateSet(this.Form1, null, "tseg2", new object[] { 2 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_Sample", new object[] {}, null, null, null), null, "Text", new object[] { "S/P: 87.5%" }, null, null, false, true);
				NewLateBinding.LateSet(this.Form1, null, "sample", new object[] { "87.5%" }, null, null);
				break;
		}

        NewLateBinding.LateSet(Form1, null, "SamplingPointIdx", new object[] { this.CB_SamplingPoint.SelectedIndex }, null, null);
        this.btn_Save.Enabled = true;
        this.btn_Save.Visible = true;
	}
	private void CB_SJW_SelectedIndexChanged(System.Object sender, System.EventArgs e)
	{
		switch (this.CB_SJW.SelectedIndex) {
			case 0:
				NewLateBinding.LateSet(this.Form1, null, "sjw", new object[] { 1 }, null, null);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_SJW", new object[] {}, null, null, null), null, "Text", new object[] { "SJW: 1" }, null, null, false, true);
				break;
			case 1:
				NewLateBinding.LateSet(this.Form1, null, "sjw", new object[] { 2 }, null, null);
		        NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_SJW", new object[] {}, null, null, null), null, "Text", new object[] { "SJW: 2" }, null, null, false, true);
				break;
			case 2:
				NewLateBinding.LateSet(this.Form1, null, "sjw", new object[] { 3 }, null, null);
		        NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_SJW", new object[] {}, null, null, null), null, "Text", new object[] { "SJW: 3" }, null, null, false, true);
				break;
			case 3:
				NewLateBinding.LateSet(this.Form1, null, "sjw", new object[] { 4 }, null, null);
		        NewLateBinding.LateSetComplex(NewLateBinding.LateGet(this.Form1, null, "TSSL_SJW", new object[] {}, null, null, null), null, "Text", new object[] { "SJW: 4" }, null, null, false, true);
				break;
		}

        NewLateBinding.LateSet(Form1, null, "SJWIdx", new object[] { this.CB_SJW.SelectedIndex }, null, null);
        this.btn_Save.Enabled = true;
        this.btn_Save.Visible = true;
	}

	private void btn_Save_Click(System.Object sender, System.EventArgs e)
	{
		NewLateBinding.LateCall(Form1, null, "CAN3Mon_SaveDeviceSetting", new object[] {}, null, null, null, true);
	}
	private System.ComponentModel.IContainer components;
	private Label _Label2;

	private ComboBox _CB_SamplingPoint;

	private Label _Label3;

	private Button _btn_Save;

	private ComboBox _CB_SJW;

	private Button _OK_Button;

	private Button _btn_hardwareScan;

	private ComboBox _CB_Hardware;

	private Label _Label1;

	private ComboBox _CB_Baudrate;

    private Label _Label81;
    private object Form1;
}
}
