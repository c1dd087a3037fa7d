using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// The bonus queue and free spins. After the reels land the pre-pay bonus rounds run, then the
	/// spin pays, then the post-pay rounds run; each round is a BonusInformation: a BONUS (the
	/// family's InitBonus / UpdateBonus until it calls CheckPayoutStatus), a run of FREE_SPINS, or
	/// a PAYOUT. CheckPayoutStatus moves the machine on one step each time it is called.
	/// </summary>
	public partial class HydraReelSlotGame
	{
		#region Queue

		/// <summary>
		/// Bonus rounds the reels give before the spin pays (families add theirs).
		/// </summary>
		protected virtual void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
		}

		/// <summary>
		/// Bonus rounds the reels give after the spin has paid.
		/// </summary>
		protected virtual void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
		}

		public void AddBonusToQueue(BonusInformation pBonusInfo, PhantomArrayList<BonusInformation> theQueue)
		{
			if (pBonusInfo == null || theQueue == null)
			{
				return;
			}
			theQueue.Add(pBonusInfo);
		}

		/// <summary>
		/// Id of the bonus round running (top of m_CurrentBonusStack), or -1.
		/// </summary>
		public int GetCurrentBonusID()
		{
			if (m_CurrentBonusStack.Size() == 0)
			{
				return -1;
			}
			return m_CurrentBonusStack.Last().iUniqueID;
		}

		/// <summary>
		/// The free spins round in progress, or null.
		/// </summary>
		protected BonusInformation GetCurrentFreeSpinsTask()
		{
			for (int i = m_CurrentBonusStack.Size() - 1; i >= 0; i--)
			{
				if (m_CurrentBonusStack.At(i).eTaskType == BonusRoundTasks.FREE_SPINS)
				{
					return m_CurrentBonusStack.At(i);
				}
			}
			return null;
		}

		/// <summary>
		/// Rounds triggered during free spins that use their task queue wait in it and run before
		/// the next free spin; every other round waits in the main queue.
		/// </summary>
		protected PhantomArrayList<BonusInformation> GetActiveBonusQueue()
		{
			BonusInformation pFreeSpins = GetCurrentFreeSpinsTask();
			if (pFreeSpins != null && pFreeSpins.m_bUsePayoutTaskQueue)
			{
				return pFreeSpins.m_TaskQueue;
			}
			return m_BonusQueue;
		}

		#endregion

		#region Payout machine

		/// <summary>
		/// One step of the payout machine: ends the bonus round that called it, starts the next
		/// queued round, pays the spin once, queues the post-pay rounds, and once nothing is left
		/// plays the next free spin or ends the spin.
		/// </summary>
		public void CheckPayoutStatus()
		{
			if (bMathIsBlank)
			{
				return;
			}

			BonusInformation pTop = (m_CurrentBonusStack.Size() > 0) ? m_CurrentBonusStack.Last() : null;

			if (pTop != null && pTop.eTaskType == BonusRoundTasks.BONUS && m_eBonusPhase == BONUS_PHASE_RUNNING)
			{
				EndCurrentBonus();
				if (pTop.fTimeToTransitionOutOf > 0.0f && !bInstaSpinsEnabled)
				{
					m_fBonusTransitionOutDuration = pTop.fTimeToTransitionOutOf;
					m_eBonusPhase = BONUS_PHASE_TRANSITION_OUT;
					m_eGameState = GameStates.TRANSITION_OUT_OF_BONUS;
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					return;
				}
				m_eBonusPhase = BONUS_PHASE_NONE;
			}

			// Free spins that have ended (the transition out cleared m_bDoingFreeSpins) leave the
			// stack; the spin that follows pays their total.
			BonusInformation pFreeSpins = GetCurrentFreeSpinsTask();
			if (pFreeSpins != null && !m_bDoingFreeSpins && m_eGameState != GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				m_CurrentBonusStack.Remove(pFreeSpins);
				m_bFreeSpinsJustEnded = true;
				m_bPaidOutThisSpin = false;
			}

			AdvancePayoutMachine();
		}

		protected void AdvancePayoutMachine()
		{
			PhantomArrayList<BonusInformation> pQueue = GetActiveBonusQueue();

			// Rounds of the main queue wait while free spins run without a task queue.
			bool bQueueBlocked = (pQueue == m_BonusQueue) && m_bDoingFreeSpins && GetCurrentFreeSpinsTask() != null;
			if (pQueue.Size() > 0 && !bQueueBlocked)
			{
				BonusInformation pNext = pQueue.At(0);
				pQueue.RemoveAt(0);
				StartBonusTask(pNext);
				return;
			}

			if (!m_bPaidOutThisSpin)
			{
				// The payout after free spins pays their total; the reels on screen are the last
				// free spin's and give no post-pay rounds.
				bool bFreeSpinsTotal = m_bFreeSpinsJustEnded;
				SetSlotToPayout(true, true, true);
				if (!bTestBaseGameOnly && !bFreeSpinsTotal)
				{
					AddPostPayBonusRoundsToQueue(GetActiveBonusQueue());
				}
				return;
			}

			// Paid, nothing queued: the spin is over.
			if (m_bDoingFreeSpins)
			{
				if (m_iNumberOfFreeSpins > 0)
				{
					m_eGameState = GameStates.PLACING_BETS;
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					SlotEventDispatcher.Broadcast(new SlotEventSpinEnded(true));
				}
				else
				{
					StartTransitionOutOfFreeSpins();
				}
				return;
			}

			if (pQueue.Size() > 0)
			{
				// Rounds that waited for the free spins to end.
				BonusInformation pNext = pQueue.At(0);
				pQueue.RemoveAt(0);
				StartBonusTask(pNext);
				return;
			}

			FinishSpin();
		}

		/// <summary>
		/// The spin (and all it gave) is done; the player may spin again.
		/// </summary>
		protected virtual void FinishSpin()
		{
			m_eGameState = GameStates.PLACING_BETS;
			m_eBonusPhase = BONUS_PHASE_NONE;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			SlotEventDispatcher.Broadcast(new SlotEventSpinEnded(false));
			SlotEventDispatcher.Broadcast(new SlotEventReadyForNewSpin(m_iCredits));
			BroadcastDashInfo();
		}

		/// <summary>
		/// Starts one queued round: a bonus shows its trigger first, free spins show theirs, a
		/// payout pays at once.
		/// </summary>
		protected virtual void StartBonusTask(BonusInformation pBonusInfo)
		{
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

			switch (pBonusInfo.eTaskType)
			{
				case BonusRoundTasks.PAYOUT:
					SetSlotToPayout(pBonusInfo.bAddPaylinePayoutsEvent, pBonusInfo.bAddScatterPayoutsEvent, pBonusInfo.bAddBonusOnlyPayoutEvent);
					break;

				case BonusRoundTasks.FREE_SPINS:
					m_CurrentBonusStack.Add(pBonusInfo);
					m_iLastFreeSpinsID = pBonusInfo.iUniqueID;
					m_eGameState = GameStates.SHOWING_FREE_SPINS_TRIGGERED;
					InitFreeSpinsTriggered();
					break;

				default:
					m_CurrentBonusStack.Add(pBonusInfo);
					m_eBonusPhase = BONUS_PHASE_TRIGGERED;
					m_i64BonusWinAmount = 0;
					m_eGameState = GameStates.SHOWING_BONUS_TRIGGERED;
					InitBonusTriggered();
					break;
			}
		}

		/// <summary>
		/// The trigger of a bonus round is shown (for fTimeToShowTriggered).
		/// </summary>
		public virtual void InitBonusTriggered()
		{
		}

		/// <summary>
		/// The bonus round starts (after its trigger); families set up the round of GetCurrentBonusID.
		/// </summary>
		public virtual void InitBonus()
		{
		}

		/// <summary>
		/// Runs the bonus round each frame; the family calls CheckPayoutStatus when it is done.
		/// </summary>
		public virtual void UpdateBonus()
		{
		}

		/// <summary>
		/// Draws the game while a bonus round runs.
		/// </summary>
		public virtual void RenderBonusRound()
		{
		}

		/// <summary>
		/// Takes the round off the stack; its win (m_i64BonusWinAmount, else its line's credits) is
		/// paid with the spin, or at once when the spin has already paid.
		/// </summary>
		protected void EndCurrentBonus()
		{
			BonusInformation pBonus = m_CurrentBonusStack.Last();
			m_CurrentBonusStack.Remove(pBonus);

			long lWin = (m_i64BonusWinAmount > 0) ? m_i64BonusWinAmount : pBonus.line.creditsWon;
			m_i64BonusWinAmount = 0;
			pBonus.line.creditsWon = lWin;

			SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(lWin, m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, pBonus.iUniqueID));

			if (lWin <= 0)
			{
				return;
			}

			bool bLineOnReels = IsLineOnAReelSet(pBonus.line);
			if (m_bPaidOutThisSpin)
			{
				// The spin has paid: the round pays on its own.
				if (!bLineOnReels && pBonus.bNeedsToShowPaylineInfo)
				{
					HydraReelSet pSet = GetFirstActiveReelSet();
					if (pSet != null)
					{
						pSet.AddWinningLine(pBonus.line);
					}
				}
				BroadcastPayout(lWin);
			}
			else if (!bLineOnReels)
			{
				m_i64SpinBonusWinAmount += lWin;
			}
		}

		protected bool IsLineOnAReelSet(WinningLineInfo pLine)
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets.At(i).GetCurrentWinningLines().Contains(pLine))
				{
					return true;
				}
			}
			return false;
		}

		#endregion

		#region Free spins

		/// <summary>
		/// Free spins have been won: the trigger shows for its round's fTimeToShowTriggered, then
		/// BeginFreeSpins.
		/// </summary>
		public virtual void InitFreeSpinsTriggered()
		{
			SetFreeSpinWinOffset();
		}

		/// <summary>
		/// The win of the triggering spin, shown as the start of the free spins total (it was
		/// already paid).
		/// </summary>
		public void SetFreeSpinWinOffset()
		{
			long lOffset = 0;
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				lOffset += pListReelSets.At(i).GetTotalWinAmount();
			}
			iFreeSpinWinOffset = lOffset;
		}

		public void ClearFreeSpinWinOffset()
		{
			iFreeSpinWinOffset = 0;
		}

		/// <summary>
		/// The free spins begin: the spins of the round are added, the free spins reels and plate
		/// take over, and the round's own tasks run before the first free spin.
		/// </summary>
		protected virtual void BeginFreeSpins()
		{
			BonusInformation pFreeSpins = GetCurrentFreeSpinsTask();
			int iSpins = (pFreeSpins != null) ? pFreeSpins.iFreeSpinCount : 0;
			m_bDoingFreeSpins = true;
			m_i64FreeSpinWinAmount = 0;
			m_iNumberOfFreeSpins = 0;
			AdjustNumberOfFreeSpins(iSpins, false);

			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted(iFreeSpinWinOffset, m_iNumberOfFreeSpins, m_iLastFreeSpinsID));
			CalibrateFreeSpins();
			FadeToFreeSpinReelPlate(500.0f);

			m_eGameState = GameStates.SHOWING_PAYOUTS;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			m_bPaidOutThisSpin = true;
			AdvancePayoutMachine();
		}

		/// <summary>
		/// Adds (or takes) free spins; bRetrigger marks spins won during free spins (counted in the
		/// round's award).
		/// </summary>
		public void AdjustNumberOfFreeSpins(int iSpins, bool bRetrigger)
		{
			m_iNumberOfFreeSpins += iSpins;
			if (m_iNumberOfFreeSpins < 0)
			{
				m_iNumberOfFreeSpins = 0;
			}
			if (bRetrigger)
			{
				BonusInformation pFreeSpins = GetCurrentFreeSpinsTask();
				if (pFreeSpins != null)
				{
					pFreeSpins.iFreeSpinCount += iSpins;
				}
			}
			BroadcastDashInfo();
		}

		public void SetNumberOfFreeSpins(int iSpins)
		{
			m_iNumberOfFreeSpins = (iSpins > 0) ? iSpins : 0;
			BroadcastDashInfo();
		}

		/// <summary>
		/// Reel sets for free spins; families switch sets here.
		/// </summary>
		public virtual void CalibrateFreeSpins()
		{
		}

		/// <summary>
		/// Reel sets for the base game, after free spins.
		/// </summary>
		public virtual void CalibrateNormalSpins()
		{
		}

		/// <summary>
		/// The last free spin is done: the way back to the base game starts.
		/// </summary>
		protected void StartTransitionOutOfFreeSpins()
		{
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			float fDuration = GetTransitionOutOfFreeSpinModeDuration();
			BonusInformation pFreeSpins = GetCurrentFreeSpinsTask();
			SlotEventDispatcher.Broadcast(new SlotEventTransitionOutOfFreeSpins((pFreeSpins != null) && pFreeSpins.bHideHUDItems, fDuration, m_iLastFreeSpinsID));
			FadeBackToBaseReelPlate(GetTransitionOutOfFreeSpinsFadeDuration());
		}

		/// <summary>
		/// How long the way back from free spins lasts, in ms.
		/// </summary>
		protected virtual float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 1000.0f;
		}

		/// <summary>
		/// How long the free spins reel plate takes to fade back to the base one, in ms.
		/// </summary>
		protected virtual float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 500.0f;
		}

		/// <summary>
		/// Each frame of the way back: once it has lasted its time the free spins end, the base
		/// reels come back and the spin that follows pays the free spins total.
		/// </summary>
		public virtual void UpdateTransitionOutOfFreeSpinMode()
		{
			float fDuration = bInstaSpinsEnabled ? 5.0f : GetTransitionOutOfFreeSpinModeDuration();
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > fDuration)
			{
				m_bDoingFreeSpins = false;
				AdjustFreeSpinStats();
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
				ClearWinningLines();
				CalibrateNormalSpins();
				m_bPaidOutThisSpin = false;
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Adds the free spins round that just ended to the session's free spins totals.
		/// </summary>
		public void AdjustFreeSpinStats()
		{
			m_iFreeSpinsPlayedStat++;
			m_i64FreeSpinsWonStat += m_i64FreeSpinWinAmount;
		}

		public virtual void FadeToFreeSpinReelPlate(float fDuration)
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			if (spriteFreeSpinReelPlate != null)
			{
				spriteFreeSpinReelPlate.ClearActionsQueue();
				spriteFreeSpinReelPlate.QueueFade(fNow, spriteFreeSpinReelPlate.GetFadeLevel(), 1.0f, fDuration);
			}
			if (spriteReelPlate != null && freeSpinReelPlateDrawable != null)
			{
				spriteReelPlate.ClearActionsQueue();
				spriteReelPlate.QueueFade(fNow, spriteReelPlate.GetFadeLevel(), 0.0f, fDuration);
			}
		}

		public virtual void FadeBackToBaseReelPlate(float fDuration)
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			if (spriteFreeSpinReelPlate != null)
			{
				spriteFreeSpinReelPlate.ClearActionsQueue();
				spriteFreeSpinReelPlate.QueueFade(fNow, spriteFreeSpinReelPlate.GetFadeLevel(), 0.0f, fDuration);
			}
			if (spriteReelPlate != null)
			{
				spriteReelPlate.ClearActionsQueue();
				spriteReelPlate.QueueFade(fNow, spriteReelPlate.GetFadeLevel(), 1.0f, fDuration);
			}
		}

		/// <summary>
		/// Replaces the free spins reel plate art.
		/// </summary>
		public void SetFSReelplateDrawable(PhantomTexture pTexture)
		{
			freeSpinReelPlateDrawable = pTexture;
			if (spriteFreeSpinReelPlate != null && pTexture != null)
			{
				spriteFreeSpinReelPlate.CreateFromPhantomTexture(pTexture);
				spriteFreeSpinReelPlate.SetMidPosition(GetFreeSpinReelPlateDrawRect().Center());
			}
		}

		#endregion

		#region Game state update

		/// <summary>
		/// Moves the state machine on: reels landing, payout display, bonus timings, free spins.
		/// </summary>
		protected virtual void UpdateGameState()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			float fElapsed = fNow - m_fStateUpdateTimer;

			switch (m_eGameState)
			{
				case GameStates.SPINNING_REELS:
					if (!AreAnyReelsSpinning())
					{
						HandleAllReelsLanded();
					}
					break;

				case GameStates.SHOWING_PAYOUTS:
					UpdateShowingPayouts(fElapsed);
					break;

				case GameStates.SHOWING_FREE_SPINS_TRIGGERED:
					BonusInformation pFreeSpins = GetCurrentFreeSpinsTask();
					float fTrigger = (pFreeSpins != null && !bInstaSpinsEnabled) ? pFreeSpins.fTimeToShowTriggered : 0.0f;
					if (fElapsed >= fTrigger)
					{
						BeginFreeSpins();
					}
					break;

				case GameStates.SHOWING_BONUS_TRIGGERED:
					if (m_eBonusPhase == BONUS_PHASE_TRIGGERED)
					{
						BonusInformation pBonus = (m_CurrentBonusStack.Size() > 0) ? m_CurrentBonusStack.Last() : null;
						float fShow = (pBonus != null && !bInstaSpinsEnabled) ? pBonus.fTimeToShowTriggered : 0.0f;
						if (fElapsed >= fShow)
						{
							m_eBonusPhase = BONUS_PHASE_RUNNING;
							SlotEventDispatcher.Broadcast(new SlotEventBonusStarted(GetCurrentBonusID(), m_bDoingFreeSpins));
							InitBonus();
						}
					}
					else if (m_eBonusPhase == BONUS_PHASE_RUNNING)
					{
						UpdateBonus();
					}
					break;

				case GameStates.TRANSITION_OUT_OF_BONUS:
					if (fElapsed >= m_fBonusTransitionOutDuration || m_eBonusPhase != BONUS_PHASE_TRANSITION_OUT)
					{
						m_eBonusPhase = BONUS_PHASE_NONE;
						m_eGameState = GameStates.SHOWING_PAYOUTS;
						m_fStateUpdateTimer = fNow;
						AdvancePayoutMachine();
					}
					break;

				case GameStates.TRANSITION_OUT_OF_FREE_SPINS:
					UpdateTransitionOutOfFreeSpinMode();
					break;

				case GameStates.PLACING_BETS:
					// Free spins play on by themselves unless the player pauses them.
					if (m_bDoingFreeSpins && m_iNumberOfFreeSpins > 0 && !m_bPauseBetweenFreeSpins && !bShowingPaycharts)
					{
						float fDelay = bInstaSpinsEnabled ? 0.0f : fFreeSpinDelay;
						if (fElapsed >= fDelay)
						{
							StartSpin();
						}
					}
					break;
			}
		}

		/// <summary>
		/// After the payout: with nothing to follow in the base game the spin ends at once (the lines
		/// keep cycling); otherwise every line is shown once and the count-up ends first.
		/// </summary>
		protected virtual void UpdateShowingPayouts(float fElapsed)
		{
			if (!m_bPaidOutThisSpin)
			{
				return;
			}

			if (!m_bShownAllWinningPaylines)
			{
				bool bAllShown = true;
				for (int i = 0; i < pListReelSets.Size(); i++)
				{
					HydraReelSet pSet = pListReelSets.At(i);
					if (pSet.IsCyclingPaylines() && !pSet.HasShownAllWinningPaylines())
					{
						bAllShown = false;
					}
				}
				m_bShownAllWinningPaylines = bAllShown;
			}

			bool bSomethingFollows = m_bDoingFreeSpins || GetActiveBonusQueue().Size() > 0 || m_BonusQueue.Size() > 0;
			if (!bSomethingFollows || bInstaSpinsEnabled)
			{
				CheckPayoutStatus();
				return;
			}

			// The longest count-up is under a minute; past that the machine moves on regardless.
			bool bCounting = (pSlotCelebrationManager != null) && pSlotCelebrationManager.IsCountingUp() && fElapsed < MAX_PAYOUT_DISPLAY_DURATION;
			if ((m_bShownAllWinningPaylines || fElapsed >= MAX_PAYOUT_DISPLAY_DURATION) && !bCounting && fElapsed >= MIN_PAYOUT_DISPLAY_DURATION)
			{
				CheckPayoutStatus();
			}
		}

		#endregion
	}
}
