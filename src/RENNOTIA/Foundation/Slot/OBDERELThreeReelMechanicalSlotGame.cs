namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the OBDEREL three-reel mechanical (stepper) games. The three-reel mechanical cabinet
	/// has its own help-screen region, apart from the one on OBDERELFiveReelSlotGame; while one of these games
	/// draws or takes input it stands in for the five-reel region.
	/// </summary>
	public abstract class OBDERELThreeReelMechanicalSlotGame : OBDERELMechanicalSlotGame
	{
		/// <summary>
		/// Shared by every game of this cabinet. OnDestroy puts them back to these defaults.
		/// </summary>
		public new static bool useHelpScreenSubRegion = false;
		public new static PhantomRect helpScreenSubRegion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);

		/// <summary>
		/// The layout is set on waking, before any Start, because the controllers read it in their
		/// Start and the base lays out its coordinates by it.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
			m_eSlotType = SlotTypes.OBDEREL_MECHANICAL_3X3;
			m_iNumberOfReels = 3;
		}

		protected override bool GetCabinetUseHelpScreenSubRegion()
		{
			return OBDERELThreeReelMechanicalSlotGame.useHelpScreenSubRegion;
		}

		protected override PhantomRect GetCabinetHelpScreenSubRegion()
		{
			return OBDERELThreeReelMechanicalSlotGame.helpScreenSubRegion;
		}

		protected override void ResetCabinetHelpScreenSubRegion()
		{
			OBDERELThreeReelMechanicalSlotGame.useHelpScreenSubRegion = false;
			OBDERELThreeReelMechanicalSlotGame.helpScreenSubRegion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		}
	}
}
