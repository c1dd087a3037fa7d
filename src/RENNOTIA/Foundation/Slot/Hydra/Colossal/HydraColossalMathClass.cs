namespace RENNOTIA.Foundation.Slot.Hydra.Colossal
{
	/// <summary>
	/// Math base of the Colossal games: a main five-reel area and a colossal area (reels 5 and
	/// up) spun together. Reel set 0 is the base game and 1 free spins. Clump placeholders on
	/// the strips may be replaced before each spin through GetClumpSymbol.
	/// </summary>
	public abstract class HydraColossalMathClass : HydraSymbolPayMathClass
	{
		protected HydraColossalMathClass() : base()
		{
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
	}
}
