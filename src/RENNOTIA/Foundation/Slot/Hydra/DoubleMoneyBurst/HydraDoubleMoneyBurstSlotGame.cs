namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst
{
	/// <summary>
	/// Base of the Double Money Burst games. The titles build their reels, symbols and features
	/// on the Hydra engine; this base carries the family's switches for what the dashboard shows.
	/// They are static, so a controller setting them sets them for every game of the family.
	/// </summary>
	public abstract class HydraDoubleMoneyBurstSlotGame : HydraReelSlotGame
	{
		public static bool CONFIG_bDisplayMeters = true;
		public static bool CONFIG_bDisplayMenuButton = true;
		public static bool CONFIG_bDisplayButtonMouseOvers = true;

		protected HydraDoubleMoneyBurstSlotGame() : base()
		{
		}
	}
}
