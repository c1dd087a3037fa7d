namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.GoldmineGulch
{
	/// <summary>
	/// Goldmine Gulch. The title's data (reel strips, pays, art) is not in this project: no
	/// asset map and no math, so the game stays a blank placeholder. The controller turns the
	/// button mouse-overs off while it runs.
	/// </summary>
	public class GoldmineGulchSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Buttons show their mouse-over state (the controller turns it off and restores it).
		/// </summary>
		public static bool CONFIG_bDisplayButtonMouseOvers = true;

		public GoldmineGulchSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Goldmine Gulch";
		}

		/// <summary>
		/// The controller plugs the title's math in (GoldmineGulch96Percent); it is built here when
		/// it did not. With no math data it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new GoldmineGulch96Percent();
			}

			// The title's math data is not in this project: a blank loader keeps the
			// game a placeholder.
			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("GoldmineGulch96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
