// The title data of Monopoly Party Train (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/// <summary>
	/// Monopoly Party Train, a Hydra game. This project has its asset map (MonopolyPartyTrainAssetMap) and
	/// its math class (MonopolyPartyTrainMathModel), but not the title's data, so the game loads as a blank
	/// placeholder.
	/// </summary>
	public class MonopolyPartyTrainSlotGame : HydraReelSlotGame
	{
		protected MonopolyPartyTrainAssetMap assetMap_MonopolyPartyTrain;

		public MonopolyPartyTrainSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Monopoly Party Train";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_MonopolyPartyTrain = new MonopolyPartyTrainAssetMap(atlas);
			assetMapManager.Add(assetMap_MonopolyPartyTrain);
		}

		/// <summary>
		/// The title's math class; its data is not in this project, so it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new MonopolyPartyTrainMathModel();
			}

			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("MonopolyPartyTrain96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
