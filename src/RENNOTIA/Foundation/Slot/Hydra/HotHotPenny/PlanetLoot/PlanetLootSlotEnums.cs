/*
 * Holds integer index constants for a five-reel slot game, in three independent numbering schemes:
 * symbol ids, static frame indices and screen coordinate indices. Each scheme runs densely from 0
 * and ends with a COUNT constant equal to its number of entries. The static frame scheme repeats
 * the symbol order in four blocks of eleven, so a frame index can be derived from a symbol id plus
 * a block offset.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.HotHotPenny.PlanetLoot
{
    /// <summary>
    /// Only const ints live here, so every value is read through the class name and no instance
    /// state exists.
    /// </summary>
    public class PlanetLootSlotEnums
    {
        /// <summary>
        /// Symbol ids run from 0 to 10 with no gaps, and the static frame blocks below depend on
        /// this exact order.
        /// </summary>
        public const int SYMBOL_WILD      = 0;
        public const int SYMBOL_ROCKET    = 1;
        public const int SYMBOL_WOMAN     = 2;
        public const int SYMBOL_MAN       = 3;
        public const int SYMBOL_DRILL     = 4;
        public const int SYMBOL_SHIP      = 5;
        public const int SYMBOL_ROVER     = 6;
        public const int SYMBOL_PURPCRYSTAL = 7;
        public const int SYMBOL_GRNCRYSTAL  = 8;
        public const int SYMBOL_GUN         = 9;
        public const int SYMBOL_BONUS       = 10;
        /// <summary>
        /// Eleven is one past the last id, so a loop from 0 to SYMBOL_COUNT - 1 visits every
        /// symbol, and it is also the stride between frame blocks.
        /// </summary>
        public const int SYMBOL_COUNT       = 11;

        /// <summary>
        /// In the first block each frame index equals its symbol id, for example the drill is 4 in
        /// both schemes.
        /// </summary>
        public const int STATIC_FRAMES_WILD   = 0;
        public const int STATIC_FRAMES_ROCKET = 1;
        public const int STATIC_FRAMES_WOMAN  = 2;
        public const int STATIC_FRAMES_MAN    = 3;
        public const int STATIC_FRAMES_DRILL  = 4;
        public const int STATIC_FRAMES_SHIP   = 5;
        public const int STATIC_FRAMES_ROVER  = 6;
        public const int STATIC_FRAMES_PURPCRYSTAL = 7;
        public const int STATIC_FRAMES_GRNCRYSTAL  = 8;
        public const int STATIC_FRAMES_GUN         = 9;
        public const int STATIC_FRAMES_BONUS       = 10;
        /// <summary>
        /// The BLUE block starts at 11, which equals SYMBOL_COUNT, so its index is 11 plus the
        /// symbol id, for example the man is 11 + 3 = 14.
        /// </summary>
        public const int STATIC_FRAMES_BLUE_WILD   = 11;
        public const int STATIC_FRAMES_BLUE_ROCKET = 12;
        public const int STATIC_FRAMES_BLUE_WOMAN  = 13;
        public const int STATIC_FRAMES_BLUE_MAN    = 14;
        public const int STATIC_FRAMES_BLUE_DRILL  = 15;
        public const int STATIC_FRAMES_BLUE_SHIP   = 16;
        public const int STATIC_FRAMES_BLUE_ROVER  = 17;
        public const int STATIC_FRAMES_BLUE_PURPCRYSTAL = 18;
        public const int STATIC_FRAMES_BLUE_GRNCRYSTAL  = 19;
        public const int STATIC_FRAMES_BLUE_GUN         = 20;
        public const int STATIC_FRAMES_BLUE_BONUS       = 21;
        /// <summary>
        /// The FS block starts at 2 × 11 = 22, for example the gun is 22 + 9 = 31.
        /// </summary>
        public const int STATIC_FRAMES_FS_WILD   = 22;
        public const int STATIC_FRAMES_FS_ROCKET = 23;
        public const int STATIC_FRAMES_FS_WOMAN  = 24;
        public const int STATIC_FRAMES_FS_MAN    = 25;
        public const int STATIC_FRAMES_FS_DRILL  = 26;
        public const int STATIC_FRAMES_FS_SHIP   = 27;
        public const int STATIC_FRAMES_FS_ROVER  = 28;
        public const int STATIC_FRAMES_FS_PURPCRYSTAL = 29;
        public const int STATIC_FRAMES_FS_GRNCRYSTAL  = 30;
        public const int STATIC_FRAMES_FS_GUN         = 31;
        public const int STATIC_FRAMES_FS_BONUS       = 32;
        /// <summary>
        /// The FSBLUE block starts at 3 × 11 = 33, for example the bonus is 33 + 10 = 43.
        /// </summary>
        public const int STATIC_FRAMES_FSBLUE_WILD   = 33;
        public const int STATIC_FRAMES_FSBLUE_ROCKET = 34;
        public const int STATIC_FRAMES_FSBLUE_WOMAN  = 35;
        public const int STATIC_FRAMES_FSBLUE_MAN    = 36;
        public const int STATIC_FRAMES_FSBLUE_DRILL  = 37;
        public const int STATIC_FRAMES_FSBLUE_SHIP   = 38;
        public const int STATIC_FRAMES_FSBLUE_ROVER  = 39;
        public const int STATIC_FRAMES_FSBLUE_PURPCRYSTAL = 40;
        public const int STATIC_FRAMES_FSBLUE_GRNCRYSTAL  = 41;
        public const int STATIC_FRAMES_FSBLUE_GUN         = 42;
        public const int STATIC_FRAMES_FSBLUE_BONUS       = 43;
        /// <summary>
        /// Four blocks of eleven give 44, one past the last frame index.
        /// </summary>
        public const int STATIC_FRAMES_COUNT       = 44;

        /// <summary>
        /// Coordinate indices run from 0 to 35 and do not follow symbol order.
        /// </summary>
        public const int COORDS_FSCreditsFontRect = 0;
        public const int COORDS_FSTotalBetFontRect = 1;
        public const int COORDS_FSBonusWonFontRect = 2;
        public const int COORDS_FSBonusReelsInPlayAnim = 3;
        public const int COORDS_FSSpinsRemainingAnim = 4;
        /// <summary>
        /// The FS reels are contiguous, so reel n sits at COORDS_FSReel1 + n - 1, for example reel
        /// 3 gives 5 + 2 = 7.
        /// </summary>
        public const int COORDS_FSReel1    = 5;
        public const int COORDS_FSReel2    = 6;
        public const int COORDS_FSReel3    = 7;
        public const int COORDS_FSReel4    = 8;
        public const int COORDS_FSReel5    = 9;
        public const int COORDS_CreditMeter = 10;
        public const int COORDS_PaidMeter   = 11;
        public const int COORDS_TotalbetMeter = 12;
        public const int COORDS_CreditFontRect   = 13;
        public const int COORDS_TotalBetFontRect = 14;
        public const int COORDS_PaidFontRect     = 15;
        public const int COORDS_HHPLogo = 16;
        public const int COORDS_SpinButton = 17;
        public const int COORDS_MaxBetButton = 18;
        public const int COORDS_HelpPaytablesButton = 19;
        public const int COORDS_FSSpinsRemainingDenomFontRect = 20;
        public const int COORDS_HHPModeLogo = 21;
        public const int COORDS_InfoText    = 22;
        /// <summary>
        /// The main reels are also contiguous, so reel n sits at COORDS_Reel1 + n - 1, for example
        /// reel 5 gives 23 + 4 = 27.
        /// </summary>
        public const int COORDS_Reel1    = 23;
        public const int COORDS_Reel2    = 24;
        public const int COORDS_Reel3    = 25;
        public const int COORDS_Reel4    = 26;
        public const int COORDS_Reel5    = 27;
        public const int COORDS_CollectButton = 28;
        public const int COORDS_RetriggerAnim = 29;
        public const int COORDS_CreditsWonFontRect = 30;
        public const int COORDS_HelpPage06 = 31;
        public const int COORDS_HelpReturnButton = 32;
        public const int COORDS_HelpPreviousButton = 33;
        public const int COORDS_HelpNextButton = 34;
        public const int COORDS_ChangeDenom = 35;
        /// <summary>
        /// 36 is one past the last coordinate index, 35.
        /// </summary>
        public const int COORDS_COUNT      = 36;
    }
}
