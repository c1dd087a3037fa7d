namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
	public class GreatZeusSlotGame : HydraBladeSlotGame
	{
	}
}
