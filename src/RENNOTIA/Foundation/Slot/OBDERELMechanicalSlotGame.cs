namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the OBDEREL mechanical (stepper) cabinets. Each cabinet keeps its own help-screen
	/// region, apart from the one on OBDERELFiveReelSlotGame; while one of its games draws or
	/// takes input the cabinet's region stands in for the five-reel one.
	/// </summary>
	public abstract class OBDERELMechanicalSlotGame : OBDERELFiveReelSlotGame
	{
		private bool bSavedUseHelpScreenSubRegion;
		private PhantomRect savedHelpScreenSubRegion;

		/// <summary>
		/// The cabinet's own help-screen region (its statics).
		/// </summary>
		protected abstract bool GetCabinetUseHelpScreenSubRegion();
		protected abstract PhantomRect GetCabinetHelpScreenSubRegion();
		/// <summary>
		/// Puts the cabinet's statics back to their defaults.
		/// </summary>
		protected abstract void ResetCabinetHelpScreenSubRegion();

		public override void Draw()
		{
			UseCabinetHelpScreenRegion();
			try
			{
				base.Draw();
			}
			finally
			{
				RestoreFiveReelHelpScreenRegion();
			}
		}

		public override void HandleInput()
		{
			UseCabinetHelpScreenRegion();
			try
			{
				base.HandleInput();
			}
			finally
			{
				RestoreFiveReelHelpScreenRegion();
			}
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			ResetCabinetHelpScreenSubRegion();
		}

		private void UseCabinetHelpScreenRegion()
		{
			bSavedUseHelpScreenSubRegion = OBDERELFiveReelSlotGame.useHelpScreenSubRegion;
			savedHelpScreenSubRegion = OBDERELFiveReelSlotGame.helpScreenSubRegion;

			OBDERELFiveReelSlotGame.useHelpScreenSubRegion = GetCabinetUseHelpScreenSubRegion();
			OBDERELFiveReelSlotGame.helpScreenSubRegion = GetCabinetHelpScreenSubRegion();
		}

		private void RestoreFiveReelHelpScreenRegion()
		{
			OBDERELFiveReelSlotGame.useHelpScreenSubRegion = bSavedUseHelpScreenSubRegion;
			OBDERELFiveReelSlotGame.helpScreenSubRegion = savedHelpScreenSubRegion;
		}
	}
}
