namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst
{
	/// <summary>
	/// Base of the Money Burst games. The titles build their reels, symbols and features on the
	/// Hydra engine; this base carries the family's switch for the dashboard button mouse-overs,
	/// static like the other family switches.
	/// </summary>
	public abstract class HydraMoneyBurstSlotGame : HydraReelSlotGame
	{
		public static bool CONFIG_bDisplayButtonMouseOvers = true;

		protected HydraMoneyBurstSlotGame() : base()
		{
		}
	}
}
