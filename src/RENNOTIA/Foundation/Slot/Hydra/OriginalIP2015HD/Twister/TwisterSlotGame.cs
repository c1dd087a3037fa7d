// The title data of Twister (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Twister
{
	/// <summary>
	/// Twister, an Original IP 2015 HD game. This project has its asset map (TwisterAssetMap), but not the
	/// title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class TwisterSlotGame : HydraReelSlotGame
	{
		protected TwisterAssetMap assetMap_Twister;

		public TwisterSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Twister";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_Twister = new TwisterAssetMap(atlas);
			assetMapManager.Add(assetMap_Twister);
		}

		/// <summary>
		/// The title's math class (TwisterMathClass) stands behind SLOT_USE_IP2015HD, which this build does
		/// not define: the engine's math model reads the title's math data from the asset map's loader,
		/// and its tables only when that data is there.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new HydraPhantomMathModel();
			}

			mathModel.SetMathLoader(assetMap_Twister.mathLoader_Twister);
			if (!mathModel.GetMathLoader().IsBlank())
			{
				mathModel.InitMathVars();
			}
		}
	}
}
