/*
 * Lays words at random into an upper-case letter grid, letting them share cells only where letters
 * agree, and fills the leftover cells with random letters. Each placed word is kept as a
 * wordposition, and puzzleok reports whether all of them got in. The layout fields (fonts,
 * colours, alignments, spacings, pagesettings) are not set by the constructor and must be assigned
 * before draw(). draw() then paints title, header, grid, optional answer boxes and the word list
 * on a bitmap as wide as the printable page.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace WindowsApplication1
{
	/// <summary>
	/// A word search puzzle: the words laid into a letter grid, and draw() to paint the page.
	/// </summary>
	public class wordsearch
	{
		public string title;
		/// <summary>
		/// The alignment strings are matched by alignx against "Center" and "Right"; any other
		/// value, null included, means left.
		/// </summary>
		public string talign;
		public string halign;
		public string header;
		public string keyalign;
		public string Tbalign;
		public string backimage;
		public string picbackstyle;
		public Font titlefont;
		public Font headerfont;
		public Font tablefont;
		public Font Keyfont;
		/// <summary>
		/// draw applies lowercase first and uppercase second, so uppercase wins when both are set.
		/// </summary>
		public bool lowercase;
		public bool uppercase;
		public bool wordsbelow;
		public bool keynumbers;
		public bool borderon;
		public bool answerkey;
		public Color backcolor;
		public Color bordercolor;
		public Color titlecolor;
		public Color headcolor;
		public Color tablecolor;
		public Color keycolor;
		public int cols;
		public int rows;
		/// <summary>
		/// Side of one grid cell in pixels; the grid spans cols * gridsize by rows * gridsize.
		/// </summary>
		public int gridsize;
		public int titleheadspacing;
		public int headtablespacing;
		public int tablekeyspacing;
		public int keyindent;
		/// <summary>
		/// Border width in pixels, added on every side of the grid only when borderon is set.
		/// </summary>
		public int puzzbord;
		public PageSettings pagesettings;
		public bool puzzleok;
		/// <summary>
		/// Holds only the words that were placed, in input order; draw uses this order for the key
		/// numbers.
		/// </summary>
		public wordposition[] wordlist;
		/// <summary>
		/// '\0' marks a free cell while words are placed; after the constructor every cell holds a
		/// letter.
		/// </summary>
		public char[,] grid;

		public wordsearch(cluecombo[] words, int rows, int cols, bool diagonal, bool reverse)
		{
			this.rows = rows;
			this.cols = cols;
			grid = new char[rows, cols];
			Random rnd = new Random();
			// across, down, then the two diagonals
			int[] rs = {0, 1, 1, -1};
			int[] cs = {1, 0, 1, 1};
			// With ndir 2 only across and down are drawn; 4 adds down-right and up-right, and a
			// sign of -1 reverses any of them.
			int ndir = 2;
			if(diagonal)
			{
				ndir = 4;
			}
			wordposition[] placed = new wordposition[words.Length];
			int count = 0;
			for(int i = 0; i < words.Length; i++)
			{
				// Spaces are removed, so "ice cream" is laid as ICECREAM and stored without its
				// space, keeping its input case.
				string word = words[i].word.Replace(" ","");
				// After 500 failed tries the word is skipped without an error; count then falls
				// short and puzzleok ends false.
				for(int t = 0; t < 500; t++)
				{
					int d = rnd.Next(ndir);
					int sign = 1;
					if(reverse && rnd.Next(2) == 1)
					{
						sign = -1;
					}
					int rstep = rs[d] * sign;
					int cstep = cs[d] * sign;
					int row = rnd.Next(rows);
					int col = rnd.Next(cols);
					bool fits = true;
					for(int k = 0; k < word.Length && fits; k++)
					{
						int r = row + rstep * k;
						int c = col + cstep * k;
						// Each letter is checked against the edges; a 5-letter word across from
						// column 7 of 10 would need column 11 and is rejected.
						if(r < 0 || r >= rows || c < 0 || c >= cols)
						{
							fits = false;
						}
						else if(grid[r, c] != '\0' && grid[r, c] != Char.ToUpper(word[k]))
						{
							// A filled cell can be reused only if it already holds the same
							// upper-case letter, which is how words cross.
							fits = false;
						}
					}
					if(fits)
					{
						// Letters are written only after the whole path passed, so a failed try
						// leaves the grid unchanged.
						for(int k = 0; k < word.Length; k++)
						{
							grid[row + rstep * k, col + cstep * k] = Char.ToUpper(word[k]);
						}
						placed[count] = new wordposition(word, words[i].clue, row, col, rstep, cstep);
						count++;
						break;
					}
				}
			}
			puzzleok = count == words.Length;
			wordlist = new wordposition[count];
			// placed was sized for every input word; this copies only the count that fitted.
			Array.Copy(placed, wordlist, count);
			for(int r = 0; r < rows; r++)
			{
				for(int c = 0; c < cols; c++)
				{
					if(grid[r, c] == '\0')
					{
						// Filling happens after placement, so random letters never block a word.
						grid[r, c] = (char)('A' + rnd.Next(26));
					}
				}
			}
		}

		// x of something w wide placed by align across width
		private int alignx(string align, int w, int width)
		{
			// For width 600 and w 200 Centre gives 200 and Right 400; a w wider than width gives a
			// negative x.
			if(align == "Center")
			{
				return (width - w) / 2;
			}
			if(align == "Right")
			{
				return width - w;
			}
			return 0;
		}

		public Bitmap draw()
		{
			// PaperSize and Margins are in hundredths of an inch, and this difference is used
			// directly as the bitmap's pixel width.
			int width = pagesettings.PaperSize.Width - pagesettings.Margins.Left - pagesettings.Margins.Right;
			int bord = 0;
			if(borderon)
			{
				bord = puzzbord;
			}
			// For 15 columns of 20 pixels and a border of 3, gw is 15 * 20 + 6 = 306.
			int gw = cols * gridsize + 2 * bord;
			int gh = rows * gridsize + 2 * bord;
			Bitmap b = null;
			int height = 1;
			// the first pass only finds the height (drawing is clipped to one pixel row),
			// the second paints on a bitmap of that height
			for(int pass = 0; pass < 2; pass++)
			{
				if(b != null)
				{
					b.Dispose();
				}
				// Each pass makes a new bitmap, disposing the previous one, so only the
				// full-height bitmap is returned.
				b = new Bitmap(width, height);
				Graphics g = Graphics.FromImage(b);
				g.Clear(Color.White);
				g.SmoothingMode = SmoothingMode.AntiAlias;
				float y = 0;
				SizeF sz;
				if(title != null && title != "")
				{
					sz = g.MeasureString(title, titlefont);
					g.DrawString(title, titlefont, new SolidBrush(titlecolor), alignx(talign, (int)sz.Width, width), y);
					y += sz.Height + titleheadspacing;
				}
				if(header != null && header != "")
				{
					sz = g.MeasureString(header, headerfont);
					g.DrawString(header, headerfont, new SolidBrush(headcolor), alignx(halign, (int)sz.Width, width), y);
					y += sz.Height + headtablespacing;
				}
				int gx = alignx(Tbalign, gw, width);
				// Rounding up starts the border and grid on a whole pixel at or below the text.
				int gy = (int)Math.Ceiling(y);
				if(borderon)
				{
					g.FillRectangle(new SolidBrush(bordercolor), gx, gy, gw, gh);
				}
				gx += bord;
				gy += bord;
				g.FillRectangle(new SolidBrush(backcolor), gx, gy, cols * gridsize, rows * gridsize);
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				SolidBrush tb = new SolidBrush(tablecolor);
				for(int r = 0; r < rows; r++)
				{
					for(int c = 0; c < cols; c++)
					{
						string s = grid[r, c].ToString();
						if(lowercase)
						{
							s = s.ToLower();
						}
						if(uppercase)
						{
							s = s.ToUpper();
						}
						g.DrawString(s, tablefont, tb, new RectangleF(gx + c * gridsize, gy + r * gridsize, gridsize, gridsize), sf);
					}
				}
				if(answerkey)
				{
					// a box around each word, from half a cell before its first letter to half after its last
					Pen pen = new Pen(Color.Red, 2);
					// h is both the half-width of an answer box and how far it reaches past the
					// centres of the end letters.
					float h = gridsize * 0.45f;
					for(int i = 0; i < wordlist.Length; i++)
					{
						wordposition wp = wordlist[i];
						if(wp.word.Length == 0)
						{
							continue;
						}
						// Dividing by the step length keeps the offset at h along the word: across
						// gives dx = h, dy = 0, and a diagonal gives h/√2 on each axis.
						float len = (float)Math.Sqrt(wp.rowstep * wp.rowstep + wp.colstep * wp.colstep);
						float dx = wp.colstep / len * h;
						float dy = wp.rowstep / len * h;
						float x0 = gx + wp.col * gridsize + gridsize / 2f - dx;
						float y0 = gy + wp.row * gridsize + gridsize / 2f - dy;
						float x1 = gx + (wp.col + wp.colstep * (wp.word.Length - 1)) * gridsize + gridsize / 2f + dx;
						float y1 = gy + (wp.row + wp.rowstep * (wp.word.Length - 1)) * gridsize + gridsize / 2f + dy;
						// The corners are the two end points shifted by (-dy, dx) and (dy, -dx),
						// which is perpendicular to the word, giving a rectangle 2h wide around
						// its centre line.
						PointF[] pts = {new PointF(x0 - dy, y0 + dx), new PointF(x1 - dy, y1 + dx), new PointF(x1 + dy, y1 - dx), new PointF(x0 + dy, y0 - dx)};
						g.DrawPolygon(pen, pts);
					}
				}
				// The key starts below the grid and its bottom border, whether or not the border
				// is drawn.
				y = gy + rows * gridsize + bord + tablekeyspacing;
				if(wordsbelow)
				{
					SolidBrush kb = new SolidBrush(keycolor);
					for(int i = 0; i < wordlist.Length; i++)
					{
						string s = wordlist[i].word;
						if(keynumbers)
						{
							// The numbers follow wordlist order starting at 1, not any order on
							// the grid.
							s = (i + 1) + ". " + s;
						}
						sz = g.MeasureString(s, Keyfont);
						// keyindent is added to the measured width and then to x. For width 600,
						// text 100 and indent 20, Left draws at 20, Centre at 260 and Right at
						// 500, so right-aligned text still ends at the page edge.
						g.DrawString(s, Keyfont, kb, alignx(keyalign, (int)sz.Width + keyindent, width) + keyindent, y);
						y += sz.Height;
					}
				}
				g.Dispose();
				// The bottom of the last item, at least 1 pixel, becomes the bitmap height for the
				// second pass.
				height = Math.Max(1, (int)Math.Ceiling(y));
			}
			return b;
		}
	}
}
