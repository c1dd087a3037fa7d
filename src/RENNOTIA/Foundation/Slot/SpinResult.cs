/*
 * Holds a spin's reel set id, stop positions, strips and pay window.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class SpinResult : Result, IResult
    {
        public int iReelSetId;

        public int[] iReelStops;
        public int[][] iReelStrips;
        public PayWindow pwPayWindow;

        public SpinResult(int iReels)
        {
            // Only the stops array is allocated; iReelStrips and pwPayWindow are left null.
            this.iReelStops = new int[iReels];
        }

        /// <summary>
        /// Empty, so setting up a frame does nothing for spin results; ReelSetPayResult reads their
        /// pay window.
        /// </summary>
        public virtual void SetupResult(Frame lsrIn) {}

        public virtual void Cleanup() {}
    }

}
