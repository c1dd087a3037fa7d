/*
 * Defines integer constants for a slot game: symbol ids in two back-to-back ranges (a main set
 * 0–22 and a colossal set 23–69), three bonus codes, indices for six coordinate entries, and four
 * state values. The class holds only constants, and several counts are derived from the ranges
 * around them, so the numbers must be kept consistent with each other, not just the names.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.AmazonQueen2 {
    public class AmazonQueen2SlotEnums {
        /// <summary>
        /// Main ids run from 0 to 22 with no gaps.
        /// </summary>
        public const int MAIN_SYMBOL_WILD = 0;
        public const int MAIN_SYMBOL_WOMAN_A = 1;
        public const int MAIN_SYMBOL_WOMAN_B = 2;
        public const int MAIN_SYMBOL_WOMAN_C = 3;
        public const int MAIN_SYMBOL_WOMAN_D = 4;
        public const int MAIN_SYMBOL_GORILLA_A = 5;
        public const int MAIN_SYMBOL_GORILLA_B = 6;
        public const int MAIN_SYMBOL_GORILLA_C = 7;
        public const int MAIN_SYMBOL_GORILLA_D = 8;
        public const int MAIN_SYMBOL_TIGER = 9;
        public const int MAIN_SYMBOL_PARROT = 10;
        public const int MAIN_SYMBOL_DURIAN = 11;
        public const int MAIN_SYMBOL_FLOWERS = 12;
        public const int MAIN_SYMBOL_ACE = 13;
        public const int MAIN_SYMBOL_KING = 14;
        public const int MAIN_SYMBOL_QUEEN = 15;
        public const int MAIN_SYMBOL_JACK = 16;
        public const int MAIN_SYMBOL_BONUS = 17;
        public const int MAIN_SYMBOL_CLUMP_A = 18;
        public const int MAIN_SYMBOL_CLUMP_B = 19;
        public const int MAIN_SYMBOL_CLUMP_C = 20;
        public const int MAIN_SYMBOL_CLUMP_D = 21;
        public const int MAIN_SYMBOL_REVEAL = 22;
        /// <summary>
        /// One past the last main id (22), and equal to COLOSSAL_SYMBOL_WILD, so the colossal range
        /// starts exactly where the main range ends. Adding a main symbol therefore means shifting
        /// every colossal id and SYMBOL_COUNT_TOTAL.
        /// </summary>
        public const int MAIN_SYMBOL_COUNT = 23;
        
        /// <summary>
        /// Colossal ids are not the main id plus a fixed offset. Wild and woman A map 0→23 and
        /// 1→24, but colossal women run A–L. So gorilla A is 36 rather than 5+23=28, and tiger is
        /// 48 rather than 9+23=32.
        /// </summary>
        public const int COLOSSAL_SYMBOL_WILD = 23;
        public const int COLOSSAL_SYMBOL_WOMAN_A = 24;
        public const int COLOSSAL_SYMBOL_WOMAN_B = 25;
        public const int COLOSSAL_SYMBOL_WOMAN_C = 26;
        public const int COLOSSAL_SYMBOL_WOMAN_D = 27;
        public const int COLOSSAL_SYMBOL_WOMAN_E = 28;
        public const int COLOSSAL_SYMBOL_WOMAN_F = 29;
        public const int COLOSSAL_SYMBOL_WOMAN_G = 30;
        public const int COLOSSAL_SYMBOL_WOMAN_H = 31;
        public const int COLOSSAL_SYMBOL_WOMAN_I = 32;
        public const int COLOSSAL_SYMBOL_WOMAN_J = 33;
        public const int COLOSSAL_SYMBOL_WOMAN_K = 34;
        public const int COLOSSAL_SYMBOL_WOMAN_L = 35;
        public const int COLOSSAL_SYMBOL_GORILLA_A = 36;
        public const int COLOSSAL_SYMBOL_GORILLA_B = 37;
        public const int COLOSSAL_SYMBOL_GORILLA_C = 38;
        public const int COLOSSAL_SYMBOL_GORILLA_D = 39;
        public const int COLOSSAL_SYMBOL_GORILLA_E = 40;
        public const int COLOSSAL_SYMBOL_GORILLA_F = 41;
        public const int COLOSSAL_SYMBOL_GORILLA_G = 42;
        public const int COLOSSAL_SYMBOL_GORILLA_H = 43;
        public const int COLOSSAL_SYMBOL_GORILLA_I = 44;
        public const int COLOSSAL_SYMBOL_GORILLA_J = 45;
        public const int COLOSSAL_SYMBOL_GORILLA_K = 46;
        public const int COLOSSAL_SYMBOL_GORILLA_L = 47;
        public const int COLOSSAL_SYMBOL_TIGER = 48;
        public const int COLOSSAL_SYMBOL_PARROT = 49;
        public const int COLOSSAL_SYMBOL_DURIAN = 50;
        public const int COLOSSAL_SYMBOL_FLOWERS = 51;
        public const int COLOSSAL_SYMBOL_ACE = 52;
        public const int COLOSSAL_SYMBOL_KING = 53;
        public const int COLOSSAL_SYMBOL_QUEEN = 54;
        public const int COLOSSAL_SYMBOL_JACK = 55;
        public const int COLOSSAL_SYMBOL_BONUS = 56;
        public const int COLOSSAL_SYMBOL_CLUMP_A = 57;
        public const int COLOSSAL_SYMBOL_CLUMP_B = 58;
        public const int COLOSSAL_SYMBOL_CLUMP_C = 59;
        public const int COLOSSAL_SYMBOL_CLUMP_D = 60;
        public const int COLOSSAL_SYMBOL_CLUMP_E = 61;
        public const int COLOSSAL_SYMBOL_CLUMP_F = 62;
        public const int COLOSSAL_SYMBOL_CLUMP_G = 63;
        public const int COLOSSAL_SYMBOL_CLUMP_H = 64;
        public const int COLOSSAL_SYMBOL_CLUMP_I = 65;
        public const int COLOSSAL_SYMBOL_CLUMP_J = 66;
        public const int COLOSSAL_SYMBOL_CLUMP_K = 67;
        public const int COLOSSAL_SYMBOL_CLUMP_L = 68;
        public const int COLOSSAL_SYMBOL_REVEAL = 69;
        /// <summary>
        /// A count rather than an id, unlike the value above it: 69 − 23 + 1 = 47.
        /// </summary>
        public const int COLOSSAL_SYMBOL_COUNT = 47;
        /// <summary>
        /// 23 main + 47 colossal = 70, which is one past the last colossal id, 69.
        /// </summary>
        public const int SYMBOL_COUNT_TOTAL = 70;
        
        /// <summary>
        /// The main value 7 equals MAIN_SYMBOL_GORILLA_C, and the colossal value 45 equals
        /// COLOSSAL_SYMBOL_GORILLA_J. Reordering either symbol range changes which symbol these
        /// point at.
        /// </summary>
        public const int MAIN_SYMBOL_NON_TALL_RANK_START = 7;
        public const int COLOSSAL_SYMBOL_NON_TALL_RANK_START = 45;
        
        
        
        /// <summary>
        /// Consecutive codes 298–300, well above the symbol range 0–69, so they cannot equal any
        /// symbol id.
        /// </summary>
        public const int BONUS_TRANSFER = 298;
        public const int BONUS_REVEAL = 299;
        public const int BONUS_MULTIPLIER = 300;
        
        
        /// <summary>
        /// Indices run 0–5, and COORDS_COUNT (6) is one past the last index, so adding an entry
        /// requires raising the count.
        /// </summary>
        public const int COORDS_Multiplier = 0;
        public const int COORDS_Infotext = 1;
        public const int COORDS_FSInfotext = 2;
        public const int COORDS_TallyBackground = 3;
        public const int COORDS_CreditsWon = 4;
        public const int COORDS_TallyFontRect = 5;
        public const int COORDS_COUNT = 6;
        /// <summary>
        /// Four state values, 0–3. INITIAL_STATE is 0, which is also the default value of an
        /// unassigned int field.
        /// </summary>
        public const int INITIAL_STATE = 0;
        public const int STATE_SETTING_OVERLAYS = 1;
        public const int STATE_SETTING_REVEAL_SYMBOLS = 2;
        public const int STATE_ANIMATING_OVERLAYS = 3;
        
    }
}
