// Nothing of Great Wall 2 but its controller is in this project: no asset map, math, reel strips, pays or art.
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurst;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurstHD.GreatWall2
{
	/// <summary>
	/// Great Wall 2, a Money Burst HD game. This project has only its controller, so this is the thinnest
	/// class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class GreatWall2SlotGame : HydraMoneyBurstSlotGame
	{
		public GreatWall2SlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Great Wall 2";
		}
	}
}
