/*
 * Integer constants for a five-reel, three-row slot game: reel-set ids, symbol ids, bonus ids,
 * per-feature animation substates, award sizes and pick types, animation and sound frame numbers,
 * and COORDS indices. No state or methods exist, so there is no call order to keep. Most groups
 * number their members from zero in steps of one, and each COUNT constant equals the number of ids
 * in its group, which makes it fit for sizing arrays or bounding loops over that group.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
    /// <summary>
    /// Every member is a C# const, so referencing code has each value compiled into it; changing a
    /// value here means rebuilding that code too.
    /// </summary>
    public class AliceEnchantedMirrorSlotEnums
    {
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;

        /// <summary>
        /// Equals the two reel-set ids above; a new reel set needs this raised with it.
        /// </summary>
        public const int REEL_SET_COUNT = 2;

        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_LOGO = 1;
        public const int SYMBOL_ALICE = 2;
        public const int SYMBOL_QUEEN = 3;
        public const int SYMBOL_BIRD = 4;
        public const int SYMBOL_CAT = 5;
        public const int SYMBOL_POTION = 6;
        public const int SYMBOL_CAKE = 7;
        public const int SYMBOL_SPADE = 8;
        public const int SYMBOL_HEART = 9;
        public const int SYMBOL_CLUB = 10;
        public const int SYMBOL_DIAMOND = 11;
        public const int SYMBOL_BONUS = 12;
        /// <summary>
        /// The three mirror parts take consecutive ids, top, middle, bottom.
        /// </summary>
        public const int SYMBOL_MIRROR_TOP = 13;
        public const int SYMBOL_MIRROR_MID = 14;
        public const int SYMBOL_MIRROR_BOT = 15;
        /// <summary>
        /// Each suit has a top and a bottom mirror variant in consecutive pairs, in the same order
        /// as the suit ids 8 to 11. The top variant of suit s is therefore 16 + 2 * (s - 8): heart
        /// 9 gives 18, and its bottom variant is 19.
        /// </summary>
        public const int SYMBOL_SPADE_TOP_MIRROR = 16;
        public const int SYMBOL_SPADE_BOT_MIRROR = 17;
        public const int SYMBOL_HEART_TOP_MIRROR = 18;
        public const int SYMBOL_HEART_BOT_MIRROR = 19;
        public const int SYMBOL_CLUB_TOP_MIRROR = 20;
        public const int SYMBOL_CLUB_BOT_MIRROR = 21;
        public const int SYMBOL_DIAMOND_TOP_MIRROR = 22;
        public const int SYMBOL_DIAMOND_BOT_MIRROR = 23;

        /// <summary>
        /// Equals the highest symbol id plus one (23 + 1); adding a symbol means raising this.
        /// </summary>
        public const int SYMBOL_COUNT = 24;
        /// <summary>
        /// Five reels by three rows give fifteen visible positions.
        /// </summary>
        public const int NUM_OF_REELS = 5;
        public const int NUM_OF_ROWS = 3;
        public const int NUM_OF_HELP_PAGES = 13;

        /// <summary>
        /// BONUS_NONE is zero, so a zeroed bonus value reads as no bonus.
        /// </summary>
        public const int BONUS_NONE = 0;
        public const int BONUS_ALICE_WILDS = 1;
        public const int BONUS_HATTER = 2;
        public const int BONUS_CHESHIRE_CAT = 3;
        public const int BONUS_QUEEN = 4;
        public const int BONUS_CATERPILLAR = 5;
        public const int BONUS_MIRROR_PICK = 6;
        public const int BONUS_CASCADE_BEGIN = 7;
        public const int BONUS_VANISH = 8;
        public const int BONUS_CATERPILLAR_END = 9;
        /// <summary>
        /// The free-spin ids run from 10 to 15 in numeric order, with two A/B pairs around
        /// BONUS_FREESPINS.
        /// </summary>
        public const int BONUS_FS_TRANSIN_A = 10;
        public const int BONUS_FS_TRANSIN_B = 11;
        public const int BONUS_FREESPINS = 12;
        public const int BONUS_FS_TRANSOUT_A = 13;
        public const int BONUS_FS_TRANSOUT_B = 14;
        public const int BONUS_FS_RETRIGGER = 15;
        /// <summary>
        /// Equals the highest bonus id plus one (15 + 1).
        /// </summary>
        public const int BONUS_COUNT = 16;

        /// <summary>
        /// Each feature's substate group below starts at 0 with an INITIAL value and ends with
        /// LIMBO as its highest value. The groups reuse the same numbers, so a substate value only
        /// means something together with the feature it belongs to.
        /// </summary>
        public const int SUBSTATE_INITIAL = 0;
        public const int SUBSTATE_WAIT = 1;

        public const int CAT_SUBSTATE_INITIAL = 0;
        public const int CAT_SUBSTATE_APPEAR_AND_FLY = 1;
        public const int CAT_SUBSTATE_WHIP_WILDS = 2;
        public const int CAT_SUBSTATE_STOP_REELS = 3;
        public const int CAT_SUBSTATE_SHRUGS = 4;
        public const int CAT_SUBSTATE_LIMBO = 5;

        public const int ALICE_SUBSTATE_INITIAL = 0;
        public const int ALICE_SUBSTATE_APPEAR_AND_FALL = 1;
        public const int ALICE_SUBSTATE_SPRINKLE_ONE = 2;
        public const int ALICE_SUBSTATE_SPRINKLE_TWO = 3;
        public const int ALICE_SUBSTATE_SPRINKLE_THREE = 4;
        public const int ALICE_SUBSTATE_STOP_REELS = 5;
        public const int ALICE_SUBSTATE_DISAPPEAR_AND_PAY = 6;
        public const int ALICE_SUBSTATE_LIMBO = 7;

        public const int CATERPILLAR_SUBSTATE_INITIAL = 0;
        public const int CATERPILLAR_SUBSTATE_APPEAR_AND_WALK = 1;
        public const int CATERPILLAR_SUBSTATE_SMOKE = 2;
        public const int CATERPILLAR_SUBSTATE_SHOW_MULTIPLIER = 3;
        public const int CATERPILLAR_SUBSTATE_DISAPPEAR_AND_PAY = 4;
        public const int CATERPILLAR_SUBSTATE_LIMBO = 5;

        /// <summary>
        /// QUEEN_SUBSTATE_INTITIAL is used under this name as written, so any renaming must reach
        /// every use.
        /// </summary>
        public const int QUEEN_SUBSTATE_INTITIAL = 0;
        public const int QUEEN_SUBSTATE_APPEAR_AND_WALK = 1;
        public const int QUEEN_SUBSTATE_WAIT_FOR_PICK = 2;
        public const int QUEEN_SUBSTATE_SHOW_AWARD = 3;
        public const int QUEEN_SUBSTATE_SHOW_OTHER_AWARDS = 4;
        public const int QUEEN_SUBSTATE_DISAPPEAR_AND_PAY = 5;
        public const int QUEEN_SUBSTATE_LIMBO = 6;

        public const int MAD_HATTER_SUBSTATE_INITIAL = 0;
        public const int MAD_HATTER_SUBSTATE_APPEAR_AND_CLAP = 1;
        public const int MAD_HATTER_SUBSTATE_WAIT_FOR_PICK = 2;
        public const int MAD_HATTER_SUBSTATE_HANDLE_PICK = 3;
        public const int MAD_HATTER_SUBSTATE_HANDLE_CAKE_PICKED = 4;
        public const int MAD_HATTER_SUBSTATE_HANDLE_WHITE_RABBIT_PICKED = 5;
        public const int MAD_HATTER_SUBSTATE_HANDLE_DIAMOND_PICKED = 6;
        public const int MAD_HATTER_SUBSTATE_SHOW_OTHER_AWARDS = 7;
        public const int MAD_HATTER_SUBSTATE_DISAPPEAR_AND_PAY = 8;
        public const int MAD_HATTER_SUBSTATE_LIMBO = 9;

        /// <summary>
        /// The award sizes rise in order, small 0, medium 1, big 2, so they can be compared
        /// numerically.
        /// </summary>
        public const int AW_SIZE_SMALL = 0;
        public const int AW_SIZE_MEDIUM = 1;
        public const int AW_SIZE_BIG = 2;

        public const int MPPT_MULTIPLIER = 0;
        public const int MPPT_CREDITS = 1;
        public const int MPPT_WILDS = 2;

        /// <summary>
        /// The land frame (3) comes right before the first sprinkle range, which starts at 4.
        /// </summary>
        public const int FRAME_ALICE_LAND = 3;

        /// <summary>
        /// The frame ranges that follow are inclusive, touch end to end and never overlap: sprinkle
        /// one runs 4 to 16, growth to medium 17 to 34, sprinkle two 35 to 46, growth to big 47 to
        /// 59, and sprinkle three 60 to 71.
        /// </summary>
        public const int FRAME_ALICE_SPRINKLE_ONE_LEFT_START = 4;
        public const int FRAME_ALICE_SPRINKLE_ONE_LEFT_END = 9;
        public const int FRAME_ALICE_SPRINKLE_ONE_RIGHT_START = 10;
        public const int FRAME_ALICE_SPRINKLE_ONE_RIGHT_END = 16;

        public const int FRAME_ALICE_GROW_TO_MEDIUM_START =17;
        public const int FRAME_ALICE_GROW_TO_MEDIUM_END = 34;

        public const int FRAME_ALICE_SPRINKLE_TWO_LEFT_START = 35;
        public const int FRAME_ALICE_SPRINKLE_TWO_LEFT_END = 40;
        public const int FRAME_ALICE_SPRINKLE_TWO_RIGHT_START = 41;
        public const int FRAME_ALICE_SPRINKLE_TWO_RIGHT_END = 46;

        public const int FRAME_ALICE_GROW_TO_BIG_START = 47;
        public const int FRAME_ALICE_GROW_TO_BIG_END = 59;

        public const int FRAME_ALICE_SPRINKLE_THREE_LEFT_START = 60;
        public const int FRAME_ALICE_SPRINKLE_THREE_LEFT_END = 62;
        public const int FRAME_ALICE_SPRINKLE_THREE_RIGHT_START = 63;
        public const int FRAME_ALICE_SPRINKLE_THREE_RIGHT_END = 71;

        /// <summary>
        /// Each sound frame lies inside the range whose name it shares: 8 falls in the left
        /// sprinkle-one range 4 to 9, and 41 is the first frame of the right sprinkle-two range.
        /// The drink and oh frames (22 and 28, then 49 and 55) fall in the two growth ranges.
        /// Moving a range means checking these frames still lie inside it.
        /// </summary>
        public const int SOUND_FRAME_ALICE_LEFT_SPRINKLE_ONE = 8;
        public const int SOUND_FRAME_ALICE_RIGHT_SPRINKLE_ONE = 11;
        public const int SOUND_FRAME_ALICE_DRINK_ONE = 22;
        public const int SOUND_FRAME_ALICE_OH_ONE = 28;
        public const int SOUND_FRAME_ALICE_LEFT_SPRINKLE_TWO = 38;
        public const int SOUND_FRAME_ALICE_RIGHT_SPRINKLE_TWO = 41;
        public const int SOUND_FRAME_ALICE_DRINK_TWO = 49;
        public const int SOUND_FRAME_ALICE_OH_TWO = 55;
        public const int SOUND_FRAME_ALICE_LEFT_SPRINKLE_THREE = 61;
        public const int SOUND_FRAME_ALICE_RIGHT_SPRINKLE_THREE = 64;

        /// <summary>
        /// The three mirrors each take a block of three indices, with the Mirror index at 3 * (n -
        /// 1): mirror 2 starts at 3. Their Glow numbers run 06 to 08 and do not match the mirror
        /// numbers.
        /// </summary>
        public const int COORDS_Mirror_01 = 0;
        public const int COORDS_Glow_06 = 1;
        public const int COORDS_MirrorFontRect_01 = 2;

        public const int COORDS_Mirror_02 = 3;
        public const int COORDS_Glow_07 = 4;
        public const int COORDS_MirrorFontRect_02 = 5;

        public const int COORDS_Mirror_03 = 6;
        public const int COORDS_Glow_08 = 7;
        public const int COORDS_MirrorFontRect_03 = 8;

        /// <summary>
        /// The three background names are spelled differently from one another; use each exactly as
        /// written.
        /// </summary>
        public const int COORDS_LookingGlassBackground_01 = 9;
        public const int COORDS_LookingGLassBackground_02 = 10;
        public const int COORDS_LookGlassBackground_03 = 11;

        public const int COORDS_AliceFalling_01 = 12;
        public const int COORDS_AliceFalling_02 = 13;
        public const int COORDS_AliceFalling_03 = 14;

        /// <summary>
        /// Bonus mirrors 1 to 5 take pairs starting at 15, with BonusMirror_n at 15 + 2 * (n - 1)
        /// and its glow one higher: mirror 5 gives 23, and its glow is 24.
        /// </summary>
        public const int COORDS_BonusMirror_01 = 15;
        public const int COORDS_Glow_01 = 16;

        public const int COORDS_BonusMirror_02 = 17;
        public const int COORDS_Glow_02 = 18;

        public const int COORDS_BonusMirror_03 = 19;
        public const int COORDS_Glow_03 = 20;

        public const int COORDS_BonusMirror_04 = 21;
        public const int COORDS_Glow_04 = 22;

        public const int COORDS_BonusMirror_05 = 23;
        public const int COORDS_Glow_05 = 24;
        
        public const int COORDS_FSMirror = 25;
        public const int COORDS_FSFontRect = 26;

        public const int COORDS_FloatingFurniture1AECompData = 27;

        /// <summary>
        /// Equals the highest COORDS index plus one (27 + 1).
        /// </summary>
        public const int COORDS_COUNT = 28;
    }
}
