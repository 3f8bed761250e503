using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
	public partial class Form1
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new MenuStrip();
			this.fileToolStripMenuItem = new ToolStripMenuItem();
			this.mnuNew = new ToolStripMenuItem();
			this.mnuOpen = new ToolStripMenuItem();
			this.mnuSaveWS = new ToolStripMenuItem();
			this.mnuPrtPuzz = new ToolStripMenuItem();
			this.mnuPrtPrev = new ToolStripMenuItem();
			this.editToolStripMenuItem = new ToolStripMenuItem();
			this.mnuClipboard = new ToolStripMenuItem();
			this.viewToolStripMenuItem = new ToolStripMenuItem();
			this.puzzleToolStripMenuItem = new ToolStripMenuItem();
			this.answerKeyToolStripMenuItem = new ToolStripMenuItem();
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new ToolStripMenuItem();
			this.mnuReg = new ToolStripMenuItem();
			this.aboutToolStripMenuItem = new ToolStripMenuItem();
			this.toolStrip1 = new ToolStrip();
			this.toolNew = new ToolStripButton();
			this.toolOpen = new ToolStripButton();
			this.toolSave = new ToolStripButton();
			this.toolPrint = new ToolStripButton();
			this.toolCopy = new ToolStripButton();
			this.toolHelp = new ToolStripButton();
			this.tsZoomin = new ToolStripButton();
			this.tsZoomout = new ToolStripButton();
			this.lblzoom = new ToolStripLabel();
			this.tabCrossword = new TabControl();
			this.tabCross = new TabPage();
			this.label17 = new Label();
			this.txtAnswer = new TextBox();
			this.label18 = new Label();
			this.txtclue = new TextBox();
			this.butAddClueCross = new Button();
			this.listView1 = new ListView();
			this.colWord = new ColumnHeader();
			this.colClue = new ColumnHeader();
			this.button11 = new Button();
			this.butUpdate2 = new Button();
			this.button9 = new Button();
			this.tabWordSearch = new TabPage();
			this.label1 = new Label();
			this.txtword = new TextBox();
			this.butadd = new Button();
			this.lstboxWords = new ListBox();
			this.button2 = new Button();
			this.butUpdate = new Button();
			this.button6 = new Button();
			this.chkboxanswers = new CheckBox();
			this.tabOptions = new TabPage();
			this.label3 = new Label();
			this.numRows = new NumericUpDown();
			this.label6 = new Label();
			this.numCols = new NumericUpDown();
			this.label7 = new Label();
			this.numGridSize = new NumericUpDown();
			this.label4 = new Label();
			this.pictureBox2 = new PictureBox();
			this.label5 = new Label();
			this.pictureBox4 = new PictureBox();
			this.label8 = new Label();
			this.comboBox2 = new ComboBox();
			this.label15 = new Label();
			this.comboPuzzAlign = new ComboBox();
			this.combobackpic = new ComboBox();
			this.chkAutoSize = new CheckBox();
			this.tabAdvanced = new TabPage();
			this.label12 = new Label();
			this.numTH = new NumericUpDown();
			this.label14 = new Label();
			this.numHP = new NumericUpDown();
			this.label13 = new Label();
			this.numPK = new NumericUpDown();
			this.label16 = new Label();
			this.numIK = new NumericUpDown();
			this.label27 = new Label();
			this.numpuzzbord = new NumericUpDown();
			this.label26 = new Label();
			this.numcrossbord = new NumericUpDown();
			this.chkCKey = new CheckBox();
			this.label21 = new Label();
			this.picGridBack = new PictureBox();
			this.label22 = new Label();
			this.picGridBorder = new PictureBox();
			this.butClueFont = new Button();
			this.butCrossKeyHead = new Button();
			this.butFontCrossAns = new Button();
			this.butFontCrossNum = new Button();
			this.panel1 = new Panel();
			this.label9 = new Label();
			this.rtxtheader = new RichTextBox();
			this.label10 = new Label();
			this.comboBox3 = new ComboBox();
			this.label11 = new Label();
			this.comboBox4 = new ComboBox();
			this.butMoreText = new Button();
			this.radpuzzle = new RadioButton();
			this.radanswer = new RadioButton();
			this.panel2 = new Panel();
			this.picBox1 = new PictureBox();
			this.fontDialog1 = new FontDialog();
			this.colorDialog1 = new ColorDialog();
			this.openFileDialog1 = new OpenFileDialog();
			this.saveFileDialog1 = new SaveFileDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.prtDialog = new PrintDialog();
			this.printPreviewDialog1 = new PrintPreviewDialog();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.tabCrossword.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {this.fileToolStripMenuItem, this.editToolStripMenuItem, this.viewToolStripMenuItem, this.helpToolStripMenuItem});
			this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.mnuNew, this.mnuOpen, this.mnuSaveWS, this.mnuPrtPuzz, this.mnuPrtPrev});
			this.fileToolStripMenuItem.Text = "&File";
			this.mnuNew.Text = "&New";
			this.mnuNew.Click += new EventHandler(this.mnuNew_Click);
			this.mnuOpen.Text = "&Open...";
			this.mnuOpen.Click += new EventHandler(this.mnuOpen_Click);
			this.mnuSaveWS.Text = "&Save...";
			this.mnuSaveWS.Click += new EventHandler(this.mnuSaveWS_Click);
			this.mnuPrtPuzz.Text = "&Print Puzzle...";
			this.mnuPrtPuzz.Click += new EventHandler(this.mnuPrtPuzz_Click);
			this.mnuPrtPrev.Text = "Print Pre&view...";
			this.mnuPrtPrev.Click += new EventHandler(this.mnuPrtPrev_Click);
			this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.mnuClipboard});
			this.editToolStripMenuItem.Text = "&Edit";
			this.mnuClipboard.Text = "&Copy";
			this.mnuClipboard.Click += new EventHandler(this.mnuClipboard_Click);
			this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.puzzleToolStripMenuItem, this.answerKeyToolStripMenuItem});
			this.viewToolStripMenuItem.Text = "&View";
			this.puzzleToolStripMenuItem.Text = "&Puzzle";
			this.puzzleToolStripMenuItem.Click += new EventHandler(this.puzzleToolStripMenuItem_Click);
			this.answerKeyToolStripMenuItem.Text = "&Answer Key";
			this.answerKeyToolStripMenuItem.Click += new EventHandler(this.answerKeyToolStripMenuItem_Click);
			this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.helpToolStripMenuItem1, this.mnuReg, this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Text = "&Help";
			this.helpToolStripMenuItem1.Text = "&Help";
			this.helpToolStripMenuItem1.Click += new EventHandler(this.helpToolStripMenuItem1_Click);
			this.mnuReg.Text = "&Register...";
			this.mnuReg.Click += new EventHandler(this.mnuReg_Click);
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {this.toolNew, this.toolOpen, this.toolSave, this.toolPrint, this.toolCopy, this.toolHelp, this.tsZoomin, this.tsZoomout, this.lblzoom});
			this.toolNew.Text = "New";
			this.toolNew.Click += new EventHandler(this.toolNew_Click);
			this.toolOpen.Text = "Open";
			this.toolOpen.Click += new EventHandler(this.toolOpen_Click);
			this.toolSave.Text = "Save";
			this.toolSave.Click += new EventHandler(this.toolSave_Click);
			this.toolPrint.Text = "Print";
			this.toolPrint.Click += new EventHandler(this.toolPrint_Click);
			this.toolCopy.Text = "Copy";
			this.toolCopy.Click += new EventHandler(this.toolCopy_Click);
			this.toolHelp.Text = "Help";
			this.toolHelp.Click += new EventHandler(this.toolHelp_Click);
			this.tsZoomin.Text = "Zoom In";
			this.tsZoomin.Click += new EventHandler(this.tsZoomin_Click);
			this.tsZoomout.Text = "Zoom Out";
			this.tsZoomout.Click += new EventHandler(this.tsZoomout_Click);
			this.lblzoom.Text = "100%";
			// 
			// tabCrossword
			// 
			this.tabCrossword.Controls.Add(this.tabCross);
			this.tabCrossword.Controls.Add(this.tabWordSearch);
			this.tabCrossword.Controls.Add(this.tabOptions);
			this.tabCrossword.Controls.Add(this.tabAdvanced);
			this.tabCrossword.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.tabCrossword.Location = new Point(0, 52);
			this.tabCrossword.Size = new Size(330, 648);
			this.tabCrossword.Selecting += new TabControlCancelEventHandler(this.tabCrossword_Selecting);
			this.tabCrossword.SelectedIndexChanged += new EventHandler(this.tabCrossword_Changed);
			// 
			// tabCross
			// 
			this.tabCross.Controls.AddRange(new Control[] {this.label17, this.txtAnswer, this.label18, this.txtclue, this.butAddClueCross, this.listView1, this.button11, this.butUpdate2, this.button9});
			this.tabCross.Text = "Crossword";
			this.tabCross.Click += new EventHandler(this.tabCross_Click);
			this.label17.Location = new Point(8, 12);
			this.label17.Size = new Size(60, 20);
			this.label17.Text = "Answer:";
			this.txtAnswer.Location = new Point(70, 10);
			this.txtAnswer.Size = new Size(230, 20);
			this.label18.Location = new Point(8, 40);
			this.label18.Size = new Size(60, 20);
			this.label18.Text = "Clue:";
			this.txtclue.Location = new Point(70, 38);
			this.txtclue.Size = new Size(230, 20);
			this.butAddClueCross.Location = new Point(225, 66);
			this.butAddClueCross.Size = new Size(75, 24);
			this.butAddClueCross.Text = "Add";
			this.butAddClueCross.Click += new EventHandler(this.butAddClueCross_Click);
			this.listView1.Columns.AddRange(new ColumnHeader[] {this.colWord, this.colClue});
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new Point(8, 98);
			this.listView1.Size = new Size(292, 320);
			this.listView1.View = View.Details;
			this.listView1.KeyDown += new KeyEventHandler(this.listView1_KeyDown);
			this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
			this.colWord.Text = "Word";
			this.colWord.Width = 100;
			this.colClue.Text = "Clue";
			this.colClue.Width = 185;
			this.button11.Location = new Point(8, 428);
			this.button11.Size = new Size(75, 24);
			this.button11.Text = "Create";
			this.button11.Click += new EventHandler(this.button11_Click);
			this.butUpdate2.Enabled = false;
			this.butUpdate2.Location = new Point(88, 428);
			this.butUpdate2.Size = new Size(110, 24);
			this.butUpdate2.Text = "Show Answers";
			this.butUpdate2.Click += new EventHandler(this.butUpdate2_Click);
			this.button9.Location = new Point(215, 428);
			this.button9.Size = new Size(85, 24);
			this.button9.Text = "Header>>";
			this.button9.Click += new EventHandler(this.button9_Click);
			// 
			// tabWordSearch
			// 
			this.tabWordSearch.Controls.AddRange(new Control[] {this.label1, this.txtword, this.butadd, this.lstboxWords, this.button2, this.butUpdate, this.button6});
			this.tabWordSearch.Text = "Word Search";
			this.label1.Location = new Point(8, 12);
			this.label1.Size = new Size(60, 20);
			this.label1.Text = "Word:";
			this.txtword.Location = new Point(70, 10);
			this.txtword.Size = new Size(150, 20);
			this.butadd.Location = new Point(225, 8);
			this.butadd.Size = new Size(75, 24);
			this.butadd.Text = "Add";
			this.butadd.Click += new EventHandler(this.butadd_Click);
			this.lstboxWords.Location = new Point(8, 40);
			this.lstboxWords.Size = new Size(292, 380);
			this.lstboxWords.KeyDown += new KeyEventHandler(this.lstboxWords_KeyDown);
			this.button2.Location = new Point(8, 428);
			this.button2.Size = new Size(75, 24);
			this.button2.Text = "Create";
			this.button2.Click += new EventHandler(this.button2_Click);
			this.butUpdate.Enabled = false;
			this.butUpdate.Location = new Point(88, 428);
			this.butUpdate.Size = new Size(110, 24);
			this.butUpdate.Text = "Show Answers";
			this.butUpdate.Click += new EventHandler(this.butUpdate_Click);
			this.button6.Location = new Point(215, 428);
			this.button6.Size = new Size(85, 24);
			this.button6.Text = "Header>>";
			this.button6.Click += new EventHandler(this.button6_Click);
			this.chkboxanswers.Text = "Answers";
			// 
			// tabOptions
			// 
			this.tabOptions.Controls.AddRange(new Control[] {this.label3, this.numRows, this.label6, this.numCols, this.label7, this.numGridSize, this.label4, this.pictureBox2, this.label5, this.pictureBox4, this.label8, this.comboBox2, this.label15, this.comboPuzzAlign, this.chkAutoSize});
			this.tabOptions.Text = "Options";
			this.label3.Location = new Point(8, 12);
			this.label3.Size = new Size(120, 20);
			this.label3.Text = "Rows:";
			this.numRows.Location = new Point(140, 10);
			this.numRows.Minimum = 5;
			this.numRows.Maximum = 50;
			this.numRows.Value = 10;
			this.numRows.Size = new Size(60, 20);
			this.numRows.ValueChanged += new EventHandler(this.numRows_ValueChanged);
			this.label6.Location = new Point(8, 40);
			this.label6.Size = new Size(120, 20);
			this.label6.Text = "Columns:";
			this.numCols.Location = new Point(140, 38);
			this.numCols.Minimum = 5;
			this.numCols.Maximum = 50;
			this.numCols.Value = 10;
			this.numCols.Size = new Size(60, 20);
			this.numCols.ValueChanged += new EventHandler(this.numRows_ValueChanged);
			this.label7.Location = new Point(8, 68);
			this.label7.Size = new Size(120, 20);
			this.label7.Text = "Grid size:";
			this.numGridSize.Location = new Point(140, 66);
			this.numGridSize.Minimum = 10;
			this.numGridSize.Maximum = 60;
			this.numGridSize.Value = 25;
			this.numGridSize.Size = new Size(60, 20);
			this.numGridSize.ValueChanged += new EventHandler(this.numGridSize_ValueChanged);
			this.label4.Location = new Point(8, 96);
			this.label4.Size = new Size(120, 20);
			this.label4.Text = "Background:";
			this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox2.Location = new Point(140, 94);
			this.pictureBox2.Size = new Size(40, 20);
			this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
			this.label5.Location = new Point(8, 124);
			this.label5.Size = new Size(120, 20);
			this.label5.Text = "Border:";
			this.pictureBox4.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox4.Location = new Point(140, 122);
			this.pictureBox4.Size = new Size(40, 20);
			this.pictureBox4.Click += new EventHandler(this.pictureBox2_Click);
			this.label8.Location = new Point(8, 152);
			this.label8.Size = new Size(120, 20);
			this.label8.Text = "Word list align:";
			this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox2.Items.AddRange(new object[] {"Center", "Left", "Right"});
			this.comboBox2.Location = new Point(140, 150);
			this.comboBox2.Size = new Size(100, 21);
			this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
			this.label15.Location = new Point(8, 180);
			this.label15.Size = new Size(120, 20);
			this.label15.Text = "Puzzle align:";
			this.comboPuzzAlign.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboPuzzAlign.Items.AddRange(new object[] {"Center", "Left", "Right"});
			this.comboPuzzAlign.Location = new Point(140, 178);
			this.comboPuzzAlign.Size = new Size(100, 21);
			this.comboPuzzAlign.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
			this.combobackpic.Items.AddRange(new object[] {"None"});
			this.chkAutoSize.Location = new Point(8, 208);
			this.chkAutoSize.Size = new Size(290, 20);
			this.chkAutoSize.Text = "Crop the crossword to its words";
			this.chkAutoSize.CheckedChanged += new EventHandler(this.chkAutoSize_CheckedChanged);
			// 
			// tabAdvanced
			// 
			this.tabAdvanced.Controls.AddRange(new Control[] {this.label12, this.numTH, this.label14, this.numHP, this.label13, this.numPK, this.label16, this.numIK, this.label27, this.numpuzzbord, this.label26, this.numcrossbord, this.chkCKey, this.label21, this.picGridBack, this.label22, this.picGridBorder, this.butClueFont, this.butCrossKeyHead, this.butFontCrossAns, this.butFontCrossNum});
			this.tabAdvanced.Text = "Advanced";
			this.label12.Location = new Point(8, 12);
			this.label12.Size = new Size(150, 20);
			this.label12.Text = "Title to header space:";
			this.numTH.Location = new Point(170, 10);
			this.numTH.Maximum = 500;
			this.numTH.Size = new Size(60, 20);
			this.numTH.ValueChanged += new EventHandler(this.numTH_ValueChanged);
			this.label14.Location = new Point(8, 40);
			this.label14.Size = new Size(150, 20);
			this.label14.Text = "Header to puzzle space:";
			this.numHP.Location = new Point(170, 38);
			this.numHP.Maximum = 500;
			this.numHP.Size = new Size(60, 20);
			this.numHP.ValueChanged += new EventHandler(this.numTH_ValueChanged);
			this.label13.Location = new Point(8, 68);
			this.label13.Size = new Size(150, 20);
			this.label13.Text = "Puzzle to words space:";
			this.numPK.Location = new Point(170, 66);
			this.numPK.Maximum = 500;
			this.numPK.Size = new Size(60, 20);
			this.numPK.ValueChanged += new EventHandler(this.numTH_ValueChanged);
			this.label16.Location = new Point(8, 96);
			this.label16.Size = new Size(150, 20);
			this.label16.Text = "Word list indent:";
			this.numIK.Location = new Point(170, 94);
			this.numIK.Maximum = 500;
			this.numIK.Size = new Size(60, 20);
			this.numIK.ValueChanged += new EventHandler(this.numTH_ValueChanged);
			this.label27.Location = new Point(8, 124);
			this.label27.Size = new Size(150, 20);
			this.label27.Text = "Puzzle border:";
			this.numpuzzbord.Location = new Point(170, 122);
			this.numpuzzbord.Value = 1;
			this.numpuzzbord.Size = new Size(60, 20);
			this.numpuzzbord.ValueChanged += new EventHandler(this.numpuzzbord_ValueChanged);
			this.label26.Location = new Point(8, 152);
			this.label26.Size = new Size(150, 20);
			this.label26.Text = "Crossword lines:";
			this.numcrossbord.Location = new Point(170, 150);
			this.numcrossbord.Value = 1;
			this.numcrossbord.Size = new Size(60, 20);
			this.numcrossbord.ValueChanged += new EventHandler(this.numcrossbord_ValueChanged);
			this.chkCKey.Checked = true;
			this.chkCKey.Location = new Point(8, 180);
			this.chkCKey.Size = new Size(290, 20);
			this.chkCKey.Text = "Clues below the crossword";
			this.chkCKey.CheckedChanged += new EventHandler(this.chkCKey_CheckedChanged);
			this.label21.Location = new Point(8, 210);
			this.label21.Size = new Size(150, 20);
			this.label21.Text = "Grid background:";
			this.picGridBack.BorderStyle = BorderStyle.FixedSingle;
			this.picGridBack.Location = new Point(170, 208);
			this.picGridBack.Size = new Size(40, 20);
			this.picGridBack.Click += new EventHandler(this.picGridBack_Click);
			this.label22.Location = new Point(8, 238);
			this.label22.Size = new Size(150, 20);
			this.label22.Text = "Grid lines:";
			this.picGridBorder.BackColor = Color.Black;
			this.picGridBorder.BorderStyle = BorderStyle.FixedSingle;
			this.picGridBorder.Location = new Point(170, 236);
			this.picGridBorder.Size = new Size(40, 20);
			this.picGridBorder.Click += new EventHandler(this.picGridBorder_Click);
			this.butClueFont.Location = new Point(8, 266);
			this.butClueFont.Size = new Size(140, 24);
			this.butClueFont.Text = "Clue Font...";
			this.butClueFont.Click += new EventHandler(this.butClueFont_Click);
			this.butCrossKeyHead.Location = new Point(155, 266);
			this.butCrossKeyHead.Size = new Size(140, 24);
			this.butCrossKeyHead.Text = "Clue Heading Font...";
			this.butCrossKeyHead.Click += new EventHandler(this.butCrossKeyHead_Click);
			this.butFontCrossAns.Location = new Point(8, 296);
			this.butFontCrossAns.Size = new Size(140, 24);
			this.butFontCrossAns.Text = "Answer Font...";
			this.butFontCrossAns.Click += new EventHandler(this.butFontCrossAns_Click);
			this.butFontCrossNum.Location = new Point(155, 296);
			this.butFontCrossNum.Size = new Size(140, 24);
			this.butFontCrossNum.Text = "Number Font...";
			this.butFontCrossNum.Click += new EventHandler(this.butFontCrossNum_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new Control[] {this.label9, this.rtxtheader, this.label10, this.comboBox3, this.label11, this.comboBox4, this.butMoreText});
			this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Location = new Point(0, 560);
			this.panel1.Size = new Size(330, 140);
			this.panel1.Visible = false;
			this.label9.Location = new Point(6, 6);
			this.label9.Size = new Size(60, 20);
			this.label9.Text = "Header:";
			this.rtxtheader.Location = new Point(6, 28);
			this.rtxtheader.Size = new Size(316, 74);
			this.rtxtheader.TextChanged += new EventHandler(this.rtxtheader_TextChanged);
			this.label10.Location = new Point(6, 112);
			this.label10.Size = new Size(40, 20);
			this.label10.Text = "Title:";
			this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox3.Items.AddRange(new object[] {"Center", "Left", "Right"});
			this.comboBox3.Location = new Point(46, 108);
			this.comboBox3.Size = new Size(80, 21);
			this.comboBox3.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
			this.label11.Location = new Point(132, 112);
			this.label11.Size = new Size(55, 20);
			this.label11.Text = "Header:";
			this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox4.Items.AddRange(new object[] {"Center", "Left", "Right"});
			this.comboBox4.Location = new Point(188, 108);
			this.comboBox4.Size = new Size(80, 21);
			this.comboBox4.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
			this.butMoreText.Location = new Point(284, 106);
			this.butMoreText.Size = new Size(38, 24);
			this.butMoreText.Text = "<<";
			this.butMoreText.Click += new EventHandler(this.butMoreText_Click);
			// 
			// radpuzzle
			// 
			this.radpuzzle.Checked = true;
			this.radpuzzle.Location = new Point(560, 52);
			this.radpuzzle.Size = new Size(80, 24);
			this.radpuzzle.Text = "Puzzle";
			this.radpuzzle.CheckedChanged += new EventHandler(this.radpuzzle_CheckedChanged);
			// 
			// radanswer
			// 
			this.radanswer.Location = new Point(642, 52);
			this.radanswer.Size = new Size(100, 24);
			this.radanswer.Text = "Answer Key";
			this.radanswer.CheckedChanged += new EventHandler(this.radanswer_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panel2.AutoScroll = true;
			this.panel2.BorderStyle = BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.picBox1);
			this.panel2.Location = new Point(334, 78);
			this.panel2.Size = new Size(662, 618);
			// 
			// picBox1
			// 
			this.picBox1.Location = new Point(0, 0);
			this.picBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picBox1.Visible = false;
			this.picBox1.MouseWheel += new MouseEventHandler(this.picBox1_MouseWheel);
			this.picBox1.MouseHover += new EventHandler(this.picBox1_MouseHover);
			// 
			// dialogs
			// 
			this.fontDialog1.ShowColor = true;
			this.openFileDialog1.Filter = "Puzzle files (*.pzl)|*.pzl|All files (*.*)|*.*";
			this.saveFileDialog1.Filter = "Puzzle files (*.pzl)|*.pzl|All files (*.*)|*.*";
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			this.prtDialog.Document = this.printDocument1;
			// 
			// Form1
			// 
			this.ClientSize = new Size(1000, 700);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.radanswer);
			this.Controls.Add(this.radpuzzle);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tabCrossword);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Text = "Puzzle Maker";
			this.Load += new EventHandler(this.Form1_Load);
			this.Resize += new EventHandler(this.Form1_Resize);
			this.menuStrip1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.tabCrossword.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
