namespace RENNOTIA.Foundation.Slot.Hydra.Blade
{
	/// <summary>
	/// Base of the Blade games: the two reel sets of HydraDualReelSetSlotGame, whose reel count
	/// follows the math's strips (six for HydraBlade6X4MathClass). The titles bring their
	/// features, trigger rules and layout.
	/// CONFIG_UseInGameDashboard is static: a controller turning it off turns it off for every
	/// Blade game after it.
	/// </summary>
	public abstract class HydraBladeSlotGame : HydraDualReelSetSlotGame
	{
		public static bool CONFIG_UseInGameDashboard = true;

		protected HydraBladeSlotGame() : base()
		{
		}

		/// <summary>
		/// One reel per strip in reelProbs, then the set as the other families build it.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			iNumberOfReels = reelProbs.Length;
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
		}
	}
}
