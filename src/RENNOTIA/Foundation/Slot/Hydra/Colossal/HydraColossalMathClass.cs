namespace RENNOTIA.Foundation.Slot.Hydra.Colossal
{
	/// <summary>
	/// Math base of the Colossal games: a main five-reel area and a colossal area (reels 5 and
	/// up) spun together. Reel set 0 is the base game and 1 free spins. Clump placeholders on
	/// the strips may be replaced before each spin through GetClumpSymbol.
	/// </summary>
	public abstract class HydraColossalMathClass : HydraPhantomMathModel
	{
		protected int[][] iSlotGameSymbolPays;

		protected HydraColossalMathClass() : base()
		{
			m_iNumberOfReels = 5;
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
		/// Symbol that a strip entry shows on the given reel this spin; without clumps it is the
		/// entry itself.
		/// </summary>
		protected virtual int GetClumpSymbol(int iSymbolIndex, int iReelId)
		{
			return iSymbolIndex;
		}

		/// <summary>
		/// Scatter pays of a symbol, index j for j + 1 symbols landed; none by default.
		/// </summary>
		public virtual int[] GetScatterPayout(int iSymbolID)
		{
			return new int[] { 0, 0, 0, 0, 0, 0 };
		}

		protected virtual bool IsMainBonusSymbol(int iSymbolID)
		{
			return false;
		}

		protected virtual bool IsColossalBonusSymbol(int iSymbolID)
		{
			return false;
		}

		/// <summary>
		/// A bonus symbol of either area.
		/// </summary>
		public virtual bool IsBonusSymbol(int iSymbolID)
		{
			return IsMainBonusSymbol(iSymbolID) || IsColossalBonusSymbol(iSymbolID);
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
