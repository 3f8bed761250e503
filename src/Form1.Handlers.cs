/*
 * Handles the events of the main form of a puzzle program that builds either a crossword or a word
 * search. The string wsORc holds the current mode, and most of these handlers branch on it. Style
 * handlers store a setting in a form field and, when a puzzle exists, copy it into the crossword c
 * or the word search w and show the result of draw() in picBox1. Tab changes set the mode and
 * clearitems resets the words and puzzle, while button11_Click builds a Crossword from every
 * stored setting. The radio buttons radpuzzle and radanswer switch between the puzzle and its
 * answer key through showanswers, and printing, copying, saving and opening all work from that
 * shared state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
namespace WindowsApplication1
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The handlers are kept in selecting rather than in a compiler-generated field, so adding
		/// and removing subscribers only changes that delegate.
		/// </summary>
		public event TabControlCancelEventHandler Selecting
		{
			add
			{
				// Delegate semantics apply: subscribing the same handler twice adds it twice, and
				// -= removes its last added occurrence.
				selecting += value;
			}
			remove
			{
				selecting -= value;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on the Dispose() path, not from the finalizer,
			// while base.Dispose runs on both paths.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Printing needs a shown image and the update button of the current mode to be enabled. If
		/// wsORc holds neither type, nothing is printed and no message appears.
		/// </summary>
		private void mnuPrtPuzz_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(picBox1.Image != null)
				{
					if(wsORc == "Word Search")
					{
						if(butUpdate.Enabled)
						{
							// "No Answers" on the button means the answer key is showing, because
							// showanswers sets that text while radanswer is checked. Calling the
							// update handler with a non-radio sender checks radpuzzle, whose
							// handler redraws without answers, so the page prints as a puzzle.
							if(butUpdate.Text== "No Answers")
							{
								this.butUpdate_Click(sender, e);
							}
							if(prtDialog.ShowDialog()== DialogResult.OK)
							{
								printDocument1.Print();
							}
						}
						else
						{
							MessageBox.Show("Please Create A Puzzle First Before Printing.","No Puzzle To Print");
						}
					}
					else if( wsORc == "Crossword")
					{
						if(butUpdate2.Enabled)
						{
							if(butUpdate2.Text == "No Answers")
							{
								this.butUpdate2_Click(sender, e);
							}
							if(prtDialog.ShowDialog()== DialogResult.OK)
							{
								printDocument1.Print();
							}
						}
						else
						{
							MessageBox.Show("Please Create A Puzzle First Before Printing.","No Puzzle To Print");
						}
					}
										
				}
				else
				{
					MessageBox.Show("Please create your puzzle first before printing.  Currently there is no puzzle to print.","No puzzle to print");
				}
			
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an error printing.\n" + exp.Message,"Internal Error");
			}
		}

		/// <summary>
		/// A fresh bitmap is drawn from c or w at the page's top-left corner at its own size, so
		/// the zoom level has no effect on print or preview. The whole puzzle is one page, and an
		/// unknown mode leaves the page blank.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			try
			{
				switch(wsORc)
				{
					case "Crossword":
						e.Graphics.DrawImageUnscaled(c.draw(),0,0);	
						e.HasMorePages = false;
						break;
					case "Word Search":
						e.Graphics.DrawImageUnscaled(w.draw(),0,0);	
						e.HasMorePages = false;
						break;
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		/// <summary>
		/// Zooming changes only picBox1's size, not its Image, so the clipboard gets the bitmap at
		/// its drawn size.
		/// </summary>
		private void mnuClipboard_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(picBox1.Image!=null)
				{
					Clipboard.SetImage(picBox1.Image);
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void tabCross_Click(object sender, System.EventArgs e)
		{
			// This sets the mode directly, with none of the prompt or clearing that a tab change
			// goes through.
			wsORc = "Crossword";
		}

		private void tabCrossword_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
		{
			try
			{
				// The pairs test index 1 against Crossword and index 0 against Word Search,
				// matching promptnew's order (0 crossword, 1 word search). The prompt therefore
				// appears only when the selected tab names the other type. Tabs at index 2 and
				// above never prompt.
				if((tabCrossword.SelectedIndex == 1 && wsORc =="Crossword") || (tabCrossword.SelectedIndex == 0 && wsORc == "Word Search"))
				{
					if(MessageBox.Show("You are about to change to a different type of puzzle.  All unsaved work will be lost.  Continue?","Change Puzzle?",MessageBoxButtons.YesNo)== DialogResult.No)
					{
						// Cancelling keeps the current tab, so wsORc and the words stay as they
						// were.
						e.Cancel = true;
					}
					else
					{
						// The words are cleared here, before tabCrossword_Changed switches wsORc
						// to the new type.
						clearitems();
					}
				}

			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void tabCrossword_Changed(object sender, System.EventArgs e)
		{
			try
			{
				string oldtype = wsORc;
				// Only the first two tabs set the mode. The tab's Text becomes wsORc, so their
				// captions must read exactly "Crossword" or "Word Search". For example, selecting
				// index 2 leaves the mode unchanged.
				if(tabCrossword.SelectedIndex < 2)
				{
					wsORc = tabCrossword.SelectedTab.Text;
					// The background is reset only on a real change of type: light gray for a
					// crossword, white for a word search.
					if(oldtype != wsORc)
					{
						if(wsORc == "Crossword")
						{
							pictureBox2.BackColor = System.Drawing.Color.LightGray;
							backcolor =System.Drawing.Color.LightGray;
						}
						if(wsORc == "Word Search")
						{
							pictureBox2.BackColor = System.Drawing.Color.White;
							backcolor = System.Drawing.Color.White;
						}
					}
				}
			}	
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
			try
			{
				// button6 and button9 both toggle the same panel1, and each relabels only itself.
				if(! panel1.Visible)
				{
					button6.Text = "Header<<";
					panel1.Visible = true;
				}
				else
				{
					button6.Text = "Header>>";
					panel1.Visible = false;
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(!panel1.Visible)
				{
					button9.Text = "Header<<";
					panel1.Visible = true;
				}
				else
				{
					button9.Text = "Header>>";
					panel1.Visible = false;
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void groupBox7_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog is modal, and the form passes itself to it.
				frmAbout abt = new frmAbout(this);
				abt.ShowDialog();
				
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void inToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		private void outToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		private void chkCKey_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The setting is kept for crosswords built later by button11_Click and applied at
				// once to an existing crossword. A word search ignores it.
				wordsbelow = chkCKey.Checked;
				if (wsORc == "Crossword")
				{
					if(c != null)
					{
						c.wordsbelow = wordsbelow;
						picBox1.Image = c.draw();
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void picGridBack_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog opens on the current colour. Cancel leaves the field, the swatch and
				// the puzzle unchanged.
				colorDialog1.Color = GridBack;
				if(colorDialog1.ShowDialog()== DialogResult.OK)
				{
					GridBack = colorDialog1.Color;
					picGridBack.BackColor =GridBack;
					if (wsORc == "Crossword")
					{
						if(c != null)
						{
							c.GridBack = GridBack;
							picBox1.Image = c.draw();
						}
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void picGridBorder_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Works like picGridBack_Click, but for the grid border colour.
				colorDialog1.Color = GridBorder;
				if(colorDialog1.ShowDialog()== DialogResult.OK)
				{
					GridBorder = colorDialog1.Color;
					picGridBorder.BackColor =GridBorder;
					if (wsORc == "Crossword")
					{
						if(c != null)
						{
							c.GridBorder = GridBorder;
							picBox1.Image = c.draw();
						}
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void butFontCrossAns_Click(object sender, System.EventArgs e)
		{
			try
			{
				fontDialog1.Font = cwdAns;
				fontDialog1.Color = cwdAnsColor;
				if(fontDialog1.ShowDialog()== DialogResult.OK)
				{
					cwdAns = fontDialog1.Font;
					cwdAnsColor = fontDialog1.Color;
					// In word search mode only the stored font and colour change; nothing is
					// redrawn.
					if (wsORc == "Word Search")
					{
						if(w != null)
						{
						}
					}
					if (wsORc == "Crossword")
					{
						if(c != null)
						{
							c.cwdAns = cwdAns;
							c.cwdAnsColor = cwdAnsColor;
							picBox1.Image = c.draw();
						}
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void butFontCrossNum_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The answer-number font is only restyled and redrawn in crossword mode.
				fontDialog1.Font = cwdNumber;
				fontDialog1.Color = cwdNumberColor;
				if(fontDialog1.ShowDialog()== DialogResult.OK)
				{
					cwdNumber = fontDialog1.Font;
					cwdNumberColor = fontDialog1.Color;
					if (wsORc == "Crossword")
					{
						if(c != null)
						{
							c.cwdNumber = cwdNumber;
							c.cwdNumberColor = cwdNumberColor;
							picBox1.Image = c.draw();
						}
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		
		}

		private void butCrossKeyHead_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only a crossword receives the answer-key heading font.
				fontDialog1.Font = cwdAnsHed;
				fontDialog1.Color = cwdAnsHedColor;
				if(fontDialog1.ShowDialog()== DialogResult.OK)
				{
					cwdAnsHed = fontDialog1.Font;
					cwdAnsHedColor = fontDialog1.Color;
					if (wsORc == "Crossword")
					{
						if(c != null)
						{
							c.cwdAnsHed = cwdAnsHed;
							c.cwdAnsHedColor = cwdAnsHedColor;
							picBox1.Image = c.draw();
						}
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void numpuzzbord_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The spinner's decimal value is truncated to an int. This border setting is the
				// only one applied to both puzzle types.
				puzzbord = (int)numpuzzbord.Value;
				if(wsORc == "Word Search")
				{
					if(w != null)
					{
						w.puzzbord = puzzbord;
						picBox1.Image = w.draw();
					}
				}
				if(wsORc == "Crossword")
				{
					if(c != null)
					{
						c.puzzbord = puzzbord;
						picBox1.Image = c.draw();
					}
				}
                
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void numcrossbord_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The crossword-only border is stored and redrawn only when a crossword exists.
				crossbord = (int)numcrossbord.Value;
				if(wsORc == "Crossword")
				{
					if(c != null)
					{
						c.crossbord = crossbord;
						picBox1.Image = c.draw();
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void Form1_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// This places radpuzzle's right edge at panel2's centre, with radanswer 2 pixels
				// to its right. Example: panel2.Left 0, Width 400 and radpuzzle.Width 80 give Left
				// 120 and Right 200, so radanswer.Left is 202. In a narrower panel radpuzzle stays
				// put and only radanswer follows it.
				if(panel2.Width / 2 >radpuzzle.Width) 
				{
					radpuzzle.Left = panel2.Left + panel2.Width/2 - radpuzzle.Width;
				}
				radanswer.Left = radpuzzle.Right + 2;
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void picBox1_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Each wheel event is judged on its own. A standard notch (Delta 120) moves one
				// zoom step, and smaller deltas below 70 in size are ignored rather than added up.
				if(e.Delta >70)
				{
					//this is forward- zoom in
					tsZoomin_Click(sender, e);
				}
				else if (e.Delta < -70)
				{
					//this is other way - zoom out
					tsZoomout_Click(sender, e);
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void picBox1_MouseHover(object sender, System.EventArgs e)
		{
			// Giving picBox1 focus on hover lets it receive MouseWheel events, which WinForms
			// sends to the focused control.
			picBox1.Focus();
		}

		private void butClueFont_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Sets the clue font and colour, which are passed to the crossword as Keyfont and
				// keycolor.
				fontDialog1.Font = keyfont;
				fontDialog1.Color = keycolor;
				if(fontDialog1.ShowDialog()== DialogResult.OK)
				{
					keyfont = fontDialog1.Font;
					keycolor = fontDialog1.Color;
					if (wsORc == "Crossword")
					{
						if(c != null)
						{
							c.Keyfont = keyfont;
							c.keycolor = keycolor;
							picBox1.Image = c.draw();
						}
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void mnuPrtPrev_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(picBox1.Image != null)
				{
					// The preview renders through printDocument1_PrintPage, so it shows a freshly
					// drawn puzzle, not picBox1's image.
					printPreviewDialog1.Document = printDocument1;
					printPreviewDialog1.ShowDialog();
				}
				else
				{
					MessageBox.Show("There is no puzzle to preview.  Please create your puzzle and try again.","Puzzle not created");
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void mnuPrint_Click(object sender, System.EventArgs e)
		{
		
		}

		private void radpuzzle_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Both radio handlers run on each switch, one for the button losing its check and
				// one for the button gaining it. The Checked test keeps it to a single redraw. A
				// radio sender makes showanswers relabel and return true.
				if(radpuzzle.Checked==true)
				{
					switch(wsORc)
					{
						case "Word Search":
							butUpdate_Click(sender,e);
							break;
						case "Crossword":
							butUpdate2_Click(sender,e);
							break;
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void radanswer_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(radanswer.Checked== true)
				{
					switch(wsORc)
					{
						case "Word Search":
							butUpdate_Click(sender,e);
							break;
						case "Crossword":
							butUpdate2_Click(sender,e);
							break;
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void puzzleToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Setting Checked raises radpuzzle_CheckedChanged, which redraws. If the button is
			// already checked, no event fires and nothing is redrawn.
			radpuzzle.Checked = true;
		}

		private void answerKeyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Setting Checked raises radanswer_CheckedChanged, which redraws. If the button is
			// already checked, nothing happens.
			radanswer.Checked = true;
		}

		private void toolNew_Click(object sender, System.EventArgs e)
		{
			this.mnuNew_Click(sender, e);
		}

		private void toolOpen_Click(object sender, System.EventArgs e)
		{
			this.mnuOpen_Click(sender, e);
		}

		private void toolSave_Click(object sender, System.EventArgs e)
		{
			// The toolbar saves through the same handler in either mode, and writepuzzle records
			// which type the file holds.
			this.mnuSaveWS_Click(sender, e);
		}

		private void toolPrint_Click(object sender, System.EventArgs e)
		{
			this.mnuPrtPuzz_Click(sender, e);
		}

		private void toolCopy_Click(object sender, System.EventArgs e)
		{
			this.mnuClipboard_Click(sender, e);
		}

		private void toolHelp_Click(object sender, System.EventArgs e)
		{
			this.helpToolStripMenuItem1_Click(sender, e);
		}

		private void helpToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			try
			{
				Help.ShowHelp(this,"CROSSWORD PUBLISHER DELUXE.HLP");
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void mnuReg_Click(object sender, System.EventArgs e)
		{
			try
			{
				Form4 f = new Form4();
				f.ShowDialog();
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		/// <summary>
		/// autosize reaches a crossword only when button11_Click builds one; the current puzzle is
		/// not redrawn.
		/// </summary>
		private void chkAutoSize_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The Indeterminate state is left unhandled, so in that state autosize stays as it
				// was.
				switch(chkAutoSize.CheckState)
				{
					case CheckState.Checked:
						autosize = true;
						break;
					case CheckState.Unchecked:
						autosize = false;
						break;
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(listView1.SelectedIndices.Count >0)
			{
				// Row i of listView1 is read as words[i], so both must stay in the same order.
				// Only the first selected row is loaded into the edit boxes.
				txtAnswer.Text = words[listView1.SelectedIndices[0]].word;
				txtclue.Text = words[listView1.SelectedIndices[0]].clue;
			}
		}

		/// <summary>
		/// Clipboard access and the common dialogs need a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}

		private void butAddClueCross_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The same length rule as butadd_Click: an answer is refused only when it is
				// longer than both sides.
				if(txtAnswer.Text.Length>this.maxrows && txtAnswer.Text.Length>this.maxcols)
				{
					// Example: with maxrows 10 and maxcols 12, an 11-letter answer passes because
					// it fits across, while a 13-letter one stops here. A blank or whitespace-only
					// answer is skipped without a message.
					MessageBox.Show("The word you entered is too long.  Either shorten the word, or increase the size of the puzzle.","Word Too Long");
				}
				else if(txtAnswer.Text.Trim()!="")
				{
					// The boxes are cleared only after addclue2 returns, so if it throws, the
					// typed word and clue stay for another try.
					this.addclue2(txtAnswer.Text,txtclue.Text);
					txtAnswer.Text = null;
					txtclue.Text = null;
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void button11_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.words.Length>0)
				{
					int x =0;
					// The loop stops at the first word longer than both sides, and no crossword is
					// built. An empty word list does nothing.
					for (x=0;x<words.Length;x++)
					{
						if(words[x].word.Length>maxrows && words[x].word.Length>maxcols)
						{
							MessageBox.Show("One or more words are too long to fit into the current puzzle size.","Words too long");
							return;
						}
					}
					// A new image starts at 100%, matching the size picBox1 gets from the bitmap
					// below.
					this.zoomlevel = 10;
					lblzoom.Text = "100%";
					// Every style field is copied from the form into the new Crossword before
					// draw(), so the form fields are what later puzzles are built from.
					c = new Crossword(this.words, maxrows, maxcols);
					c.gridsize = this.gridsize;
					c.wordsbelow = this.wordsbelow;
					c.GridBack = this.GridBack;
					c.GridBorder = this.GridBorder;
					c.cwdAns = this.cwdAns;
					c.cwdAnsColor = this.cwdAnsColor;
					c.cwdNumber = this.cwdNumber;
					c.cwdNumberColor = this.cwdNumberColor;
					c.cwdAnsHed = this.cwdAnsHed;
					c.cwdAnsHedColor = this.cwdAnsHedColor;
					c.puzzbord = this.puzzbord;
					c.crossbord = this.crossbord;
					c.Keyfont = this.keyfont;
					c.keycolor = this.keycolor;
					c.answerkey = this.answerkey;
					c.backcolor = this.backcolor;
					c.header = this.header;
					c.headerfont = this.headerfont;
					c.headcolor = this.headcolor;
					c.autosize = this.autosize;
					if(c.puzzleok == true)
					{
						Bitmap t = c.draw();
						this.radanswer.Enabled = true;
						picBox1.Visible = true;
						// When updDraw is true, the bitmap is drawn but is neither shown nor used
						// to size picBox1.
						if(updDraw==false)
						{
							picBox1.Height = t.Height;
							picBox1.Width = t.Width;
							picBox1.Image = t;
						}
						butUpdate2.Enabled = true;
					}
					else
					{
						MessageBox.Show("The words could not all be joined into the crossword.  Please change or remove a word and try again.");
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void butUpdate_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A click on the button itself makes showanswers flip the radio buttons and return
				// false. The radio handler then calls back in with a radio sender, which redraws.
				// So each click toggles between the puzzle and the answer key.
				if(w != null && showanswers(sender, butUpdate))
				{
					w.answerkey = radanswer.Checked;
					picBox1.Image = w.draw();
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void butUpdate2_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same toggle as butUpdate_Click, for the crossword. Nothing happens while c is
				// null.
				if(c != null && showanswers(sender, butUpdate2))
				{
					c.answerkey = radanswer.Checked;
					picBox1.Image = c.draw();
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		/// <summary>
		/// Called from a radio button, names the other view on the answers button and returns
		/// true, so the caller redraws; called from anything else, checks the other radio button,
		/// whose handler then redraws.
		/// </summary>
		private bool showanswers(object sender, Button answers)
		{
			// Only the two radio buttons count as radio senders. Menus, toolbar buttons and the
			// update buttons fall through to the toggle below.
			if(sender == radpuzzle || sender == radanswer)
			{
				if(radanswer.Checked)
					answers.Text = "No Answers";
				else
					answers.Text = "Show Answers";
				return true;
			}
			if(radanswer.Checked)
				radpuzzle.Checked = true;
			else
				radanswer.Checked = true;
			return false;
		}

		private void numRows_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Both spinners are read, so either spinner's handler keeps the pair in step. The
				// new size applies only when the next puzzle is built.
				maxrows = (int)numRows.Value;
				maxcols = (int)numCols.Value;
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void numTH_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The four spacing values are only stored here; no puzzle is redrawn.
				spaceTH = (int)numTH.Value;
				spaceHT = (int)numHP.Value;
				spaceTK = (int)numPK.Value;
				spaceTI = (int)numIK.Value;
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// All four alignment choices are read together, so any of the combo boxes can
				// share this handler. Nothing is redrawn.
				keyalign = comboBox2.Text;
				talign = comboBox3.Text;
				halign = comboBox4.Text;
				Tbalign = comboPuzzAlign.Text;
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void rtxtheader_TextChanged(object sender, System.EventArgs e)
		{
			// The header text reaches a crossword when button11_Click builds it.
			header = rtxtheader.Text;
		}

		/// <summary>
		/// pictureBox2 is the background colour's swatch and pictureBox4 the border colour's.
		/// </summary>
		private void pictureBox2_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The sender must be a PictureBox, and any swatch other than pictureBox2 is
				// treated as the border swatch.
				PictureBox swatch = (PictureBox)sender;
				colorDialog1.Color = swatch.BackColor;
				if(colorDialog1.ShowDialog()== DialogResult.OK)
				{
					swatch.BackColor = colorDialog1.Color;
					if(swatch == pictureBox2)
						backcolor = colorDialog1.Color;
					else
						bordercolor = colorDialog1.Color;
					if(wsORc == "Word Search" && w != null)
					{
						w.backcolor = backcolor;
						w.bordercolor = bordercolor;
						picBox1.Image = w.draw();
					}
					// A crossword takes only the background colour; bordercolor is applied to word
					// searches alone.
					if(wsORc == "Crossword" && c != null)
					{
						c.backcolor = backcolor;
						picBox1.Image = c.draw();
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		/// <summary>
		/// Drops the words and the puzzle, as deleteclue leaves things once the last word is gone.
		/// </summary>
		private void clearitems()
		{
			// The view goes back to the puzzle while the old puzzle is still there, so its answers
			// button is named again before the puzzle is dropped.
			radpuzzle.Checked = true;
			// An empty array, not null, keeps the words.Length checks in mnuNew_Click and
			// button11_Click working.
			words = new cluecombo[0];
			lstboxWords.Items.Clear();
			listView1.Items.Clear();
			w = null;
			c = null;
			picBox1.Image = null;
			picBox1.Visible = false;
			butUpdate.Enabled = false;
			butUpdate2.Enabled = false;
			radanswer.Enabled = false;
			// Resets the zoom to 100% to match the state of having no image.
			zoomlevel = 10;
			lblzoom.Text = "100%";
		}

		/// <summary>
		/// Asks for the type of puzzle and selects its tab; the tab's handlers change the mode.
		/// </summary>
		private void promptnew()
		{
			// When the trial dialog's Exit has closed the form during Form1_Load, nothing is
			// asked: a message box then would keep the program from ending.
			if(this.IsDisposed)
				return;
			// Yes selects tab 0 (crossword) and No selects tab 1 (word search). If the chosen tab
			// is already selected, no tab events fire and the mode stays as it was.
			if(MessageBox.Show("Would you like to make a crossword?  Choose No to make a word search.","New Puzzle",MessageBoxButtons.YesNo)== DialogResult.Yes)
				tabCrossword.SelectedIndex = 0;
			else
				tabCrossword.SelectedIndex = 1;
		}

		private void mnuNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no words there is nothing to lose, so the short-circuit skips the
				// confirmation.
				if(words.Length == 0 || MessageBox.Show("All unsaved work will be lost.  Continue?","New Puzzle",MessageBoxButtons.YesNo)== DialogResult.Yes)
				{
					clearitems();
					promptnew();
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void mnuSaveWS_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(saveFileDialog1.ShowDialog()== DialogResult.OK)
				{
					writepuzzle(saveFileDialog1.FileName);
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an error saving the puzzle.\n" + exp.Message,"Error Saving");
			}
		}

		private void mnuOpen_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(openFileDialog1.ShowDialog()== DialogResult.OK)
				{
					readpuzzle(openFileDialog1.FileName);
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an error opening the puzzle.\n" + exp.Message,"Error Opening");
			}
		}

		/// <summary>
		/// A puzzle file is plain text: the puzzle type as wsORc holds it, then a line for each
		/// entry with the word, a tab and the clue.
		/// </summary>
		public void writepuzzle(string file)
		{
			// StreamWriter replaces any existing file at the path.
			using(System.IO.StreamWriter sw = new System.IO.StreamWriter(file))
			{
				sw.WriteLine(wsORc);
				foreach(cluecombo entry in words)
				{
					sw.WriteLine(entry.word + "\t" + entry.clue);
				}
			}
		}

		public void readpuzzle(string file)
		{
			string[] lines = System.IO.File.ReadAllLines(file);
			// A file whose first line is neither type name, or an empty file, is refused before
			// any state changes.
			if(lines.Length == 0 || (lines[0] != "Crossword" && lines[0] != "Word Search"))
			{
				MessageBox.Show("The file does not hold a crossword or a word search.","Wrong File");
				return;
			}
			// Selecting the tab goes through tabCrossword_Selecting. That may ask the user, and it
			// changes wsORc when the type differs.
			if(lines[0] == "Crossword")
				tabCrossword.SelectedIndex = 0;
			else
				tabCrossword.SelectedIndex = 1;
			// When the user keeps the other type of puzzle, the tab and its words stay.
			if(wsORc != lines[0])
				return;
			// The words of the same type are replaced, not added to.
			clearitems();
			for(int i=1;i<lines.Length;i++)
			{
				// A line without a tab gives a one-element entry, so entry[1] throws.
				// mnuOpen_Click then reports an opening error, with the earlier lines already
				// added.
				string[] entry = lines[i].Split('\t');
				if(wsORc == "Crossword")
					addclue2(entry[0], entry[1]);
				else
					addclue(entry[0], entry[1]);
			}
		}

		private void tsZoomin_Click(object sender, System.EventArgs e)
		{
			try
			{
				zoom(1);
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		private void tsZoomout_Click(object sender, System.EventArgs e)
		{
			try
			{
				zoom(-1);
			}
			catch(Exception exp)
			{
				MessageBox.Show("There was an internal error.\n" + exp.Message,"Internal Error");
			}
		}

		/// <summary>
		/// Moves zoomlevel by step, between 1 and 30 (10 is 100%), and sizes picBox1 to the image
		/// at that zoom.
		/// </summary>
		private void zoom(int step)
		{
			// A step that would leave the range 1 to 30 (10% to 300%) is ignored, as is any zoom
			// without an image.
			if(picBox1.Image != null && zoomlevel + step >= 1 && zoomlevel + step <= 30)
			{
				zoomlevel += step;
				// Example: an image of 500 by 400 at level 10 zoomed in becomes level 11, 550 by
				// 440, "110%". Integer division truncates, so a width of 333 at level 11 gives
				// 366.
				picBox1.Width = picBox1.Image.Width * zoomlevel / 10;
				picBox1.Height = picBox1.Image.Height * zoomlevel / 10;
				lblzoom.Text = zoomlevel * 10 + "%";
			}
		}

		/// <summary>
		/// The key under HKEY_LOCAL_MACHINE that checklicense reads.
		/// </summary>
		public const string licensekey = "SOFTWARE\\CrosswordPublisher";

		/// <summary>
		/// Stores a name and key as DATA3 and DATA4, where checklicense validates them at start.
		/// </summary>
		public static void storelicense(string name, string key)
		{
			// CreateSubKey opens the key or creates it. Writing under HKEY_LOCAL_MACHINE usually
			// needs administrator rights, and any failure here propagates to the caller because
			// this method catches nothing.
			RegistryKey reg = Registry.LocalMachine.CreateSubKey(licensekey);
			reg.SetValue("DATA3", name);
			reg.SetValue("DATA4", key);
			reg.Close();
		}

	}
}
