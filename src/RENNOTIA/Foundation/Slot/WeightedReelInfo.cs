/*
 * Pairs a row offset with per-reel weight tables; the given array is stored as is, not copied.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class WeightedReelInfo
    {
        public PhantomWeightTable[] pwtWeights;
        public int iOffset;

        public WeightedReelInfo(int iRowOffset, PhantomWeightTable[] pwtReelWeights)
        {
            this.pwtWeights = pwtReelWeights;
            this.iOffset = iRowOffset;
        }

    }
}
