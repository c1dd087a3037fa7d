/*
 * Integer ids for the twelve reel symbols: wild 0, letters A to J 1 to 10, and bonus 11. Their
 * order matches the sprite name arrays that build the symbol tilemaps. Also holds a separate value
 * and the layer indices of the multiplier animation.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.MysticalBayouHD
{
    /// <summary>
    /// Mystical Bayou Slot Enums
    /// </summary>
	public class MysticalBayouHDSlotEnums
    {
        // Defines.
        public const int  SYMBOL_WILD  = 0;
        public const int  SYMBOL_A     = 1;
        public const int  SYMBOL_B     = 2;
        public const int  SYMBOL_C     = 3;
        public const int  SYMBOL_D     = 4;
        public const int  SYMBOL_E     = 5;
        public const int  SYMBOL_F     = 6;
        public const int  SYMBOL_G     = 7;
        public const int  SYMBOL_H     = 8;
        public const int  SYMBOL_I     = 9;
        public const int  SYMBOL_J     = 10;
        /// <summary>
        /// Bonus is the highest id, so SYMBOL_COUNT is one more than it.
        /// </summary>
        public const int  SYMBOL_BONUS = 11;

        // Count.
        public const int SYMBOL_COUNT = 12;

        // Defines.
        public const int BONUS_WILD_EXPANSION = 101;

        // Multiplier indices.
        public const int LAYERS_MultiplierAnim_MultiplierAnim_Attach_Multiplier = 0;
		public const int LAYERS_MultiplierAnim_MultiplierAnim_Attach_MultiplierWhite = 1;
        public const int LAYERS_MultiplierAnim_MultiplierAnim_COUNT = 2;
    }
}
