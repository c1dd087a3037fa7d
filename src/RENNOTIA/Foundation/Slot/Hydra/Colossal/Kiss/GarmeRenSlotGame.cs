// The title data of GarmeRen (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	/// <summary>
	/// GarmeRen, a Colossal game. This project has its asset map (GarmeRenAssetMap) and its math class
	/// (GarmeRenMathClass), but not the title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class GarmeRenSlotGame : HydraColossalSlotGameHD
	{
		protected GarmeRenAssetMap assetMap_GarmeRen;

		public GarmeRenSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return GarmeRenData.GAME_NAME;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_GarmeRen = new GarmeRenAssetMap(atlas);
			assetMapManager.Add(assetMap_GarmeRen);
		}

		/// <summary>
		/// The title's math reads its data from the asset map's loader, its tables only when that data
		/// is there.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new GarmeRenMathClass();
			}

			mathModel.SetMathLoader(assetMap_GarmeRen.mathLoader_Kiss);
			if (!mathModel.GetMathLoader().IsBlank())
			{
				mathModel.InitMathVars();
			}
		}
	}
}
