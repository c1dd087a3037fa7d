/*
 * Holds integer constants for the game: reel-set indices, watermark settings, symbol ids and
 * indices into a table of screen coordinates. Each group is numbered from zero without gaps, and a
 * COUNT constant one past the last member gives its size. REELSET_MAIN and REELSET_FREE match the
 * 0 and 1 slots that CoolJewelsMathClass uses for iReelProbs, and SYMBOL_COUNT matches the 14
 * paytable rows read in InitSymbolPays.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays.CoolJewels
{
	public class CoolJewelsSlotEnums
	{
		/// <summary>
		/// Used as the first index of the reel probability table, so REELSET_COUNT of 2 is the
		/// length of its outer array.
		/// </summary>
		public const int REELSET_MAIN = 0;
		public const int REELSET_FREE = 1;
		public const int REELSET_COUNT = 2;

		public const int WATERMARK_STYLE_IDENTICAL = 4;

		/// <summary>
		/// Two values only, so code can treat the origin as a left or right choice.
		/// </summary>
		public const int WATERMARK_ORIGIN_LEFT = 0;
		public const int WATERMARK_ORIGIN_RIGHT = 1;

		#region Symbols
		/// <summary>
		/// Symbol ids run 0 to 13, and an id also selects the matching row of the pay table.
		/// </summary>
		public const int SYMBOL_WILD_PINK_SQUARE = 0;
		public const int SYMBOL_WILD_BLUE_CROSS = 1;
		public const int SYMBOL_WILD_GREEN_X = 2;
		public const int SYMBOL_A_10X_DIAMOND = 3;
		public const int SYMBOL_B_PURPLE_SQUARE = 4;
		public const int SYMBOL_C_ORANGE_CIRCLE = 5;
		public const int SYMBOL_D_BLUE_DIAMOND = 6;
		public const int SYMBOL_E_YELLOW_TRIANGLE = 7;
		public const int SYMBOL_F_PINK_TEARDROP = 8;
		public const int SYMBOL_G_TEAL_PENTAGON = 9;
		public const int SYMBOL_H_GREEN_OCTAGON = 10;
		public const int SYMBOL_I_RED_HEXAGON = 11;
		public const int SYMBOL_SUPER_WILD = 12;
		public const int SYMBOL_BONUS = 13;
		/// <summary>
		/// One past the last symbol id, so it can size arrays indexed by symbol or end a loop over
		/// them.
		/// </summary>
		public const int SYMBOL_COUNT = 14;
		#endregion

		#region COORDS
		/// <summary>
		/// Each COORDS value indexes one entry of a coordinates table, and the values run without
		/// gaps from 0 to 75.
		/// </summary>
		public const int COORDS_FSReelPlate = 0;
		public const int COORDS_FSReelFrame = 1;

		public const int COORDS_BaseReelPlate = 2;
		public const int COORDS_BaseReelFrame = 3;

		public const int COORDS_InfoText1 = 4;
		public const int COORDS_InfoText2 = 5;

		public const int COORDS_WaterMarkBottom = 6;
		public const int COORDS_WaterMarkTop = 7;

		public const int COORDS_WaterMarkBottomInfo_Single = 8;

		public const int COORDS_WaterMarkBottomInfo_Double1 = 9;
		public const int COORDS_WaterMarkBottomInfo_Double2 = 10;

		public const int COORDS_WaterMarkTopInfo_Single = 11;

		public const int COORDS_WaterMarkTopInfo_Double1 = 12;
		public const int COORDS_WaterMarkTopInfo_Double2 = 13;

		public const int COORDS_And = 14;

		public const int COORDS_Reel1 = 15;
		public const int COORDS_Reel2 = 16;
		public const int COORDS_Reel3 = 17;
		public const int COORDS_Reel4 = 18;
		public const int COORDS_Reel5 = 19;
		public const int COORDS_Reel6 = 20;

		public const int COORDS_SampleSymbol_86x86 = 21;
		
		public const int COORDS_Logo = 22;

		public const int COORDS_FSAwarded = 23;
		public const int COORDS_FSAwardedFontRect = 24;

		public const int COORDS_MeterFill = 25;
		public const int COORDS_MeterOutline = 26;

		public const int COORDS_WhiteDash1 = 27;
		public const int COORDS_WhiteDash2 = 28;
		public const int COORDS_WhiteDash3 = 29;
		public const int COORDS_WhiteDash4 = 30;
		public const int COORDS_WhiteDash5 = 31;
		public const int COORDS_WhiteDash6 = 32;
		public const int COORDS_WhiteDash7 = 33;
		public const int COORDS_WhiteDash8 = 34;
		public const int COORDS_WhiteDash9 = 35;
		public const int COORDS_WhiteDash10 = 36;
		public const int COORDS_WhiteDash11 = 37;

		public const int COORDS_FSMeterFill = 38;

		/// <summary>
		/// Numbered in reverse: Dash7 has the lowest index, 39, and Dash1 the highest, 45, so a
		/// loop from 39 to 45 goes from dash 7 down to dash 1.
		/// </summary>
		public const int COORDS_DkBlueDash7_FSThermometer = 39;
		public const int COORDS_DkBlueDash6_FSThermometer = 40;
		public const int COORDS_DkBlueDash5_FSThermometer = 41;
		public const int COORDS_DkBlueDash4_FSThermometer = 42;
		public const int COORDS_DkBlueDash3_FSThermometer = 43;
		public const int COORDS_DkBlueDash2_FSThermometer = 44;
		public const int COORDS_DkBlueDash1_FSThermometer = 45;

		public const int COORDS_FSThermometer = 46;

		public const int COORDS_FSFontRect1 = 47;
		public const int COORDS_FSFontRect2 = 48;
		public const int COORDS_FSFontRect3 = 49;
		public const int COORDS_FSFontRect4 = 50;
		public const int COORDS_FSFontRect5 = 51;

		public const int COORDS_FSBonusLandingLocation1 = 52;
		public const int COORDS_FSBonusLandingLocation2 = 53;
		public const int COORDS_FSBonusLandingLocation3 = 54;

		public const int COORDS_Plus = 55;
		public const int COORDS_MeterOutlineFlash_Left = 56;
		public const int COORDS_MeterOutlineFlash_Right = 57;

		public const int COORDS_FreeSpins = 58;
		public const int COORDS_PayPerSymbol = 59;

		/// <summary>
		/// Twelve pulse entries fill indices 60 to 71, one after another.
		/// </summary>
		public const int COORDS_MeterPulse1 = 60;
		public const int COORDS_MeterPulse2 = 61;
		public const int COORDS_MeterPulse3 = 62;
		public const int COORDS_MeterPulse4 = 63;
		public const int COORDS_MeterPulse5 = 64;
		public const int COORDS_MeterPulse6 = 65;
		public const int COORDS_MeterPulse7 = 66;
		public const int COORDS_MeterPulse8 = 67;
		public const int COORDS_MeterPulse9 = 68;
		public const int COORDS_MeterPulse10 = 69;
		public const int COORDS_MeterPulse11 = 70;
		public const int COORDS_MeterPulse12 = 71;

		public const int COORDS_CreditsWonPopUpFontRect = 72;
		public const int COORDS_EncouragementWordFontRect = 73;
		public const int COORDS_ThermometerClipRect_Left = 74;
		public const int COORDS_ThermometerClipRect_Right = 75;

		/// <summary>
		/// One past the last coordinate index, 75, so a table sized by it holds every COORDS entry.
		/// </summary>
		public const int COORDS_COUNT = 76;
		#endregion
	}
}
