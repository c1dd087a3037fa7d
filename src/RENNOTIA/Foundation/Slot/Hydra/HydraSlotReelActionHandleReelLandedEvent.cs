/*
 * Reel action that does nothing when it starts or while it runs. When it finishes, it tells its
 * reel that the reel with the stored ID has landed.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class HydraSlotReelActionHandleReelLandedEvent : HydraSlotReelAction
    {
        private int _iReelID = 0;

        public HydraSlotReelActionHandleReelLandedEvent(float fStartTime, int iReelID, float fDuration)
             : base(fStartTime, fDuration)
        {
            _iReelID = iReelID;
        }

        protected override void FireAction(HydraSlotReel pParent)
        {
        }

        protected override void UpdateAction(HydraSlotReel pParent)
        {
        }

        protected override void EndAction(HydraSlotReel pParent)
        {
            // The landed notice fires only at the end of the action, so it comes after fDuration.
            pParent.handleReelLandedEvent(_iReelID);
        }
    }
}
