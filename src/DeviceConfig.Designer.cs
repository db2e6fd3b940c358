using Microsoft.VisualBasic.CompilerServices;

namespace CAN3_Monitor {
public partial class DeviceConfig
{
	[global::System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
	    global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(DeviceConfig));
	    this.OK_Button = new global::System.Windows.Forms.Button();
	    this.btn_hardwareScan = new global::System.Windows.Forms.Button();
	    this.CB_Hardware = new global::System.Windows.Forms.ComboBox();
	    this.Label1 = new global::System.Windows.Forms.Label();
	    this.CB_Baudrate = new global::System.Windows.Forms.ComboBox();
	    this.Label81 = new global::System.Windows.Forms.Label();
	    this.Label2 = new global::System.Windows.Forms.Label();
	    this.CB_SamplingPoint = new global::System.Windows.Forms.ComboBox();
	    this.Label3 = new global::System.Windows.Forms.Label();
	    this.CB_SJW = new global::System.Windows.Forms.ComboBox();
	    this.btn_Save = new global::System.Windows.Forms.Button();
	    this.SuspendLayout();
	    //
	    //OK_Button
	    //
	    this.OK_Button.BackColor = global::System.Drawing.Color.LightBlue;
	    this.OK_Button.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.GhostWhite;
	    this.OK_Button.Font = new global::System.Drawing.Font("Arial", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
	    this.OK_Button.ForeColor = global::System.Drawing.Color.Navy;
	    this.OK_Button.Location = new global::System.Drawing.Point(376, 93);
	    this.OK_Button.Name = "OK_Button";
	    this.OK_Button.Size = new global::System.Drawing.Size(102, 27);
	    this.OK_Button.TabIndex = 0;
	    this.OK_Button.Text = "OK";
	    this.OK_Button.UseVisualStyleBackColor = false;
	    //
	    //btn_hardwareScan
	    //
	    this.btn_hardwareScan.BackColor = global::System.Drawing.Color.LightSteelBlue;
	    this.btn_hardwareScan.Font = new global::System.Drawing.Font("Arial", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
	    this.btn_hardwareScan.Location = new global::System.Drawing.Point(376, 36);
	    this.btn_hardwareScan.Name = "btn_hardwareScan";
	    this.btn_hardwareScan.Size = new global::System.Drawing.Size(102, 28);
	    this.btn_hardwareScan.TabIndex = 12;
	    this.btn_hardwareScan.Text = "Rescan Device";
	    this.btn_hardwareScan.UseVisualStyleBackColor = false;
	    //
	    //CB_Hardware
	    //
	    this.CB_Hardware.Font = new global::System.Drawing.Font("Arial", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
	    this.CB_Hardware.ForeColor = global::System.Drawing.Color.Navy;
	    this.CB_Hardware.Location = new global::System.Drawing.Point(96, 8);
	    this.CB_Hardware.Name = "CB_Hardware";
	    this.CB_Hardware.Size = new global::System.Drawing.Size(382, 22);
	    this.CB_Hardware.TabIndex = 11;
	    //
	    //Label1
	    //
	    this.Label1.AutoSize = true;
	    this.Label1.Location = new global::System.Drawing.Point(53, 11);
	    this.Label1.Name = "Label1";
	    this.Label1.Size = new global::System.Drawing.Size(43, 14);
	    this.Label1.TabIndex = 10;
	    this.Label1.Text = "Device:";
	    this.Label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
	    //
	    //CB_Baudrate
	    //
	    this.CB_Baudrate.Items.AddRange(new object[] {
	            "50K",
	            "62K",
	            "83K",
	            "100K",
	            "125K",
	            "250K",
	            "500K",
	            "1M"});
	    this.CB_Baudrate.Location = new global::System.Drawing.Point(96, 42);
	    this.CB_Baudrate.Name = "CB_Baudrate";
	    this.CB_Baudrate.Size = new global::System.Drawing.Size(160, 22);
	    this.CB_Baudrate.TabIndex = 9;
	    //
	    //Label81
	    //
	    this.Label81.Location = new global::System.Drawing.Point(31, 46);
	    this.Label81.Name = "Label81";
	    this.Label81.Size = new global::System.Drawing.Size(65, 19);
	    this.Label81.TabIndex = 8;
	    this.Label81.Text = "Baudrate:";
	    this.Label81.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
	    //
	    //Label2
	    //
	    this.Label2.Location = new global::System.Drawing.Point(12, 72);
	    this.Label2.Name = "Label2";
	    this.Label2.Size = new global::System.Drawing.Size(84, 19);
	    this.Label2.TabIndex = 8;
	    this.Label2.Text = "Sampling Point:";
	    this.Label2.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
	    //
	    //CB_SamplingPoint
	    //
	    this.CB_SamplingPoint.Items.AddRange(new object[] {
	            "50%",
	            "56.3%",
	            "62.5%",
	            "68.8%",
	            "75%",
	            "81.3%",
	            "87.5%"});
	    this.CB_SamplingPoint.Location = new global::System.Drawing.Point(96, 71);
	    this.CB_SamplingPoint.Name = "CB_SamplingPoint";
	    this.CB_SamplingPoint.Size = new global::System.Drawing.Size(160, 22);
	    this.CB_SamplingPoint.TabIndex = 9;
	    //
	    //Label3
	    //
	    this.Label3.Location = new global::System.Drawing.Point(12, 102);
	    this.Label3.Name = "Label3";
	    this.Label3.Size = new global::System.Drawing.Size(84, 19);
	    this.Label3.TabIndex = 8;
	    this.Label3.Text = "SJW:";
	    this.Label3.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
	    //
	    //CB_SJW
	    //
	    this.CB_SJW.Items.AddRange(new object[] {
	            "1",
	            "2",
	            "3",
	            "4"});
	    this.CB_SJW.Location = new global::System.Drawing.Point(96, 101);
	    this.CB_SJW.Name = "CB_SJW";
	    this.CB_SJW.Size = new global::System.Drawing.Size(160, 22);
	    this.CB_SJW.TabIndex = 9;
	    //
	    //btn_Save
	    //
	    this.btn_Save.BackColor = global::System.Drawing.Color.PaleGreen;
	    this.btn_Save.Enabled = false;
	    this.btn_Save.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToDouble("0")), Conversions.ToInteger(Conversions.ToDouble("64")), Conversions.ToInteger(Conversions.ToDouble("64")));
	    this.btn_Save.Font = new global::System.Drawing.Font("Arial", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
	    this.btn_Save.ForeColor = global::System.Drawing.Color.DarkGreen;
	    this.btn_Save.Location = new global::System.Drawing.Point(262, 93);
	    this.btn_Save.Name = "btn_Save";
	    this.btn_Save.Size = new global::System.Drawing.Size(96, 27);
	    this.btn_Save.TabIndex = 13;
	    this.btn_Save.Text = "Save Setting";
	    this.btn_Save.UseVisualStyleBackColor = false;
	    //
	    //DeviceConfig
	    //
	    this.AcceptButton = this.OK_Button;
	    this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 13);
	    this.ClientSize = new global::System.Drawing.Size(490, 132);
	    this.Controls.Add(this.btn_Save);
	    this.Controls.Add(this.OK_Button);
	    this.Controls.Add(this.btn_hardwareScan);
	    this.Controls.Add(this.CB_Hardware);
	    this.Controls.Add(this.Label1);
	    this.Controls.Add(this.CB_Baudrate);
	    this.Controls.Add(this.Label81);
	    this.Controls.Add(this.Label2);
	    this.Controls.Add(this.CB_SamplingPoint);
	    this.Controls.Add(this.Label3);
	    this.Controls.Add(this.CB_SJW);
	    this.Font = new global::System.Drawing.Font("Arial", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
	    this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
	    this.Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
	    this.MaximizeBox = false;
	    this.MinimizeBox = false;
	    this.Name = "DeviceConfig";
	    this.ShowInTaskbar = false;
	    this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
	    this.Text = "Device Configuration";
	    this.TopMost = true;
	    this.ResumeLayout(false);
	    this.PerformLayout();
	}
}
}
