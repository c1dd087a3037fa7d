
/*
 * Adds a write-only setter for the free-spins music to the base celebrations and passes both
 * constructor flags to the base unchanged.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
	public class TropicalFishCelebrations : HydraBladeSlotCelebrationsHD
	{ 
		public PhantomSample FreeSpinMusic
		{
			set
			{
				pSample_FreeSpinsMusic = value;
			}
		}

		public TropicalFishCelebrations(bool bShowingCash, bool countupFreeSpinsInstantly) : base(bShowingCash,countupFreeSpinsInstantly)
		{

		}
	}
}
