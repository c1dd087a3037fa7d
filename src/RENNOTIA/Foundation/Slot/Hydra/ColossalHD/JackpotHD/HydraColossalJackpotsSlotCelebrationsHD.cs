/*
 * Adds no behaviour of its own: both flags go straight to the blade celebrations base constructor.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD;


namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD
{
	public class HydraColossalJackpotsSlotCelebrationsHD : HydraBladeSlotCelebrationsHD
	{
		public HydraColossalJackpotsSlotCelebrationsHD(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash, countupFreeSpinsInstantly)
		{
			
		}		
		
	}
}
