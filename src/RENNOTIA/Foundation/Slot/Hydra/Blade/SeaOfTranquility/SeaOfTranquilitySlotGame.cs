// The title data of Sea of Tranquility (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility
{
	/// <summary>
	/// Sea of Tranquility, a Blade game. This project has its math class (SeaOfTranquilityMathModel), but
	/// not the title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class SeaOfTranquilitySlotGame : HydraBladeSlotGame
	{
		public SeaOfTranquilitySlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Sea of Tranquility";
		}

		/// <summary>
		/// The title's math class; its data is not in this project, so it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new SeaOfTranquilityMathModel();
			}

			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("SeaOfTranquility96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
