namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiver
{
	public class ChinaRiverSlotGame : HydraReelSlotGame
	{
	}
}
