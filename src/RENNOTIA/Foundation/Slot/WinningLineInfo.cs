namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One win of a spin: a payline of consecutive symbols, a set of specific symbols (scatters,
	/// bonus triggers), or the win of a bonus round. The five-reel engine fills paylineIndex,
	/// winningSymbolCount and winningSymbolTypes; the Hydra engine also keeps the HydraSymbols of
	/// the line.
	/// </summary>
	public class WinningLineInfo
	{
		public int winningLineType;
		/// <summary>
		/// Index of the payline, or -1 for a win that is not on a payline (scatters, bonuses).
		/// </summary>
		public int paylineIndex;
		public int winningSymbolCount;
		public long creditsWon;
		public string text;
		public PhantomColor payboxColor;
		public int iPaylineMultiplier;
		public int iReelSet;
		public bool isBackwardPayline;
		public bool bUsePayboxes;
		/// <summary>
		/// Symbol types (image indices) the line pays for; the first is the paying symbol.
		/// </summary>
		public PhantomArrayList<int> winningSymbolTypes;
		/// <summary>
		/// Reel and row of each symbol that takes part in the win (rows count from 1 at the top of
		/// the window).
		/// </summary>
		public PhantomArrayList<SlotSymbolPosition> symbolsOfInterest;

		private PhantomArrayList<HydraSymbol> pListSymbolsInPayline;
		private HydraSymbol pWinningHydraSymbol;

		public WinningLineInfo()
		{
			winningLineType = WinningLineTypes.CONSECUTIVE_SYMBOLS;
			paylineIndex = -1;
			winningSymbolCount = 0;
			creditsWon = 0;
			text = string.Empty;
			payboxColor = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
			iPaylineMultiplier = 1;
			iReelSet = 0;
			isBackwardPayline = false;
			bUsePayboxes = false;
			winningSymbolTypes = new PhantomArrayList<int>();
			symbolsOfInterest = new PhantomArrayList<SlotSymbolPosition>();
			pListSymbolsInPayline = new PhantomArrayList<HydraSymbol>();
			pWinningHydraSymbol = null;
		}

		public void AddWinningSymbol(int symbolType)
		{
			winningSymbolTypes.Add(symbolType);
		}

		public void ClearWinningSymbols()
		{
			winningSymbolTypes.Clear();
		}

		/// <summary>
		/// The paying symbol type, or -1 when none was added.
		/// </summary>
		public int GetWinningSymbol()
		{
			if(winningSymbolTypes.Size() == 0)
			{
				return -1;
			}
			return winningSymbolTypes[0];
		}

		/// <summary>
		/// The index-th symbol type of the line, or -1 past the end.
		/// </summary>
		public int GetWinningSymbol(int index)
		{
			if(index < 0 || index >= winningSymbolTypes.Size())
			{
				return -1;
			}
			return winningSymbolTypes[index];
		}

		public bool IsWinningSymbolType(int symbolType)
		{
			return winningSymbolTypes.Contains(symbolType);
		}

		public void AddSymbolOfInterest(int reel, int row)
		{
			SlotSymbolPosition pos = new SlotSymbolPosition(reel, row);
			if(!symbolsOfInterest.Contains(pos))
			{
				symbolsOfInterest.Add(pos);
			}
		}

		public void SetSymbolsInPayline(PhantomArrayList<HydraSymbol> symbols)
		{
			pListSymbolsInPayline = new PhantomArrayList<HydraSymbol>();
			if(symbols != null)
			{
				for(int i = 0; i < symbols.Size(); i++)
				{
					pListSymbolsInPayline.Add(symbols[i]);
				}
			}
		}

		public PhantomArrayList<HydraSymbol> GetSymbolsInPayline()
		{
			return pListSymbolsInPayline;
		}

		public void SetWinningHydraSymbol(HydraSymbol symbol)
		{
			pWinningHydraSymbol = symbol;
		}

		public HydraSymbol GetWinningHydraSymbol()
		{
			return pWinningHydraSymbol;
		}

		/// <summary>
		/// Starts the win animation of every HydraSymbol of the line; lines with no symbols do
		/// nothing.
		/// </summary>
		public void SetAllWinningSymbolsToAnimate()
		{
			for(int i = 0; i < pListSymbolsInPayline.Size(); i++)
			{
				if(pListSymbolsInPayline[i] != null)
				{
					pListSymbolsInPayline[i].StartAnimation(winningLineType);
				}
			}
		}

		/// <summary>
		/// Length in ms of the longest win animation among the symbols of the line; 0 for lines with
		/// no symbols.
		/// </summary>
		public float GetLongestAnimationInPayline()
		{
			float fLongest = 0.0f;
			for(int i = 0; i < pListSymbolsInPayline.Size(); i++)
			{
				if(pListSymbolsInPayline[i] != null)
				{
					float fDuration = pListSymbolsInPayline[i].GetAnimationDuration();
					if(fDuration > fLongest)
					{
						fLongest = fDuration;
					}
				}
			}
			return fLongest;
		}

		/// <summary>
		/// Copies the values and the lists; the symbols and positions themselves are shared.
		/// </summary>
		public WinningLineInfo Clone()
		{
			WinningLineInfo copy = new WinningLineInfo();
			copy.winningLineType = winningLineType;
			copy.paylineIndex = paylineIndex;
			copy.winningSymbolCount = winningSymbolCount;
			copy.creditsWon = creditsWon;
			copy.text = text;
			copy.payboxColor = payboxColor;
			copy.iPaylineMultiplier = iPaylineMultiplier;
			copy.iReelSet = iReelSet;
			copy.isBackwardPayline = isBackwardPayline;
			copy.bUsePayboxes = bUsePayboxes;
			for(int i = 0; i < winningSymbolTypes.Size(); i++)
			{
				copy.winningSymbolTypes.Add(winningSymbolTypes[i]);
			}
			for(int i = 0; i < symbolsOfInterest.Size(); i++)
			{
				copy.symbolsOfInterest.Add(symbolsOfInterest[i]);
			}
			copy.SetSymbolsInPayline(pListSymbolsInPayline);
			copy.pWinningHydraSymbol = pWinningHydraSymbol;
			return copy;
		}

		public override string ToString()
		{
			return string.Format("[WinningLineInfo]: Type: {0}, Payline: {1}, Symbols: {2}, Credits: {3}, Text: {4}", new object[]{winningLineType.ToString(), paylineIndex.ToString(), winningSymbolCount.ToString(), creditsWon.ToString(), text});
		}
	}
}
