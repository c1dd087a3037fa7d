namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.DashingDolphins
{
	/// <summary>
	/// Dashing Dolphins, a G+ 5x4 game. Its asset map, symbol numbering, 100 lines and math class
	/// are in the tree, but its math data ("DashingDolphins96": strips, pays, feature weights) is
	/// not in this project, so the game stays a blank placeholder.
	/// </summary>
	public class DashingDolphinsSlotGame : HydraGPlusFiveByFourSlotGame
	{
		protected DashingDolphinsAssetMap assetMap_DashingDolphins;

		public DashingDolphinsSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Dashing Dolphins";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_DashingDolphins = new DashingDolphinsAssetMap(atlas);
			assetMapManager.Add(assetMap_DashingDolphins);
		}

		/// <summary>
		/// The controller plugs the title's math in (DashingDolphins96Percent); it is built here
		/// when it did not. Its tables are read only when the math data is there.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new DashingDolphins96Percent();
			}

			// Blank while the title's math text ("DashingDolphins96") is not there.
			mathModel.SetMathLoader(assetMap_DashingDolphins.mathLoader_DD);
			if (!mathModel.GetMathLoader().IsBlank())
			{
				mathModel.InitMathVars();
			}
		}
	}
}
