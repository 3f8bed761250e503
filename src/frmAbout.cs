/*
 * Shows the main form's caption, Application.ProductVersion and the licence type from f.m_ltype.
 * It names the registered user only when the type is exactly "Full". Values are read once in the
 * constructor, so the dialog does not follow later changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Help > About: the program's caption, its version and its licence.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblLicense;
		private System.Windows.Forms.Button butOK;

		public frmAbout(Form1 f)
		{
			InitializeComponent();
			lblName.Text = f.Text;
			lblVersion.Text = "Version " + Application.ProductVersion;
			if(f.m_ltype == "Full")
				lblLicense.Text = "Licence: Full, registered to " + f.m_lname;
			else
				lblLicense.Text = "Licence: " + f.m_ltype;
		}

		private void InitializeComponent()
		{
			this.lblName = new Label();
			this.lblVersion = new Label();
			this.lblLicense = new Label();
			this.butOK = new Button();
			this.SuspendLayout();
			this.lblName.Location = new Point(12, 12);
			this.lblName.Size = new Size(296, 20);
			this.lblVersion.Location = new Point(12, 36);
			this.lblVersion.Size = new Size(296, 20);
			this.lblLicense.Location = new Point(12, 60);
			this.lblLicense.Size = new Size(296, 20);
			this.butOK.DialogResult = DialogResult.OK;
			this.butOK.Location = new Point(233, 90);
			this.butOK.Size = new Size(75, 24);
			this.butOK.Text = "OK";
			this.AcceptButton = this.butOK;
			this.ClientSize = new Size(320, 126);
			this.Controls.AddRange(new Control[] {this.lblName, this.lblVersion, this.lblLicense, this.butOK});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
