/*
 * Tests word search placement, crossword layout and numbering, saving and opening, zoom, printing
 * and licence checks on a real Form1. call, click and get look members up by name with reflection.
 * click passes the form itself as sender with empty event args. crossword() types each answer and
 * clue into the form, clicks the add button per word, then clicks the build handler and returns
 * the form.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

// Each test makes the real Form1 without showing it (Form1_Load, with its licence dialog, is
// not run) and reaches its private handlers and controls by reflection.
public class Form1Tests
{
	const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	static object call(Form1 f, string name, params object[] args)
	{
		// A misspelt name makes GetMethod return null and the Invoke throws; an exception inside
		// the handler comes back wrapped in TargetInvocationException.
		return typeof(Form1).GetMethod(name, all).Invoke(f, args);
	}

	static object click(Form1 f, string handler)
	{
		return call(f, handler, f, EventArgs.Empty);
	}

	static T get<T>(Form1 f, string name)
	{
		return (T)typeof(Form1).GetField(name, all).GetValue(f);
	}

	static bool samepixels(Bitmap a, Bitmap b)
	{
		// The loops cover only a's size, so b must be at least that large; any extra area of b is
		// not compared.
		for(int x = 0; x < a.Width; x++)
			for(int y = 0; y < a.Height; y++)
				if(a.GetPixel(x, y) != b.GetPixel(x, y))
					return false;
		return true;
	}

	// The word, read from the grid at its position and direction.
	static string read(char[,] grid, wordposition p)
	{
		string s = "";
		for(int k = 0; k < p.word.Length; k++)
			s += grid[p.row + k * p.rowstep, p.col + k * p.colstep];
		return s;
	}

	static Form1 crossword(params string[] words)
	{
		Form1 f = new Form1();
		// gridsize is set directly before any puzzle is built from the form.
		f.gridsize = 25;
		foreach(string word in words)
		{
			get<TextBox>(f, "txtAnswer").Text = word;
			get<TextBox>(f, "txtclue").Text = "clue of " + word;
			click(f, "butAddClueCross_Click");
		}
		// button11_Click is the handler after which the tests read the built crossword from f.c.
		click(f, "button11_Click");
		return f;
	}

	[Fact]
	public void SizeSpinnersSetTheSizeThatWordChecksUse()
	{
		Form1 f = new Form1();
		// Setting Value raises the spinners' change handling, which the asserts show updates
		// maxrows and maxcols.
		get<NumericUpDown>(f, "numRows").Value = 15;
		get<NumericUpDown>(f, "numCols").Value = 15;
		Assert.Equal(15, get<int>(f, "maxrows"));
		Assert.Equal(15, get<int>(f, "maxcols"));
		// "elevenchars" has 11 letters, within the 15 by 15 size just set.
		get<TextBox>(f, "txtword").Text = "elevenchars";
		click(f, "butadd_Click");
		Assert.Single(get<cluecombo[]>(f, "words"));

		// Longer than the rows but not the columns: it fits across, so it is added.
		get<NumericUpDown>(f, "numRows").Value = 10;
		get<TextBox>(f, "txtword").Text = "elevenchars";
		click(f, "butadd_Click");
		Assert.Equal(2, get<cluecombo[]>(f, "words").Length);
	}

	[Fact]
	public void WordSearchPlacesEachWordAndShowsItsAnswers()
	{
		Form1 f = new Form1();
		f.wsORc = "Word Search";
		f.gridsize = 20;
		f.diagonal = true;
		f.reverse = true;
		foreach(string word in new string[] {"cat", "dog", "mouse", "horse", "bird"})
			f.addclue(word, "");
		click(f, "button2_Click");
		Assert.True(f.w.puzzleok);
		Assert.Equal(5, f.w.wordlist.Length);
		// The grid stores upper case while word keeps input case, so each word is compared
		// upper-cased against what lies at its position.
		foreach(wordposition p in f.w.wordlist)
			Assert.Equal(p.word.ToUpper(), read(f.w.grid, p));

		PictureBox pic = get<PictureBox>(f, "picBox1");
		Bitmap puzzle = (Bitmap)pic.Image;
		// Checking radanswer alone redraws with answers and relabels the button, so the picture
		// already differs before any click.
		get<RadioButton>(f, "radanswer").Checked = true;
		Assert.Equal("No Answers", get<Button>(f, "butUpdate").Text);
		Assert.False(samepixels(puzzle, (Bitmap)pic.Image));
		// The click returns to the puzzle view, and the pixel match shows that drawing the same
		// wordsearch twice gives the same image.
		click(f, "butUpdate_Click");
		Assert.True(get<RadioButton>(f, "radpuzzle").Checked);
		Assert.Equal("Show Answers", get<Button>(f, "butUpdate").Text);
		Assert.True(samepixels(puzzle, (Bitmap)pic.Image));
	}

	[Fact]
	public void WordSearchLaysNoWordDiagonallyWhenDiagonalIsOff()
	{
		cluecombo[] words = {new cluecombo("cat", ""), new cluecombo("dog", ""), new cluecombo("mouse", ""), new cluecombo("horse", "")};
		// Placement is random, so twenty rounds give diagonal choices many chances to appear.
		for(int i = 0; i < 20; i++)
			foreach(wordposition p in new wordsearch(words, 10, 10, false, true).wordlist)
				Assert.True(p.rowstep == 0 || p.colstep == 0);
	}

	[Fact]
	public void WordSearchOfAWordThatCannotFitIsNotOk()
	{
		// Eleven letters cannot fit within 10 rows or columns in any direction, so every try
		// fails.
		Assert.False(new wordsearch(new cluecombo[] {new cluecombo("abcdefghijk", "")}, 10, 10, true, true).puzzleok);
	}

	[Fact]
	public void CrosswordCrossesItsWordsAndNumbersThemInReadingOrder()
	{
		Form1 f = crossword("apple", "lemon", "melon", "pear", "orange", "grape");
		Crossword c = f.c;
		Assert.True(c.puzzleok);
		Assert.NotNull(get<PictureBox>(f, "picBox1").Image);
		// Six words in total means each input word was placed either across or down.
		Assert.Equal(6, c.across.Length + c.down.Length);

		// Every run of two or more letters, across or down, is exactly one listed word, so the
		// words cross on equal letters and none lies beside another.
		int runs = 0;
		for(int d = 0; d < 2; d++)
			for(int r = 0; r < c.rows; r++)
				for(int col = 0; col < c.cols; col++)
				{
					int dr = d, dc = 1 - d;
					// A run starts at a filled cell whose previous cell in this direction is off
					// the grid or empty.
					bool starts = c.grid[r, col] != '\0' && (r - dr < 0 || col - dc < 0 || c.grid[r - dr, col - dc] == '\0');
					int len = 0;
					while(starts && r + len * dr < c.rows && col + len * dc < c.cols && c.grid[r + len * dr, col + len * dc] != '\0')
						len++;
					if(len < 2)
						continue;
					runs++;
					wordposition p = Array.Find(d == 0 ? c.across : c.down, q => q.row == r && q.col == col);
					Assert.NotNull(p);
					Assert.Equal(len, p.word.Length);
					Assert.Equal(p.word, read(c.grid, p));
					Assert.Equal("clue of " + p.word.ToLower(), p.clue);
				}
		// Six runs for six words means no letters touching side by side formed an extra run.
		Assert.Equal(6, runs);

		// The numbers run 1, 2, 3... over the start cells in reading order.
		int last = 0;
		for(int r = 0; r < c.rows; r++)
			for(int col = 0; col < c.cols; col++)
			{
				// Across is looked up first, so a cell that starts both an across and a down word
				// is counted once, sharing one number.
				wordposition p = Array.Find(c.across, q => q.row == r && q.col == col) ?? Array.Find(c.down, q => q.row == r && q.col == col);
				if(p == null)
					continue;
				Assert.Equal(last + 1, p.number);
				last = p.number;
			}
	}

	[Fact]
	public void CrosswordOfWordsWithNoCommonLetterIsNotOk()
	{
		// With no letter in common, the second word has no cell where it could cross the first.
		Assert.False(new Crossword(new cluecombo[] {new cluecombo("abc", ""), new cluecombo("xyz", "")}, 10, 10).puzzleok);
	}

	[Fact]
	public void SavedCrosswordOpensWithItsTypeAndEntries()
	{
		string file = Path.GetTempFileName();
		Form1 f = new Form1();
		f.addclue2("apple", "a red fruit");
		f.addclue2("pear", "a green fruit");
		f.writepuzzle(file);
		Form1 g = new Form1();
		g.readpuzzle(file);
		File.Delete(file);
		// The second form learns the type only from the file, so the type is shown to be saved
		// with the entries.
		Assert.Equal("Crossword", g.wsORc);
		cluecombo[] words = get<cluecombo[]>(g, "words");
		Assert.Equal(new string[] {"apple", "pear"}, Array.ConvertAll(words, w => w.word));
		Assert.Equal(new string[] {"a red fruit", "a green fruit"}, Array.ConvertAll(words, w => w.clue));
		Assert.Equal(2, get<ListView>(g, "listView1").Items.Count);
	}

	[Fact]
	public void ZoomScalesThePicture()
	{
		Form1 f = crossword("apple", "pear");
		Image image = get<PictureBox>(f, "picBox1").Image;
		click(f, "tsZoomin_Click");
		click(f, "tsZoomin_Click");
		click(f, "tsZoomout_Click");
		// Two steps in and one out leave 110%, and the picture box width follows as image width *
		// 11 / 10.
		Assert.Equal(image.Width * 11 / 10, get<PictureBox>(f, "picBox1").Width);
		Assert.Equal("110%", get<ToolStripLabel>(f, "lblzoom").Text);
	}

	[Fact]
	public void PrintingMakesOnePage()
	{
		Form1 f = crossword("apple", "pear");
		PrintDocument doc = get<PrintDocument>(f, "printDocument1");
		PreviewPrintController preview = new PreviewPrintController();
		doc.PrintController = preview;
		doc.Print();
		// The preview controller collects the pages without a printer, so its count is the number
		// of pages printed.
		Assert.Single(preview.GetPreviewPageInfo());
	}

	[Fact]
	public void LicenceRefusesAWrongKey()
	{
		Form1 f = new Form1();
		// Both a short key and a five-group key of the same name are refused.
		Assert.False(f.vlicense("Jane Doe", "ABCDE"));
		Assert.False(f.vlicense("Jane Doe", "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY"));
	}
}
