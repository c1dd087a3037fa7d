// The title data of KISS Destroyer (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.KISSDestroyer
{
	/// <summary>
	/// KISS Destroyer, an Original IP 2015 HD game. This project has its asset map (KISSDestroyerAssetMap),
	/// but not the title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class KissDestroyerSlotGame : HydraReelSlotGame
	{
		protected KISSDestroyerAssetMap assetMap_KISSDestroyer;

		public KissDestroyerSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "KISS Destroyer";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_KISSDestroyer = new KISSDestroyerAssetMap(atlas);
			assetMapManager.Add(assetMap_KISSDestroyer);
		}

		/// <summary>
		/// No math class of the title is in this project: the engine's math model reads the title's
		/// math data from the asset map's loader, and its tables only when that data is there.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new HydraPhantomMathModel();
			}

			mathModel.SetMathLoader(assetMap_KISSDestroyer.mathLoader_KISSDestroyer);
			if (!mathModel.GetMathLoader().IsBlank())
			{
				mathModel.InitMathVars();
			}
		}
	}
}
