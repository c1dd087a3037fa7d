namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of the 5x4 games with the hot hot super respin (HHSR) mode. The player turns the mode
	/// on and off from the slot bar (REQUEST_HOTHOT_EXTERNAL) while placing bets, and with
	/// ActivateHHSROnMaxBet a max bet turns it on. The mode is reported to the slot bar in the
	/// dashboard info each frame. The respin feature itself belongs to the titles, whose data is
	/// not in this project.
	/// </summary>
	public abstract class OBDERELFiveByFourHhsrSlotGame : OBDERELFiveByFourSlotGame
	{
		/// <summary>
		/// Shared by every HHSR game; OnDestroy puts it back to false.
		/// </summary>
		public static bool ActivateHHSROnMaxBet = false;

		protected bool bHotHotSuperRespinEnabled;

		protected override SlotTypes GetFiveByFourSlotType()
		{
			return SlotTypes.OBDEREL_5X4_HHSR;
		}

		public override void Start()
		{
			base.Start();

			bHotHotSuperRespinEnabled = false;
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_HOTHOT_EXTERNAL, HandleHotHotRequest);
		}

		public override void OnDestroy()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_HOTHOT_EXTERNAL, HandleHotHotRequest);

			base.OnDestroy();

			ActivateHHSROnMaxBet = false;
		}

		/// <summary>
		/// Toggles the mode, but only while bets may be changed.
		/// </summary>
		protected virtual void HandleHotHotRequest(SlotEvent e)
		{
			if(m_eGameState == GameStates.PLACING_BETS && !m_bDoingFreeSpins && !bInputDisabled)
			{
				bHotHotSuperRespinEnabled = !bHotHotSuperRespinEnabled;
			}
		}

		public override void DoMaxBet()
		{
			base.DoMaxBet();

			if(ActivateHHSROnMaxBet)
			{
				bHotHotSuperRespinEnabled = true;
			}
		}

		/// <summary>
		/// The five-reel dashboard info, with the HHSR mode in it.
		/// </summary>
		public override void UpdateGame()
		{
			UpdateSlot();

			long creditsWon = m_bDoingFreeSpins ? m_i64FreeSpinWinAmount : m_iWinAmount;
			if(bHasFreeSpinWinOffset && m_bDoingFreeSpins)
			{
				creditsWon += iFreeSpinWinOffset;
			}

			SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount,
			                                         m_iBetPerLine,
			                                         GetTotalBetAmount(),
			                                         m_iCredits,
			                                         creditsWon,
			                                         m_iNumberOfFreeSpins,
			                                         !bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS,
			                                         m_eRenderState == RenderStates.SHOWING_REELS,
			                                         bHotHotSuperRespinEnabled,
			                                         m_strEncouragementText,
			                                         !m_bDoingSkillStop,
			                                         !bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS,
			                                         m_eGameState == GameStates.SPINNING_REELS));
		}
	}
}
