// Nothing of Tropical Fish but its controller is in this project: no asset map, math, reel strips, pays or art.
using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
	/// <summary>
	/// Tropical Fish, a Blade HD game. This project has only its controller, so this is the thinnest class
	/// the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class TropicalFishSlotGame : HydraBladeSlotGame
	{
		public TropicalFishSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Tropical Fish";
		}
	}
}
