namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
	/// <summary>
	/// Math base of the exploding pays games: six reels, reel set 0 for the base game and 1 for
	/// free spins. Matching groups explode and pay per symbol destroyed, at the rate of the
	/// pay-per-symbol table of the math data.
	/// </summary>
	public abstract class HydraExplodingPaysMathClass : HydraPhantomMathModel
	{
		protected int[][] iSlotGameSymbolPays;
		/// <summary>
		/// Pay per symbol destroyed, index n for the meter level n; read by GetPayPerSymbolArray.
		/// </summary>
		protected int[] iPayPerSymbol;

		protected HydraExplodingPaysMathClass() : base()
		{
			m_iNumberOfReels = 6;
			iReelProbs = new int[2][][];
			iReelProbsCopy = new int[2][][];
		}

		public override void InitMathVars()
		{
			base.InitMathVars();

			iSlotGameSymbolPays = new int[MAX_SYMBOL_COUNT][];
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				iSlotGameSymbolPays[i] = new int[m_iNumberOfReels];
			}

			InitSymbolPays(iSlotGameSymbolPays);
		}

		public virtual void InitSymbolPays(int[][] slotGameSymbolPays)
		{
		}

		/// <summary>
		/// The tables here hold the pay for n of a kind at index n - 1; the symbols read the pay for
		/// n of a kind at index n, so the row is handed over one place later.
		/// </summary>
		public override int[] GetHydraSymbolPays(int iSymbolID)
		{
			int[] iPays = new int[m_iNumberOfReels + 1];
			for (int j = 0; j < m_iNumberOfReels; j++)
			{
				iPays[j + 1] = iSlotGameSymbolPays[iSymbolID][j];
			}
			return iPays;
		}

		/// <summary>
		/// Reads the pay-per-symbol table of the math data once and returns it.
		/// </summary>
		public int[] GetPayPerSymbolArray()
		{
			if (iPayPerSymbol == null && mathLoader != null)
			{
				PhantomArrayList<int> palPayPerSymbol = mathLoader.GetValueTable("PayPerSymbol");
				iPayPerSymbol = new int[palPayPerSymbol.Size()];
				for (int i = 0; i < palPayPerSymbol.Size(); i++)
				{
					iPayPerSymbol[i] = palPayPerSymbol.At(i);
				}
			}

			return iPayPerSymbol;
		}

		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return GetNumberOfInitialFreeSpins(nBonusSymbols);
		}

		/// <summary>
		/// Before each spin the strips are laid out for the mode (SetReelProbs: clump and mystery
		/// entries drawn, free spins strips restored) and then handed to the reels.
		/// </summary>
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			SetReelProbs(bDoingFreeSpins);
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}
	}
}
