namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the OBDEREL five-reel mechanical (stepper) games. The mechanical cabinet has its own
	/// help-screen region, apart from the one on OBDERELFiveReelSlotGame; while one of these games
	/// draws or takes input it stands in for the five-reel region.
	/// </summary>
	public abstract class OBDERELMechanicalFiveReelSlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// Shared by every game of this cabinet. OnDestroy puts them back to these defaults.
		/// </summary>
		public new static bool useHelpScreenSubRegion = false;
		public new static PhantomRect helpScreenSubRegion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);

		private bool bSavedUseHelpScreenSubRegion;
		private PhantomRect savedHelpScreenSubRegion;

		/// <summary>
		/// The layout is set on waking, before any Start, because the controllers read it in their
		/// Start and the base lays out its coordinates by it.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
			m_eSlotType = SlotTypes.OBDEREL_MECHANICAL_5X3;
		}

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

			OBDERELMechanicalFiveReelSlotGame.useHelpScreenSubRegion = false;
			OBDERELMechanicalFiveReelSlotGame.helpScreenSubRegion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		}

		private void UseCabinetHelpScreenRegion()
		{
			bSavedUseHelpScreenSubRegion = OBDERELFiveReelSlotGame.useHelpScreenSubRegion;
			savedHelpScreenSubRegion = OBDERELFiveReelSlotGame.helpScreenSubRegion;

			OBDERELFiveReelSlotGame.useHelpScreenSubRegion = OBDERELMechanicalFiveReelSlotGame.useHelpScreenSubRegion;
			OBDERELFiveReelSlotGame.helpScreenSubRegion = OBDERELMechanicalFiveReelSlotGame.helpScreenSubRegion;
		}

		private void RestoreFiveReelHelpScreenRegion()
		{
			OBDERELFiveReelSlotGame.useHelpScreenSubRegion = bSavedUseHelpScreenSubRegion;
			OBDERELFiveReelSlotGame.helpScreenSubRegion = savedHelpScreenSubRegion;
		}
	}
}
