namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
	/// <summary>
	/// Great Zeus, a Blade game. The title's data (reel strips, pays, art) is not in this
	/// project: no asset map and no math for it stand in the tree, so the game stays a blank
	/// placeholder.
	/// </summary>
	public class GreatZeusSlotGame : HydraBladeSlotGame
	{
		public GreatZeusSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Great Zeus";
		}

		/// <summary>
		/// The controller plugs the title's math in (GreatZeus96Percent); it is built here when it
		/// did not. With no math data it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new GreatZeus96Percent();
			}

			// The title's math data is not in this project: a blank loader keeps the
			// game a placeholder.
			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("GreatZeus96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
