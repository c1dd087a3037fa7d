/*
 * Math model that keeps its reel probability tables as two reel sets, index 0 and 1.
 * GetReelProbsForSet returns one set's tables.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD
{
  public abstract class HydraDoubleMoneyBurstMathClassHD : PhantomMathModel {

        public HydraDoubleMoneyBurstMathClassHD()
        {
             iReelProbs = new int[2][][];
             iReelProbsCopy = new int[2][][];
        }

        public int [][] GetReelProbsForSet(int iReelSetID)
        {
            return iReelProbs[iReelSetID];
        }
	}
}
