using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.GPlus;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Celebrations of the HD G+ games: G+ celebrations whose big-win panels are plain textures
	/// (AddMainTexture) and whose coin sprays are particle systems of the new kind. The layouts
	/// pick the sounds and count-up times.
	/// </summary>
	public class HydraGPlusSlotCelebrationsHD : HydraGPlusSlotCelebrations
	{
		public HydraGPlusSlotCelebrationsHD(bool showingCash) : base(showingCash)
		{
		}
	}
}
