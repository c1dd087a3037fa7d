/*
 * Chains reel stops for one reel set. The constructor hooks ReelLanded into the set's landing
 * event. Each landing is first passed to the optional external callback and then used to stop the
 * next reel by index. The setters choose the callback, the normal and anticipation stop durations,
 * and whether the anticipation duration applies.
 */
using System;

namespace RENNOTIA.Foundation.Slot
{
    public class ReelLandingController
    {
        HydraReelSet reelSet_OwnedSet = null;
        Action<int, int> action_HandleReelLandedCallback = null;

        bool bAnticipating = false;

        float fReelStopDuration              = 250.0f;
        float fAnticipatingReelStopDuration  = 1500.0f;

        public ReelLandingController(HydraReelSet reelSet_ToGovern)
        {
            reelSet_OwnedSet = reelSet_ToGovern;
            reelSet_OwnedSet.AttachHandleReelLandedEventDelegate(ReelLanded);
        }

        public Action<int, int> HandleReelLandedCallback
        {
            set
            {
                action_HandleReelLandedCallback = value;
            }
        }
        public float ReelStopDuration
        {
            set
            {
                fReelStopDuration = value;
            }
        }
        public float AnticipationReelStopDuration
        {
            set
            {
                fAnticipatingReelStopDuration = value;
            }
        }
        public bool Anticipating
        {
            set
            {
                bAnticipating = value;
            }
        }

        void ReelLanded(int iSetID, int iReelID)
        {
            if (action_HandleReelLandedCallback != null)
            {
                action_HandleReelLandedCallback(iSetID, iReelID);
            }

            // Only the next reel is stopped here, so once reel 0 is stopped elsewhere the stops
            // cascade through the whole set, and the last reel's landing stops nothing. With the
            // default values, anticipating passes 1500 instead of 250.
            if (iReelID + 1 < reelSet_OwnedSet.GetNumberOfReels())
            {
                reelSet_OwnedSet.StopReel(iReelID + 1, bAnticipating ? fAnticipatingReelStopDuration : fReelStopDuration);
            }
        }
    }
}
