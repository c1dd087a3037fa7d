/*
 * Shared integer constants for this game. They cover symbol IDs, indices into the slot object
 * coordinate table, and a bonus shimmer ID.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SamuraiMaster
{
	public class SamuraiMasterSlotEnums
	{
		#region symbols
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_SAMURAI = 1;
		public const int SYMBOL_TEMPLE = 2;
		public const int SYMBOL_CHEST = 3;
		public const int SYMBOL_SHIP = 4;
		public const int SYMBOL_THRONE = 5;
		public const int SYMBOL_VASE = 6;
		public const int SYMBOL_KOI = 7;
		public const int SYMBOL_CRANE = 8;
		public const int SYMBOL_BONSAI = 9;
		public const int SYMBOL_BONUS = 10;

		/// <summary>
		/// This is one past the last symbol ID, so it can size per-symbol arrays. Raise it when a
		/// symbol is added.
		/// </summary>
		public const int SYMBOL_COUNT = 11;
		#endregion

		#region slot object coords
		
		public const int COORDS_InfoText = 0;
		public const int COORDS_Symbol_142x130 = 1;
		public const int COORDS_TallyFrame = 2;
		public const int COORDS_CreditsWonFontRect = 3;

		public const int COORDS_SunsetTransition = 4;

		public const int COORDS_SunTransitionStart = 5;    //starting position of the sun
		public const int COORDS_SunTransitionEnd = 6;      //ending position of the sun for the day to night transition


		public const int COORDS_FreeSpinsAwardedText = 7;
		public const int COORDS_FreeSpinsAwardedNumbers= 8;



		/// <summary>
		/// This is one past the last coordinate index (8), so it gives the number of coordinate
		/// entries, nine.
		/// </summary>
		public const int COORDS_COUNT = 9;

		#endregion

		/// <summary>
		/// This is numbered on its own. It does not overlap with the symbol or coordinate values.
		/// </summary>
		public const int BONUS_SHIMMER = 0;
	}
}
