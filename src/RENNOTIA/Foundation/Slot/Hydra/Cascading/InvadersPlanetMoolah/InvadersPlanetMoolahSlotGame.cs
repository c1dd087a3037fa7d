namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	public class InvadersPlanetMoolahSlotGame : HydraReelSlotGame
	{
	}
}
