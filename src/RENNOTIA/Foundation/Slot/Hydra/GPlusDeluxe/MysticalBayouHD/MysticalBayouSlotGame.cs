// The title data of Mystical Bayou (reel strips, pays, feature tables, art) is not in this project.
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.MysticalBayouHD
{
	/// <summary>
	/// Mystical Bayou, a G+ Deluxe HD game. This project has its asset map (MysticalBayouHDAssetMap) and
	/// its math class (MysticalBayouHDMathModel), but not the title's data, so the game loads as a blank
	/// placeholder.
	/// </summary>
	public class MysticalBayouSlotGame : HydraGPlusDeluxeSlotGame
	{
		protected MysticalBayouHDAssetMap assetMap_MysticalBayou;

		public MysticalBayouSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Mystical Bayou";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_MysticalBayou = new MysticalBayouHDAssetMap(atlas);
			assetMapManager.Add(assetMap_MysticalBayou);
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
				mathModel = new MysticalBayouHDMathModel();
			}

			mathModel.SetMathLoader(assetMap_MysticalBayou.ml_MysticalBayou);
			if (!mathModel.GetMathLoader().IsBlank())
			{
				mathModel.InitMathVars();
			}
		}
	}
}
