// Nothing of Dean Martin's Vegas Shindig but its controller is in this project: no asset map, math, reel strips, pays or art.
using RENNOTIA.Foundation.Slot.Hydra.ReelBoost;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.DeanMartinsVegasShindig
{
	/// <summary>
	/// Dean Martin's Vegas Shindig, a Reel Boost HD game. This project has only its controller, so this is
	/// the thinnest class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class DeanMartinsVegasShindigSlotGame : HydraReelBoostSlotGame
	{
		public DeanMartinsVegasShindigSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Dean Martin's Vegas Shindig";
		}
	}
}
