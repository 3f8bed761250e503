using System;

namespace WindowsApplication1
{
	/// <summary>
	/// One entry of the puzzle: the word and the clue that goes with it.
	/// </summary>
	public class cluecombo
	{
		public string word;
		public string clue;

		public cluecombo(string word, string clue)
		{
			this.word = word;
			this.clue = clue;
		}
	}
}
