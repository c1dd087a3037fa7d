
/*
 * Math variant that awards a fixed four randomly triggered free spins and gives retriggers the
 * same count as an initial trigger.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
	public class GameOfDragonsI96Percent: GameOfDragonsIMathClass
	{
		public GameOfDragonsI96Percent ()
		{
		}

		public int GetNumberOfRandomlyTriggeredFreeSpins()
		{
			return 4;
		}

		public override int GetNumberOfRetriggerFreeSpins(int nCascades)
		{
			return GetNumberOfInitialFreeSpins(nCascades);
		}
	}
}
