/*
 * Reel action that queues a shift of the reel by a number of stops in one direction. On firing, it
 * records the reel's current stop and works out the target stop. It then hands the shift to the
 * reel's QueueShift. On finishing, it sets the reel position directly to that target.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class HydraSlotReelActionQueueShift : HydraSlotReelAction
    {
        /// <summary>
        /// Stored separately so it can be passed to QueueShift along with the base class's own
        /// start time.
        /// </summary>
        private float _fStartTime = 0;
        private int _iNumOfReelStopsToShift = 0;
        private ReelSpinDirections _iDirectionToShift = 0;
        private float _fPixelsPerSecond = 0;

        private int _iStartingReelStop = 0;
        private int _iEndingReelStop = 0;

        public HydraSlotReelActionQueueShift(float fStartTime, int iNumOfReelStopsToShift, ReelSpinDirections iDirectionToShift, float fPixelsPerSecond, float fDuration)
             : base(fStartTime, fDuration)
        {
            _fStartTime = fStartTime;
            _iNumOfReelStopsToShift = iNumOfReelStopsToShift;
            _iDirectionToShift = iDirectionToShift;
            _fPixelsPerSecond = fPixelsPerSecond;
        }

        protected override void FireAction(HydraSlotReel pParent)
        {
            // The start stop is read when the action fires, so the target is relative to where the
            // reel is then, not where it was when the action was built.
            _iStartingReelStop = pParent.GetReelPosition();
            // DOWN subtracts and every other direction adds. For example, from stop 10, shifting 3
            // DOWN gives 7, and 3 in any other direction gives 13. No wrapping is done here, so
            // the result can fall below zero.
            _iEndingReelStop = _iStartingReelStop + ((_iDirectionToShift == ReelSpinDirections.DOWN) ? -_iNumOfReelStopsToShift : _iNumOfReelStopsToShift);

            pParent.QueueShift(_fStartTime, _iNumOfReelStopsToShift, _iDirectionToShift, _fPixelsPerSecond);
        }

        protected override void UpdateAction(HydraSlotReel pParent)
        {
        }

        protected override void EndAction(HydraSlotReel pParent)
        {
            // Sets the reel to the target worked out in FireAction, whatever position the queued
            // shift has reached.
            pParent.SetReelPosition(_iEndingReelStop);
        }
    }
}
