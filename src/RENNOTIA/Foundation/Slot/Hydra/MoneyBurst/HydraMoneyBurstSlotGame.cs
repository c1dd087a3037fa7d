namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst
{
	/// <summary>
	/// Base of the Money Burst games: the two reel sets of HydraDualReelSetSlotGame. The titles
	/// bring their features, trigger rules and layout.
	/// CONFIG_bDisplayButtonMouseOvers is static, so a controller setting it sets it for every
	/// game of the family.
	/// </summary>
	public abstract class HydraMoneyBurstSlotGame : HydraDualReelSetSlotGame
	{
		public static bool CONFIG_bDisplayButtonMouseOvers = true;

		protected HydraMoneyBurstSlotGame() : base()
		{
		}
	}
}
