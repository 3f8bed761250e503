/*
 * Trial dialog read at start: t_daysleft and t_trialover must be set before Load runs, because
 * Registration_Load turns them into the message and hides Continue Trial once the trial is over,
 * leaving only Register or Exit. Register checks the key with f.vlicense. Only when the key passes
 * does it store it and write the full licence into Form1's m_ltype, m_lname, m_lkey and itsok
 * before closing with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// The trial dialog that checklicense shows at start: continue the trial (OK), register
	/// with a name and key (OK once the key is good), or exit (Cancel).
	/// </summary>
	public class Registration : System.Windows.Forms.Form
	{
		public int t_daysleft;
		public bool t_trialover;

		private Form1 f;
		private System.Windows.Forms.Label lblDays;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtKey;
		private System.Windows.Forms.Button butContinue;
		private System.Windows.Forms.Button butRegister;
		private System.Windows.Forms.Button butExit;

		public Registration(Form1 f)
		{
			this.f = f;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblDays = new Label();
			this.label1 = new Label();
			this.txtName = new TextBox();
			this.label2 = new Label();
			this.txtKey = new TextBox();
			this.butContinue = new Button();
			this.butRegister = new Button();
			this.butExit = new Button();
			this.SuspendLayout();
			this.lblDays.Location = new Point(12, 12);
			this.lblDays.Size = new Size(336, 20);
			this.label1.Location = new Point(12, 44);
			this.label1.Size = new Size(50, 20);
			this.label1.Text = "Name:";
			this.txtName.Location = new Point(68, 42);
			this.txtName.Size = new Size(280, 20);
			this.label2.Location = new Point(12, 72);
			this.label2.Size = new Size(50, 20);
			this.label2.Text = "Key:";
			this.txtKey.Location = new Point(68, 70);
			this.txtKey.Size = new Size(280, 20);
			this.butContinue.DialogResult = DialogResult.OK;
			this.butContinue.Location = new Point(12, 104);
			this.butContinue.Size = new Size(110, 24);
			this.butContinue.Text = "Continue Trial";
			this.butRegister.Location = new Point(128, 104);
			this.butRegister.Size = new Size(110, 24);
			this.butRegister.Text = "Register";
			this.butRegister.Click += new EventHandler(this.butRegister_Click);
			this.butExit.DialogResult = DialogResult.Cancel;
			this.butExit.Location = new Point(244, 104);
			this.butExit.Size = new Size(104, 24);
			this.butExit.Text = "Exit";
			this.CancelButton = this.butExit;
			this.ClientSize = new Size(360, 140);
			this.Controls.AddRange(new Control[] {this.lblDays, this.label1, this.txtName, this.label2, this.txtKey, this.butContinue, this.butRegister, this.butExit});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "Registration";
			this.Load += new EventHandler(this.Registration_Load);
			this.ResumeLayout(false);
		}

		private void Registration_Load(object sender, System.EventArgs e)
		{
			// Zero or fewer days counts as over even when t_trialover is false, so t_daysleft 0
			// hides Continue Trial too.
			if(t_trialover || t_daysleft <= 0)
			{
				lblDays.Text = "Your trial is over.  Please register to go on.";
				butContinue.Visible = false;
			}
			else
			{
				lblDays.Text = "You have " + t_daysleft + " days left in your trial.";
			}
		}

		private void butRegister_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A wrong key keeps the dialog open. Because storelicense runs before the field
				// writes, a throw there leaves f unchanged and is reported below.
				if(f.vlicense(txtName.Text, txtKey.Text))
				{
					Form1.storelicense(txtName.Text, txtKey.Text);
					f.m_ltype = "Full";
					f.m_lname = txtName.Text;
					f.m_lkey = txtKey.Text;
					f.itsok = true;
					// Continue Trial also closes with OK, so the result alone does not tell the
					// two apart; itsok set above does.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				else
				{
					MessageBox.Show("The name and key do not match.  Please check them and try again.","Invalid Key");
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an error registering.\n" + exp.Message,"Registration Error");
			}
		}
	}
}
