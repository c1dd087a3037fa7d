namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the OBDEREL colossal-reels games: the colossal reel plate, the wide case, and
	/// paylines drawn by OBDERELColossalPaylineRenderer.
	/// </summary>
	public abstract class OBDERELColossalReelsSlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// With this off the denomination button is neither drawn nor pressed. OnDestroy puts all
		/// three flags back to their defaults.
		/// </summary>
		public static bool CONFIG_bUseChangeDenomButton = true;
		/// <summary>
		/// Hosts set these two for the colossal frame art and its heat meter. The colossal titles
		/// that draw them are not in this project, so nothing in this base reads them.
		/// </summary>
		public static bool CONFIG_bDisplayColossalUI = true;
		public static bool CONFIG_bDisplayInvertedHeatMeter = false;

		/// <summary>
		/// The layout is set on waking, before any Start, because the controllers read it in their
		/// Start and the base lays out its coordinates by it.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
			m_eSlotType = SlotTypes.OBDEREL_COLOSSAL_REELS;
		}

		public override void InitButtons()
		{
			base.InitButtons();

			if(!CONFIG_bUseChangeDenomButton)
			{
				denomButton.SetVisible(false);
			}
		}

		/// <summary>
		/// The colossal renderer replaces the five-reel one made by the base.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();

			paylineRenderer = new OBDERELColossalPaylineRenderer(obderelPayline, obderelInnerPaybox, obderelOuterPaybox, obderelPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
		}

		/// <summary>
		/// A denomination change may not show the button again while it is turned off.
		/// </summary>
		public override void HandleChangeDenomButtonState(SlotEvent e)
		{
			if(CONFIG_bUseChangeDenomButton)
			{
				base.HandleChangeDenomButtonState(e);
			}
		}

		public override void OnDestroy()
		{
			base.OnDestroy();

			CONFIG_bUseChangeDenomButton = true;
			CONFIG_bDisplayColossalUI = true;
			CONFIG_bDisplayInvertedHeatMeter = false;
		}
	}
}
