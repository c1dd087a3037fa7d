namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Prizes of the plate bonus wheel, as the math's wheel tables number them: board rolls,
	/// a chance card, free spins, and the add and multiply wedges that change the other prizes.
	/// </summary>
	public class HydraWheelResults
	{
		public const int PLATE_WHEEL2ROLLS = 0;
		public const int PLATE_WHEEL5ROLLS = 1;
		public const int PLATE_WHEEL10ROLLS = 2;
		public const int PLATE_WHEELCHANCE = 3;
		public const int PLATE_WHEELFREESPIN5 = 4;
		public const int PLATE_WHEELFREESPIN10 = 5;
		public const int PLATE_WHEELFREESPIN25 = 6;
		public const int PLATE_WHEELADDX = 7;
		public const int PLATE_WHEELMULTX = 8;
	}
}
