namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WildStampede
{
	/// <summary>
	/// Wild Stampede, a G+ 5x4 game. Its asset map, symbol numbering and pays
	/// (WildStampedeMathClass) are in the tree, but its reel strips are not in this project, so
	/// the game stays a blank placeholder.
	/// </summary>
	public class WildStampedeSlotGame : HydraGPlusFiveByFourSlotGame
	{
		protected WildStampedeAssetMap assetMap_WildStampede;

		public WildStampedeSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Wild Stampede";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_WildStampede = new WildStampedeAssetMap(atlas);
			assetMapManager.Add(assetMap_WildStampede);
		}

		/// <summary>
		/// The controller plugs the title's math in (WildStampede96Percent); it is built here when
		/// it did not. With no math data it gets a blank loader.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new WildStampede96Percent();
			}

			// The title's math data is not in this project: a blank loader keeps the
			// game a placeholder.
			MathLoader pBlankLoader = new MathLoader(null, false, false);
			pBlankLoader.SetName("WildStampede96");
			mathModel.SetMathLoader(pBlankLoader);
		}
	}
}
