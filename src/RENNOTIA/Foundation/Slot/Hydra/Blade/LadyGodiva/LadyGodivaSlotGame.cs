namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva
{
	/// <summary>
	/// Lady Godiva, a Blade game (its win stack, LadyGodivaWinstack, is in the tree). The title's
	/// data (reel strips, pays, art) is not in this project: no asset map and no math, so the
	/// game stays a blank placeholder.
	/// </summary>
	public class LadyGodivaSlotGame : HydraBladeSlotGame
	{
		public LadyGodivaSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Lady Godiva";
		}

		/// <summary>
		/// The controller plugs the title's math in (LadyGodivaMathClass); it is built here when it
		/// did not. With no math data it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new LadyGodivaMathClass();
			}

			// The title's math data is not in this project: a blank loader keeps the
			// game a placeholder.
			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("LadyGodiva96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
