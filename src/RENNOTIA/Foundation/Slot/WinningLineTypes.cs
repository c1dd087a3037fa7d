namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Kinds of WinningLineInfo. A line of consecutive symbols along a payline has one value under
	/// three names (CONSECUTIVE_SYMBOLS in the five-reel engine, NORMAL_PAYLINE and PAYLINE in the
	/// Hydra engine), so renderers of either engine read the other's lines alike.
	/// </summary>
	public static class WinningLineTypes
	{
		public const int CONSECUTIVE_SYMBOLS = 0;
		public const int NORMAL_PAYLINE = 0;
		public const int PAYLINE = 0;
		/// <summary>
		/// Symbols anywhere in the window (scatters, bonus triggers); symbolsOfInterest holds
		/// their positions.
		/// </summary>
		public const int SPECIFIC_SYMBOLS = 1;
		/// <summary>
		/// The win of a bonus round, shown as a line of its own.
		/// </summary>
		public const int BONUS = 2;
		public const int JACKPOT_CAT_WIN = 3;
	}
}
