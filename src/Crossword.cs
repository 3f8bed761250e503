/*
 * Builds a crossword from word-and-clue pairs and renders it as a bitmap. The constructor places
 * the words longest first on a rows-by-cols grid, each after the first only where it crosses a
 * letter already there. It then numbers the start cells in reading order and fills the across and
 * down lists in number order. draw reads those lists and the grid, along with the public size,
 * colour, font and flag fields, which only draw uses. It lays out an optional header, then the
 * grid, then optionally the clue list below it.
 */
using System;
using System.Drawing;

namespace WindowsApplication1
{
	/// <summary>
	/// A crossword: the words laid across and down, crossing on shared letters, and drawn
	/// with its numbers, answers and clues onto a bitmap.
	/// </summary>
	public class Crossword
	{
		/// <summary>
		/// Side of one square cell in pixels; draw moves from cell to cell by gridsize + crossbord.
		/// </summary>
		public int gridsize;
		/// <summary>
		/// Width of the border-coloured frame around the whole grid.
		/// </summary>
		public int puzzbord;
		/// <summary>
		/// Width of the border-coloured gap between neighbouring cells.
		/// </summary>
		public int crossbord;
		public int rows;
		public int cols;
		public bool wordsbelow;
		public bool answerkey;
		/// <summary>
		/// When true, draw crops to the rows and columns holding letters instead of showing the
		/// full grid.
		/// </summary>
		public bool autosize;
		/// <summary>
		/// True only if the constructor placed every word.
		/// </summary>
		public bool puzzleok;
		public Color GridBack;
		public Color GridBorder;
		public Color cwdAnsColor;
		public Color cwdNumberColor;
		public Color cwdAnsHedColor;
		public Color keycolor;
		public Color backcolor;
		public Color headcolor;
		public Font cwdAns;
		public Font cwdNumber;
		public Font cwdAnsHed;
		public Font Keyfont;
		public Font headerfont;
		public string header;
		/// <summary>
		/// '\0' marks an empty cell.
		/// </summary>
		public char[,] grid;
		public wordposition[] across;
		public wordposition[] down;

		public Crossword(cluecombo[] words, int rows, int cols)
		{
			int n = words.Length, i, j, k, r, c, t;
			this.rows = rows;
			this.cols = cols;
			grid = new char[rows, cols];
			// used[r, c, 0]: the cell is in an across word; used[r, c, 1]: in a down word
			bool[,,] used = new bool[rows, cols, 2];
			string[] w = new string[n];
			int[] order = new int[n];
			for(i = 0; i < n; i++)
			{
				// With spaces dropped, "ICE CREAM" fills eight consecutive cells as ICECREAM.
				w[i] = words[i].word.Replace(" ", "").ToUpper();
				// insertion sort: longest first, equal lengths keep their order
				for(j = i; j > 0 && w[order[j - 1]].Length < w[i].Length; j--)
				{
					order[j] = order[j - 1];
				}
				// Example: lengths 3, 5, 5 give order 1, 2, 0.
				order[j] = i;
			}
			int[] pr = new int[n], pc = new int[n], pd = new int[n];
			bool[] placed = new bool[n];
			int count = 0;
			bool again = true;
			// Passes repeat until one places nothing, so a word that found no crossing earlier
			// gets another try after later words add letters.
			while(again)
			{
				again = false;
				for(j = 0; j < n; j++)
				{
					i = order[j];
					string s = w[i];
					int len = s.Length;
					// each try t is a cell (reading order), a letter k of s and a direction d
					for(t = 0; !placed[i] && t < rows * cols * len * 2; t++)
					{
						// Example with len 4 and cols 10: t = 83 gives d = 1 (down), k = 1, cell
						// 10, so r = 1 and c = 0; cells go in reading order, each letter of s is
						// tried there, across before down.
						int d = t % 2, sr, sc;
						k = t / 2 % len;
						r = t / (2 * len) / cols;
						c = t / (2 * len) % cols;
						if(count == 0)
						{
							// the first word goes across the middle
							if(t > 0)
							{
								// If the word does not fit across the middle, it stays unplaced
								// and the next word in order is tried as the first.
								break;
							}
							sr = rows / 2;
							sc = (cols - len) / 2;
						}
						else
						{
							// Only a cell holding the same letter, and not yet part of a word in
							// this direction, can anchor the word.
							if(grid[r, c] != s[k] || used[r, c, d])
							{
								continue;
							}
							// The anchor is letter k, so the start moves back k cells: across
							// keeps the row, down keeps the column.
							sr = r - k * d;
							sc = c - k * (1 - d);
						}
						int dr = d, dc = 1 - d, er = sr + (len - 1) * dr, ec = sc + (len - 1) * dc, cross = 0;
						// The word must lie inside the grid, and the cells just before its first
						// and after its last letter must be empty or off the grid.
						bool ok = sr >= 0 && sc >= 0 && er < rows && ec < cols
							&& (sr - dr < 0 || sc - dc < 0 || grid[sr - dr, sc - dc] == '\0')
							&& (er + dr >= rows || ec + dc >= cols || grid[er + dr, ec + dc] == '\0');
						for(k = 0; ok && k < len; k++)
						{
							r = sr + k * dr;
							c = sc + k * dc;
							if(grid[r, c] != '\0')
							{
								// A shared letter must match and must not already belong to a word
								// in the same direction.
								ok = grid[r, c] == s[k] && !used[r, c, d];
								cross++;
							}
							else
							{
								// no letter beside a new cell
								ok = (r + dc >= rows || c + dr >= cols || grid[r + dc, c + dr] == '\0')
									&& (r - dc < 0 || c - dr < 0 || grid[r - dc, c - dr] == '\0');
							}
						}
						// Apart from the first word, every placement needs at least one crossing,
						// which keeps the grid connected.
						if(ok && (cross > 0 || count == 0))
						{
							for(k = 0; k < len; k++)
							{
								grid[sr + k * dr, sc + k * dc] = s[k];
								used[sr + k * dr, sc + k * dc, d] = true;
							}
							pr[i] = sr;
							pc[i] = sc;
							pd[i] = d;
							placed[i] = true;
							count++;
							again = true;
						}
					}
				}
			}
			puzzleok = count == n;

			// number the cells that start a word, in reading order
			int[,] num = new int[rows, cols];
			int m = 0, na = 0, nd = 0;
			for(r = 0; r < rows; r++)
			{
				for(c = 0; c < cols; c++)
				{
					// A cell is numbered if it starts a run of two or more letters across or down;
					// a cell starting both gets one number.
					if(grid[r, c] != '\0'
						&& ((c == 0 || grid[r, c - 1] == '\0') && c + 1 < cols && grid[r, c + 1] != '\0'
						|| (r == 0 || grid[r - 1, c] == '\0') && r + 1 < rows && grid[r + 1, c] != '\0'))
					{
						num[r, c] = ++m;
					}
				}
			}
			for(i = 0; i < n; i++)
			{
				if(placed[i])
				{
					if(pd[i] == 0)
					{
						na++;
					}
					else
					{
						nd++;
					}
				}
			}
			across = new wordposition[na];
			down = new wordposition[nd];
			na = 0;
			nd = 0;
			// taking the numbers in turn leaves both lists sorted
			for(k = 1; k <= m; k++)
			{
				for(i = 0; i < n; i++)
				{
					if(placed[i] && num[pr[i], pc[i]] == k)
					{
						// The last two arguments are the same row and column steps, d and 1 - d,
						// used during placement.
						wordposition p = new wordposition(w[i], words[i].clue, pr[i], pc[i], pd[i], 1 - pd[i]);
						p.number = k;
						if(pd[i] == 0)
						{
							across[na++] = p;
						}
						else
						{
							down[nd++] = p;
						}
					}
				}
			}
		}

		public Bitmap draw()
		{
			// r0..r1 and c0..c1 bound the drawn window; mg is the margin in pixels.
			int r, c, i, r0 = 0, c0 = 0, r1 = rows - 1, c1 = cols - 1, mg = 10;
			if(autosize)
			{
				// cut the grid to the rows and columns that hold letters
				r0 = rows;
				c0 = cols;
				r1 = 0;
				c1 = 0;
				for(r = 0; r < rows; r++)
				{
					for(c = 0; c < cols; c++)
					{
						if(grid[r, c] != '\0')
						{
							r0 = Math.Min(r0, r);
							r1 = Math.Max(r1, r);
							c0 = Math.Min(c0, c);
							c1 = Math.Max(c1, c);
						}
					}
				}
			}
			int step = gridsize + crossbord;
			// Example: 10 columns, gridsize 25, crossbord 1, puzzbord 1 give 10 * 26 - 1 + 2 = 261
			// pixels, since the last cell has no gap after it.
			int gw = (c1 - c0 + 1) * step - crossbord + 2 * puzzbord;
			int gh = (r1 - r0 + 1) * step - crossbord + 2 * puzzbord;

			// the key lines: "Across", its clues, "Down", its clues
			int nl = across.Length + down.Length + 2;
			string[] lines = new string[nl];
			lines[0] = "Across";
			// The headings sit at index 0 and across.Length + 1, the same indices later used to
			// pick the heading font.
			lines[across.Length + 1] = "Down";
			for(i = 0; i < across.Length; i++)
			{
				lines[i + 1] = across[i].number + ". " + across[i].clue;
			}
			for(i = 0; i < down.Length; i++)
			{
				lines[across.Length + 2 + i] = down[i].number + ". " + down[i].clue;
			}

			// A 1x1 bitmap supplies a Graphics for measuring text before the final size is known.
			Graphics g = Graphics.FromImage(new Bitmap(1, 1));
			SizeF hs = new SizeF(0, 0);
			bool hashead = header != null && header != "";
			if(hashead)
			{
				hs = g.MeasureString(header, headerfont);
			}
			float width = Math.Max(gw, hs.Width);
			float height = mg + (hashead ? hs.Height + mg : 0) + gh + mg;
			float[] lh = new float[nl];
			if(wordsbelow)
			{
				height += mg;
				for(i = 0; i < nl; i++)
				{
					SizeF ls = g.MeasureString(lines[i], i == 0 || i == across.Length + 1 ? cwdAnsHed : Keyfont);
					// Line heights are kept so the drawing pass moves down by exactly what was
					// measured.
					lh[i] = ls.Height;
					width = Math.Max(width, ls.Width);
					height += ls.Height;
				}
			}
			g.Dispose();

			Bitmap b = new Bitmap((int)Math.Ceiling(width) + 2 * mg, (int)Math.Ceiling(height));
			g = Graphics.FromImage(b);
			g.Clear(Color.White);
			float y = mg;
			if(hashead)
			{
				g.DrawString(header, headerfont, new SolidBrush(headcolor), mg, y);
				y += hs.Height + mg;
			}

			// the border colour shows through as the lines between the cells
			int gy = (int)y;
			g.FillRectangle(new SolidBrush(GridBorder), mg, gy, gw, gh);
			// Numbers come from the across and down lists, not from the grid.
			int[,] num = new int[rows, cols];
			for(i = 0; i < across.Length; i++)
			{
				num[across[i].row, across[i].col] = across[i].number;
			}
			for(i = 0; i < down.Length; i++)
			{
				num[down[i].row, down[i].col] = down[i].number;
			}
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			for(r = r0; r <= r1; r++)
			{
				for(c = c0; c <= c1; c++)
				{
					int x = mg + puzzbord + (c - c0) * step, cy = gy + puzzbord + (r - r0) * step;
					// Letter cells take GridBack and empty cells take backcolor, while the gaps
					// left between cells keep the border colour.
					g.FillRectangle(new SolidBrush(grid[r, c] == '\0' ? backcolor : GridBack), x, cy, gridsize, gridsize);
					if(num[r, c] > 0)
					{
						g.DrawString(num[r, c].ToString(), cwdNumber, new SolidBrush(cwdNumberColor), x, cy);
					}
					if(answerkey && grid[r, c] != '\0')
					{
						g.DrawString(grid[r, c].ToString(), cwdAns, new SolidBrush(cwdAnsColor), new RectangleF(x, cy, gridsize, gridsize), sf);
					}
				}
			}
			y += gh + mg;

			if(wordsbelow)
			{
				for(i = 0; i < nl; i++)
				{
					bool head = i == 0 || i == across.Length + 1;
					g.DrawString(lines[i], head ? cwdAnsHed : Keyfont, new SolidBrush(head ? cwdAnsHedColor : keycolor), mg, y);
					y += lh[i];
				}
			}
			g.Dispose();
			return b;
		}
	}
}
