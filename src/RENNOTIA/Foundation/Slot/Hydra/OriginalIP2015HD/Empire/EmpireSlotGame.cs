// The title data of Empire (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	/// <summary>
	/// Empire, an Original IP 2015 HD game. This project has its asset map (OriginalIP2015AssetMapHD) and
	/// its math class (EmpireMathClass), but not the title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class EmpireSlotGame : HydraReelSlotGame
	{
		protected OriginalIP2015AssetMapHD assetMap_OriginalIP2015HD;

		public EmpireSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Empire";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_OriginalIP2015HD = new OriginalIP2015AssetMapHD(atlas);
			assetMapManager.Add(assetMap_OriginalIP2015HD);
		}

		/// <summary>
		/// The title's math class; its data is not in this project, so it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new EmpireMathClass();
			}

			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("Empire96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
