namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Prizes of the plate bonus wheel, as the math's wheel tables code them (a prize that is not
	/// negative is cash): board rolls (-100 minus the count), a chance card, free spins (minus the
	/// count), and the add and multiply wedges that change the other prizes.
	/// </summary>
	public class HydraWheelResults
	{
		public const int PLATE_WHEEL2ROLLS = -102;
		public const int PLATE_WHEEL5ROLLS = -105;
		public const int PLATE_WHEEL10ROLLS = -110;
		public const int PLATE_WHEELCHANCE = -1000;
		public const int PLATE_WHEELFREESPIN5 = -5;
		public const int PLATE_WHEELFREESPIN10 = -10;
		public const int PLATE_WHEELFREESPIN25 = -25;
		public const int PLATE_WHEELADDX = -201;
		public const int PLATE_WHEELMULTX = -202;
	}
}
