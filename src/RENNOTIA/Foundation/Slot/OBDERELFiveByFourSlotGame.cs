namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the OBDEREL five-reel, four-row games. The 5x4 cabinet keeps its own help-screen
	/// region and denomination settings, apart from the 5x3 ones on OBDERELFiveReelSlotGame: a
	/// host sets both, and while a 5x4 game draws or takes input its settings stand in for the
	/// five-reel ones.
	/// </summary>
	public abstract class OBDERELFiveByFourSlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// These statics are shared by every 5x4 game. OnDestroy puts them back to these defaults.
		/// </summary>
		public new static bool drawSlotInPaycharts = true;
		public new static bool useHelpScreenSubRegion = false;
		public new static PhantomRect helpScreenSubRegion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		public new static bool drawDenom = true;
		public new static bool denomFixedAtOneCent = false;
		/// <summary>
		/// Asks for the super and mega big wins to be shown as still art. Hosts set it; the 5x4
		/// titles whose super and mega big-win animations would read it are not in this
		/// project, so nothing in this base reads it.
		/// </summary>
		public static bool CONFIG_StaticSuperAndMegaBigWin = false;

		private bool bSavedDrawSlotInPaycharts;
		private bool bSavedUseHelpScreenSubRegion;
		private PhantomRect savedHelpScreenSubRegion;
		private bool bSavedDrawDenom;
		private bool bSavedDenomFixedAtOneCent;

		/// <summary>
		/// The layout is set on waking, before any Start, because the controllers read it in their
		/// Start and the base lays out its coordinates by it.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
			m_eSlotType = GetFiveByFourSlotType();
		}

		/// <summary>
		/// The 5x4 layout this game uses.
		/// </summary>
		protected virtual SlotTypes GetFiveByFourSlotType()
		{
			return SlotTypes.OBDEREL_5X4;
		}

		public override void Draw()
		{
			UseFiveByFourSettings();
			try
			{
				base.Draw();
			}
			finally
			{
				RestoreFiveReelSettings();
			}
		}

		public override void HandleInput()
		{
			UseFiveByFourSettings();
			try
			{
				base.HandleInput();
			}
			finally
			{
				RestoreFiveReelSettings();
			}
		}

		public override void OnDestroy()
		{
			base.OnDestroy();

			OBDERELFiveByFourSlotGame.drawSlotInPaycharts = true;
			OBDERELFiveByFourSlotGame.useHelpScreenSubRegion = false;
			OBDERELFiveByFourSlotGame.helpScreenSubRegion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
			OBDERELFiveByFourSlotGame.drawDenom = true;
			OBDERELFiveByFourSlotGame.denomFixedAtOneCent = false;
			CONFIG_StaticSuperAndMegaBigWin = false;
		}

		/// <summary>
		/// Puts the 5x4 settings in the five-reel statics the drawing and input code reads, keeping
		/// the five-reel values to put back.
		/// </summary>
		private void UseFiveByFourSettings()
		{
			bSavedDrawSlotInPaycharts = OBDERELFiveReelSlotGame.drawSlotInPaycharts;
			bSavedUseHelpScreenSubRegion = OBDERELFiveReelSlotGame.useHelpScreenSubRegion;
			savedHelpScreenSubRegion = OBDERELFiveReelSlotGame.helpScreenSubRegion;
			bSavedDrawDenom = OBDERELFiveReelSlotGame.drawDenom;
			bSavedDenomFixedAtOneCent = OBDERELFiveReelSlotGame.denomFixedAtOneCent;

			OBDERELFiveReelSlotGame.drawSlotInPaycharts = OBDERELFiveByFourSlotGame.drawSlotInPaycharts;
			OBDERELFiveReelSlotGame.useHelpScreenSubRegion = OBDERELFiveByFourSlotGame.useHelpScreenSubRegion;
			OBDERELFiveReelSlotGame.helpScreenSubRegion = OBDERELFiveByFourSlotGame.helpScreenSubRegion;
			OBDERELFiveReelSlotGame.drawDenom = OBDERELFiveByFourSlotGame.drawDenom;
			OBDERELFiveReelSlotGame.denomFixedAtOneCent = OBDERELFiveByFourSlotGame.denomFixedAtOneCent;
		}

		private void RestoreFiveReelSettings()
		{
			OBDERELFiveReelSlotGame.drawSlotInPaycharts = bSavedDrawSlotInPaycharts;
			OBDERELFiveReelSlotGame.useHelpScreenSubRegion = bSavedUseHelpScreenSubRegion;
			OBDERELFiveReelSlotGame.helpScreenSubRegion = savedHelpScreenSubRegion;
			OBDERELFiveReelSlotGame.drawDenom = bSavedDrawDenom;
			OBDERELFiveReelSlotGame.denomFixedAtOneCent = bSavedDenomFixedAtOneCent;
		}
	}
}
