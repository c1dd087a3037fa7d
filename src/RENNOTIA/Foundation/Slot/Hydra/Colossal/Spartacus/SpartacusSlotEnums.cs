/*
 * Defines the integer symbol IDs and reel-set indices used by the Spartacus math. Main-size
 * symbols take 0 to 22 and colossal symbols 23 to 57. The ordering inside each range is relied on
 * by offset arithmetic in SpartacusMathClass, so IDs cannot be renumbered without changing that
 * code. The two reel-set constants match the 0 and 1 indices used for strips and weight tables.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Spartacus
{
	public class SpartacusSlotEnums
	{
		// num of symbols = 23
		public const int MAIN_SYMBOL_WILD = 0;
		/// <summary>
		/// MAN_A to MAN_D must stay consecutive (1 to 4), as must WOMAN_A to WOMAN_D (5 to 8),
		/// because placeholder offsets add 0 to 3 to the A symbol.
		/// </summary>
		public const int MAIN_SYMBOL_MAN_A = 1;
		public const int MAIN_SYMBOL_MAN_B = 2;
		public const int MAIN_SYMBOL_MAN_C = 3;
		public const int MAIN_SYMBOL_MAN_D = 4;
		public const int MAIN_SYMBOL_WOMAN_A = 5;
		public const int MAIN_SYMBOL_WOMAN_B = 6;
		public const int MAIN_SYMBOL_WOMAN_C = 7;
		public const int MAIN_SYMBOL_WOMAN_D = 8;
		public const int MAIN_SYMBOL_OPPONENT = 9;
		public const int MAIN_SYMBOL_LION = 10;
		public const int MAIN_SYMBOL_HELMET = 11;
		public const int MAIN_SYMBOL_SHIELD = 12;
		public const int MAIN_SYMBOL_SPADE = 13;
		public const int MAIN_SYMBOL_HEART = 14;
		public const int MAIN_SYMBOL_CLUB = 15;
		public const int MAIN_SYMBOL_DIAMOND = 16;
		public const int MAIN_SYMBOL_BONUS_TOP = 17;
		public const int MAIN_SYMBOL_BONUS_BOT = 18;
		/// <summary>
		/// These are the placeholders on the strips. CLUMP_A must stay at 19, the value
		/// GetClumpSymbol subtracts to get the offset.
		/// </summary>
		public const int MAIN_SYMBOL_CLUMP_A = 19;
		public const int MAIN_SYMBOL_CLUMP_B = 20;
		public const int MAIN_SYMBOL_CLUMP_C = 21;
		public const int MAIN_SYMBOL_CLUMP_D = 22;
		
		/// <summary>
		/// Also the first colossal ID, since the colossal block starts right after the main block.
		/// </summary>
		public const int MAIN_SYMBOL_COUNT = 23;
		

		public const int COLOSSAL_SYMBOL_WILD = 23;
		
		/// <summary>
		/// The eight MAN and eight WOMAN colossal symbols are consecutive, so clump offsets 0 to 7
		/// land on variants A to H.
		/// </summary>
		public const int COLOSSAL_SYMBOL_MAN_A = 24;
		public const int COLOSSAL_SYMBOL_MAN_B = 25;
		public const int COLOSSAL_SYMBOL_MAN_C = 26;
		public const int COLOSSAL_SYMBOL_MAN_D = 27;
		public const int COLOSSAL_SYMBOL_MAN_E = 28;
		public const int COLOSSAL_SYMBOL_MAN_F = 29;
		public const int COLOSSAL_SYMBOL_MAN_G = 30;
		public const int COLOSSAL_SYMBOL_MAN_H = 31;
		
		public const int COLOSSAL_SYMBOL_WOMAN_A = 32;
		public const int COLOSSAL_SYMBOL_WOMAN_B = 33;
		public const int COLOSSAL_SYMBOL_WOMAN_C = 34;
		public const int COLOSSAL_SYMBOL_WOMAN_D = 35;
		public const int COLOSSAL_SYMBOL_WOMAN_E = 36;
		public const int COLOSSAL_SYMBOL_WOMAN_F = 37;
		public const int COLOSSAL_SYMBOL_WOMAN_G = 38;
		public const int COLOSSAL_SYMBOL_WOMAN_H = 39;
		
		public const int COLOSSAL_SYMBOL_OPPONENT = 40;
		public const int COLOSSAL_SYMBOL_LION = 41;
		public const int COLOSSAL_SYMBOL_HELMET = 42;
		public const int COLOSSAL_SYMBOL_SHIELD = 43;
		public const int COLOSSAL_SYMBOL_SPADE = 44;
		public const int COLOSSAL_SYMBOL_HEART = 45;
		public const int COLOSSAL_SYMBOL_CLUB = 46;
		public const int COLOSSAL_SYMBOL_DIAMOND = 47;
		
		public const int COLOSSAL_SYMBOL_BONUS_TOP = 48;
		public const int COLOSSAL_SYMBOL_BONUS_BOT = 49;
		
		/// <summary>
		/// CLUMP_A (50) is subtracted in GetClumpSymbol, so CLUMP_H (57) gives offset 7.
		/// </summary>
		public const int COLOSSAL_SYMBOL_CLUMP_A = 50;
		public const int COLOSSAL_SYMBOL_CLUMP_B = 51;
		public const int COLOSSAL_SYMBOL_CLUMP_C = 52;
		public const int COLOSSAL_SYMBOL_CLUMP_D = 53;
		public const int COLOSSAL_SYMBOL_CLUMP_E = 54;
		public const int COLOSSAL_SYMBOL_CLUMP_F = 55;
		public const int COLOSSAL_SYMBOL_CLUMP_G = 56;
		public const int COLOSSAL_SYMBOL_CLUMP_H = 57;
		
		/// <summary>
		/// Colossal IDs run from 23 to 57 inclusive: 57 - 23 + 1 = 35, and 23 + 35 = 58 gives
		/// SYMBOL_COUNT_TOTAL.
		/// </summary>
		public const int COLOSSAL_SYMBOL_COUNT = 35;
		
		// num of symbols = 58
		public const int SYMBOL_COUNT_TOTAL = 58;

		// num of reelsets
		public const int REEL_SET_MAIN = 0;
		/// <summary>
		/// REEL_SET_MAIN and REEL_SET_FREE equal the iReelSetIndex values 0 and 1 used for
		/// iReelProbs and the weight-table array.
		/// </summary>
		public const int REEL_SET_FREE = 1;
		public const int REEL_SET_COUNT = 2;
	}
}
