namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst
{
	/// <summary>
	/// Base of the Double Money Burst games: the two reel sets of HydraDualReelSetSlotGame. The
	/// titles bring their features, trigger rules and layout.
	/// The CONFIG switches are static, so a controller setting them sets them for every game of
	/// the family.
	/// </summary>
	public abstract class HydraDoubleMoneyBurstSlotGame : HydraDualReelSetSlotGame
	{
		public static bool CONFIG_bDisplayMeters = true;
		public static bool CONFIG_bDisplayMenuButton = true;
		public static bool CONFIG_bDisplayButtonMouseOvers = true;

		protected HydraDoubleMoneyBurstSlotGame() : base()
		{
		}
	}
}
