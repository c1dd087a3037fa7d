namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One playable configuration of a configuration-driven math model: a symbol set, a reel strip
	/// set, the payline and scatter combos, the screen geometry (per reel, the offsets from the
	/// stop that are visible) and the paylines. Spinning stops the strips and refreshes the screen
	/// the line and scatter results are read from.
	/// </summary>
	public class PhantomMathConfiguration
	{
		private string str_GameDirectory = string.Empty;
		private PhantomSymbolSet pSymbolSet;
		private PhantomReelStripSet pReelStripSet;
		private PhantomArrayList<PhantomPaylineComboSet> pListPaylineComboSets;
		private PhantomArrayList<PhantomScatterComboSet> pListScatterComboSets;
		private PhantomArrayList<PhantomCountScatterComboSet> pListCountScatterComboSets;
		private SlotPaylineConfiguration paylineConfig;
		private PhantomScreen pScreen = new PhantomScreen();

		public PhantomMathConfiguration()
		{
		}

		public void Initialize(string strGameDirectory, PhantomSymbolSet symbolSet, PhantomReelStripSet reelStripSet, PhantomArrayList<PhantomPaylineComboSet> paylineComboSets, PhantomArrayList<PhantomScatterComboSet> scatterComboSets, PhantomArrayList<PhantomCountScatterComboSet> countScatterComboSets, PhantomArrayList<PhantomArrayList<int>> screenGeometry, SlotPaylineConfiguration slotPaylineConfig)
		{
			str_GameDirectory = strGameDirectory;
			pSymbolSet = symbolSet;
			pReelStripSet = reelStripSet;
			pListPaylineComboSets = paylineComboSets != null ? paylineComboSets : new PhantomArrayList<PhantomPaylineComboSet>();
			pListScatterComboSets = scatterComboSets != null ? scatterComboSets : new PhantomArrayList<PhantomScatterComboSet>();
			pListCountScatterComboSets = countScatterComboSets != null ? countScatterComboSets : new PhantomArrayList<PhantomCountScatterComboSet>();
			paylineConfig = slotPaylineConfig;
			pScreen.Initialize(pReelStripSet, screenGeometry, paylineConfig);
		}

		public string GetGameDirectory()
		{
			return str_GameDirectory;
		}

		public PhantomSymbolSet GetSymbolSet()
		{
			return pSymbolSet;
		}

		public PhantomReelStripSet GetReelStripSet()
		{
			return pReelStripSet;
		}

		public PhantomScreen GetScreen()
		{
			return pScreen;
		}

		/// <summary>
		/// Stops every strip (at the cheat stops when bIsCheatSpin) and refreshes the screen.
		/// Forced symbols from before the spin are cleared first.
		/// </summary>
		public int[] SpinReels(bool bIsCheatSpin, int[] iCheatStops)
		{
			pScreen.ResetOverriddenSymbols();
			int[] stops = pReelStripSet.SpinReels(bIsCheatSpin, iCheatStops);
			pScreen.RefreshScreen(pReelStripSet);
			return stops;
		}

		public void RefreshScreen()
		{
			pScreen.RefreshScreen(pReelStripSet);
		}

		public void SetOverriddenSymbol(PhantomMathSymbol symbol, int reel, int offset)
		{
			pScreen.SetOverriddenSymbol(symbol, reel, offset);
		}

		/// <summary>
		/// The combos the symbols on a payline make, the best paying first; empty when the line
		/// does not win.
		/// </summary>
		public PhantomArrayList<PhantomPaylineCombo> GetLineResult(int payline)
		{
			PhantomArrayList<PhantomPaylineCombo> results = new PhantomArrayList<PhantomPaylineCombo>();
			if(paylineConfig == null || payline < 0 || payline >= paylineConfig.GetNumberOfPaylines())
			{
				return results;
			}

			PhantomArrayList<PhantomMathSymbol> lineSymbols = new PhantomArrayList<PhantomMathSymbol>();
			int lineLength = paylineConfig.GetPaylineShapeForMathModel(payline).Length;
			for(int reel = 0; reel < lineLength; reel++)
			{
				lineSymbols.Add(pScreen.GetSymbolForPayline(payline, reel));
			}

			for(int i = 0; i < pListPaylineComboSets.Size(); i++)
			{
				pListPaylineComboSets[i].FindLineCombos(lineSymbols, results);
			}
			return results;
		}

		/// <summary>
		/// One winning line of type SPECIFIC_SYMBOLS for each scatter set that pays on the screen:
		/// the first matching combo of a combo set, or the count pay of a count set.
		/// </summary>
		public PhantomArrayList<WinningLineInfo> GetScatterResults()
		{
			PhantomArrayList<WinningLineInfo> results = new PhantomArrayList<WinningLineInfo>();

			for(int i = 0; i < pListScatterComboSets.Size(); i++)
			{
				WinningLineInfo line = new WinningLineInfo();
				PhantomScatterCombo combo = pListScatterComboSets[i].FindScatterCombo(pScreen, ref line);
				if(combo.comboID < 0)
				{
					continue;
				}
				line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				line.paylineIndex = -1;
				line.creditsWon = combo.comboValue;
				line.ClearWinningSymbols();
				line.AddWinningSymbol(combo.GetSymbolForScatterCombo().GetSymbolImageIndex());
				results.Add(line);
			}

			for(int i = 0; i < pListCountScatterComboSets.Size(); i++)
			{
				WinningLineInfo line = new WinningLineInfo();
				long pay = pListCountScatterComboSets[i].FindScatterPay(pScreen, ref line);
				if(pay <= 0)
				{
					continue;
				}
				line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				line.paylineIndex = -1;
				line.creditsWon = pay;
				line.ClearWinningSymbols();
				line.AddWinningSymbol(pListCountScatterComboSets[i].GetSymbol().GetSymbolImageIndex());
				results.Add(line);
			}

			return results;
		}
	}
}
