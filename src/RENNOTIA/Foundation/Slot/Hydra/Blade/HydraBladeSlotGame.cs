namespace RENNOTIA.Foundation.Slot.Hydra.Blade
{
	/// <summary>
	/// Base of the Blade games. The titles build their reels, symbols and features on the Hydra
	/// engine; this base carries the family's switch for the in-game dashboard.
	/// </summary>
	public abstract class HydraBladeSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Static: a controller turning it off turns it off for every Blade game after it.
		/// </summary>
		public static bool CONFIG_UseInGameDashboard = true;

		protected HydraBladeSlotGame() : base()
		{
		}
	}
}
