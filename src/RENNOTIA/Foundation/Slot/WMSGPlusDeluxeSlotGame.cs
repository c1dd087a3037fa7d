namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the G+ Deluxe games on the OBDEREL five-reel engine: the G+ Deluxe reel plate, its
	/// payline renderer and its big-win celebrations. Hosts that show their own slot bar turn the
	/// retail dashboard off through the CONFIG flags, and with CONFIG_UseTouchToStart a tap on the
	/// reels spins them.
	/// </summary>
	public abstract class WMSGPlusDeluxeSlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// Shared by every G+ Deluxe game. OnDestroy puts them back to these defaults.
		/// </summary>
		public static bool CONFIG_UseRetailDashBoardButtons = true;
		public static bool CONFIG_UseRetailDashBoardInformationText = true;
		public static bool CONFIG_UseRetailSpinButtonParticle = true;
		public static bool CONFIG_UseTouchToStart = false;

		protected WMSGPlusDeluxeCelebrations pCelebrations;

		/// <summary>
		/// The layout is set on waking, before any Start, because the controllers read it in their
		/// Start and the base lays out its coordinates by it.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
			m_eSlotType = SlotTypes.OBDEREL_G_PLUS_DELUXE;
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// The G+ Deluxe flags decide the five-reel retail dashboard for this game.
			OBDERELFiveReelSlotGame.CONFIG_ShowRetailDashboardButtons = CONFIG_UseRetailDashBoardButtons;
			OBDERELFiveReelSlotGame.CONFIG_ShowRetailDashboardText = CONFIG_UseRetailDashBoardInformationText;
			OBDERELFiveReelSlotGame.CONFIG_drawingRetailMessageText = CONFIG_UseRetailDashBoardInformationText;
		}

		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();

			paylineRenderer = new WMSGPlusDeluxePaylineRenderer(obderelPayline, obderelInnerPaybox, obderelOuterPaybox, obderelPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines);
			pCelebrations = new WMSGPlusDeluxeCelebrations();
		}

		public override void DoPlayRepeatBet()
		{
			base.DoPlayRepeatBet();
			StopSpinButtonParticleIfUnused();
		}

		public override void DoMaxBet()
		{
			base.DoMaxBet();
			StopSpinButtonParticleIfUnused();
		}

		/// <summary>
		/// The spin button particle starts with every spin; without the retail spin button it is
		/// stopped straight away.
		/// </summary>
		protected void StopSpinButtonParticleIfUnused()
		{
			if(!CONFIG_UseRetailSpinButtonParticle && playButtonParticleSprite != null)
			{
				playButtonParticleSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			}
		}

		/// <summary>
		/// With touch to start, a tap released on the reels while the reels are shown spins them,
		/// as the spin button would.
		/// </summary>
		public override void HandleInput()
		{
			base.HandleInput();

			if(CONFIG_UseTouchToStart && !bHaveHandledInputEvent && !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS)
			{
				if(UnityEngine.Input.GetMouseButtonUp(0) && SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType).Contains(PhantomUtil.GetCurrentMouseCoord()))
				{
					bHaveHandledInputEvent = true;
					FireAction(SlotActions.PLAY_REPEAT_BET);
				}
			}
		}

		/// <summary>
		/// The celebration tier follows the count-up length the base works out for the win.
		/// </summary>
		public override void PlayPayingOutSound()
		{
			base.PlayPayingOutSound();

			if(pCelebrations != null && GetTotalBetAmount() > 0)
			{
				pCelebrations.SetPayoutDurationInfo(m_fFreeSpinsMusicFadeInDelay, m_iCreditCounterStartValue, m_iCreditCounterWinValue, GetTotalBetAmount());
			}
		}

		public override void PreSpinCleanUp()
		{
			base.PreSpinCleanUp();

			if(pCelebrations != null)
			{
				pCelebrations.StopWinMeterCelebrations();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			if(pCelebrations != null)
			{
				pCelebrations.Update();
				pCelebrations.DrawMainAreaCelebrations();
			}
		}

		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);

			if(pCelebrations != null)
			{
				pCelebrations.FlushAllTextures(fTime);
			}
		}

		public override void OnDestroy()
		{
			// The celebrations registered these in their constructor.
			if(pCelebrations != null)
			{
				SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.PAYOUT, pCelebrations.HandleSlotEvent);
				SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, pCelebrations.HandleSlotEvent);
				SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, pCelebrations.HandleSlotEvent);
				SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, pCelebrations.HandleSlotEvent);
			}

			base.OnDestroy();

			CONFIG_UseRetailDashBoardButtons = true;
			CONFIG_UseRetailDashBoardInformationText = true;
			CONFIG_UseRetailSpinButtonParticle = true;
			CONFIG_UseTouchToStart = false;
		}
	}
}
