/*
 * Integer constants shared by the game: symbol ids 0 to 12, which index the reel strips, pay rows
 * and asset arrays, and coordinate ids 0 to 14 for the screen layout. Each COUNT value is one more
 * than the highest id in its group, and SYMBOL_COUNT sizes the animation arrays in the asset map.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.DashingDolphins {

    /// <summary>
    /// DashingDolphins Slot Symbol Enums.
    /// </summary>
    public class DashingDolphinsSlotEnums {
        public const int SYMBOL_WILD_CLOWNFISH = 0;
        public const int SYMBOL_FEATURE_WILD_DOLPHIN = 1;
        public const int SYMBOL_A_PURPLE_TANG = 2;
        public const int SYMBOL_B_CORALFISH = 3;
        public const int SYMBOL_C_TRIGGERFISH = 4;
        public const int SYMBOL_D_SEAHORSE = 5;
        public const int SYMBOL_E_HERMIT_CRAB = 6;
        public const int SYMBOL_F_SPADE = 7;
        public const int SYMBOL_G_CLUB = 8;
        public const int SYMBOL_H_DIAMOND = 9;
        public const int SYMBOL_I_HEART = 10;
        /// <summary>
        /// A placeholder on the reel strips that ChangeClumpSymbols overwrites with a drawn symbol
        /// each time SetReelProbs refreshes the strips.
        /// </summary>
        public const int SYMBOL_J_CLUMP = 11;
        public const int SYMBOL_BONUS = 12;

        public const int SYMBOL_COUNT = 13;

        public const int BONUS_NUDGE = 0;

        public const int COORDS_960x600Guide = 0;
        public const int COORDS_TestSymbol142x116 = 1;
        /// <summary>
        /// The five reel areas take consecutive ids, 2 to 6, from reel 1 to reel 5.
        /// </summary>
        public const int COORDS_Reel1 = 2;
        public const int COORDS_Reel2 = 3;
        public const int COORDS_Reel3 = 4;
        public const int COORDS_Reel4 = 5;
        public const int COORDS_Reel5 = 6;
        public const int COORDS_FreeSpinsFontRect = 7;
        public const int COORDS_MessageBarFontRect = 8;
        public const int COORDS_CreditsFontRect = 9;
        public const int COORDS_BetFontRect = 10;
        public const int COORDS_WinFontRect = 11;
        public const int COORDS_ChangeDenomFontRect = 12;
        public const int COORDS_HelpPage = 13;
        public const int COORDS_StartBonusbuttonHelpPage04 = 14;
        public const int COORDS_COUNT = 15;

        public DashingDolphinsSlotEnums(){}
    }
}
