using System;

namespace WindowsApplication1
{
	/// <summary>
	/// Where a placed word lies: its first letter at row, col, each next letter rowstep rows
	/// and colstep columns further on. number is the number a crossword gives it.
	/// </summary>
	public class wordposition
	{
		public string word;
		public string clue;
		public int row;
		public int col;
		public int rowstep;
		public int colstep;
		public int number;

		public wordposition(string word, string clue, int row, int col, int rowstep, int colstep)
		{
			this.word = word;
			this.clue = clue;
			this.row = row;
			this.col = col;
			this.rowstep = rowstep;
			this.colstep = colstep;
		}
	}
}
