// The title data of Cool Jewels (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays.CoolJewels
{
	/// <summary>
	/// Cool Jewels, an Exploding Pays game. This project has its math class (CoolJewelsMathClass), but not
	/// the title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class CoolJewelsSlotGame : HydraReelSlotGame
	{
		public CoolJewelsSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Cool Jewels";
		}

		/// <summary>
		/// The title's math class; its data is not in this project, so it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new CoolJewelsMathClass();
			}

			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("CoolJewels96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
