namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Reel sets and symbols of Epic Monopoly. The base game plays the large set and the three
	/// small multiplier sets together (the small ones contiguous from SET_MULTIPLIER to
	/// SET_MINIPLIER); free spins play their own set.
	/// </summary>
	public class EpicMonopolyGameIDs
	{
		public const int SET_BASEGAME = 0;
		public const int SET_FREESPINS = 1;
		public const int SET_MULTIPLIER = 2;
		public const int SET_MINIMULTIPLIER = 3;
		public const int SET_MINIPLIER = 4;
		public const int SET_COUNT = 5;

		/// <summary>
		/// The bonus symbol: three or more on one set start the wheel. (12 to 14 are the pieces of
		/// the full reel wild, one per row.)
		/// </summary>
		public const int SYMBOL_BONUS_TRIGGER = 11;
	}
}
