// Nothing of Princess Sakura but its controller is in this project: no asset map, math, reel strips, pays or art.
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.PrincessSakura
{
	/// <summary>
	/// Princess Sakura, a G+ Deluxe HD game. This project has only its controller, so this is the thinnest
	/// class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class PrincessSakuraSlotGame : HydraGPlusDeluxeSlotGame
	{
		public PrincessSakuraSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Princess Sakura";
		}
	}
}
