// The title data of Napoleon & Josephine (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
{
	/// <summary>
	/// Napoleon & Josephine, a G+ Deluxe game. This project has its asset map
	/// (NapoleonJosephineHydraHDAssetMap) and its math class (NapoleonJosephineHydraHDMathModel), but not the
	/// title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class NapoleonJosephineSlotGame : HydraGPlusDeluxeSlotGame
	{
		protected NapoleonJosephineHydraHDAssetMap assetMap_NapoleonJosephine;

		public NapoleonJosephineSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Napoleon & Josephine";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_NapoleonJosephine = new NapoleonJosephineHydraHDAssetMap(atlas);
			assetMapManager.Add(assetMap_NapoleonJosephine);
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
				mathModel = new NapoleonJosephineHydraHDMathModel();
			}

			mathModel.SetMathLoader(assetMap_NapoleonJosephine.mathLoader_NapoleonJosephineHydraHD);
			if (!mathModel.GetMathLoader().IsBlank())
			{
				mathModel.InitMathVars();
			}
		}
	}
}
