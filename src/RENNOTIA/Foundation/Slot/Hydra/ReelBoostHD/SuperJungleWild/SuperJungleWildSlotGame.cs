// Nothing of Super Jungle Wild but its controller is in this project: no asset map, math, reel strips, pays or art.
using RENNOTIA.Foundation.Slot.Hydra.ReelBoost;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.SuperJungleWild
{
	/// <summary>
	/// Super Jungle Wild, a Reel Boost HD game. This project has only its controller, so this is the
	/// thinnest class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class SuperJungleWildSlotGame : HydraReelBoostSlotGame
	{
		public SuperJungleWildSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Super Jungle Wild";
		}
	}
}
