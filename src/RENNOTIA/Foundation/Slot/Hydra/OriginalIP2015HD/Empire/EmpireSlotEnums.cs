/*
 * Defines integer constants naming the Empire slot's bonus states, intro substates, reel sets and
 * reel symbols, so other code can refer to them by name instead of raw numbers.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
    public class EmpireSlotEnums
    {
        /// <summary>
        /// The bonus state values run from 0 to 4 with no gaps.
        /// </summary>
        public const int BONUS_FREE_SPINS_INTRO = 0;
        public const int BONUS_FREE_SPINS = 1;
        public const int BONUS_FREE_SPINS_OUTRO = 2;
        public const int BONUS_FREE_SPINS_POSTFS_DELAY = 3;
        public const int BONUS_RETRIGGER = 4;


        public const int SUBSTATE_INTRO_INITIAL_ANIMS = 0;
        public const int SUBSTATE_INTRO_WAITING_FOR_CLICK = 1;


        /// <summary>
        /// REEL_SET_COUNT is one more than the highest reel set value, so it can size an array
        /// indexed by REEL_SET_MAIN and REEL_SET_FREE.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;
        /// <summary>
        /// Symbol ids run from 0 to 15 with no gaps, the six wild variants first. SYMBOL_COUNT is
        /// 16, one past the last id, so it works as an array length or loop bound.
        /// </summary>
        public const int SYMBOL_LUCIOUSWILD_A = 0;
        public const int SYMBOL_LUCIOUSWILD_B = 1;
        public const int SYMBOL_LUCIOUSWILD_C = 2;
        public const int SYMBOL_COOKIEWILD_A = 3;
        public const int SYMBOL_COOKIEWILD_B = 4;
        public const int SYMBOL_COOKIEWILD_C = 5;
        public const int SYMBOL_A = 6;
        public const int SYMBOL_B = 7;
        public const int SYMBOL_C = 8;
        public const int SYMBOL_D = 9;
        public const int SYMBOL_E = 10;
        public const int SYMBOL_F = 11;
        public const int SYMBOL_G = 12;
        public const int SYMBOL_H = 13;
        public const int SYMBOL_I = 14;
        public const int SYMBOL_J = 15;
        public const int SYMBOL_COUNT = 16;
    }
}
