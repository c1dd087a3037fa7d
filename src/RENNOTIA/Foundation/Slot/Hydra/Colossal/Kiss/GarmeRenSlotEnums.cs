/*
 * Defines integer identifiers for symbols, coordinate slots, reel sets and two bonus steps as
 * compile-time constants on one class. Each chained constant is its predecessor plus one, so each
 * group forms a gap-free run from zero, and each count is the last value plus one. Inserting or
 * removing a member renumbers everything after it in that chain, including counts derived from the
 * tail. The main and colossal symbols share one numbering space, with the colossal run continuing
 * straight after the main one.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
    /// <summary>
    /// Holds only public constants, with no instance state or methods.
    /// </summary>
    public class GarmeRenSlotEnums
    {
        /// <summary>
        /// Main symbol ids run from 0 for the wild to 22 for MAIN_SYMBOL_CLUMP_D. Following the
        /// chain gives starchild A to D the values 1 to 4 and demon A to D the values 5 to 8.
        /// </summary>
        public const int MAIN_WILD_SYMBOL = 0;

        public const int MAIN_STARCHILD_SYMBOL_A = 1;

        public const int MAIN_STARCHILD_SYMBOL_B = MAIN_STARCHILD_SYMBOL_A + 1;

        public const int MAIN_STARCHILD_SYMBOL_C = MAIN_STARCHILD_SYMBOL_B + 1;

        public const int MAIN_STARCHILD_SYMBOL_D = MAIN_STARCHILD_SYMBOL_C + 1;

        public const int MAIN_DEMON_SYMBOL_A = MAIN_STARCHILD_SYMBOL_D + 1;

        public const int MAIN_DEMON_SYMBOL_B = MAIN_DEMON_SYMBOL_A + 1;
        
        public const int MAIN_DEMON_SYMBOL_C = MAIN_DEMON_SYMBOL_B + 1;

        public const int MAIN_DEMON_SYMBOL_D = MAIN_DEMON_SYMBOL_C + 1;

        /// <summary>
        /// Tongue through jack take 9 to 16, bonus A and B take 17 and 18, and the four clump ids
        /// take 19 to 22.
        /// </summary>
        public const int MAIN_TONGUE_SYMBOL = MAIN_DEMON_SYMBOL_D + 1;

        public const int MAIN_GROUPIE_SYMBOL = MAIN_TONGUE_SYMBOL + 1;

        public const int MAIN_GUITAR_SYMBOL = MAIN_GROUPIE_SYMBOL + 1;

        public const int MAIN_BADGE_SYMBOL = MAIN_GUITAR_SYMBOL + 1;

        public const int MAIN_ACE_SYMBOL = MAIN_BADGE_SYMBOL + 1;

        public const int MAIN_KING_SYMBOL = MAIN_ACE_SYMBOL + 1;

        public const int MAIN_QUEEN_SYMBOL = MAIN_KING_SYMBOL + 1;

        public const int MAIN_JACK_SYMBOL = MAIN_QUEEN_SYMBOL + 1;

        public const int MAIN_BONUS_SYMBOL_A = MAIN_JACK_SYMBOL + 1;

        public const int MAIN_BONUS_SYMBOL_B = MAIN_BONUS_SYMBOL_A + 1;

        public const int MAIN_SYMBOL_CLUMP_A = MAIN_BONUS_SYMBOL_B + 1;

        public const int MAIN_SYMBOL_CLUMP_B = MAIN_SYMBOL_CLUMP_A + 1;

        public const int MAIN_SYMBOL_CLUMP_C = MAIN_SYMBOL_CLUMP_B + 1;

        public const int MAIN_SYMBOL_CLUMP_D = MAIN_SYMBOL_CLUMP_C + 1;

        /// <summary>
        /// Colossal ids start right after the last main id, at 23, so any symbol id of 23 or more
        /// is colossal and any id below it is main.
        /// </summary>
        public const int COLOSSAL_WILD_SYMBOL = MAIN_SYMBOL_CLUMP_D + 1;

        /// <summary>
        /// The colossal starchild and demon runs have eight letters each (24 to 31 and 32 to 39),
        /// against four each in the main set. So the gap between a main id and its same-named
        /// colossal id is not fixed: the wild goes from 0 to 23, an offset of 23, while the tongue
        /// goes from 9 to 40, an offset of 31.
        /// </summary>
        public const int COLOSSAL_STARCHILD_SYMBOL_A = COLOSSAL_WILD_SYMBOL + 1;

        public const int COLOSSAL_STARCHILD_SYMBOL_B = COLOSSAL_STARCHILD_SYMBOL_A + 1;

        public const int COLOSSAL_STARCHILD_SYMBOL_C = COLOSSAL_STARCHILD_SYMBOL_B + 1;

        public const int COLOSSAL_STARCHILD_SYMBOL_D = COLOSSAL_STARCHILD_SYMBOL_C + 1;

        public const int COLOSSAL_STARCHILD_SYMBOL_E = COLOSSAL_STARCHILD_SYMBOL_D + 1;

        public const int COLOSSAL_STARCHILD_SYMBOL_F = COLOSSAL_STARCHILD_SYMBOL_E + 1;

        public const int COLOSSAL_STARCHILD_SYMBOL_G = COLOSSAL_STARCHILD_SYMBOL_F + 1;

        public const int COLOSSAL_STARCHILD_SYMBOL_H = COLOSSAL_STARCHILD_SYMBOL_G + 1;

        public const int COLOSSAL_DEMON_SYMBOL_A = COLOSSAL_STARCHILD_SYMBOL_H + 1;

        public const int COLOSSAL_DEMON_SYMBOL_B = COLOSSAL_DEMON_SYMBOL_A + 1;

        public const int COLOSSAL_DEMON_SYMBOL_C = COLOSSAL_DEMON_SYMBOL_B + 1;

        public const int COLOSSAL_DEMON_SYMBOL_D = COLOSSAL_DEMON_SYMBOL_C + 1;

        public const int COLOSSAL_DEMON_SYMBOL_E = COLOSSAL_DEMON_SYMBOL_D + 1;

        public const int COLOSSAL_DEMON_SYMBOL_F = COLOSSAL_DEMON_SYMBOL_E + 1;

        public const int COLOSSAL_DEMON_SYMBOL_G = COLOSSAL_DEMON_SYMBOL_F + 1;

        public const int COLOSSAL_DEMON_SYMBOL_H = COLOSSAL_DEMON_SYMBOL_G + 1;

        public const int COLOSSAL_TONGUE_SYMBOL = COLOSSAL_DEMON_SYMBOL_H + 1;

        public const int COLOSSAL_GROUPIE_SYMBOL = COLOSSAL_TONGUE_SYMBOL + 1;

        public const int COLOSSAL_GUITAR_SYMBOL = COLOSSAL_GROUPIE_SYMBOL + 1;

        public const int COLOSSAL_BADGE_SYMBOL = COLOSSAL_GUITAR_SYMBOL + 1;

        public const int COLOSSAL_ACE_SYMBOL = COLOSSAL_BADGE_SYMBOL + 1;

        public const int COLOSSAL_KING_SYMBOL = COLOSSAL_ACE_SYMBOL + 1;

        public const int COLOSSAL_QUEEN_SYMBOL = COLOSSAL_KING_SYMBOL + 1;

        public const int COLOSSAL_JACK_SYMBOL = COLOSSAL_QUEEN_SYMBOL + 1;

        /// <summary>
        /// Bonus A and B are 48 and 49, and clumps A to H follow at 50 to 57, ending the colossal
        /// range.
        /// </summary>
        public const int COLOSSAL_BONUS_SYMBOL_A = COLOSSAL_JACK_SYMBOL + 1;

        public const int COLOSSAL_BONUS_SYMBOL_B = COLOSSAL_BONUS_SYMBOL_A + 1;

        public const int COLOSSAL_SYMBOL_CLUMP_A = COLOSSAL_BONUS_SYMBOL_B + 1;

        public const int COLOSSAL_SYMBOL_CLUMP_B = COLOSSAL_SYMBOL_CLUMP_A + 1;

        public const int COLOSSAL_SYMBOL_CLUMP_C = COLOSSAL_SYMBOL_CLUMP_B + 1;

        public const int COLOSSAL_SYMBOL_CLUMP_D = COLOSSAL_SYMBOL_CLUMP_C + 1;

        public const int COLOSSAL_SYMBOL_CLUMP_E = COLOSSAL_SYMBOL_CLUMP_D + 1;

        public const int COLOSSAL_SYMBOL_CLUMP_F = COLOSSAL_SYMBOL_CLUMP_E + 1;

        public const int COLOSSAL_SYMBOL_CLUMP_G = COLOSSAL_SYMBOL_CLUMP_F + 1;

        public const int COLOSSAL_SYMBOL_CLUMP_H = COLOSSAL_SYMBOL_CLUMP_G + 1;

        /// <summary>
        /// Equals 23, the number of main ids from 0 to 22.
        /// </summary>
        public const int MAIN_SYMBOL_COUNT = (MAIN_SYMBOL_CLUMP_D + 1);

        /// <summary>
        /// Equals 58, one past the last colossal id 57, so symbol ids here run from 0 to 57.
        /// </summary>
        public const int COUNT_SYMBOL_TOTAL = (COLOSSAL_SYMBOL_CLUMP_H + 1);

        /// <summary>
        /// 58 minus 23 gives 35 colossal ids, covering 23 to 57.
        /// </summary>
        public const int COUNT_SYMBOL_COLOSSAL = (COUNT_SYMBOL_TOTAL - MAIN_SYMBOL_COUNT);

        //Coords
        public const int COORDS_Reelplate = 0;
        /// <summary>
        /// Coordinate slot ids form their own run, from 0 for Reelplate to 34 for BigWinFire_End.
        /// These values overlap the symbol ids, so a bare number does not tell which kind it is.
        /// </summary>
        public const int COORDS_MainReelframe = COORDS_Reelplate + 1;
        public const int COORDS_ColossalReelframe = COORDS_MainReelframe + 1;

        public const int COORDS_Dash = COORDS_ColossalReelframe + 1;
        public const int COORDS_Message_FontRect = COORDS_Dash + 1;
        public const int COORDS_Credits_FontRect = COORDS_Message_FontRect + 1;
        public const int COORDS_TotalBet_FontRect = COORDS_Credits_FontRect + 1;
        public const int COORDS_Win_FontRect = COORDS_TotalBet_FontRect + 1;
        public const int COORDS_HelpButton = COORDS_Win_FontRect + 1;
        public const int COORDS_SpinButton = COORDS_HelpButton + 1;
        public const int COORDS_Logos = COORDS_SpinButton + 1;
        public const int COORDS_LogoClipRect = COORDS_Logos + 1;

        public const int COORDS_ReelplateFS = COORDS_LogoClipRect + 1;
        public const int COORDS_Speakers = COORDS_ReelplateFS + 1;
        public const int COORDS_FSDash = COORDS_Speakers + 1;
        public const int COORDS_FreeSpinsRemaining_FontRect = COORDS_FSDash + 1;

        /// <summary>
        /// Start, End and FontRect take 16, 17 and 18. The free spins awarded group that follows
        /// takes 19 to 22, with Overshoot placed between its Start and End.
        /// </summary>
        public const int COORDS_DropDownPanel_Start = COORDS_FreeSpinsRemaining_FontRect + 1;
        public const int COORDS_DropDownPanel_End = COORDS_DropDownPanel_Start + 1;
        public const int COORDS_DropDown_FontRect = COORDS_DropDownPanel_End + 1;

        public const int COORDS_FreeSpinsAwarded_Start = COORDS_DropDown_FontRect + 1;
        public const int COORDS_FreeSpinsAwarded_Overshoot = COORDS_FreeSpinsAwarded_Start + 1;
        public const int COORDS_FreeSpinsAwarded_End = COORDS_FreeSpinsAwarded_Overshoot + 1;
        public const int COORDS_FreeSpinsAwarded_FontRect = COORDS_FreeSpinsAwarded_End + 1;

        /// <summary>
        /// The flame, beam and win plate slots run from TopFlames at 23 to BigWinFire_End at 34.
        /// </summary>
        public const int COORDS_TopFlames = COORDS_FreeSpinsAwarded_FontRect + 1;
        public const int COORDS_BigWinBeam_Left = COORDS_TopFlames + 1;
        public const int COORDS_BigWinBeam_Right = COORDS_BigWinBeam_Left + 1;

        public const int COORDS_MegaWinPlate = COORDS_BigWinBeam_Right + 1;
        public const int COORDS_MegaWin_FontRect = COORDS_MegaWinPlate + 1;

        public const int COORDS_SuperWinPlate = COORDS_MegaWin_FontRect + 1;
        public const int COORDS_SuperWin_FontRect = COORDS_SuperWinPlate + 1;

        public const int COORDS_BigWinPlate = COORDS_SuperWin_FontRect + 1;
        public const int COORDS_BigWin_FontRect = COORDS_BigWinPlate + 1;
        public const int COORDS_BigWinText = COORDS_BigWin_FontRect + 1;
        public const int COORDS_BigWinFire_Start = COORDS_BigWinText + 1;
        public const int COORDS_BigWinFire_End = COORDS_BigWinFire_Start + 1;

        /// <summary>
        /// Equals 35, one past BigWinFire_End at 34.
        /// </summary>
        public const int COORDS_COUNT = (COORDS_BigWinFire_End + 1);


        /// <summary>
        /// Equals 22, one less than MAIN_SYMBOL_COUNT. FIRST_COLOSSAL_SYMBOL below is 23, the same
        /// value as COLOSSAL_WILD_SYMBOL and MAIN_SYMBOL_COUNT.
        /// </summary>
        public const int LAST_MAIN_SYMBOL = (MAIN_SYMBOL_CLUMP_D);
        public const int FIRST_COLOSSAL_SYMBOL = (LAST_MAIN_SYMBOL + 1);

        /// <summary>
        /// Reel set ids are 0 and 1, and REEL_SET_COUNT is 2. This numbering is separate from the
        /// symbols and coordinates.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = REEL_SET_FREE+1;

        /// <summary>
        /// The two bonus ids are fixed literals, 300 and 301, rather than chained values. They stay
        /// put when other groups change, and they lie above every symbol and coordinate id defined
        /// here.
        /// </summary>
        public const int BONUS_WAIT_FOR_TRANSFER_ANIM = 300;

        public const int BONUS_DO_SWITCH_SYMBOLS = 301;
    }
}
