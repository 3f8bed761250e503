/*
 * Main window of a puzzle builder that keeps a list of word and clue pairs, checks a
 * registry-based trial or full license when it loads, and turns the list into a word search
 * picture shown in picBox1. Words enter through addclue or addclue2 and leave through deleteclue
 * or deleteclue2, which keep the words array in step with lstboxWords or listView1 by index. Every
 * change to the list throws away the current puzzle objects w and c and resets the zoom, so the
 * next build starts fresh. The build handler copies the form's public layout settings onto a new
 * wordsearch, draws it and enables the answer view, while the grid size handler rebuilds and
 * redraws through the same handler. Form1_Load runs checklicense before any UI defaults are set,
 * each step in its own try block.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace WindowsApplication1
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used both as the row and column counts passed to the word search and as the length limit
		/// for words; a word is refused only when it is longer than both.
		/// </summary>
		int maxrows = 10;
		int maxcols = 10;
		/// <summary>
		/// Word and clue pairs in entry order; the array starts empty and grows or shrinks by one
		/// element per change through ResizeArray, and its indexes must match the rows of the list
		/// control that shows it.
		/// </summary>
		cluecombo[] words = new cluecombo[0];

		/// <summary>
		/// Layout and style settings held on the form; button2_Click copies them onto each new
		/// wordsearch before it draws.
		/// </summary>
		public string halign;
		public string talign;
		public bool lowercase;
		public bool uppercase;
		public bool diagonal;
		public bool wordsbelow;
		public bool answerkey;
		public bool reverse;
		public string title;
		public string header;
		public Font titlefont = new Font("Arial", 15);
		public Font headerfont = new Font("Arial",12);
		public Font tablefont = new Font("Arial", 10);
		public Font keyfont = new Font("Arial", 10);
		
		public Color titlecolor = Color.Black;
		public Color headcolor = Color.Black;
		public Color tablecolor = Color.Black;
		public Color keycolor = Color.Black;
		public Color backcolor;
		public Color bordercolor;

		public int gridsize;
		public bool keynumbers;
		public string keyalign;
		public string backimage;
		public string picbackstyle;
		public wordsearch w;
		public int spaceTH;
		public int spaceHT;
		public int spaceTK;
		public int spaceTI;
		/// <summary>
		/// Chooses which generator numGridSize_ValueChanged rebuilds and which default background
		/// Form1_Load picks; it is compared against the exact strings "Crossword" and "Word
		/// Search".
		/// </summary>
		public string wsORc = "Crossword";
		public bool autosize = true;
		public string Tbalign;
		/// <summary>
		/// A zoom level of 10 goes with the label text "100%"; every reset in this file sets the
		/// two together.
		/// </summary>
		public int zoomlevel;
		public bool borderon;
		/// <summary>
		/// A null w or c means there is no current puzzle; each add or delete clears both so that a
		/// stale layout is never redrawn against a changed word list.
		/// </summary>
		public Crossword c;
		public Color GridBack = Color.White;
		public Color GridBorder = Color.Black;
		public wordposition[] directions;
		public Font cwdNumber = new Font("Arial",8);
		public Font cwdAns = new Font ("Arial", 10);
		public Font cwdAnsHed = new Font("Arial", 10, FontStyle.Bold);
		public Color cwdNumberColor;
		public Color cwdAnsColor;
		public Color cwdAnsHedColor;
		public	int puzzbord =  1;
		public	int crossbord = 1;
		/// <summary>
		/// While true, button2_Click builds the puzzle but leaves picBox1 alone, so the caller can
		/// assign the image itself.
		/// </summary>
		public bool updDraw = false;
		public bool itsok = false;
		/// <summary>
		/// After checklicense this is "Full" or "Trial" unless the registration dialog has already
		/// set it; Form1_Load disables the registration menu item for "Full".
		/// </summary>
		public string m_ltype;
		public string m_lname;
		public string m_lkey;

		private int starty = 0;
		public System.Drawing.Printing.PageSettings pagesettings = new System.Drawing.Printing.PageSettings();
		private System.Windows.Forms.TabControlCancelEventHandler selecting;
		private System.Windows.Forms.TextBox txtword;
		private System.Windows.Forms.Button butadd;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TabControl tabCrossword;
		private System.Windows.Forms.TabPage tabCross;
		private System.Windows.Forms.TabPage tabWordSearch;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lstboxWords;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.CheckBox chkboxanswers;
		private System.Windows.Forms.CheckBox chkboxWords;
		private System.Windows.Forms.TabPage tabOptions;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numRows;
		private System.Windows.Forms.NumericUpDown numGridSize;
		private System.Windows.Forms.NumericUpDown numCols;
		private System.Windows.Forms.CheckBox chkboxdiag;
		private System.Windows.Forms.GroupBox Background;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ComboBox combobackpic;
		private System.Windows.Forms.PictureBox picbackprev;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.CheckBox chkboxreverse;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button butDown;
		private System.Windows.Forms.CheckBox chkkeynum;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.RichTextBox rtxtheader;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.CheckBox chkboxuppercase;
		private System.Windows.Forms.CheckBox chkboxlowercase;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox picBox1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button butremoveimage;
		private System.Windows.Forms.Button butclosepanel;
		private System.Windows.Forms.Button butUpdate;
		private System.Windows.Forms.TabPage tabAdvanced;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.NumericUpDown numIK;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.NumericUpDown numHP;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.NumericUpDown numPK;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown numTH;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox comboPuzzAlign;
		private System.Windows.Forms.GroupBox grpspacing;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtAnswer;
		private System.Windows.Forms.Button butAddClueCross;
		private System.Windows.Forms.TextBox txtclue;
		private System.Windows.Forms.Button butUpdate2;
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuNew;
		private System.Windows.Forms.ToolStripMenuItem mnuOpen;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuSaveWS;
		private System.Windows.Forms.ToolStripMenuItem mnuSaveImage;
		private System.Windows.Forms.ToolStripMenuItem mnuPrint;
		private System.Windows.Forms.ToolStripMenuItem mnuExport;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuClipboard;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader colClue;
		private System.Windows.Forms.ColumnHeader colWord;
		private System.Windows.Forms.CheckBox chkBorder;
		private System.Windows.Forms.GroupBox groupCopts;
		private System.Windows.Forms.Button butClueFont;
		private System.Windows.Forms.CheckBox chkCKey;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem textToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton tsZoomin;
		private System.Windows.Forms.ToolStripButton tsZoomout;
		private System.Windows.Forms.ToolStripLabel lblzoom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuPgSetup;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.ToolStripMenuItem mnuPrtPuzz;
		private System.Windows.Forms.ToolStripMenuItem mnuprtAns;
		private System.Windows.Forms.PrintDialog prtDialog;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.Button butHeaderCross;
		private System.Windows.Forms.Button butMoreText;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.PictureBox picGridBorder;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.PictureBox picGridBack;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Button butCrossKeyHead;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Button butFontCrossAns;
		private System.Windows.Forms.Button butFontCrossNum;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.NumericUpDown numcrossbord;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.NumericUpDown numpuzzbord;
		private System.Windows.Forms.ToolStripMenuItem mnuPrtPrev;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem puzzleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem answerKeyToolStripMenuItem;
		private System.Windows.Forms.RadioButton radpuzzle;
		private System.Windows.Forms.RadioButton radanswer;
		private System.Windows.Forms.Button butUp;
		private System.Windows.Forms.ToolStripButton toolNew;
		private System.Windows.Forms.ToolStripButton toolOpen;
		private System.Windows.Forms.ToolStripButton toolSave;
		private System.Windows.Forms.ToolStripButton toolPrint;
		private System.Windows.Forms.ToolStripButton toolCopy;
		private System.Windows.Forms.ToolStripButton toolHelp;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem mnuReg;
		private System.Windows.Forms.CheckBox chkAutoSize;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only creates the controls; field initialisers above have already run, and most working
		/// defaults are applied later in Form1_Load.
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The license check sits in its own try block so that a failure there still lets the UI
		/// defaults below be applied.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			try
			{
				checklicense();
				if(m_ltype == "Full")
				{
					mnuReg.Enabled = false;	
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("There was an error validating your license, Please reinstall the software.\n" + ex.Message,"License Error");
			}

			try
			{ 
				

				rtxtheader.Font = headerfont;
			
				comboBox3.SelectedIndex=0;
				comboBox4.SelectedIndex=0;
				comboBox2.SelectedIndex=0;
				combobackpic.SelectedIndex=0;

				// Crossword mode starts with a light gray background and word search mode with
				// white, mirrored in both the preview box and the backcolor field.
				if(wsORc == "Crossword")
				{
					this.pictureBox2.BackColor = Color.LightGray;
					this.backcolor = System.Drawing.Color.LightGray;
				}
				else
				{	
					this.pictureBox2.BackColor = Color.White;
					this.backcolor = System.Drawing.Color.White;
				}

				this.pictureBox4.BackColor = System.Drawing.Color.Black;
				this.bordercolor = System.Drawing.Color.Black;

				this.numCols.Value = 25;
				this.numRows.Value = 25;
				// The grid size is taken from the column control just after it is set to 25, so it
				// starts at 25.
				this.gridsize = Convert.ToInt32(numCols.Value);
				this.uppercase = true;
				this.comboPuzzAlign.SelectedIndex=0;
				this.numTH.Value = 50;
				this.numHP.Value = 50;
				this.numPK.Value = 50;
				this.numIK.Value = 0;
				this.spaceHT = (int)numTH.Value;
				this.spaceTH = (int)numTH.Value;
				this.spaceTK = (int)numPK.Value;
				this.spaceTI = (int)numIK.Value;
				this.answerkey = this.chkboxanswers.Checked;
				this.borderon = true;
				this.zoomlevel = 10;
				this.lblzoom.Text = "100%";
				
				this.keyalign = "Center"; 
				this.halign = "Center";
				this.talign = "Center"; 
				this.Tbalign = "Center";

				this.cwdAns = new Font("Arial",10);
				this.cwdAnsColor = Color.Black;
				this.GridBack = Color.White;
				this.GridBorder = Color.Black;
				this.cwdAnsHed = new Font("Arial",11, FontStyle.Bold);
				this.cwdAnsHedColor = Color.Black;
				this.cwdNumber = new Font("Arial",9);
				this.cwdNumberColor = Color.Black;
				this.wordsbelow = true;
				this.diagonal = true;
				picGridBack.BackColor = Color.White; 
				radanswer.Enabled = false;

				// Adding and then removing a placeholder pair leaves words and listView1 empty,
				// but it also switches listView1 to Details view and sets the preview, zoom and
				// button states the way any later edit leaves them.
				addclue2("tword", "tclue");
				deleteclue2(0);

				// PaperSize and Margins use hundredths of an inch, so 850 by 1100 is an 8.5 by 11
				// inch page and each margin of 50 is half an inch.
				pagesettings.PaperSize = new System.Drawing.Printing.PaperSize("Letter", 850, 1100);

				picBox1.Visible = false;
				chkAutoSize.Checked = true;
				pagesettings.Margins.Right = 50;
				pagesettings.Margins.Left = 50;
				pagesettings.Margins.Top = 50;
				pagesettings.Margins.Bottom = 50;
				promptnew();
			}
			catch(Exception ex)
			{
				MessageBox.Show("There was an error loading the software.  Please try again.\n" + ex.Message,"Error Loading");
			}

		}
		
		/// <summary>
		/// Works out the license state from HKLM\SOFTWARE\CrosswordPublisher: the first run creates
		/// the key and stores first and last run times, and a stored name and key pair that passes
		/// vlicense gives "Full". Anything else is "Trial", which reads the times back, updates the
		/// last run time and shows the registration dialog; cancelling that dialog exits the
		/// application.
		/// </summary>
		public void checklicense()
		{
			string testing = "";
			string m_name = "";
			string m_key = "";

			//read the registry and see if it works
			try
			{
				string temp;
				DateTime dFirst;
				DateTime dLast;
				DateTime dTemp;
				string sTemp;

				bool firstday = false;
				int daysleft = 0;

					// Writing under HKLM usually needs elevated rights; access errors raised here
					// end in the catch block at the bottom rather than in a crash.
					RegistryKey key = Registry.LocalMachine;

				// This open is only an existence test; its handle is discarded and the key is
				// opened again in the else branch.
				if(key.OpenSubKey("SOFTWARE\\CrosswordPublisher", true) == null)
				{
				 	key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CrosswordPublisher",RegistryKeyPermissionCheck.ReadWriteSubTree);
					testing = "Trial";
			
					dFirst = DateTime.Now;
					dLast = dFirst;
					dTemp = dLast;

					// Each time is stored as its current-culture string with the five-character
					// suffix "apple" appended, then Base64 encoded; the reads below strip exactly
					// five characters and parse with the same culture.
					key.SetValue("DATA1", encryptstring(dFirst + "apple"), RegistryValueKind.String);
					key.SetValue("DATA2", encryptstring(dLast + "apple"), RegistryValueKind.String);	
				}
				else
				{
					key = key.OpenSubKey("SOFTWARE\\CrosswordPublisher",RegistryKeyPermissionCheck.ReadWriteSubTree);

					if(key.GetValue("DATA3") != null && key.GetValue("DATA4") != null)
					{
						// A stored pair that fails validation is deleted, so the next start goes
						// straight to the trial path.
						if(vlicense(key.GetValue("DATA3").ToString(), key.GetValue("DATA4").ToString()) == false)
						{
							key.DeleteValue("DATA3");
							key.DeleteValue("DATA4");
							testing = "Trial";
						}
						else
						{
							testing = "Full";
							m_name = key.GetValue("DATA3").ToString();
							m_key = key.GetValue("DATA4").ToString();
						}
					}
					else
					{
						testing = "Trial";
					}
				}

				if (testing == "Trial")
				{
					dTemp = DateTime.Now;
					// If DATA1 or DATA2 is missing or not valid Base64, the exception lands in the
					// outer catch and the license fields are left unset.
					temp = key.GetValue("DATA1").ToString();
					sTemp = decryptstring(temp);
					dFirst = Convert.ToDateTime(sTemp.Substring(0,sTemp.Length-5));
					 
					temp = key.GetValue("DATA2").ToString();
					sTemp = decryptstring(temp);
					dLast = Convert.ToDateTime(sTemp.Substring(0,sTemp.Length-5));

					// A clock earlier than the last recorded run sends the dialog into its
					// trial-over state, and DATA2 is not moved backwards.
					if(dTemp < dLast)
					{
						firstday = true;
					}
					else
					{
						temp = encryptstring(dTemp + "apple");
						key.SetValue("DATA2",temp);
						 
						// Whole days since the first run are subtracted from 30; a first run 12
						// days and some hours earlier gives 18, and past 30 days the value goes
						// negative and is passed to the dialog as it is.
						daysleft = 30 - (dTemp - dFirst).Days;
					}

					if(firstday == false)
					{
						Registration r = new Registration(this);
						r.t_daysleft = daysleft;
						r.t_trialover = false;
						r.StartPosition = FormStartPosition.CenterScreen;
						// Cancel closes this form and exits the application; any other result lets
						// loading go on.
						if(r.ShowDialog()==DialogResult.Cancel)
						{
							this.Close();
							Application.Exit();
						}
					}
					else
					{
						Registration r = new Registration(this);
						r.t_daysleft = daysleft;
						r.t_trialover = true;
						r.StartPosition = FormStartPosition.CenterScreen;
				 		if(r.ShowDialog()==DialogResult.Cancel)
						{
							this.Close();
							Application.Exit();
						}
					} 
				}
				// itsok is set by the registration dialog when it accepts a key. When it is true,
				// that result is kept and not overwritten with what was read from the registry.
				if(itsok ==false)
				{
					m_ltype = testing;
					m_lname = m_name;
					m_lkey = m_key;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show("There was an error validating your license, Please reinstall the software.\n" + e.Message,"License Error");
			}
			
		}

		/// <summary>
		/// Converts the string to UTF-8 bytes and then to Base64; decryptstring reverses it
		/// exactly, and no key is involved.
		/// </summary>
		public string encryptstring(string s)
		{
			byte[] encbuff;
			System.Text.UTF8Encoding utf8Encoder = new System.Text.UTF8Encoding();
			string encrypted = null;

			encbuff = utf8Encoder.GetBytes(s);

			encrypted = Convert.ToBase64String(encbuff);
			return encrypted;
		}

		public string decryptstring(string s)
		{
			byte[] decbuff = new byte[s.Length];
			string decrypted = null;
			System.Text.UTF8Encoding utf8Decoder = new System.Text.UTF8Encoding();
			
			// FromBase64String throws FormatException for text that is not Base64, and the
			// caller's catch handles it.
			decbuff = Convert.FromBase64String(s);
			decrypted = utf8Decoder.GetString(decbuff);

			return decrypted;
		}

		/// <summary>
		/// Accepts only 29-character keys and compares 20 of their characters, the slices starting
		/// at 0, 12, 18 and 24, against a 20-character string built in four blocks of five from the
		/// name and the fixed strings. The characters between those slices are never checked.
		/// </summary>
		public bool vlicense(string name, string key)
		{
			bool goodkey     = false;
			string checkstr  = "apple";
			int rowvalue     = 0;
			string genkey    = "";
			string recdkey   = "";
			int tempval;
			string theStr    = "Crosswo";
			string theSTR    = "Publish";

			try
			{
				if(key.Length == 29)
				{
						recdkey = key.Substring(0,5) + key.Substring(12,5) + key.Substring(18,5) + key.Substring(24,5);

						// Short names are padded from theStr up to five characters, so an empty
						// name becomes five characters and the name.Length modulus used below can
						// never be zero.
						while (name.Length < 5)  
						{
							name = name + theStr.Substring(rowvalue,1);
							rowvalue++;
						}
			
		
						rowvalue = 0;
						//generate key
						while (rowvalue < 5)
						{
							tempval = Convert.ToInt32(Convert.ToChar(theStr.Substring(rowvalue,1)));

							// The result starts at 48; for names of 42 or more characters the
							// second modulus changes nothing, while a five-character name limits
							// this value to 48 through 52.
							tempval = 48 + tempval % 42 % name.Length;

							// Values from 58 through 64 fall between the ASCII digits and capital
							// letters, so they are pushed up by 9 plus the name length mod 17.
							if (tempval >=58 && tempval<=64)
							{
								tempval += 9 + name.Length % 17;
							}

							genkey = genkey + Convert.ToChar(tempval);

							rowvalue++;
						}

						rowvalue = 0;

						while(rowvalue < 5)
						{
							// The second block uses the absolute difference between each of the
							// first five name characters and the matching character of checkstr.
							tempval = Convert.ToInt32(Convert.ToChar(name.Substring(rowvalue,1))) - Convert.ToInt32(Convert.ToChar(checkstr.Substring(rowvalue,1)));

							if(tempval < 0)
							{
								tempval = tempval * -1;
							}
							tempval = 48+ tempval % 42;

							if (tempval >=58 && tempval<=64)
							{
								tempval += 9 + name.Length % 17;
							}
							genkey = genkey + Convert.ToChar(tempval);
							rowvalue++;
						}

						rowvalue = 0;

						while (rowvalue < 5)
						{
							// The third block uses the sum of the same two characters, taken mod
							// 128 before the usual mapping.
							tempval = (Convert.ToInt32(Convert.ToChar(name.Substring(rowvalue,1))) + Convert.ToInt32(Convert.ToChar(checkstr.Substring(rowvalue,1)))) % 128;

							tempval = 48 + tempval % 42 % name.Length;

							if (tempval >=58 && tempval<=64)
							{
								tempval += 9 + name.Length % 17;
							}

							genkey = genkey + Convert.ToChar(tempval);

							rowvalue++;
						}

						rowvalue = 0;

				
						while (rowvalue < 5)
						{
							// The fourth block depends only on theSTR and the name length, like
							// the first block does on theStr.
							tempval = Convert.ToInt32(Convert.ToChar(theSTR.Substring(rowvalue,1)));

							tempval = 48 + tempval % 42 % name.Length;

							if (tempval >=58 && tempval<=64)
							{
								tempval += 9 + name.Length % 17;
							}

							genkey = genkey + Convert.ToChar(tempval);

							rowvalue++;
						}

						// CompareTo returns 0 only when the two strings compare equal, and only
						// then is the key accepted.
						if (recdkey.CompareTo(genkey) == 0)
						{
							goodkey = true;
						}
						else
						{
							goodkey = false;
						}

				}
				else 				
				{
					goodkey = false;
				}
			}
			catch(Exception e)
			{
				// After an exception goodkey is still false, so any failure counts as an invalid
				// key.
				MessageBox.Show("There was an error validating the license.  Please restart and try again.\n" + e.Message,"Error Validating");
			}
			return goodkey;
		}

		/// <summary>
		/// Appends a pair and shows the word, with spaces removed, in lstboxWords. It then drops
		/// the current puzzle and preview and disables the answer view, because an answer key for
		/// the old layout would no longer fit the list.
		/// </summary>
		public void addclue(string word, string clue)
		{
			try
			{
				words = (cluecombo[])ResizeArray(words,this.words.Length+1);
				radpuzzle.Checked = true;
				radanswer.Enabled = false;
				words[words.Length-1] = new cluecombo(word,clue);
				lstboxWords.Items.Add(words[words.Length-1].word.Replace(" ",""));
				picBox1.Image = null;
				picBox1.Visible = false;
				w = null;
				c = null;
				zoomlevel = 10;
				lblzoom.Text = "100%";
				button2.Enabled = true;
			}
			catch(Exception e)
			{
				MessageBox.Show("There was an error adding the word.\n" + e.Message, "Error Adding Word");
			}
		}

		/// <summary>
		/// Same as addclue but for listView1, showing the word with spaces removed in the first
		/// column and the clue in the second.
		/// </summary>
		public void addclue2(string word, string clue)
		{
			try
			{
				listView1.View = View.Details;

				words = (cluecombo[])ResizeArray(words,this.words.Length+1);
				radpuzzle.Checked = true;
				radanswer.Enabled = false;
				words[words.Length-1] = new cluecombo(word,clue);	
				ListViewItem t = new ListViewItem(words[words.Length-1].word.Replace(" ",""));
				t.SubItems.Add(words[words.Length-1].clue);
				listView1.Items.AddRange(new ListViewItem[] {t});
				picBox1.Image = null;
				picBox1.Visible = false;
				w = null;
				c = null;
				zoomlevel = 10;
				lblzoom.Text = "100%";
				button2.Enabled = true;
			}
			catch(Exception e)
			{
				MessageBox.Show("There was an error adding the word.\n" + e.Message, "Error Adding Word");
			}
		}

		/// <summary>
		/// Copies every pair except the one at index into a one-shorter array. With an empty list
		/// the allocation throws, and with an index outside the range the copy overruns; either way
		/// the error is shown and words is left unchanged.
		/// </summary>
		public void deleteclue(int index)
		{
			int i, i2 = 0;
			try
			{
				cluecombo[] tempwords = new cluecombo[this.words.Length-1];
		
				for(i=0;i<words.Length;i++)
				{
					if(i != index)
					{
						tempwords[i2] = words[i];
						i2++;
					}
				}
				// ResizeArray keeps the old leading elements, and CopyTo then overwrites every
				// slot with the filtered list, so the result is exactly tempwords.
				words = (cluecombo[])ResizeArray(words,tempwords.Length);
				if(tempwords.Length!=0)
					tempwords.CopyTo(words,0);
				
				// Removing the same index from the list box keeps its rows aligned with the words
				// array.
				lstboxWords.Items.RemoveAt(index);
				radpuzzle.Checked = true;
				radanswer.Enabled = false;
				picBox1.Image = null;
				picBox1.Visible = false;
				w = null;
				c = null;
				zoomlevel = 10;
				lblzoom.Text = "100%";
				button2.Enabled = true;
				
			}
			catch(Exception e)
			{
				MessageBox.Show("There was an error deleting the word.\n" + e.Message, "Error Adding Word");
			}
	
		}

		/// <summary>
		/// Same removal as deleteclue but keeps listView1 aligned instead of lstboxWords.
		/// </summary>
		public void deleteclue2(int index)
		{
			int i, i2 = 0;
			try
			{
				cluecombo[] tempwords = new cluecombo[this.words.Length-1];
		
				for(i=0;i<words.Length;i++)
				{
					if(i != index)
					{
						tempwords[i2] = words[i];
						i2++;
					}
				}
				words = (cluecombo[])ResizeArray(words,tempwords.Length);
				if(tempwords.Length!=0)
					tempwords.CopyTo(words,0);
				
				listView1.Items.RemoveAt(index);
				radpuzzle.Checked = true;
				picBox1.Image = null;
				picBox1.Visible = false;
				w = null;
				c = null;
				zoomlevel = 10;
				lblzoom.Text = "100%";
				radanswer.Enabled = false;
				button2.Enabled = true;
				
			}
			catch(Exception e)
			{
				MessageBox.Show("There was an error deleting the word.\n" + e.Message, "Error Adding Word");
			}
	
		}
        /// <summary>
        /// Returns the index of the last pair whose word and clue both match exactly. A miss also
        /// returns 0, the same as a match at index 0, and an empty list throws at the allocation,
        /// shows the error and returns 0.
        /// </summary>
        public int findword(string word, string clue)
		{
			int i =0, x = 0;
			try
			{
				cluecombo[] tempwords = new cluecombo[this.words.Length-1];
		
				for(i=0;i<words.Length;i++)
				{
					if(words[i].word == word)
					{
						if(words[i].clue == clue)
						{
							x = i;
						}
					}
				}
				
			}
			catch(Exception e)
			{
				MessageBox.Show("There was an internal error.\n" + e.Message, "Internal Error");
			}

			return x;
		}

		/// <summary>
		/// Creates an array of the same element type and copies the leading elements that fit.
		/// Shrinking 3 elements to 2 keeps the first two, and growing leaves new reference slots
		/// null.
		/// </summary>
		public static System.Array ResizeArray(System.Array oldArray, int newSize) 
		{
			int oldSize = oldArray.Length;
			System.Type elementType = oldArray.GetType().GetElementType();
			System.Array newArray = System.Array.CreateInstance(elementType, newSize);
			int loopLimit = System.Math.Min(oldSize, newSize);
			if (loopLimit > 0) System.Array.Copy(oldArray, newArray, loopLimit);
			return newArray;
		}

		/// <summary>
		/// A word only has to fit along rows or along columns, so with 10 rows and 15 columns a
		/// 12-letter word is accepted.
		/// </summary>
		private void butadd_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(txtword.Text.Length>this.maxrows && txtword.Text.Length>this.maxcols)
				{
					MessageBox.Show("The word you entered is too long.  Either shorten the word, or increase the size of the puzzle.","Word Too Long");
					this.txtword.Text = null;
				}
				else
				{
					// Only an empty box or a single space is ignored; other text is added together
					// with the current clue box text.
					if(txtword.Text!="" && txtword.Text!=" ")
					{
						this.addclue(txtword.Text,txtclue.Text);
						this.txtword.Text = null;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("There was an internal error.\n" + ex.Message, "Internal Error");
			}
		}

		/// <summary>
		/// Checks every word against the grid with the same rule as butadd_Click, then builds a
		/// fresh wordsearch, copies all the layout settings onto it and draws it only when it
		/// reports that every word was placed.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.words.Length>0)
				{
					int x =0;
					for (x=0;x<words.Length;x++)
					{
						if(words[x].word.Length>maxrows && words[x].word.Length>maxcols)
						{
							MessageBox.Show("One or more words are too long to fit into the current puzzle size.","Words too long");
							return;
						}
					}
					this.zoomlevel = 10;
					lblzoom.Text = "100%";
					// The word list, dimensions and direction options go into the constructor, so
					// placement happens here; the settings copied below only affect drawing.
					w = new wordsearch(this.words,maxrows, maxcols, this.diagonal, this.reverse);
					w.title = this.title;
					w.talign = this.talign;
					w.halign = this.halign;
					w.header = this.header;
					w.titlefont = this.titlefont;
					w.headerfont = this.headerfont;
					w.tablefont = this.tablefont;
					w.lowercase = this.lowercase;
					w.uppercase = this.uppercase;
					w.wordsbelow = this.wordsbelow;
					w.backcolor = this.backcolor;
					w.bordercolor = this.bordercolor;
					w.keynumbers = this.keynumbers;
					w.Keyfont = this.keyfont;
					w.keyalign = this.keyalign;
					w.backimage = this.backimage;
					w.picbackstyle = this.picbackstyle;
					w.cols = this.maxcols;
					w.rows = this.maxrows;
					w.gridsize = this.gridsize;
					w.titlecolor = this.titlecolor;
					w.headcolor = this.headcolor;
					w.tablecolor = this.tablecolor;
					w.keycolor = this.keycolor;
					w.titleheadspacing = this.spaceTH;
					w.headtablespacing = this.spaceHT;
					w.tablekeyspacing = this.spaceTK;
					w.keyindent = this.spaceTI;
					w.Tbalign = this.Tbalign;
					w.borderon = this.borderon;
					w.pagesettings = this.pagesettings;
					w.puzzbord = this.puzzbord;
					if(w.puzzleok == true)
					{
						Bitmap t = w.draw();
					
						this.radanswer.Enabled = true;
						// The placed word positions are kept for the answer view, which is enabled
						// only after a successful build.
						this.directions = w.wordlist;
						picBox1.Visible = true;
						
						// During a grid size refresh the caller assigns the image, so the box is
						// not resized or refilled here.
						if(updDraw==false)
						{
							picBox1.Height = t.Height;
							picBox1.Width = t.Width;
							picBox1.Image = t;
						}
						this.chkboxanswers.Enabled = true;
						if(this.words.Length>0)
						{
							butUpdate.Enabled = true;
						}
						else
						{
							butUpdate.Enabled = false;
						}
					}
					else
					{
						MessageBox.Show("All words could not fit into the puzzle.  Please try again");
					}
				}


			}
			catch(Exception ex)
			{
				MessageBox.Show("There was an internal error.\n" + ex.Message, "Internal Error");
			}
		}

		/// <summary>
		/// A new grid size rebuilds the current puzzle through its build handler with updDraw set,
		/// then draws it again and shows that image; nothing is rebuilt when no puzzle exists for
		/// the current mode.
		/// </summary>
		private void numGridSize_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.gridsize = Convert.ToInt32(numGridSize.Value);
				if(this.wsORc == "Word Search")
				{
					if(w != null)
					{
						w.gridsize = this.gridsize;
						this.updDraw = true;
						// button2_Click replaces w with a new wordsearch using the gridsize field,
						// so the assignment to the old w above does not carry over.
						this.button2_Click(sender, e);
						this.updDraw = false;
						picBox1.Image = w.draw();
					}
				}
				if(this.wsORc == "Crossword")
				{
					if(c!=null)
					{
						c.gridsize = this.gridsize;
						this.updDraw = true;
						this.button11_Click(sender,e);
						this.updDraw = false;
						picBox1.Image = c.draw();
					}
				}

			}
			catch(Exception ex)
			{
				MessageBox.Show("There was an internal error.\n" + ex.Message, "Internal Error");
			}

		}
		private void groupBox5_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void label8_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Toggles the extra text panel, with the button showing "&lt;&lt;" while it is open and
		/// "&gt;&gt;" while it is closed.
		/// </summary>
		private void butMoreText_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.panel1.Visible == false)
				{
					butMoreText.Text = "<<";
					this.panel1.Visible = true;
				}
				else
				{
					butMoreText.Text = ">>";
					this.panel1.Visible = false;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("There was an internal error.\n" + ex.Message, "Internal Error");
			}

		}

		/// <summary>
		/// Delete removes the selected word; the list box index is used directly as the index into
		/// words.
		/// </summary>
		private void lstboxWords_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(lstboxWords.SelectedIndex>=0)
				{
					if(e.KeyCode==System.Windows.Forms.Keys.Delete)
					{
						this.deleteclue(lstboxWords.SelectedIndex);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("There was an internal error.\n" + ex.Message, "Internal Error");
			}
		}

		/// <summary>
		/// Only the first selected row is removed, even when more than one is selected.
		/// </summary>
		private void listView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(listView1.SelectedIndices.Count>0)
					if(e.KeyCode==System.Windows.Forms.Keys.Delete)
					{
						this.deleteclue2(listView1.SelectedIndices[0]);
					}
			}
			catch(Exception ex)
			{
				MessageBox.Show("There was an internal error.\n" + ex.Message, "Internal Error");
			}
		}
        
	}
}
