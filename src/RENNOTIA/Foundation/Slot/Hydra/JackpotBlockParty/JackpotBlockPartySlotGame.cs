namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
	/// <summary>
	/// Jackpot Block Party. Its asset map is in the tree; its math data ("JackpotBlockParty96") and
	/// the rest of the game are not in this project, so the game stays a blank placeholder.
	/// </summary>
	public class JackpotBlockPartySlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// The game draws its own dashboard (the controller turns it off).
		/// </summary>
		public static bool CONFIG_UseInGameDashboard = true;

		protected JackpotBlockPartyAssetMap assetMap_JackpotBlockParty;

		public JackpotBlockPartySlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Jackpot Block Party";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_JackpotBlockParty = new JackpotBlockPartyAssetMap(atlas);
			assetMapManager.Add(assetMap_JackpotBlockParty);
		}

		/// <summary>
		/// The controller plugs the title's math in (JackpotBlockParty96Percent); it is built here
		/// when it did not. Its tables are read only when the math data is there.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if (mathModel == null)
			{
				mathModel = new JackpotBlockParty96Percent();
			}

			// Blank while the title's math text ("JackpotBlockParty96") is not there.
			mathModel.SetMathLoader(assetMap_JackpotBlockParty.mathLoader_JPBP);
			if (!mathModel.GetMathLoader().IsBlank())
			{
				mathModel.InitMathVars();
			}
		}
	}
}
