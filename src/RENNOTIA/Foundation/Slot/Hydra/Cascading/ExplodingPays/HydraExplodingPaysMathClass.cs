namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
	/// <summary>
	/// Math base of the exploding pays games: six reels, reel set 0 for the base game and 1 for
	/// free spins. Matching groups explode and pay per symbol destroyed, at the rate of the
	/// pay-per-symbol table of the math data.
	/// </summary>
	public abstract class HydraExplodingPaysMathClass : HydraSymbolPayMathClass
	{
		/// <summary>
		/// Pay per symbol destroyed, index n for the meter level n; read by GetPayPerSymbolArray.
		/// </summary>
		protected int[] iPayPerSymbol;

		protected HydraExplodingPaysMathClass() : base()
		{
			m_iNumberOfReels = 6;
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
	}
}
