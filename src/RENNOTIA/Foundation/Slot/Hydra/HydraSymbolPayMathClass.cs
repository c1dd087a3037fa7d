namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Math base shared by the Hydra families (G+, Double Money Burst, Colossal, Cascading,
	/// Exploding Pays): five reels unless the family says otherwise, reel set 0 for the base game
	/// and 1 for free spins, the pays copied into one table per symbol by InitSymbolPays, and the
	/// strips laid out for the mode before each spin.
	/// </summary>
	public abstract class HydraSymbolPayMathClass : HydraPhantomMathModel
	{
		/// <summary>
		/// The table InitSymbolPays copies the pays into, read back by the reel sets through
		/// GetHydraSymbolPays.
		/// </summary>
		protected int[][] iSlotGameSymbolPays;

		protected HydraSymbolPayMathClass() : base()
		{
			m_iNumberOfReels = 5;
			iReelProbs = new int[2][][];
			iReelProbsCopy = new int[2][][];
		}

		/// <summary>
		/// Loads the tables and strips and lays the strips out for the base game, then the pays.
		/// </summary>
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
		/// Fills the table from pay table 0 of the math data, one row per symbol.
		/// </summary>
		protected void InitSymbolPaysFromPayTable(int[][] slotGameSymbolPays)
		{
			if (mathLoader != null)
			{
				int[][] symbolPayArray = mathLoader.GetSymbolPayArray(0);
				for (int i = 0; i < symbolPayArray.Length && i < MAX_SYMBOL_COUNT; i++)
				{
					AddSymbolPay(i, symbolPayArray[i]);
				}
			}

			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				for (int j = 0; j < m_iNumberOfReels; j++)
				{
					slotGameSymbolPays[i][j] = GetSymbolPay(i, j);
				}
			}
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
