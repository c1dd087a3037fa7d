namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.RagingRhinoHD
{
	
	public sealed class RagingRhinoHDSlotEnums
	{
		/// <summary>
		/// Symbol ids run without gaps from 0 to 14, and SYMBOL_COUNT is one past the last, so it
		/// works as an array length or loop bound.
		/// </summary>
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_A = 1;
		public const int SYMBOL_B = 2;
		public const int SYMBOL_C = 3;
		public const int SYMBOL_D = 4;
		public const int SYMBOL_E = 5;
		public const int SYMBOL_F = 6;
		public const int SYMBOL_G = 7;
		public const int SYMBOL_H = 8;
		public const int SYMBOL_I = 9;
		public const int SYMBOL_J = 10;
		public const int SYMBOL_K = 11;
		public const int SYMBOL_BONUS = 12;
		/// <summary>
		/// The multiplied wilds sit after SYMBOL_BONUS rather than next to SYMBOL_WILD, so a test
		/// against SYMBOL_WILD alone matches only the plain wild.
		/// </summary>
		public const int SYMBOL_WILD_2X = 13;
		public const int SYMBOL_WILD_3X = 14;
		public const int SYMBOL_COUNT = 15;
		
		/// <summary>
		/// Six reels by four rows gives 24 visible cells.
		/// </summary>
		public const int NUM_OF_REELS = 6;
		public const int NUM_OF_ROWS = 4;
		
		public const int NUMBER_OF_PAYCHARTS = 4;
		public const int NUMBER_OF_INFOTEXTS = 4;
		
		/// <summary>
		/// Coordinate indices run without gaps from 0 to 63, with COORDS_COUNT as the table length.
		/// Reels are listed in reverse, so reel n maps to index 8 - n: reel 1 is 7 and reel 6 is 2.
		/// </summary>
		public const int COORDS_GameWindow = 0;
		public const int COORDS_CenterScreen = 1;
		public const int COORDS_Reel06 = 2;
		public const int COORDS_Reel05 = 3;
		public const int COORDS_Reel04 = 4;
		public const int COORDS_Reel03 = 5;
		public const int COORDS_Reel02 = 6;
		public const int COORDS_Reel01 = 7;
		public const int COORDS_SampleSymbolSize = 8;
		public const int COORDS_WSBonusTriggeredRect = 9;
		public const int COORDS_MiniReelBkgRect = 10;
		public const int COORDS_WSTouchToStartRect = 11;
		public const int COORDS_WSFreeSpinsAwardedRect = 12;
		public const int COORDS_WSMultiSpinsRect = 13;
		/// <summary>
		/// Each name holds a two-digit reel and row, also in descending order, so the index is 14 +
		/// (6 - reel) * 4 + (4 - row). For example, 0503 gives 14 + 4 + 1 = 19, and 0101 gives 37.
		/// </summary>
		public const int COORDS_MiniReelSymbolBkgRect0604 = 14;
		public const int COORDS_MiniReelSymbolBkgRect0603 = 15;
		public const int COORDS_MiniReelSymbolBkgRect0602 = 16;
		public const int COORDS_MiniReelSymbolBkgRect0601 = 17;
		public const int COORDS_MiniReelSymbolBkgRect0504 = 18;
		public const int COORDS_MiniReelSymbolBkgRect0503 = 19;
		public const int COORDS_MiniReelSymbolBkgRect0502 = 20;
		public const int COORDS_MiniReelSymbolBkgRect0501 = 21;
		public const int COORDS_MiniReelSymbolBkgRect0404 = 22;
		public const int COORDS_MiniReelSymbolBkgRect0403 = 23;
		public const int COORDS_MiniReelSymbolBkgRect0402 = 24;
		public const int COORDS_MiniReelSymbolBkgRect0401 = 25;
		public const int COORDS_MiniReelSymbolBkgRect0304 = 26;
		public const int COORDS_MiniReelSymbolBkgRect0303 = 27;
		public const int COORDS_MiniReelSymbolBkgRect0302 = 28;
		public const int COORDS_MiniReelSymbolBkgRect0301 = 29;
		public const int COORDS_MiniReelSymbolBkgRect0204 = 30;
		public const int COORDS_MiniReelSymbolBkgRect0203 = 31;
		public const int COORDS_MiniReelSymbolBkgRect0202 = 32;
		public const int COORDS_MiniReelSymbolBkgRect0201 = 33;
		public const int COORDS_MiniReelSymbolBkgRect0104 = 34;
		public const int COORDS_MiniReelSymbolBkgRect0103 = 35;
		public const int COORDS_MiniReelSymbolBkgRect0102 = 36;
		public const int COORDS_MiniReelSymbolBkgRect0101 = 37;
		/// <summary>
		/// Win-stack rects descend the same way, with the index equal to 44 - n: Six is 38 and One
		/// is 43.
		/// </summary>
		public const int COORDS_WinStackSymbolSixRect = 38;
		public const int COORDS_WinStackSymbolFiveRect = 39;
		public const int COORDS_WinStackSymbolFourRect = 40;
		public const int COORDS_WinStackSymbolThreeRect = 41;
		public const int COORDS_WinStackSymbolTwoRect = 42;
		public const int COORDS_WinStackSymbolOneRect = 43;
		public const int COORDS_MiniBonusGuarantee = 44;
		public const int COORDS_FSTallyFontRect = 45;
		public const int COORDS_PaysTallyFontRect = 46;
		public const int COORDS_WinStackWinningPayTxtRect = 47;
		public const int COORDS_WinStackCombinationTxtRect = 48;
		public const int COORDS_MiniSymbolHighlightRect = 49;
		public const int COORDS_BonusMiniSymbolRect = 50;
		public const int COORDS_WinStackPaysTxtRect = 51;
		public const int COORDS_WinStackBonusTxtRect = 52;
		public const int COORDS_FSAwardedTallyFontRect = 53;
		public const int COORDS_AnywayPayRect = 54;
		public const int COORDS_ScatterPayRect = 55;
		public const int COORDS_VanishingPoint = 56;
		/// <summary>
		/// Ways-text entries follow the index 63 - n, so 06 is 57 and 01 is 62.
		/// </summary>
		public const int COORDS_WaysText06 = 57;
		public const int COORDS_WaysText05 = 58;
		public const int COORDS_WaysText04 = 59;
		public const int COORDS_WaysText03 = 60;
		public const int COORDS_WaysText02 = 61;
		public const int COORDS_WaysText01 = 62;
		public const int COORDS_BGBonusGuarantee = 63;
		public const int COORDS_COUNT = 64;
		
		/// <summary>
		/// The value 100 lies outside both the symbol range (0 to 14) and the coordinate range (0
		/// to 63).
		/// </summary>
		public const int BONUS_CHANGE_WILDS = 100;
	}
}
