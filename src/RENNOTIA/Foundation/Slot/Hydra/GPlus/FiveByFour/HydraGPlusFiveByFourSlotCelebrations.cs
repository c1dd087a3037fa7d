using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
	/// <summary>
	/// Celebrations for the 5x4 G+ games: the same count-up tiers, big/super/mega win levels and
	/// sounds as the HD 5x4 celebrations, which hold the logic.
	/// </summary>
	public class HydraGPlusFiveByFourSlotCelebrations : HydraGPlusFiveByFourSlotCelebrationsHD
	{
		public HydraGPlusFiveByFourSlotCelebrations(bool showingCash)
			: base(showingCash)
		{
		}
	}
}
