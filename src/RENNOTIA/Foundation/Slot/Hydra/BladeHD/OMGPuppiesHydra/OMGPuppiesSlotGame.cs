// The title data of OMG Puppies (reel strips, pays, feature tables, art) is not in this project.
using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGPuppiesHydra
{
	/// <summary>
	/// OMG Puppies, a Blade HD game. This project has its asset map (OMGPuppiesHydraAssetMap), but not the
	/// title's data, so the game loads as a blank placeholder. The asset map is left out: it reads its layout
	/// by index from the title's coordinate data, which is not in this project, and cannot be built without
	/// it.
	/// </summary>
	public class OMGPuppiesSlotGame : HydraBladeSlotGame
	{
		public OMGPuppiesSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "OMG Puppies";
		}
	}
}
