namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.DashingDolphins
{
	public class DashingDolphinsSlotGame : HydraGPlusFiveByFourSlotGame
	{
	}
}
