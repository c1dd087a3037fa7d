namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
	public class GameOfDragonsISlotGame : HydraRoyalSeriesSlotGameHD
	{
	}
}
