using System.Windows.Forms;

namespace CAN3_Monitor {
public class License_Agreement_Dialog : Form {
	public License_Agreement_Dialog()
	{
	    this.InitializeComponent();
	}

	private void OK_Button_Click(System.Object sender, System.EventArgs e)
	{
		this.DialogResult = DialogResult.OK;
		this.Close();
	}

	private void InitializeComponent()
	{
	    this.TB_License = new global::System.Windows.Forms.TextBox();
	    this.OK_Button = new global::System.Windows.Forms.Button();
	    this.SuspendLayout();
	    //
	    //TB_License
	    //
	    this.TB_License.Location = new global::System.Drawing.Point(12, 12);
	    this.TB_License.Multiline = true;
	    this.TB_License.Name = "TB_License";
	    this.TB_License.ReadOnly = true;
	    this.TB_License.ScrollBars = global::System.Windows.Forms.ScrollBars.Vertical;
	    this.TB_License.Size = new global::System.Drawing.Size(466, 200);
	    this.TB_License.Text = "CAN3 Monitor - End User License Agreement\r\n\r\n"
	        + "This software is licensed, not sold, for use with a Kvaser CAN interface that holds "
	        + "a valid access key. Without an access key it runs in demo mode for a limited time.\r\n\r\n"
	        + "The software is provided \"as is\", without warranty of any kind.";
	    //
	    //OK_Button
	    //
	    this.OK_Button.Location = new global::System.Drawing.Point(376, 220);
	    this.OK_Button.Name = "OK_Button";
	    this.OK_Button.Size = new global::System.Drawing.Size(102, 27);
	    this.OK_Button.Text = "OK";
	    this.OK_Button.Click += OK_Button_Click;
	    //
	    //License_Agreement_Dialog
	    //
	    this.AcceptButton = this.OK_Button;
	    this.ClientSize = new global::System.Drawing.Size(490, 258);
	    this.Controls.Add(this.TB_License);
	    this.Controls.Add(this.OK_Button);
	    this.Font = new global::System.Drawing.Font("Arial", 8.25f);
	    this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
	    this.MaximizeBox = false;
	    this.MinimizeBox = false;
	    this.Name = "License_Agreement_Dialog";
	    this.ShowInTaskbar = false;
	    this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
	    this.Text = "EULA";
	    this.ResumeLayout(false);
	}

	internal TextBox TB_License;
	internal Button OK_Button;
}
}
