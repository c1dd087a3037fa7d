namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The expected paytable and paylines of a game, read by CheatWindow.LoadVerificationData from
	/// a CSV file, for the debug test windows to compare the game with.
	/// </summary>
	public class TestVerificationData
	{
		private string gameName;
		private int[,] paytable;
		private string[] symbolNames;
		private PaylineShape[] paylines;

		public TestVerificationData(string gameName, int[,] paytable, string[] symbolNames, PaylineShape[] paylines)
		{
			this.gameName = gameName;
			this.paytable = paytable;
			this.symbolNames = symbolNames;
			this.paylines = paylines;
		}

		public string GetGameName()
		{
			return gameName;
		}

		public int GetSymbolCount()
		{
			return symbolNames.Length;
		}

		public int GetPaylineCount()
		{
			return paylines.Length;
		}

		public string GetSymbolName(int symbol)
		{
			return symbolNames[symbol];
		}

		/// <summary>
		/// The pays of one symbol, one entry per count of a kind from 1 up.
		/// </summary>
		public int[] GetSymbolPays(int symbol)
		{
			int count = paytable.GetLength(1);
			int[] pays = new int[count];
			for(int i = 0; i < count; i++)
			{
				pays[i] = paytable[symbol, i];
			}
			return pays;
		}

		public PaylineShape GetPaylineShape(int payline)
		{
			return paylines[payline];
		}
	}
}
