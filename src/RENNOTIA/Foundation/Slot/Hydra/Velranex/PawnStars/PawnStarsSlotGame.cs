// The title data of Pawn Stars (reel strips, pays, feature tables, art) is not in this project.
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PawnStars
{
	/// <summary>
	/// Pawn Stars, a Velranex game. This project has its asset map (PawnStarsAssetMap) and its math class
	/// (PawnStarsMathModel), but not the title's data, so the game loads as a blank placeholder.
	/// </summary>
	public class PawnStarsSlotGame : HydraReelSlotGame
	{
		protected PawnStarsAssetMap assetMap_PawnStars;

		public PawnStarsSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Pawn Stars";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_PawnStars = new PawnStarsAssetMap(atlas);
			assetMapManager.Add(assetMap_PawnStars);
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
				mathModel = new PawnStarsMathModel();
			}

			mathModel.SetMathLoader(assetMap_PawnStars.pMathLoader_PawnStars);
			if (!mathModel.GetMathLoader().IsBlank())
			{
				mathModel.InitMathVars();
			}
		}
	}
}
