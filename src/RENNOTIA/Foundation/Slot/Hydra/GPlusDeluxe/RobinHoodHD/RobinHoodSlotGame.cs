// Nothing of Robin Hood but its controller is in this project: no asset map, math, reel strips, pays or art.
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.RobinHoodHD
{
	/// <summary>
	/// Robin Hood, a G+ Deluxe HD game. This project has only its controller, so this is the thinnest class
	/// the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class RobinHoodSlotGame : HydraGPlusDeluxeSlotGame
	{
		public RobinHoodSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Robin Hood";
		}
	}
}
