/*
 * Holds integer constants naming the indexes for this slot game's reel sets, its bonus and
 * free-game stages, its reel symbols, its screen coordinate entries and two event ids. Most groups
 * number their entries from zero in steps of one and end with a COUNT constant one past the last
 * index, so that count can size an array indexed by the group.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiver
{
    class ChinaRiverSlotEnums
    {
        /// <summary>
        /// Reel set indexes are 0 for the main game and 1 for free games, so REEL_SET_COUNT of 2
        /// covers both.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;
        /// <summary>
        /// The five reels per set line up with the five entries COORDS_Reel1 to COORDS_Reel5, at
        /// indexes 9 through 13.
        /// </summary>
        public const int REEL_SET_NUMREELS = 5;

        /// <summary>
        /// Bonus stage indexes run from 0 to 9, with the free-game stages from countup to exit
        /// delay taking 1 to 9 in order.
        /// </summary>
        public const int BONUS_FIVE_OF_A_KIND = 0;
        public const int BONUS_FREEGAMES_COUNTUP = 1;
        public const int BONUS_FREEGAMES_TOTAL = 2;
        public const int BONUS_FREEGAMES_TRANSIN = 3;
        public const int BONUS_FREEGAMES_TOUCHTOSTART = 4;
        public const int BONUS_FREEGAMES = 5;
        public const int BONUS_FREEGAMES_RETRIGGER = 6;
        public const int BONUS_FREEGAMES_TALLY = 7;
        public const int BONUS_FREEGAMES_TRANSOUT = 8;
        public const int BONUS_FREEGAMES_EXITDELAY = 9;
        public const int CELEBRATION_BANGUP_COUNT = 9;

        /// <summary>
        /// Symbol indexes run from 0 to 11, so SYMBOL_COUNT of 12 is one past SYMBOL_BONUS.
        /// </summary>
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_CHINESE = 1;
        public const int SYMBOL_FLOWER = 2;
        public const int SYMBOL_POT = 3;
        public const int SYMBOL_FROG = 4;
        public const int SYMBOL_ACE = 5;
        public const int SYMBOL_KING = 6;
        public const int SYMBOL_QUEEN = 7;
        public const int SYMBOL_JACK = 8;
        public const int SYMBOL_TEN = 9;
        public const int SYMBOL_NINE = 10;
        public const int SYMBOL_BONUS = 11;
        public const int SYMBOL_COUNT = 12;

        /// <summary>
        /// Coordinate entry indexes run from 0 to 23, so COORDS_COUNT of 24 covers every entry.
        /// </summary>
        public const int COORDS_Background = 0;
        public const int COORDS_HelpScreens = 1;
        public const int COORDS_HelpBar = 2;
        public const int COORDS_NextButton_01 = 3;
        public const int COORDS_BackButton_01 = 4;
        public const int COORDS_ExitButton_01 = 5;
        public const int COORDS_TotalCount = 6;
        public const int COORDS_TotalCount_FontRect = 7;
        public const int COORDS_Symbol_164x134 = 8;
        public const int COORDS_Reel1 = 9;
        public const int COORDS_Reel2 = 10;
        public const int COORDS_Reel3 = 11;
        public const int COORDS_Reel4 = 12;
        public const int COORDS_Reel5 = 13;
        public const int COORDS_TouchtoStart = 14;
        public const int COORDS_BigWinSymbol_Rect = 15;
        public const int COORDS_YouWonCredits = 16;
        public const int COORDS_YouWonCredits_FontRect = 17;
        public const int COORDS_TotalFreeGames_ = 18;
        public const int COORDS_TotalFreeGames_FontRect = 19;
        public const int COORDS_LeftBackground = 20;
        public const int COORDS_RightBackground = 21;
        public const int COORDS_BottomBackground = 22;
        public const int COORDS_TopBackground = 23;
        public const int COORDS_COUNT = 24;

        /// <summary>
        /// Event ids have their own values and do not follow the zero-based sequences above.
        /// </summary>
        public const int EVENT_ID_PAYCHART_IN = 8;
        public const int EVENT_ID_PAYCHART_OUT = 124;
    };
}
