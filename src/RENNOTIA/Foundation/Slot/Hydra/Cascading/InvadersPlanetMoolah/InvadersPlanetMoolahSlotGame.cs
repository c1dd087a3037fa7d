namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	/// <summary>
	/// Invaders Planet Moolah, a cascading game. Its asset map, celebrations, 64 lines and math
	/// class are in the tree, but its math data ("InvadersMathData") is not in this project, so
	/// the game stays a blank placeholder.
	/// </summary>
	public class InvadersPlanetMoolahSlotGame : HydraReelSlotGame
	{
		protected InvadersPlanetMoolahAssetMap assetMap_Invaders;

		public InvadersPlanetMoolahSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Invaders Planet Moolah";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_Invaders = new InvadersPlanetMoolahAssetMap(atlas);
			assetMapManager.Add(assetMap_Invaders);
		}

		/// <summary>
		/// The controller plugs the title's math in (InvadersPlanetMoolah96Percent); it is built
		/// here when it did not. Its tables are read only when the math data is there.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new InvadersPlanetMoolah96Percent();
			}

			// Blank while the title's math text ("InvadersMathData") is not there.
			mathModel.SetMathLoader(assetMap_Invaders.mathLoader_Invaders);
			if (!mathModel.GetMathLoader().IsBlank())
			{
				mathModel.InitMathVars();
			}
		}
	}
}
