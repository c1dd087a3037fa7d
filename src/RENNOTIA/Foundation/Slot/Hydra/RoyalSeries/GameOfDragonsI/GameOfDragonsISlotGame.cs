namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
	/// <summary>
	/// Game of Dragons, a Royal Series game. Its asset map, symbol numbering and math
	/// (GameOfDragonsIMathClass, GameOfDragonsI96Percent) are in the tree, but its math data
	/// ("GameOfDragons96") is not in this project, so the game stays a blank placeholder.
	/// </summary>
	public class GameOfDragonsISlotGame : HydraRoyalSeriesSlotGameHD
	{
		protected GameOfDragonsIAssetMap assetMap_GameOfDragonsI;

		public GameOfDragonsISlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Game of Dragons";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_GameOfDragonsI = new GameOfDragonsIAssetMap(atlas);
			assetMapManager.Add(assetMap_GameOfDragonsI);
		}

		/// <summary>
		/// The controller plugs the title's math in (GameOfDragonsI96Percent); it is built here
		/// when it did not. Its tables are read only when the math data is there.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new GameOfDragonsI96Percent();
			}

			// Blank while the title's math text ("GameOfDragons96") is not there.
			mathModel.SetMathLoader(assetMap_GameOfDragonsI.mathLoader_GC);
			if (!mathModel.GetMathLoader().IsBlank())
			{
				mathModel.InitMathVars();
			}
		}
	}
}
