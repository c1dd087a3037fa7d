// Nothing of Pirate Ship but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.PirateShip
{
	/// <summary>
	/// Pirate Ship, a Money Burst game. This project has only its controller, so this is the thinnest class
	/// the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class PirateShipSlotGame : HydraMoneyBurstSlotGame
	{
		public PirateShipSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Pirate Ship";
		}
	}
}
