/*
 * Declares the abstract reel-probability and symbol-pay hooks that every concrete subclass of this
 * PhantomMathModel must implement.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.BierHaus
{
    public abstract class BierHausMathClass : PhantomMathModel
    {
        public abstract void InitReelProbs( SlotReel[] slotReels );

        public abstract void InitFreeSpinReelProbs( SlotReel[] slotReels );

        /// <summary>
        /// Base reels and free-spin reels each have their own separate init and set hooks.
        /// </summary>
        public abstract void SetReelProbs( SlotReel[] slotReels );

        public abstract void SetFreeSpinReelProbs( SlotReel[] slotReels );

        public abstract void InitSymbolPays( int[,] symbolPays );
    }
}
