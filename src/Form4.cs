/*
 * Collects a name and key and passes them to Form1.storelicense without checking them here. When
 * the store succeeds it confirms, sets DialogResult to OK and closes. When storelicense throws,
 * the dialog shows the exception message and stays open for another try. Cancel closes through the
 * button's DialogResult and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Help > Register: stores a name and key, which checklicense validates at the next start.
	/// </summary>
	public class Form4 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtKey;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butCancel;

		public Form4()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.txtName = new TextBox();
			this.label2 = new Label();
			this.txtKey = new TextBox();
			this.butOK = new Button();
			this.butCancel = new Button();
			this.SuspendLayout();
			this.label1.Location = new Point(12, 14);
			this.label1.Size = new Size(50, 20);
			this.label1.Text = "Name:";
			this.txtName.Location = new Point(68, 12);
			this.txtName.Size = new Size(280, 20);
			this.label2.Location = new Point(12, 42);
			this.label2.Size = new Size(50, 20);
			this.label2.Text = "Key:";
			this.txtKey.Location = new Point(68, 40);
			this.txtKey.Size = new Size(280, 20);
			this.butOK.Location = new Point(192, 74);
			this.butOK.Size = new Size(75, 24);
			this.butOK.Text = "OK";
			this.butOK.Click += new EventHandler(this.butOK_Click);
			this.butCancel.DialogResult = DialogResult.Cancel;
			this.butCancel.Location = new Point(273, 74);
			this.butCancel.Size = new Size(75, 24);
			this.butCancel.Text = "Cancel";
			this.AcceptButton = this.butOK;
			this.CancelButton = this.butCancel;
			this.ClientSize = new Size(360, 110);
			this.Controls.AddRange(new Control[] {this.label1, this.txtName, this.label2, this.txtKey, this.butOK, this.butCancel});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Register";
			this.ResumeLayout(false);
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				Form1.storelicense(txtName.Text, txtKey.Text);
				MessageBox.Show("Your name and key are stored.  They are checked the next time the program starts.","Registration");
				// This line is reached only when storelicense did not throw, so a ShowDialog
				// caller sees OK only after a store.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an error storing the key.\n" + exp.Message,"Registration Error");
			}
		}
	}
}
