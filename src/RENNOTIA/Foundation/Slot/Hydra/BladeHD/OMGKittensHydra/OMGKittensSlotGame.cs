// The title data of OMG Kittens (reel strips, pays, feature tables, art) is not in this project.
using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra
{
	/// <summary>
	/// OMG Kittens, a Blade HD game. This project has its asset map (OMGKittensHydraAssetMap) and its math
	/// class (OMGKittensHydraMathClass), but not the title's data, so the game loads as a blank placeholder.
	/// The asset map is left out: it reads its layout by index from the title's coordinate data, which is not
	/// in this project, and cannot be built without it.
	/// </summary>
	public class OMGKittensSlotGame : HydraBladeSlotGame
	{
		public OMGKittensSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "OMG Kittens";
		}

		/// <summary>
		/// The title's math class; its data is not in this project, so it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new OMGKittensHydraMathClass();
			}

			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("OMGKittensHD96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
