namespace RENNOTIA.Foundation.Slot.Hydra.HotHotPenny.PlanetLoot
{
	/// <summary>
	/// Planet Loot (its symbol and frame numbering, PlanetLootSlotEnums, is in the tree). The
	/// title's data (reel strips, pays, art) is not in this project: no asset map and no math,
	/// so the game stays a blank placeholder.
	/// </summary>
	public class PlanetLootSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Buttons show their mouse-over state (the controller turns it off for this game).
		/// </summary>
		public bool CONFIG_bDisplayButtonMouseOvers = true;

		public PlanetLootSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Planet Loot";
		}

		/// <summary>
		/// The controller plugs the title's math in (PlanetLootMathClass); it is built here when it
		/// did not. With no math data it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new PlanetLootMathClass();
			}

			// The title's math data is not in this project: a blank loader keeps the
			// game a placeholder.
			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("PlanetLoot96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
