namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
	/// <summary>
	/// Math base of the G+ games (5x3, 5x4 and Deluxe). Reel set 0 is the base game and reel set
	/// 1 free spins. A game fills the strips through CreateReelProbs and CreateFreeSpinReelProbs,
	/// the pays through InitSymbolPays and AddSymbolPay, and may replace clump (mystery) symbols on
	/// the strips before each spin through SetReelProbs.
	/// </summary>
	public abstract class HydraGPlusMathClass : HydraSymbolPayMathClass
	{
		/// <summary>
		/// Free spins awarded, index 0 for the smallest trigger (three bonus symbols), one more
		/// symbol for each next index.
		/// </summary>
		protected int[] nFreeSpins;

		protected const int MIN_BONUS_SYMBOLS_TO_TRIGGER = 3;

		protected HydraGPlusMathClass() : base()
		{
			nFreeSpins = new int[0];
		}

		/// <summary>
		/// By default the pays come from pay table 0 of the math data, one row per symbol.
		/// </summary>
		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			InitSymbolPaysFromPayTable(slotGameSymbolPays);
		}

		/// <summary>
		/// Replaces the clump symbols of a reel set and returns the symbol they became. Without
		/// clump symbols nothing changes.
		/// </summary>
		public virtual int ChangeClumpSymbols(int iReelSetId, int iClumpIndex)
		{
			return GetClumpSymbol(iReelSetId, iClumpIndex);
		}

		protected virtual int GetClumpSymbol(int iReelSetId, int iClumpIndex)
		{
			return iClumpIndex;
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
	}
}
