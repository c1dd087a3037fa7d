// Nothing of Snow Maiden but its controller is in the first commit: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden
{
	/// <summary>
	/// Snow Maiden, a Velranex game. The first commit has only its controller, so this is the thinnest class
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
