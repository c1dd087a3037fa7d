/*
 * Holds this game's integer constants: symbol identifiers, a bonus frame index, and indices into a
 * table of on-screen rectangles.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WildStampede
{
	#region WildStampedeSlotEnums
	
	/// <summary>
	/// Contains enums specific to the game.
	/// </summary>
	public class WildStampedeSlotEnums
	{
		#region Constants

		// Game constants
		public const int SYMBOL_WILD = 0;
		/// <summary>
		/// Symbol ids run contiguously from 0 (SYMBOL_WILD) to 16 (SYMBOL_BONUS), and the asset map
		/// uses them directly as array indices.
		/// </summary>
		public const int SYMBOL_DOUG_DICKEN = 1;
		public const int SYMBOL_BUFFALO = 2;
		public const int SYMBOL_BEAR = 3;
		public const int SYMBOL_WOLF = 4;
		public const int SYMBOL_EAGLE = 5;
		public const int SYMBOL_HEADDRESS = 6;
		public const int SYMBOL_NECKLACE = 7;
		public const int SYMBOL_HATCHET = 8;
		public const int SYMBOL_KNIFE = 9;
		public const int SYMBOL_DRUMS = 10;
		public const int SYMBOL_DREAM_CATCHER = 11;
		public const int SYMBOL_HORSE_ONE = 12;
		public const int SYMBOL_HORSE_TWO = 13;
		public const int SYMBOL_HORSE_THREE = 14;
		public const int SYMBOL_HORSE_FOUR = 15;
		public const int SYMBOL_BONUS = 16;
		/// <summary>
		/// This is one past the highest symbol id. The asset map sizes both AnimatingTileMap arrays
		/// with it, so a new symbol needs this value raised too.
		/// </summary>
		public const int SYMBOL_COUNT = 17;

		// Bonus frame indices
		public const int BONUS_NUDGE = 0;
		
		// game fonts
		public const int COORDS_FSRemainingFontRect  = 0;
		public const int COORDS_MessageBarFontRect   = 1;
		public const int COORDS_CreditsFontRect      = 2;
		public const int COORDS_BetFontRect          = 3;
		public const int COORDS_WinFontRect          = 4;
		public const int COORDS_DenomFontRect        = 5;
		public const int COORDS_TestSymbol142x116    = 6;
		public const int COORDS_Transition			 = 7;
		public const int COORDS_ReelEffect           = 8; 
		/// <summary>
		/// Equals 9, one more than COORDS_ReelEffect, the highest index.
		/// </summary>
		public const int COORDS_COUNT = 9;	// Always leave this count at the end of the const list
		
		#endregion
	}
	
	#endregion WildStampedeSlotEnums
}
