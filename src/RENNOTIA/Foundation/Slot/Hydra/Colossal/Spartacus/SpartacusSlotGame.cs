// The title data of Spartacus (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Spartacus
{
	/// <summary>
	/// Spartacus, a Colossal game. This project has its math class (SpartacusMathClass), but not the
	/// title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class SpartacusSlotGame : HydraColossalSlotGameHD
	{
		public SpartacusSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Spartacus";
		}

		/// <summary>
		/// The title's math class; its data is not in this project, so it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new SpartacusMathClass();
			}

			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("Spartacus96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
