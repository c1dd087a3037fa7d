// Nothing of Dean Martin's Wild Party but its controller is in this project: no asset map, math, reel strips, pays or art.
namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.DeanMartinsWildPartyHydra
{
	/// <summary>
	/// Dean Martin's Wild Party, a Money Burst game. This project has only its controller, so this is the
	/// thinnest class the controller needs: the family's base, loading as a blank placeholder.
	/// </summary>
	public class DeanMartinsWildPartySlotGame : HydraMoneyBurstSlotGame
	{
		public DeanMartinsWildPartySlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Dean Martin's Wild Party";
		}
	}
}
