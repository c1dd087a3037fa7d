/*
 * Fixed integer indices in four groups: reel sets, character voices, win tiers and animation
 * coordinate caches. Within each group the values run from 0 without gaps, and the trailing _COUNT
 * constant equals the number of entries before it, so it can size an array or bound a loop over
 * that group.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public class OriginalIPSlotEnums
    {
        //Reelset types
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;

        //Character voice line types
        public const int VOICE_TYPE_CHARACTER_AMERICAN_FEMALE1 = 0;
        public const int VOICE_TYPE_CHARACTER_AMERICAN_MALE1 = 1;
        public const int VOICE_TYPE_CHARACTER_BRITISH_FEMALE1 = 2;
        public const int VOICE_TYPE_CHARACTER_BRITISH_MALE1 = 3;
        public const int VOICE_TYPE_CHARACTER_EPIC_MALE = 4;
        public const int VOICE_TYPE_CHARACTER_GAME_SHOW = 5;
        public const int VOICE_TYPE_CHARACTER_YOUNG_MALE = 6;
        public const int VOICE_TYPE_CHARACTER_COUNT = 7;

        //Win types
        public const int WIN_TYPE_GOOD = 0;
        public const int WIN_TYPE_AMAZING = 1;
        public const int WIN_TYPE_INCREDIBLE = 2;
        public const int WIN_TYPE_EXCELLENT = 3;
        /// <summary>
        /// WIN_TYPE_COUNT is 4 because the tiers use 0 through 3, so adding a tier means raising
        /// it.
        /// </summary>
        public const int WIN_TYPE_COUNT = 4;

        //Animation coords caches
        public const int COORDS_Layer1 = 0;
        public const int COORDS_WinCelebrationText = 1;
        public const int COORDS_COUNT = 2;
    }
}
