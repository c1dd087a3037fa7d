// The title data of Pirates of the Golden Shores (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.PiratesOfTheGoldenShores
{
	/// <summary>
	/// Pirates of the Golden Shores, a Hydra game. This project has its asset map
	/// (PiratesOfTheGoldenShoresAssetMap), but not the title's data, so the game loads as a blank placeholder.
	/// The asset map is left out: it reads its layout by index from the title's coordinate data, which is not
	/// in this project, and cannot be built without it.
	/// </summary>
	public class PiratesOfTheGoldenShoresSlotGame : HydraReelSlotGame
	{
		public PiratesOfTheGoldenShoresSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Pirates of the Golden Shores";
		}
	}
}
