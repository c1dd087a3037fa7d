namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A scatter that pays by how many times its symbol shows anywhere on the screen: pays[n] for n
	/// symbols.
	/// </summary>
	public class PhantomCountScatterComboSet : PhantomComboSet
	{
		private PhantomMathSymbol pSymbol;
		private long[] iPays;

		public PhantomCountScatterComboSet(PhantomMathSymbol symbol, long[] pays)
		{
			pSymbol = symbol;
			iPays = pays;
		}

		public PhantomMathSymbol GetSymbol()
		{
			return pSymbol;
		}

		/// <summary>
		/// Counts the symbol on every reel into line (positions and count) and returns the pay for
		/// that count; 0 when it pays nothing.
		/// </summary>
		public long FindScatterPay(PhantomScreen pScreen, ref WinningLineInfo line)
		{
			int count = 0;
			for(int reel = 0; reel < pScreen.Size(); reel++)
			{
				count += pScreen.CountMatchingSymbol(pSymbol, reel, ref line);
			}
			if(iPays == null || count <= 0)
			{
				return 0;
			}
			if(count >= iPays.Length)
			{
				count = iPays.Length - 1;
			}
			return iPays[count];
		}
	}
}
