namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The symbols a spin shows, by reel and row, that pays are worked out on. Reels may have
	/// different heights.
	/// </summary>
	public class PayWindow
	{
		private int[][] iSymbols;

		public PayWindow(int[][] symbols)
		{
			iSymbols = new int[symbols.Length][];
			for(int reel = 0; reel < symbols.Length; reel++)
			{
				iSymbols[reel] = new int[symbols[reel].Length];
				for(int row = 0; row < symbols[reel].Length; row++)
				{
					iSymbols[reel][row] = symbols[reel][row];
				}
			}
		}

		public PayWindow(int iReels, int iRows)
		{
			iSymbols = new int[iReels][];
			for(int reel = 0; reel < iReels; reel++)
			{
				iSymbols[reel] = new int[iRows];
			}
		}

		public int GetNumberOfReels()
		{
			return iSymbols.Length;
		}

		public int GetNumberOfRows(int reel)
		{
			return iSymbols[reel].Length;
		}

		public int GetSymbol(int reel, int row)
		{
			return iSymbols[reel][row];
		}

		public void SetSymbol(int reel, int row, int symbol)
		{
			iSymbols[reel][row] = symbol;
		}

		/// <summary>
		/// How many times the symbol shows in the whole window.
		/// </summary>
		public int CountSymbol(int symbol)
		{
			int count = 0;
			for(int reel = 0; reel < iSymbols.Length; reel++)
			{
				for(int row = 0; row < iSymbols[reel].Length; row++)
				{
					if(iSymbols[reel][row] == symbol)
					{
						count++;
					}
				}
			}
			return count;
		}
	}
}
