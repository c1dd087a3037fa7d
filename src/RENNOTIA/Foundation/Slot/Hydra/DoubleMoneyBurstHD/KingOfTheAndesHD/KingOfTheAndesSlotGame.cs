// Nothing of King of the Andes but its controller is in this project: no asset map, math, reel strips, pays or art.
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.KingOfTheAndesHD
{
	/// <summary>
	/// King of the Andes, a Double Money Burst HD game. This project has only its controller, so this is
	/// the thinnest class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class KingOfTheAndesSlotGame : HydraDoubleMoneyBurstSlotGame
	{
		public KingOfTheAndesSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "King of the Andes";
		}
	}
}
