/*
 * Integer constants for the DragonsFire slot: symbol ids, one bonus id, animation state values and
 * coordinate indices, with count constants giving each set's size.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DragonsFire
{
    public class DragonsFireSlotEnums
    {

        public const int PAYCHART_COUNT = 5;


        /// <summary>
        /// Symbol ids run contiguously from 0 to 14, so they can index arrays sized by
        /// SYMBOL_COUNT.
        /// </summary>
        public const int SYMBOL_DRAGON = 0;
        public const int SYMBOL_HORDE = 1;
        public const int SYMBOL_KNIGHT = 2;
        public const int SYMBOL_SORCERESS = 3;
        public const int SYMBOL_ARCHER = 4;

        public const int SYMBOL_BOOK = 5;
        public const int SYMBOL_SWORD = 6;
        public const int SYMBOL_ORB = 7;
        public const int SYMBOL_POTION = 8;
        public const int SYMBOL_SPADE = 9;
        public const int SYMBOL_DIAMOND = 10;
        public const int SYMBOL_CLUB = 11;
        public const int SYMBOL_HEART = 12;
        public const int SYMBOL_BONUS = 13;
        public const int SYMBOL_MYSTERY = 14;

        /// <summary>
        /// Equals the highest symbol id plus one; a new symbol id needs this raised.
        /// </summary>
        public const int SYMBOL_COUNT = 15;



        public const int BONUS_REPLICATINGWILD = 91;


        public const int INITIAL_STATE = 0; // Initial state to animate a bit
        public const int REPLICATING_TRIGGER = 1;
        public const int REPLICATING_ANIMATING = 2;
        public const int REPLICATING_SYMBOL_CHANGE = 3;

        public const int COORDS_ReplicatingWilds = 0;

        /// <summary>
        /// One past the last COORDS_ index, matching the single coordinate entry.
        /// </summary>
        public const int COORDS_COUNT = 1;

    }
}
