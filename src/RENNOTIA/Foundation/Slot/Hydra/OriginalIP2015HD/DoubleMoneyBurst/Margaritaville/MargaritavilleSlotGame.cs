// The title data of Margaritaville (reel strips, pays, feature tables, art) is not in this project.
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.DoubleMoneyBurst.Margaritaville
{
	/// <summary>
	/// Margaritaville, a Double Money Burst game. This project has its math class
	/// (MargaritavilleMathClass), but not the title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class MargaritavilleSlotGame : HydraDoubleMoneyBurstSlotGame
	{
		public MargaritavilleSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Margaritaville";
		}

		/// <summary>
		/// The title's math class; its data is not in this project, so it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new MargaritavilleMathClass();
			}

			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("Margaritaville96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
