/*
 * Abstract six-reel base whose constructor sets the reel count and prepares iReelProbs.
 */
using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade
{
	public abstract class HydraBlade6X4MathClass : HydraBladeMathClass
	{
		/** Number of reels. */
		public const int NUM_REELS = 6;
		
		/** Constructor. */
		public HydraBlade6X4MathClass()
		{
			this.m_iNumberOfReels = 6;
			// Each of the two inner entries starts null.
			this.iReelProbs = new int[2][][];
		}
	}
}
