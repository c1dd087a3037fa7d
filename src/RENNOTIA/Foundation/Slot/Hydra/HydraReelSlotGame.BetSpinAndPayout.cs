using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// The bet, the spin and the payout of a spin.
	/// </summary>
	public partial class HydraReelSlotGame
	{
		#region Bet

		/// <summary>
		/// Bets per line the bet buttons step through (up to m_iMaxBetPerLine).
		/// </summary>
		protected static readonly long[] BET_PER_LINE_STEPS = { 1, 2, 3, 4, 5, 10, 15, 20, 25, 50, 75, 100, 150, 200, 250, 500, 750, 1000, 2500, 5000, 10000 };

		/// <summary>
		/// Total bet of a spin: the lines played at the bet per line (m_iLinesPerBet lines per
		/// bet), plus the feature bet. With showChargedPaidLines the feature bet is part of it.
		/// </summary>
		public virtual long GetTotalBetAmount(bool showChargedPaidLines)
		{
			int iLinesPerBet = (m_iLinesPerBet > 0) ? m_iLinesPerBet : 1;
			long lTotal = (long)m_iPaylinesBetCount * m_iBetPerLine / iLinesPerBet;
			if (showChargedPaidLines)
			{
				lTotal += GetTotalFeatureBet();
			}
			return lTotal;
		}

		public virtual long GetMaxTotalBetAmount(bool showChargedPaidLines)
		{
			int iLinesPerBet = (m_iLinesPerBet > 0) ? m_iLinesPerBet : 1;
			long lTotal = (long)m_iNumberOfPaylines * GetMaxBetPerLine() / iLinesPerBet;
			if (showChargedPaidLines)
			{
				lTotal += m_iFeatureBet * GetMaxBetPerLine();
			}
			return lTotal;
		}

		public long GetTotalFeatureBet()
		{
			return m_iFeatureBet * m_iBetPerLine;
		}

		public long GetMaxBetPerLine()
		{
			return (m_iMaxBetPerLine > 0) ? m_iMaxBetPerLine : m_iBetPerLine;
		}

		public override bool IsAMaxBetSpin()
		{
			return m_iBetPerLine >= GetMaxBetPerLine() && m_iPaylinesBetCount >= m_iNumberOfPaylines;
		}

		/// <summary>
		/// The spin being played was bought (not a free spin).
		/// </summary>
		public bool PaidForSpin()
		{
			return m_bPaidForSpin && !m_bDoingFreeSpins;
		}

		protected bool IsBetChangeAllowed()
		{
			return doneLoadingAssets && !bMathIsBlank && m_eGameState == GameStates.PLACING_BETS && !m_bDoingFreeSpins && m_CurrentBonusStack.Size() == 0 && !bShowingPaycharts;
		}

		protected void SetBetPerLine(long lBetPerLine)
		{
			m_iBetPerLine = lBetPerLine;
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).SetBetPerLine(m_iBetPerLine);
			}
			if (valueTracker != null)
			{
				valueTracker.UpdateValue(betPerLineTrackerHandle, m_iBetPerLine);
			}
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.SetBetPerLine(m_iBetPerLine);
			}
			BroadcastDashInfo();
		}

		protected void SetPaylinesBetCount(int iCount)
		{
			m_iPaylinesBetCount = Mathf.Clamp(iCount, 1, Math.Max(1, m_iNumberOfPaylines));
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).SetPaylinesBetCount(m_iPaylinesBetCount);
			}
			BroadcastDashInfo();
		}

		/// <summary>
		/// One step up (or down) the bet per line ladder; past the top it wraps to the bottom.
		/// </summary>
		protected void ChangeBetPerLine(bool bIncrease, bool bWrap)
		{
			if (!IsBetChangeAllowed())
			{
				return;
			}
			long lMax = GetMaxBetPerLine();
			long lNew = m_iBetPerLine;
			if (bIncrease)
			{
				lNew = -1;
				for (int i = 0; i < BET_PER_LINE_STEPS.Length; i++)
				{
					if (BET_PER_LINE_STEPS[i] > m_iBetPerLine && BET_PER_LINE_STEPS[i] <= lMax)
					{
						lNew = BET_PER_LINE_STEPS[i];
						break;
					}
				}
				if (lNew < 0)
				{
					lNew = bWrap ? BET_PER_LINE_STEPS[0] : m_iBetPerLine;
				}
			}
			else
			{
				for (int i = BET_PER_LINE_STEPS.Length - 1; i >= 0; i--)
				{
					if (BET_PER_LINE_STEPS[i] < m_iBetPerLine)
					{
						lNew = BET_PER_LINE_STEPS[i];
						break;
					}
				}
			}
			if (lNew != m_iBetPerLine)
			{
				EndPaylineCycling();
				SetBetPerLine(lNew);
			}
		}

		protected void ChangeLinesBet(bool bIncrease)
		{
			if (!IsBetChangeAllowed() || !bAllowLineChanging)
			{
				return;
			}
			int iNew = m_iPaylinesBetCount + (bIncrease ? 1 : -1);
			if (iNew > m_iNumberOfPaylines)
			{
				iNew = 1;
			}
			EndPaylineCycling();
			SetPaylinesBetCount(iNew);
		}

		/// <summary>
		/// Highest bet per line and every line, then spins.
		/// </summary>
		protected void DoMaxBet()
		{
			if (!IsBetChangeAllowed())
			{
				return;
			}
			SetBetPerLine(GetMaxBetPerLine());
			if (bAllowLineChanging)
			{
				SetPaylinesBetCount(m_iNumberOfPaylines);
			}
			RequestSpin();
		}

		#endregion

		#region Spin

		/// <summary>
		/// A spin asked for by the player: a skill stop while the reels spin, the end of the count-up
		/// while a win counts, else a new spin.
		/// </summary>
		protected void RequestSpin()
		{
			if (!doneLoadingAssets || bMathIsBlank || bShowingPaycharts)
			{
				return;
			}
			if (m_eGameState == GameStates.SPINNING_REELS)
			{
				DoSkillStop();
				return;
			}
			if (m_eGameState != GameStates.PLACING_BETS || m_CurrentBonusStack.Size() > 0 && !m_bDoingFreeSpins)
			{
				return;
			}
			StartSpin();
		}

		/// <summary>
		/// Takes the bet (or a free spin), clears the last spin and spins the active reel sets.
		/// </summary>
		protected virtual void StartSpin()
		{
			if (SlotGame.CONFIG_waitingForServerResponse)
			{
				return;
			}

			bool bFreeSpin = m_bDoingFreeSpins;
			long lTotalBet = GetTotalBetAmount(true);

			if (!bFreeSpin)
			{
				if (m_iCredits < lTotalBet)
				{
					SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
					return;
				}
				m_iCredits -= lTotalBet;
				m_bPaidForSpin = true;
			}
			else
			{
				if (m_iNumberOfFreeSpins <= 0)
				{
					return;
				}
				m_iNumberOfFreeSpins--;
			}

			MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
			EndPaylineCycling();
			ClearWinningLines();
			ClearOverlaysAndSetSymbolTypes();
			ResetSpinBasedVariables();

			if (slotAnalytics != null)
			{
				slotAnalytics.StartNewSpin();
			}

			SetHydraClumpStripsForSpin();

			SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, GetMaxBetPerLine(), GetTotalBetAmount(true), GetMaxTotalBetAmount(true), bFreeSpin || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));

			m_eGameState = GameStates.SPINNING_REELS;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			StartStoryboardMusic(500.0f);

			if (bInstaSpinsEnabled)
			{
				InstaSpinReels(false);
			}
			else
			{
				SpinActiveReels();
			}
			BroadcastDashInfo();
		}

		/// <summary>
		/// Before a spin: what the last spin laid over the symbols goes, and the symbols show their
		/// own types again (families with overlays override it).
		/// </summary>
		public virtual void ClearOverlaysAndSetSymbolTypes()
		{
		}

		/// <summary>
		/// Per spin state, cleared as a spin starts.
		/// </summary>
		protected virtual void ResetSpinBasedVariables()
		{
			m_bPaidOutThisSpin = false;
			m_bShownAllWinningPaylines = false;
			m_bDoingSkillStop = false;
			m_bDoingAnticipation = false;
			m_bFreeSpinsJustEnded = false;
			m_i64BonusWinAmount = 0;
			m_i64SpinBonusWinAmount = 0;
		}

		/// <summary>
		/// Before a spin: a paid spin starts the win meter from nothing.
		/// </summary>
		public virtual void MaybeConsiderThinkingAboutPossiblyResettingAccumulator()
		{
			if (!m_bDoingFreeSpins && pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.ResetWinOffset();
				pSlotCelebrationManager.ResetWinAmount();
			}
		}

		/// <summary>
		/// A Hydra math model may swap mystery (clump) symbols into its strips for each spin; the
		/// reel sets take the strips of this spin.
		/// </summary>
		protected void SetHydraClumpStripsForSpin()
		{
			HydraPhantomMathModel pHydraMath = mathModel as HydraPhantomMathModel;
			if (pHydraMath == null)
			{
				return;
			}
			int[][][] iStrips = pHydraMath.GetReelStripsForSpin(m_bDoingFreeSpins);
			if (iStrips == null)
			{
				return;
			}
			for (int i = 0; i < pListReelSets.Size() && i < iStrips.Length; i++)
			{
				pListReelSets.At(i).SetReelStrips(iStrips[i]);
			}
		}

		/// <summary>
		/// Spins every active reel set (the first one stops its first reel after
		/// fFirstReelSpinDuration); the stops are known now, so the post spin variables are set up.
		/// </summary>
		public virtual void SpinActiveReels()
		{
			bool bFirstSet = true;
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				HydraReelSet pSet = pListReelSets.At(i);
				pSet.m_bInstaSpinsEnabled = bInstaSpinsEnabled;
				if (!pSet.GetIsActive())
				{
					continue;
				}
				pSet.SpinAllReels(bFirstSet ? fFirstReelSpinDuration : -1.0f, mathModel);
				bFirstSet = false;
			}
			SetupPostSpinVariables();
		}

		/// <summary>
		/// Lands the spin at once: spins the active sets to their stops and lands every reel.
		/// </summary>
		public virtual void InstaSpinReels(bool bBroadcastSpinStarted)
		{
			if (bBroadcastSpinStarted)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, GetMaxBetPerLine(), GetTotalBetAmount(true), GetMaxTotalBetAmount(true), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));
			}

			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).m_bInstaSpinsEnabled = true;
			}

			SpinActiveReels();

			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				HydraReelSet pSet = pListReelSets.At(i);
				if (pSet.GetIsActive())
				{
					for (int j = 0; j < pSet.GetNumberOfReels(); j++)
					{
						pSet.HandleReelLandedEvent(j);
					}
				}
			}
		}

		/// <summary>
		/// Set up as the reels start: the stops (and so the outcome) are known. Families read the
		/// outcome here to plan anticipations.
		/// </summary>
		public virtual void SetupPostSpinVariables()
		{
			m_bPaidOutThisSpin = false;
			m_bShownAllWinningPaylines = false;
		}

		/// <summary>
		/// A reel of a set has landed (the set's delegate calls it). Families order the next reel's
		/// stop and react to what landed.
		/// </summary>
		public virtual void HandleReelLandedEvent(int iSetID, int iReelID)
		{
		}

		protected virtual bool AreAnyReelsSpinning()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets.At(i).GetIsActive() && pListReelSets.At(i).AnyReelIsSpinning())
				{
					return true;
				}
			}
			return false;
		}

		public virtual bool OkayToDoSkillStop()
		{
			if (!SlotGame.CONFIG_enableSkillStops || m_eGameState != GameStates.SPINNING_REELS || m_bDoingSkillStop)
			{
				return false;
			}
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets.At(i).GetIsActive() && pListReelSets.At(i).OkayToDoSkillStop())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Stops every spinning reel now (after m_fSkillStopDelay).
		/// </summary>
		public virtual void DoSkillStop()
		{
			if (!OkayToDoSkillStop())
			{
				return;
			}
			m_bDoingSkillStop = true;
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets.At(i).GetIsActive())
				{
					pListReelSets.At(i).DoSkillStop(m_fSkillStopDelay);
				}
			}
		}

		/// <summary>
		/// Cleanup once every reel has landed, before the spin is evaluated.
		/// </summary>
		protected virtual void PostSpinCleanup()
		{
			m_bDoingSkillStop = false;
		}

		/// <summary>
		/// The reels are all down: the analytics take the stops, the pre-pay bonus rounds are
		/// queued and the payout machine runs.
		/// </summary>
		protected virtual void HandleAllReelsLanded()
		{
			PostSpinCleanup();
			RecordSlotAnalyticsThisSpin();
			BroadcastDashInfo();

			if (!bTestBaseGameOnly)
			{
				AddPrePayBonusRoundsToQueue(GetActiveBonusQueue());
			}
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			CheckPayoutStatus();
		}

		public void RecordSlotAnalyticsThisSpin()
		{
			if (slotAnalytics == null)
			{
				return;
			}
			slotAnalytics.PushNewReelStopSet();
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets.At(i).GetIsActive())
				{
					pListReelSets.At(i).RecordSlotAnalyticsThisSpin(slotAnalytics);
				}
			}
		}

		/// <summary>
		/// Forgets the cheat stops of every reel set.
		/// </summary>
		public void ResetReelCheatArray()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).ResetCheatVariables();
			}
		}

		#endregion

		#region Payout

		/// <summary>
		/// Pays the paylines (or ways) of every active reel set.
		/// </summary>
		public virtual void DoPaylinePayouts()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets.At(i).GetIsActive())
				{
					pListReelSets.At(i).DoPaylinePayouts();
				}
			}
		}

		/// <summary>
		/// Pays the scatters of every active reel set.
		/// </summary>
		public virtual void SetScatterPayout()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets.At(i).GetIsActive())
				{
					pListReelSets.At(i).SetScatterPayout(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
				}
			}
		}

		/// <summary>
		/// The multiplier the reel sets apply to their pays (1; features that multiply override it).
		/// </summary>
		public virtual int GetMultiplierForPayout()
		{
			return 1;
		}

		/// <summary>
		/// What this spin has won so far: every reel set's winning lines plus the bonus wins not yet
		/// paid.
		/// </summary>
		public long GetTotalWinAmount()
		{
			long lTotal = 0;
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				lTotal += pListReelSets.At(i).GetTotalWinAmount();
			}
			return lTotal + m_i64SpinBonusWinAmount;
		}

		/// <summary>
		/// What the reels on screen would pay, without paying it.
		/// </summary>
		public long GetDummyTotalWinAmount()
		{
			long lTotal = 0;
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (!pListReelSets.At(i).GetIsActive())
				{
					continue;
				}
				PhantomArrayList<WinningLineInfo> pLines = pListReelSets.At(i).GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
				for (int j = 0; j < pLines.Size(); j++)
				{
					lTotal += pLines.At(j).creditsWon;
				}
			}
			return lTotal;
		}

		/// <summary>
		/// Pays the spin: the lines and scatters on the reels (as asked) and the bonus wins not yet
		/// paid, in one payout. In free spins the win goes to the free spins total; the spin after
		/// free spins pays that total. A win starts the payline display, a loss moves straight on.
		/// </summary>
		public virtual void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
		{
			m_bPaidOutThisSpin = true;
			m_bDoingSkillStop = false;

			long lTotalWinAmount = 0;

			if (m_bFreeSpinsJustEnded)
			{
				m_bFreeSpinsJustEnded = false;
				WinningLineInfo pFreeSpinsLine = new WinningLineInfo();
				pFreeSpinsLine.winningLineType = WinningLineTypes.BONUS;
				pFreeSpinsLine.paylineIndex = -1;
				pFreeSpinsLine.payboxColor = new PhantomColor(0.99215686f, 0.54901963f, 0.0f, 1.0f);
				AddFreeSpinWinInfoToRelevantPaylineList(pFreeSpinsLine);
				lTotalWinAmount = m_i64FreeSpinWinAmount + m_i64SpinBonusWinAmount;
				m_i64SpinBonusWinAmount = 0;
			}
			else
			{
				long lBefore = GetTotalWinAmount() - m_i64SpinBonusWinAmount;
				if (bDoPaylinePayouts)
				{
					DoPaylinePayouts();
				}
				if (bDoScatterPayouts)
				{
					SetScatterPayout();
				}
				long lLines = GetTotalWinAmount() - m_i64SpinBonusWinAmount;
				lTotalWinAmount = (bDoPaylinePayouts || bDoScatterPayouts) ? lLines : lLines - lBefore;
				if (bDoBonusOnlyPayout || bDoPaylinePayouts || bDoScatterPayouts)
				{
					lTotalWinAmount += m_i64SpinBonusWinAmount;
					m_i64SpinBonusWinAmount = 0;
				}
			}

			// CAUTION: the bet is checked against its tracked copy before the payout goes out.
			if (SlotGame.CONFIG_AntiCheatEnabled)
			{
				valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
				slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
			}

			BroadcastPayout(lTotalWinAmount);

			if (lTotalWinAmount > 0)
			{
				HandleWinningSpin(lTotalWinAmount);
			}
			else
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_bShownAllWinningPaylines = true;
				HandleLosingSpin();
			}
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}

		/// <summary>
		/// Sends the payout: credited in the base game, added to the free spins total in free spins.
		/// </summary>
		protected void BroadcastPayout(long lWinAmount)
		{
			SlotEventDispatcher.Broadcast(new SlotEventPayout(lWinAmount, GetTotalBetAmount(true), m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
			if (m_bDoingFreeSpins)
			{
				m_i64FreeSpinWinAmount += lWinAmount;
			}
			else
			{
				m_iCredits += lWinAmount;
				UpdateSessionStats(PaidForSpin());
			}
			BroadcastDashInfo();
		}

		/// <summary>
		/// The summary line of the free spins just ended ("FREE SPINS PAID ..."), shown on the set
		/// played.
		/// </summary>
		protected virtual void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			line.creditsWon = m_i64FreeSpinWinAmount;
			line.text = GetFreeSpinsPaidText(line.creditsWon);
			line.winningSymbolCount = 0;
			line.symbolsOfInterest.Clear();
			line.SetSymbolsInPayline(new PhantomArrayList<HydraSymbol>());
			HydraReelSet pSet = GetFirstActiveReelSet();
			if (pSet != null && line.creditsWon > 0)
			{
				pSet.AddWinningLine(line);
			}
		}

		public string GetFreeSpinsPaidText(long lCredits)
		{
			return "FREE SPINS PAID " + HydraUtil.GetMoneyStringFromPennies(lCredits, true, m_iBetPerLine >= 100, true, 1);
		}

		protected HydraReelSet GetFirstActiveReelSet()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets.At(i).GetIsActive())
				{
					return pListReelSets.At(i);
				}
			}
			return (pListReelSets.Size() > 0) ? pListReelSets.At(0) : null;
		}

		/// <summary>
		/// A spin that won: its lines are shown, the winning symbols sound.
		/// </summary>
		protected virtual void HandleWinningSpin(long lWinAmount)
		{
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			m_bShownAllWinningPaylines = false;
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				HydraReelSet pSet = pListReelSets.At(i);
				if (pSet.GetCurrentWinningLines().Size() > 0)
				{
					StartPaylineCycling(i);
				}
			}
			PlayWinningSymbolSound();
		}

		protected virtual void HandleLosingSpin()
		{
		}

		/// <summary>
		/// The win sound of a winning spin (the celebrations count it up).
		/// </summary>
		public virtual void PlayWinningSymbolSound()
		{
		}

		/// <summary>
		/// Adds the spin to the session totals the host reads.
		/// </summary>
		public void UpdateSessionStats(bool bPaidForSpin)
		{
			m_iSessionSpins++;
			if (bPaidForSpin)
			{
				m_iSessionPaidSpins++;
				m_i64SessionCreditsBet += GetTotalBetAmount(true);
			}
			m_i64SessionCreditsWon += GetTotalWinAmount();
		}

		#endregion
	}
}
