namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage
{
	/// <summary>
	/// Nemo's Voyage. The title's data (reel strips, pays, art) is not in this project: no
	/// asset map and no math, so the game stays a blank placeholder.
	/// </summary>
	public class NemosVoyageSlotGame : HydraReelSlotGame
	{
		public NemosVoyageSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Nemo's Voyage";
		}

		/// <summary>
		/// The controller plugs the title's math in (NemosVoyageMathClass); it is built here when
		/// it did not. With no math data it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new NemosVoyageMathClass();
			}

			// The title's math data is not in this project: a blank loader keeps the
			// game a placeholder.
			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("NemosVoyage96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
