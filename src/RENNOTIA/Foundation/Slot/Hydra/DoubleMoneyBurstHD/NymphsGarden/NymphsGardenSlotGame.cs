// The title data of Nymph's Garden (reel strips, pays, feature tables, art) is not in this project.
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden
{
	/// <summary>
	/// Nymph's Garden, a Double Money Burst HD game. This project has its asset map (NymphsGardenAssetMap)
	/// and its math class (NymphsGardenMathModel), but not the title's data, so the game loads as a blank
	/// placeholder.
	/// </summary>
	public class NymphsGardenSlotGame : HydraDoubleMoneyBurstSlotGame
	{
		protected NymphsGardenAssetMap assetMap_NymphsGarden;

		public NymphsGardenSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Nymph's Garden";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_NymphsGarden = new NymphsGardenAssetMap(atlas);
			assetMapManager.Add(assetMap_NymphsGarden);
		}

		/// <summary>
		/// The title's math class; its data is not in this project, so it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new NymphsGardenMathModel();
			}

			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("NymphsGarden96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
