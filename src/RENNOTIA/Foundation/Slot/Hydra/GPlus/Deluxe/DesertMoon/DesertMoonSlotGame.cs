namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DesertMoon
{
	public class DesertMoonSlotGame : HydraGPlusDeluxeSlotGame
	{
	}
}
