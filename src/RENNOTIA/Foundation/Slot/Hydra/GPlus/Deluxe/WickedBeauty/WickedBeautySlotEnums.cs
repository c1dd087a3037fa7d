/*
 * Fixed indices shared across the game. Symbol IDs 0 to 12 match the order of the asset map's
 * animation arrays, and the COORDS values index rectangles in the coordinate table.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
	public class WickedBeautySlotEnums
	{
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_CAULDRON = 1;
		public const int SYMBOL_OWL = 2;
		public const int SYMBOL_CAT = 3;
		public const int SYMBOL_BOOK = 4;
		public const int SYMBOL_HAT = 5;
		public const int SYMBOL_FEATHER = 6;
		public const int SYMBOL_ACE = 7;
		public const int SYMBOL_KING = 8;
		public const int SYMBOL_QUEEN = 9;
		public const int SYMBOL_JACK = 10;
		public const int SYMBOL_MYSTERY = 11;
		public const int SYMBOL_BONUS = 12;
		/// <summary>
		/// Sizes the per-set symbol arrays and bounds the symbol-building loops.
		/// </summary>
		public const int SYMBOL_COUNT = 13;
		
		public const int COORDS_Reel1 = 0;
		public const int COORDS_Reel2 = 1;
		public const int COORDS_Reel3 = 2;
		public const int COORDS_Reel4 = 3;
		public const int COORDS_Reel5 = 4;
		public const int COORDS_Symbol = 5;
		public const int COORDS_COUNT = 6;
	}
}
