namespace RENNOTIA.Foundation.Slot.JungleWildII
{
	/// <summary>
	/// Names for the kinds of win Jungle Wild II tells apart when it picks its winning-symbol
	/// call-out.
	/// </summary>
	public static class PhantomWin
	{
		/// <summary>
		/// The values a WinningLineInfo.winningLineType holds.
		/// </summary>
		public static class Types
		{
			/// <summary>
			/// A traditional line win: matching symbols from the left along a payline.
			/// </summary>
			public const int TRADITIONAL = WinningLineTypes.CONSECUTIVE_SYMBOLS;
		}
	}
}
