/*
 * Sets one symbol cell (reel set, reel, row) to a given symbol ID on the parent reel slot game.
 * The change is made when the action fires and made again when it ends, and nothing happens during
 * its duration.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class HydraSlotGameActionSetSymbolType : HydraSlotGameAction
    {
        private int iReelSetID = 0;
        private int iReelID = 0;
        private int iRowID = 0;
        private int iSymbolID = 0;

        public HydraSlotGameActionSetSymbolType(float fStartTime, float fDuration, int iEventID, int iReelSetID, int iReelID, int iRowID, int iSymbolID)
        : base(fStartTime, fDuration)
        {
            this.iReelSetID = iReelSetID;
            this.iReelID = iReelID;
            this.iRowID = iRowID;
            this.iSymbolID = iSymbolID;
        }

        protected override void FireAction(HydraReelSlotGame pParent)
        {
            // Finds the reel set by iReelSetID on the parent game, then sets the symbol at reel
            // iReelID, row iRowID to iSymbolID.
            pParent.GetReelSet(iReelSetID).SetSymbolType(iReelID, iRowID, iSymbolID);
        }

        protected override void UpdateAction(HydraReelSlotGame pParent)
        {
        }

        protected override void EndAction(HydraReelSlotGame pParent)
        {
            // Makes the same change as FireAction again, so the cell holds iSymbolID when the
            // action finishes.
            pParent.GetReelSet(iReelSetID).SetSymbolType(iReelID, iRowID, iSymbolID);
        }
    }
}
