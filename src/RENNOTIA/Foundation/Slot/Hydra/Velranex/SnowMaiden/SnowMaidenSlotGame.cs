// Nothing of Snow Maiden but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden
{
	/// <summary>
	/// Snow Maiden, a Velranex game. This project has only its controller, so this is the thinnest class
	/// the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class SnowMaidenSlotGame : HydraReelSlotGame
	{
		public SnowMaidenSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Snow Maiden";
		}
	}
}
