/*
 * Names the integer constants shared by the Blade HD slot game: reel set indices, bonus graphic
 * identifiers and two groups of layout coordinate indices. Each indexed group runs from zero
 * without gaps and ends in a sentinel equal to its entry count, so callers can size tables or
 * bound loops with it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
    /// <summary>
    /// Holds only compile-time constants and no state, so the values are inlined wherever they are
    /// referenced.
    /// </summary>
    public class HydraBladeSlotGameEnumsHD
    {
        // Reel Sets:
        public const int REEL_SET_MAIN        = 0;
        public const int REEL_SET_FREE        = 1;
        /// <summary>
        /// Equals the number of reel sets, one past FREE; a new reel set takes the value 2 and this
        /// rises to 3.
        /// </summary>
        public const int REEL_SET_MAX         = 2;

    // Layout Enums:

        // UI Bonus Graphics: 
        public const int BONUS_FREE_SPINS        = 92;
        public const int BONUS_TRANS_IN     = 93;
        public const int BONUS_TRANS_OUT    = 94;
        public const int BONUS_RETRIGGER    = 95;
	public const int BONUS_TALLY	    	= 96;
        public const int BONUS_CLICK_TO_CONTINUE    = 97;

        //000
        public const int COORDS_BLADE_REELPLATE_MAX            = 0;
        public const int COORDS_BLADE_REELPLATE_MIN            = 1;
        public const int COORDS_BLADE_WINSTACK_PANEL           = 2;
        public const int COORDS_BLADE_LEFT_LINE_PANEL          = 3;
        public const int COORDS_BLADE_RIGHT_LINE_PANEL         = 4;
        public const int COORDS_BLADE_WINSTACK_MINI_REEL       = 5;
        public const int COORDS_BLADE_LINES_LEFT               = 6;
        public const int COORDS_BLADE_LINES_RIGHT              = 7;
        public const int COORDS_BLADE_LINES_TEXT_LEFT          = 8;
        public const int COORDS_BLADE_LINES_TEXT_RIGHT         = 9;
        public const int COORDS_BLADE_CREDITS_METER_BACKGROUND = 10;
        public const int COORDS_BLADE_CREDITS_METER_TEXT       = 11;
        public const int COORDS_BLADE_TOTAL_BET_BACKGROUND     = 12;
        public const int COORDS_BLADE_TOTAL_BET_TEXT           = 13;
        public const int COORDS_BLADE_WIN_METER_BACKGROUND     = 14;
        public const int COORDS_BLADE_WIN_METER_TEXT           = 15;
        public const int COORDS_BLADE_WIN_METER_BACKGROUND_BIG_WIN = 16;
        public const int COORDS_BLADE_WIN_METER_TEXT_BIG_WIN       = 17;
        public const int COORDS_BLADE_HELP_MENU_BUTTON             = 18;
        public const int COORDS_BLADE_WINSTACK_PAYS                = 19;
        public const int COORDS_BLADE_WINSTACK_PAY_FONT            = 20;
        public const int COORDS_BLADE_DENOM_BUTTON                 = 21;
        public const int COORDS_BLADE_WIN_METER_FLASH_SMALL        = 22;
        public const int COORDS_BLADE_WIN_METER_FLASH_LARGE        = 23;
        public const int COORDS_BLADE_WIN_METER_GLOW_SMALL         = 24;
        public const int COORDS_BLADE_WIN_METER_GLOW_LARGE         = 25;
        public const int COORDS_BLADE_WIN_METER_LIGHTBEAMS         = 26;
        public const int COORDS_BLADE_WINSTACK_MINIREEL_TEXT       = 27;
        public const int COORDS_BLADE_WINSTACK_LINE_COUNT          = 28;
        public const int COORDS_BLADE_WINSTACK_LINE_TEXT           = 29;  
        public const int COORDS_BLADE_BONUS_GUARANTEE	                      = 30;

        /// <summary>
        /// One past the last blade entry, 30, so a table of this size holds a slot for each entry;
        /// adding an entry means giving it 31 and raising this to 32.
        /// </summary>
        public const int COORDS_BLADE_COUNT                        = 31;

        //100
        public const int COORDS_BigWin_FontRect                     = 0; // Last element must be named COUNT 
        /// <summary>
        /// These indices restart at zero and overlap the blade values, so they address a separate
        /// table whose size is this count.
        /// </summary>
        public const int COORDS_COUNT                               = 1;  
    }
}
