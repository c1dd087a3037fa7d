namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Math base of the Royal Series games: one five-reel strip set (index 0), the free spins
	/// table and the progressive reset values, both read from the game's math data in
	/// InitValueTables.
	/// </summary>
	public abstract class HydraRoyalSeriesMathClass : HydraRoyalSeriesMathClassHD
	{
		/// <summary>
		/// Free spins awarded, index 0 for three bonus symbols, one more symbol for each next
		/// index.
		/// </summary>
		protected int[] nFreeSpins = new int[0];

		protected const int MIN_BONUS_SYMBOLS_TO_TRIGGER = 3;

		protected HydraRoyalSeriesMathClass() : base()
		{
			m_iNumberOfReels = 5;
			iReelProbs = new int[1][][];
			iReelProbsCopy = new int[1][][];
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
		}

		/// <summary>
		/// Free spins play on the base game strips; there is no second set to load.
		/// </summary>
		protected override void CreateFreeSpinReelProbs()
		{
		}

		/// <summary>
		/// Three bonus symbols award nFreeSpins[0], four nFreeSpins[1] and so on; counts past the
		/// table award its last entry, and fewer than three award none.
		/// </summary>
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			return GetFreeSpinsFromTable(nFreeSpins, nBonusSymbols, MIN_BONUS_SYMBOLS_TO_TRIGGER);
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
