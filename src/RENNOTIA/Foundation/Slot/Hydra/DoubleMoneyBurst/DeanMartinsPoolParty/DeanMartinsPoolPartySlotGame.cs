// The title data of Dean Martin's Pool Party (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.DeanMartinsPoolParty
{
	/// <summary>
	/// Dean Martin's Pool Party, a Double Money Burst game. This project has its asset map
	/// (DeanMartinsPoolPartyAssetMap), but not the title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class DeanMartinsPoolPartySlotGame : HydraDoubleMoneyBurstSlotGame
	{
		protected DeanMartinsPoolPartyAssetMap assetMap_DeanMartinsPoolParty;

		public DeanMartinsPoolPartySlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Dean Martin's Pool Party";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_DeanMartinsPoolParty = new DeanMartinsPoolPartyAssetMap(atlas);
			assetMapManager.Add(assetMap_DeanMartinsPoolParty);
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

			mathModel.SetMathLoader(assetMap_DeanMartinsPoolParty.ml_DeanMartinsPoolParty);
			if (!mathModel.GetMathLoader().IsBlank())
			{
				mathModel.InitMathVars();
			}
		}
	}
}
