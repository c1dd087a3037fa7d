// Nothing of Kodiak Island but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.KodiakIslandHD
{
	/// <summary>
	/// Kodiak Island, a G+ Deluxe game. This project has only its controller, so this is the thinnest class
	/// the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class KodiakIslandSlotGame : HydraGPlusDeluxeSlotGame
	{
		public KodiakIslandSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Kodiak Island";
		}
	}
}
