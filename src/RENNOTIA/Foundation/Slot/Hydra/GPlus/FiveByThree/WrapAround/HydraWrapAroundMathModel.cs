/*
 * An abstract math model that holds two reel probability sets. GetReelProbsForSet returns set 0 or
 * set 1, and the reveal symbol index defaults to 0.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.WrapAround
{
	public abstract class HydraWrapAroundMathModel : PhantomMathModel
	{	
		public HydraWrapAroundMathModel(): base()
		{
			iReelProbs = new int[2][][];
			iReelProbsCopy = new int[2][][];
		}
		
		public int[][] GetReelProbsForSet(int iSetID)
		{
			return iReelProbs[iSetID];
		}
		
		public virtual int GetRevealSymbolIndex(bool bDoingFreeSpins)
		{
			return 0;
		}
	}
}
