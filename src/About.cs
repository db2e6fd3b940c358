using System.Windows.Forms;

namespace CAN3_Monitor {
public class About : Form {
	public About()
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
	    this.Label1 = new global::System.Windows.Forms.Label();
	    this.OK_Button = new global::System.Windows.Forms.Button();
	    this.SuspendLayout();
	    //
	    //Label1
	    //
	    this.Label1.Location = new global::System.Drawing.Point(12, 12);
	    this.Label1.Name = "Label1";
	    this.Label1.Size = new global::System.Drawing.Size(266, 40);
	    this.Label1.Text = CAN3_Monitor.My.MyProject.Application.Info.Title + "\r\nVersion " + Application.ProductVersion;
	    //
	    //OK_Button
	    //
	    this.OK_Button.Location = new global::System.Drawing.Point(176, 60);
	    this.OK_Button.Name = "OK_Button";
	    this.OK_Button.Size = new global::System.Drawing.Size(102, 27);
	    this.OK_Button.Text = "OK";
	    this.OK_Button.Click += OK_Button_Click;
	    //
	    //About
	    //
	    this.AcceptButton = this.OK_Button;
	    this.ClientSize = new global::System.Drawing.Size(290, 98);
	    this.Controls.Add(this.Label1);
	    this.Controls.Add(this.OK_Button);
	    this.Font = new global::System.Drawing.Font("Arial", 8.25f);
	    this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
	    this.MaximizeBox = false;
	    this.MinimizeBox = false;
	    this.Name = "About";
	    this.ShowInTaskbar = false;
	    this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
	    this.Text = "About CAN3 Monitor";
	    this.ResumeLayout(false);
	}

	internal Label Label1;
	internal Button OK_Button;
}
}
