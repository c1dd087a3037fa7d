/*
 * Drives the per-spin presentation of a multi-set slot game: reel anticipation effects and stop
 * timing, win-line trigger sprites and winboxes, and the two mid-spin bonuses (Epic Monopoly Money
 * multipliers and Epic Wild Reels). SpinActiveReels asks the math model for a mid-spin feature,
 * spins every active reel set, then runs a disqualification check against dummyReelSets before
 * starting the feature through InitMidSpinBonus. UpdateMidSpinBonus then polls each frame-driven
 * step until the feature releases the base set's first reel. The per-set arrays (anticipation
 * flags, stop flags, multipliers, transfer tables) are reset each spin by ResetSpinBasedVariables
 * and read by the anticipation and disqualification code. The bonus-queue helpers build
 * BonusInformation entries, and some push to the front so they run next.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	public partial class EpicMonopolySlotGame : HydraReelSlotGame
	{
		// constants
		protected const float CONST_FLOAT_SMALL_SET_STOP_DELAY = 600.0f;

		// epic asset map
		protected EpicMonopolyAssetMap assetMap_EpicMonopoly;

		// mid-spin anticipation, transfers, etc.
		private PhantomSprite[] pSprites_FullReelAnticipation;

		// state variables
		private int iCurrentFeatureID;

		/// <summary>
		/// Counters and the wheel-chain total below are cleared only outside free spins, so they
		/// carry across a free-spin run.
		/// </summary>
		private int iMacroSpinsWon;
		private int iSpin;

		private long lTotalWinFromWheelChain;

		protected bool bHasRetriggered;
		/// <summary>
		/// Indexed [reel][row] with no set index; ClearTransferOverlaysAndSetSymbolTypes applies
		/// the same mask to every set.
		/// </summary>
		protected bool[][] bIsTransferrableSymbol;
		/// <summary>
		/// True while a mid-spin feature owns the reels; it blocks skill stop and gates
		/// UpdateEpicMonopolyMoneyMidSpinBonus.
		/// </summary>
		protected bool bOnReelFeatureActive;

		/// <summary>
		/// Set once Monopoly Money multipliers are in place, and cleared on each spin reset.
		/// </summary>
		protected bool bSetMultiplierForLandingSymbols;

		/// <summary>
		/// Holds ShouldContinueEpicWildReelsOntoMainSet's answer, taken when the Epic Wild Reels
		/// animation starts.
		/// </summary>
		protected bool bEpicWildContinueOnMain;

		// epic-sauce - needed since we don't call update state here, so
		// the order of the queue may linger unexpectedly
		private PhantomArrayList<BonusInformation> theSavedQueue;

		// cheat flag variables
		private bool bCheatNoMidSpinBonuses;
		/// <summary>
		/// Cheat flags override the feature that SpinActiveReels requests, checked in the order
		/// none, wild reels, money.
		/// </summary>
		private bool bCheatEpicWildReels;
		private bool bCheatEpicMonopolyMoney;

		// timeline variables
		private float fBaseReelStopTime;

		// HACKS FOR FASTEST SPINS
		public bool bTestNoMidSpin;

		// dummy sets for unplayed lines
		private HydraReelSet[] dummyReelSets;

		// transfer symbol sprites
		protected PhantomSprite[][][] pSprites_TransferSymbols;

		// black boxes that animate in offscreen during reel anticipation
		protected PhantomSprite[] pSprites_ReelFrameBlackBox;

		// features triggered sprites
		protected PhantomSprite[][] pSprites_FreeSpinsWildTrigger;
		/// <summary>
		/// Indexed [reel][row] for the base set; the small-set variants below add a trailing set
		/// index used for sets 2 to 4.
		/// </summary>
		protected PhantomSprite[][] pSprites_WildLargeTrigger;
		/// <summary>
		/// Indexed [reel][row][set]; only set indices 2 to 4 are touched in this code.
		/// </summary>
		protected PhantomSprite[][][] pSprites_WildSmallTrigger;
		/// <summary>
		/// One winbox per reel for the base set, shown on wins of 4 or more symbols.
		/// </summary>
		protected PhantomSprite[] pSprites_WinboxLarge;
		/// <summary>
		/// Indexed [reel][set] for the small sets 2 to 4.
		/// </summary>
		protected PhantomSprite[][] pSprites_WinboxSmall;

		// anticipation sprites
		protected PhantomSprite[][] pSprites_AnticipationBonusFS;
		/// <summary>
		/// Indexed [reel][row], rows 1 to 3.
		/// </summary>
		protected PhantomSprite[][] pSprites_AnticipationBonusLarge;
		/// <summary>
		/// Indexed [reel][row][set], sets 2 to 4.
		/// </summary>
		protected PhantomSprite[][][] pSprites_AnticipationBonusSmall;

		// mid-spin bonus sprites
		protected PhantomSprite[][] pSprites_MonopolyMoneyMultiplier;
		/// <summary>
		/// Both multiplier tables are indexed [set][multiplier - 2], so a multiplier of 2 selects
		/// slot 0.
		/// </summary>
		protected PhantomSprite[][] pSprites_MonopolyMoneyMultiplierNoMultiplier;
		protected PhantomSprite pSprite_TransferMultipliersOverlay;
		protected PhantomSprite pSprite_MrMonopolyMoneyAnims;
		protected PhantomSprite pSprite_MrMonopolyMoneyAnimsNoMultiplier;
		/// <summary>
		/// Per-set text labels that show a side set's final multiplier, e.g. "6x".
		/// </summary>
		protected PhantomSprite[] pSprites_MultipliersForFeature;

		// sound(ish) timing
		protected PhantomSprite pSprite_SoundTimer;

		// epic-sauce
		private int iEpicWildReelsSubstate;
		/// <summary>
		/// Carries a dummy action as long as the multiplier sample; its completion is the signal
		/// that ends the Monopoly Money feature.
		/// </summary>
		private PhantomSprite pSprite_DummyTimer;

		// counts the number of bonus symbols transferred on a given set
		private int[] iNumberOfBonusSymbolsLandedOnSet;

		// how much to send in slot-special event for win bridge
		private int[] iMultiplierToUse;

		// is anticipation playing on the given set
		protected bool[] bDoingAnticipationOnSet;

		// has the given set started stopping
		protected bool[] bHasStartedStopping;
		
		// extra symbol tables used to shuffle in transfers
		protected HydraSymbol[][][] iFinalSpinSymbols;
		/// <summary>
		/// Both tables are indexed [set][reel][row] with rows starting at 1; null entries in the
		/// transferred table mean no transfer.
		/// </summary>
		protected HydraSymbol[][][] iTransferredSymbols;

		// keeps track of the number of reels
		private int iNumberOfReels;

		/// <summary>
		/// Stops and kills particles on every win-trigger, anticipation and winbox sprite at one
		/// timestamp, covering rows 1 to 3 and small sets 2 to 4. Called on skill stop and at each
		/// spin reset so no effect from the last spin lingers.
		/// </summary>
		private void ResetAllPayParticlesAndWinboxes()
		{
			int iSet = 0;
			int iReel = 0;
			int iRow = 0;

			float fEvtTime = PhantomUtil.PhantomGetTimeMS();

			for (iReel = 0; iReel < (int)H.Reel.NUMREELS; iReel++)
			{
				pSprites_WinboxLarge[iReel].QueueStopAnimation(fEvtTime);
				pSprites_WinboxLarge[iReel].QueueKillParticles(fEvtTime);
				for (iRow = 1; iRow < 4; iRow++)
				{
					pSprites_WildLargeTrigger[iReel][iRow].QueueStopAnimation(fEvtTime);
					pSprites_WildLargeTrigger[iReel][iRow].QueueKillParticles(fEvtTime);
					pSprites_FreeSpinsWildTrigger[iReel][iRow].QueueStopAnimation(fEvtTime);
					pSprites_FreeSpinsWildTrigger[iReel][iRow].QueueKillParticles(fEvtTime);
					pSprites_AnticipationBonusFS[iReel][iRow].QueueStopAnimation(fEvtTime);
					pSprites_AnticipationBonusFS[iReel][iRow].QueueKillParticles(fEvtTime);
					pSprites_AnticipationBonusLarge[iReel][iRow].QueueStopAnimation(fEvtTime);
					pSprites_AnticipationBonusLarge[iReel][iRow].QueueKillParticles(fEvtTime);
					for (iSet = 2; iSet <= 4; iSet++)
					{
						pSprites_WildSmallTrigger[iReel][iRow][iSet].QueueStopAnimation(fEvtTime);
						pSprites_WildSmallTrigger[iReel][iRow][iSet].QueueKillParticles(fEvtTime);
						pSprites_AnticipationBonusSmall[iReel][iRow][iSet].QueueStopAnimation(fEvtTime);
						pSprites_AnticipationBonusSmall[iReel][iRow][iSet].QueueKillParticles(fEvtTime);
					}
				}
				for (iSet = 2; iSet <= 4; iSet++)
				{
					pSprites_WinboxSmall[iReel][iSet].QueueStopAnimation(fEvtTime);
					pSprites_WinboxSmall[iReel][iSet].QueueKillParticles(fEvtTime);
				}
			}
		}

		/// <summary>
		/// Plays wild-trigger animations and winboxes along the reel set's current winning line.
		/// Only set 1 is handled during free spins and only the other sets otherwise. Walks the
		/// payline shape left to right for as many reels as symbols matched; e.g. shape {2,1,1,1,2}
		/// with 4 matched touches reel 0 row 2, then reels 1 to 3 row 1.
		/// </summary>
		private void HandleSetPayParticlesAndWinboxes(int iSet, SlotEventShowWinningLine myLine)
		{
			if ((m_bDoingFreeSpins && iSet == 1) || (!m_bDoingFreeSpins && iSet != 1))
			{
				float fStartTime = PhantomUtil.PhantomGetTimeMS();

				int iReel = 0;
				 
				// -1 means no current line; the checks below also cover a missing list, an index
				// past its end, a null entry and SPECIFIC_SYMBOLS lines, which have no payline to
				// walk.
				int iIndex = GetReelSet(iSet).GetCurrentWinningLineIndex();

				//epic-sauce
				if(iIndex == -1 || GetReelSet(iSet).GetCurrentWinningLines() == null || GetReelSet(iSet).GetCurrentWinningLines().Size() <= iIndex)
				{
					return;
				}

				//epic-sauce null check
				if (GetReelSet(iSet).GetCurrentWinningLines().At(iIndex) == null)
				{
					return;
				}
				if(GetReelSet(iSet).GetCurrentWinningLines().At(iIndex).winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					return;
				}

				int[] iRows = GetReelSet(iSet).GetPaylineShape(GetReelSet(iSet).GetCurrentWinningLines().At(iIndex).paylineIndex);
				int iMatchedSymbolCount = GetReelSet(iSet).GetCurrentWinningLines().At(iIndex).winningSymbolCount;

				for (iReel = 0; iReel < iMatchedSymbolCount; iReel++)
				{
					// Cells whose image index is 0 get the trigger sprite for their set: large for
					// base, free-spins variant for FREE, small per-set otherwise.
					if (GetReelSet(iSet).GetSymbolImageIndex(iReel, iRows[iReel]) == 0)
					{
						if (iSet == (int)H.Set.BASE)
						{
							pSprites_WildLargeTrigger[iReel][iRows[iReel]].QueueStartAnimation(fStartTime);
						}
						else if (iSet == (int)H.Set.FREE)
						{
							pSprites_FreeSpinsWildTrigger[iReel][iRows[iReel]].QueueStartAnimation(fStartTime);
						}
						else
						{
							pSprites_WildSmallTrigger[iReel][iRows[iReel]][iSet].QueueStartAnimation(fStartTime);
						}
					}

					// Winboxes only for 4 or 5 matched symbols, shown for 2000 ms; the free set
					// never gets them.
					if (iMatchedSymbolCount > 3)
					{
						if (iSet == (int)H.Set.BASE)
						{
							pSprites_WinboxLarge[iReel].SetMidPosition(GetReelSet(iSet).GetSymbolMidPosition(iReel, iRows[iReel]));
							pSprites_WinboxLarge[iReel].QueueStartAnimation(fStartTime);
							pSprites_WinboxLarge[iReel].QueueStopAnimation(fStartTime + 2000.0f);
						}
						else if (iSet != (int)H.Set.FREE)
						{
							pSprites_WinboxSmall[iReel][iSet].SetMidPosition(GetReelSet(iSet).GetSymbolMidPosition(iReel, iRows[iReel]));
							pSprites_WinboxSmall[iReel][iSet].QueueStartAnimation(fStartTime);
							pSprites_WinboxSmall[iReel][iSet].QueueStopAnimation(fStartTime + 2000.0f);
						}
					}
				}
			}
		}

		/// <summary>
		/// Fades the reel-frame black boxes as the next set is about to stop. Skipped for insta
		/// spins, skill stop, and for sets 2 to 4 during free spins. Each box fades from its
		/// current level to 0.5 when its index exceeds iNextSetID, otherwise to 0, starting after
		/// fDelay; e.g. iNextSetID 2 waits 600 ms.
		/// </summary>
		protected virtual void DoSetAnticipation(int iNextSetID)
		{
			if(bInstaSpinsEnabled || m_bDoingSkillStop || (m_bDoingFreeSpins && iNextSetID >= 2 && iNextSetID <= 4))
			{
				return;
			}

			int iReel;

			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			float fAlphaLevel = 0.0f;
			float fDelay = (iNextSetID == 2) ? CONST_FLOAT_SMALL_SET_STOP_DELAY : fBaseReelStopTime;
			
			for (iReel = 0; iReel < (int)H.Reel.NUMREELS; iReel++)
			{
				fAlphaLevel = (iNextSetID == iReel) ? 1.0f : 0.0f;
				fAlphaLevel = (iReel > iNextSetID) ? 0.5f : 0.0f;

				pSprites_ReelFrameBlackBox[iReel].ClearActionsQueue();
				
				if(!bInstaSpinsEnabled)
				{
					pSprites_ReelFrameBlackBox[iReel].QueueFadeFromCurrent(fStartTime + fDelay, fAlphaLevel, 0.0f); // starts to fade out the black box
				}
				else
				{
					pSprites_ReelFrameBlackBox[iReel].SetFadeLevel(fAlphaLevel);
				}
			}
			// Anticipation is cleared here so code reading m_bDoingAnticipation treats the set
			// change as a normal stop.
			m_bDoingAnticipation = false;
		}

		/// <summary>
		/// Stop delay in ms for a reel that does anticipate, against fBaseReelStopTime for a reel
		/// that does not.
		/// </summary>
		protected float GetAnticipationStopDelay()
		{
			return 1600.0f;
		}

		/// <summary>
		/// True only when every visible row (1 to N) of the reel holds a transferrable symbol. Rows
		/// are counted from iSetID but symbols are always read from the base set's final table. A
		/// reel with no visible rows returns true.
		/// </summary>
		protected virtual bool IsFullReelTransferred(int iSetID, int iReelID)
		{
			bool bRetVal = true;

			for (int iRow = 1; (iRow < pListReelSets.At(iSetID).GetNumberOfVisibleRowsForReel(iReelID) + 1) && bRetVal; iRow++)
			{
				if (!IsTransferrableSymbol(iFinalSpinSymbols[(int)H.Set.BASE][iReelID][iRow].GetIndex()))
				{
					bRetVal = false;
				}
			}
			return bRetVal;
		}

		/// <summary>
		/// Scans visible rows of the transferred-symbol table for this set and reel, skipping nulls
		/// and stopping at the first bonus symbol.
		/// </summary>
		protected virtual bool IsTransferredBonusSymbolOnReel(int iSetID, int iReelID)
		{
			HydraReelSet pSet = pListReelSets.At(iSetID);
			HydraSymbol pSym;
			int iRow;
			bool bFoundBonus = false;

			for (iRow = 1; (iRow < pSet.GetNumberOfVisibleRowsForReel(iReelID) + 1) && !bFoundBonus; iRow++)
			{
				pSym = iTransferredSymbols[iSetID][iReelID][iRow];
				if (pSym != null && pSym.IsBonusSymbol())
				{
					bFoundBonus = true;
				}
			}
			return bFoundBonus;
		}

		private void PlayRandomWheelClick()
		{
			// Random.Range with int arguments excludes the upper bound, so any index of the click
			// array can be picked.
			assetMap_EpicMonopoly.pSamples_WheelSpinClicks[UnityEngine.Random.Range(0, assetMap_EpicMonopoly.pSamples_WheelSpinClicks.Length)].Play();
		}

		protected void PlayAnticipationSound()
		{
			if(GetAnticipationSound() != null)
			{
				GetAnticipationSound().Play();
			}
		}

		protected PhantomSample GetAnticipationSound()
		{
			return assetMap_EpicMonopoly.pSample_anticipation;
		}

		/// <summary>
		/// Plays anticipation on the next reel of a set and schedules its stop. Outside free spins,
		/// anticipation is suppressed when that reel is fully transferred or already holds a
		/// transferred bonus, since its outcome is known. The reel then stops after 1600 ms if
		/// anticipating, else after fBaseReelStopTime.
		/// </summary>
		protected void DoReelAnticipation(int iSetID, int iNextReelID)
		{
			// Also guards reel indices past the last reel, so a call after the final reel does
			// nothing.
			if(bInstaSpinsEnabled || m_bDoingSkillStop || iNextReelID > iNumberOfReels - 1)
			{
				return;
			}

			HydraReelSet pSet = pListReelSets.At(iSetID);
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			bool bDoAnticipation = true;
			bool bFinalReelAnticipation = iNextReelID == iNumberOfReels - 1;

			// Marked before the checks, so a set counts as anticipating for
			// IsAPreviousReelSetAnticipating even if anticipation is then suppressed.
			bDoingAnticipationOnSet[iSetID] = true;

			if (!m_bDoingFreeSpins)
			{
				if(IsFullReelTransferred(iSetID, iNextReelID) || IsTransferredBonusSymbolOnReel(iSetID, iNextReelID))
				{
					bDoAnticipation = false;
				}
			}

			if (bDoAnticipation)
			{
				PlayAnticipationSound();
				// Centres the full-reel effect on row 2 of the reel.
				pSprites_FullReelAnticipation[iSetID].SetMidPosition(pSet.GetSymbolMidPosition(iNextReelID, 2));
				if (!bInstaSpinsEnabled)
				{
					pSprites_FullReelAnticipation[iSetID].QueueStartAnimation(fStartTime);
					pSprites_FullReelAnticipation[iSetID].QueueFade(fStartTime, 0.0f, 1.0f, 0.0f); // starts to fade in particles
				}
				else
				{
					pSprites_FullReelAnticipation[iSetID].SetFadeLevel(1.0f);
				}

				// Side sets (not 0 or 1) only stop the reel here once the set has started
				// stopping, or on their last reel when no earlier side set is still anticipating;
				// otherwise the stop is left for later.
				if (iSetID != 0 && iSetID != 1)
				{
					if ((bHasStartedStopping[iSetID] || (iNextReelID == iNumberOfReels - 1 && !IsAPreviousReelSetAnticipating(iSetID))))
					{
						pSet.StopReel(iNextReelID, GetAnticipationStopDelay());
					}
				}
				else
				{
					pSet.StopReel(iNextReelID, GetAnticipationStopDelay());
				}
			}
			else
			{
				// Same gating as the anticipating branch for sets after the base set, using the
				// normal stop time.
				if (iSetID > (int)H.Set.BASE)
				{
					if (bHasStartedStopping[iSetID] || (bFinalReelAnticipation && !IsAPreviousReelSetAnticipating(iSetID)))
					{
						pSet.StopReel(iNextReelID, fBaseReelStopTime);
					}
				}
				else
				{
					// nothing special here just normal stuff
					pSet.StopReel(iNextReelID, fBaseReelStopTime);
				}
			}
			// Tells the base game whether this reel is anticipating, so it can run
			// DoFinalReelAnticipationCleanup.
			m_bDoingAnticipation = bDoAnticipation;
		}

		/// <summary>
		/// Looks only at side sets between FREE and the current set, so set 2 never sees a previous
		/// anticipating set.
		/// </summary>
		protected virtual bool IsAPreviousReelSetAnticipating(int iCurSetID)
		{
			for(int i=(int)H.Set.FREE+1; i < iCurSetID; i++)
			{
				if(bDoingAnticipationOnSet[i])
				{
					return true;
				}
			}
			return false;
		}

		// Kills any active FULL anticipation that we did. Called by base game.
		protected virtual void DoFinalReelAnticipationCleanup(int iSetID, int iReelID)
		{
			// Clears queued actions before the stop so a pending fade-in cannot bring the effect
			// back after cleanup.
			float fEvtTime = PhantomUtil.PhantomGetTimeMS();

			pSprites_FullReelAnticipation[iSetID].ClearActionsQueue();
			pSprites_FullReelAnticipation[iSetID].SetFadeLevel(0.0f);
			pSprites_FullReelAnticipation[iSetID].QueueStopAnimation(fEvtTime);
			pSprites_FullReelAnticipation[iSetID].QueueKillParticles(fEvtTime);
		}

		/// <summary>
		/// Resets the first NUMREELS entries of both the black-box array and the full-reel
		/// anticipation array: queues cleared, fade 0, animation and particles stopped.
		/// </summary>
		protected void StopAllAnticipations()
		{
			int iReelTransparencyLevel = 0;

			float fEvtTime = PhantomUtil.PhantomGetTimeMS();

			for(iReelTransparencyLevel = 0; iReelTransparencyLevel < (int)H.Reel.NUMREELS; ++iReelTransparencyLevel)
			{
				pSprites_ReelFrameBlackBox[iReelTransparencyLevel].ClearActionsQueue();
				pSprites_ReelFrameBlackBox[iReelTransparencyLevel].SetFadeLevel(0.0f);

				pSprites_FullReelAnticipation[iReelTransparencyLevel].ClearActionsQueue();
				pSprites_FullReelAnticipation[iReelTransparencyLevel].SetFadeLevel(0.0f);
				pSprites_FullReelAnticipation[iReelTransparencyLevel].QueueStopAnimation(fEvtTime);
				pSprites_FullReelAnticipation[iReelTransparencyLevel].QueueKillParticles(fEvtTime);
			}
		}

		/// <summary>
		/// For each visible row flagged transferrable, hides the transfer overlay and sets the cell
		/// to its final spin symbol, so what remains on screen is the real outcome.
		/// </summary>
		protected virtual void ClearTransferOverlaysAndSetSymbolTypes(int iSetID, int iReelID) 
		{
			HydraReelSet pSet = pListReelSets.At(iSetID);

			for (int i = 1; i < (pSet.GetNumberOfVisibleRowsForReel(iReelID) + 1); ++i)
			{
				if (bIsTransferrableSymbol[iReelID][i])
				{
					pSprites_TransferSymbols[iSetID][iReelID][i].ClearActionsQueue();
					pSprites_TransferSymbols[iSetID][iReelID][i].SetFadeLevel(0.0f);

					SetSymbolType(iSetID, iReelID, i, iFinalSpinSymbols[iSetID][iReelID][i].GetIndex());
				}
			}
		}

		/// <summary>
		/// Runs the base clear first, then resets anticipation flags and transfer overlays for sets
		/// 0 to 4.
		/// </summary>
		public override void ClearOverlaysAndSetSymbolTypes()
		{
			base.ClearOverlaysAndSetSymbolTypes();

			for (int iSet = 0; iSet < 5; iSet++)
			{
				HydraReelSet pSet = pListReelSets.At(iSet);
				bDoingAnticipationOnSet[iSet] = false;
				for (int iReel = 0; iReel < pSet.GetNumberOfReels(); ++iReel)
				{
					ClearTransferOverlaysAndSetSymbolTypes(iSet, iReel);
				}
			}
		}

		private int GetCurrentFeatureID()
		{
			return iCurrentFeatureID;
		}

		/// <summary>
		/// THREE_CHOICES is requested first and a cheat then replaces it. With a feature active no
		/// set gets fFirstReelSpinDuration and all spin with -1, leaving the feature to release the
		/// base set's first reel. During free spins no feature is requested.
		/// </summary>
		public override void SpinActiveReels()
		{
			HydraReelSet pSet = null;
			EpicMonopolyMathModel pMath = (mathModel as EpicMonopolyMathModel);
			bool iFirstReelSet = true;

			if(!m_bDoingFreeSpins)
			{
				pMath.SetupMidSpinBonus((int)MonopolyMidSpinBonusTypes.THREE_CHOICES);

				if(bCheatNoMidSpinBonuses)
				{
					pMath.SetupMidSpinBonus((int)MonopolyMidSpinBonusTypes.NONE);
				}
				else if(bCheatEpicWildReels)
				{
					pMath.SetupMidSpinBonus((int)MonopolyMidSpinBonusTypes.EPIC_WILD_REELS);
				}
				else if(bCheatEpicMonopolyMoney)
				{
					pMath.SetupMidSpinBonus((int)MonopolyMidSpinBonusTypes.EPIC_MONOPOLY_MONEY);
				}

				iCurrentFeatureID = pMath.GetFeatureState();
				bOnReelFeatureActive = (GetCurrentFeatureID() == (int)MonopolyMidSpinBonusTypes.NONE ? false : true);
			}
			else
			{
				bOnReelFeatureActive = false;
			}

			for (int i = 0; i < pListReelSets.Size(); ++i)
			{
				pSet = pListReelSets.At(i);
				pSet.m_bInstaSpinsEnabled = bInstaSpinsEnabled;

				if(pSet.GetIsActive())
				{
					if(iFirstReelSet && !bOnReelFeatureActive)
					{
						iFirstReelSet = false;
						pSet.SpinAllReels(fFirstReelSpinDuration, mathModel);
					}
					else
					{
						pSet.SpinAllReels(-1.0f, mathModel);
					}
				}
			}

			// The disqualification check below reads dummyReelSets and iMultiplierToUse, so it
			// runs after this call.
			SetupPostSpinVariables();

			// A disqualified feature is dropped here, and GetCurrentFeatureDisqualified has
			// already reset the math model and stopped the base reel.
			if(bOnReelFeatureActive && !GetCurrentFeatureDisqualified(iCurrentFeatureID))
			{
				InitMidSpinBonus();
			}
			else
			{
				// if we were supposed to do a mid-spin feature but we didn't, things shouldn't be expecting the
				// midspinbonusactive queues full of sequences, so stop anything that DID get set previously
				bOnReelFeatureActive = false;
			}

			RecordSlotAnalyticsThisSpin();
		}

		/// <summary>
		/// Decides whether the chosen feature is cancelled this spin. Any set except 1 cancels on
		/// image index 11 in rows 1 to 3 of reel 0, and set 0 also on reels 2 and 4. Monopoly Money
		/// also needs dummy-payline wins of at least twice the total bet; e.g. bet 100 and wins of
		/// 150 cancels.
		/// </summary>
		private bool GetCurrentFeatureDisqualified(int iCurrentFeatureID)
		{
			int iSet = 0;
			int iSymPos = 0;
			int iPayline = 0;
			long lWinAmt = 0;
			bool bDisqOccurred = false;
			HydraReelSet pSet;
			PhantomArrayList<PhantomArrayList<WinningLineInfo>> pAnalysis = new PhantomArrayList<PhantomArrayList<WinningLineInfo>>();

			for (iSet = 0; iSet < pListReelSets.Size(); ++iSet)
			{
				if (iSet == 1)
				{
					// Empty placeholder for set 1 keeps pAnalysis indices equal to set indices for
					// At(iSet) below.
					pAnalysis.Add(new PhantomArrayList<WinningLineInfo>());
				}
				else
				{
					pSet = dummyReelSets[iSet];
					for (iSymPos = 1; iSymPos < 4; ++iSymPos)
					{
						if (pSet.GetSymbolImageIndex(0, iSymPos) == 11)
						{
							bDisqOccurred = true;
						}
					}
					if (iSet == 0)
					{
						for (iSymPos = 1; iSymPos < 4; ++iSymPos)
						{
							if (pSet.GetSymbolImageIndex(2, iSymPos) == 11 ||
								pSet.GetSymbolImageIndex(4, iSymPos) == 11)
							{
								bDisqOccurred = true;
							}
						}
					}
					pSet.SetBetPerLine(m_iBetPerLine);
					pAnalysis.Add(pSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, false));
					for (iPayline = 0; iPayline < pAnalysis.At(iSet).Size(); ++iPayline)
					{
						// Integer division by the set's multiplier, which is 1 after a spin reset;
						// e.g. 1000 credits at 3x counts as 333.
						lWinAmt += pAnalysis.At(iSet).At(iPayline).creditsWon/iMultiplierToUse[iSet];
					}
				}
			}

			if (iCurrentFeatureID == (int)MonopolyMidSpinBonusTypes.EPIC_MONOPOLY_MONEY)
			{
				bDisqOccurred |= lWinAmt < ((GetTotalBetAmount(true)) * 2);
			}

			if (bInstaSpinsEnabled)
			{
				// if we were testing base game only, do the exact same thing for mid-spins, we don't want any.
				// also, allow qual checking for the fastest insta spins button
				if(bTestBaseGameOnly || bTestNoMidSpin)
				{
					// Forces disqualification for insta spins in base-game-only or no-mid-spin
					// test modes.
					bDisqOccurred = (bTestBaseGameOnly || bTestNoMidSpin);
				}
			}
			if (bDisqOccurred)
			{
				(mathModel as EpicMonopolyMathModel).ResetMidSpinVariables();
				// The sets were spun with -1 duration for the feature, so the base set's first
				// reel is stopped here explicitly.
				GetReelSet((int)H.Set.BASE).GetReel((int)H.Reel.REEL1).Stop(fFirstReelSpinDuration);
			}

			return bDisqOccurred;
		}

		/// <summary>
		/// Skill stop is refused while a mid-spin feature owns the reels.
		/// </summary>
		public override bool OkayToDoSkillStop()
		{
			if(bOnReelFeatureActive)
			{
				return false;
			}
			return base.OkayToDoSkillStop();
		}

		public override void DoSkillStop()
		{
			// Winboxes and trigger sprites are cleared after the base skill stop so none stay from
			// the interrupted spin.
			base.DoSkillStop();
			ResetAllPayParticlesAndWinboxes();
		}

		/// <summary>
		/// Queues the mid-spin payout task with no trigger or transition time and with payline info
		/// shown.
		/// </summary>
		private void AddPayoutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = (int)MonopolyBonusTypes.MIDSPIN_HANDLE_PAYOUT;
			bonusInfo.fTimeToShowTriggered = 0.0f;
			bonusInfo.fTimeToTransitionOutOf = 0.0f;
		
			bonusInfo.bNeedsToShowPaylineInfo = true;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// Queues the wheel bonus, shown after 1500 ms unless insta spins, with winning lines
		/// copied from every set.
		/// </summary>
		private void AddWheelBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = (int)MonopolyBonusTypes.MIDSPIN_WHEEL;
			bonusInfo.fTimeToShowTriggered = bInstaSpinsEnabled ? 0.0f : 1500.0f;
			bonusInfo.fTimeToTransitionOutOf = 0.0f;

			SetWinningLinesForBonusOnAllSets(bonusInfo);

			AddBonusToQueue(bonusInfo, theQueue);
			// epic-sauce - store the queue so we can add to its front once we know the wheel result
			theSavedQueue = theQueue;
		}

		/// <summary>
		/// Transition-out entry shows no payline or trigger text, skips the payout task queue and
		/// uses a SPECIFIC_SYMBOLS line.
		/// </summary>
		private void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.bNeedToShowTriggeredText = false;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = (int)MonopolyBonusTypes.MONOPOLY_TRANSITION_OUT;
			bonusInfo.fTimeToShowTriggered = 0.0f;
			bonusInfo.fTimeToTransitionOutOf = 0.0f;			
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// Pushed to the front of the queue so the wheel re-initialises before any other pending
		/// task.
		/// </summary>
		private void AddReinitWheelBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = (int)MonopolyBonusTypes.MIDSPIN_WHEEL;
			bonusInfo.fTimeToShowTriggered = 0.0f;
			bonusInfo.fTimeToTransitionOutOf = 0.0f;

			// reinit the scroll wheel, not show it, it's already there

			theQueue.PushFront(bonusInfo);
		}

		/// <summary>
		/// Also pushed to the front, so it runs next regardless of what is already queued.
		/// </summary>
		private void AddAroundTheBoardBonus(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = (int)MonopolyBonusTypes.MIDSPIN_AROUND_THE_BOARD;
			bonusInfo.fTimeToShowTriggered = bInstaSpinsEnabled ? 0.0f : 0.0f;
			bonusInfo.fTimeToTransitionOutOf = 0.0f;

			theQueue.PushFront(bonusInfo);
		}

		/// <summary>
		/// Returns 10 for any bonus ID.
		/// </summary>
		private float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			return 10f;
		}

		protected virtual float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			return 10f;
		}
		
		/// <summary>
		/// Same scan as GetCurrentFeatureDisqualified, but returns true at the first image index 11
		/// found and sums wins without dividing by multipliers.
		/// </summary>
		private bool MonopolyMoneyFeatureIsDisqualified()
		{
			int iSet = 0;
			int iSymPos = 0;
			int iPayline = 0;
			long lWinAmt = 0;
			HydraReelSet pSet;
			PhantomArrayList<PhantomArrayList<WinningLineInfo>> pAnalysis = new PhantomArrayList<PhantomArrayList<WinningLineInfo>>();

			for (iSet = 0; iSet < pListReelSets.Size(); ++iSet)
			{
				if (iSet == 1)
				{
					pAnalysis.Add(new PhantomArrayList<WinningLineInfo>());
				}
				else
				{
					pSet = dummyReelSets[iSet];
					for (iSymPos = 1; iSymPos < 4; ++iSymPos)
					{
						if (pSet.GetSymbolImageIndex(0, iSymPos) == 11)
						{
							return true;
						}
					}
					if (iSet == 0)
					{
						for (iSymPos = 1; iSymPos < 4; ++iSymPos)
						{
							if (pSet.GetSymbolImageIndex(2, iSymPos) == 11 ||
								pSet.GetSymbolImageIndex(4, iSymPos) == 11)
							{
								return true;
							}
						}
					}
					pSet.SetBetPerLine(m_iBetPerLine);
					pAnalysis.Add(pSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, false));
					for (iPayline = 0; iPayline < pAnalysis.At(iSet).Size(); ++iPayline)
					{
						lWinAmt += pAnalysis.At(iSet).At(iPayline).creditsWon;
					}
				}
			}

			return lWinAmt < ((GetTotalBetAmount(true)) * 2);
		}

		/// <summary>
		/// Runs after the base reset. Every set's transfer cells are reset, and bHasStartedStopping
		/// is true only for set 2, so set 2's anticipating reels stop at once in
		/// DoReelAnticipation. iMultiplierToUse is rebuilt as five 1s, so a multiplier from the
		/// last spin cannot carry over.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			int iSet = 0;
			int iReel = 0;
			int iRow = 1;

			bHasRetriggered = false;

			if(!m_bDoingFreeSpins)
			{
				iMacroSpinsWon = 0;
				iSpin = 0;

				lTotalWinFromWheelChain = 0;
			}

			bSetMultiplierForLandingSymbols = false;

			for(iSet = 0; iSet < 5; ++iSet)
			{
				HydraReelSet pSet = pListReelSets.At(iSet);

				bHasStartedStopping[iSet] = iSet == 2;
				iNumberOfBonusSymbolsLandedOnSet[iSet] = 0;

				for(iReel = 0; iReel < pSet.GetNumberOfReels(); ++iReel) 
				{
					for(iRow = 1; iRow < pSet.GetNumberOfVisibleRowsForReel(iReel) + 1; ++iRow) 
					{
						ResetTransfers(iSet, iReel, iRow);	
					}
				}
			}

			iMultiplierToUse = new int[5];

			for (iRow = 0; iRow < iMultiplierToUse.Length; iRow++)
			{
				iMultiplierToUse[iRow] = 1;
			}

			ResetFeatureParticles();
			ResetAllPayParticlesAndWinboxes();
		}

		/// <summary>
		/// Dispatches to the feature's init step; any other feature ID does nothing.
		/// </summary>
		private void InitMidSpinBonus()
		{
			if (GetCurrentFeatureID() == (int)MonopolyMidSpinBonusTypes.EPIC_MONOPOLY_MONEY)
			{
				InitEpicMonopolyMoneyMidSpinBonus();
			}
			else if (GetCurrentFeatureID() == (int)MonopolyMidSpinBonusTypes.EPIC_WILD_REELS)
			{
				InitEpicWildReelsMidSpinBonus();
			}
		}

		/// <summary>
		/// Per-update counterpart of InitMidSpinBonus, dispatched on the same feature ID.
		/// </summary>
		private void UpdateMidSpinBonus()
		{
			if (GetCurrentFeatureID() == (int)MonopolyMidSpinBonusTypes.EPIC_MONOPOLY_MONEY)
			{
				UpdateEpicMonopolyMoneyMidSpinBonus();
			}
			else if (GetCurrentFeatureID() == (int)MonopolyMidSpinBonusTypes.EPIC_WILD_REELS)
			{
				UpdateEpicWildReelsMidSpinBonus();
			}
		}

		/// <summary>
		/// Starts the Monopoly Money feature. If the base multiplier exceeds 1, every set but FREE
		/// shows its multiplier animation 1883 ms after a 400 ms offset; otherwise only sets 2
		/// onward show the no-multiplier version at 1475 ms. The dummy timer's length matches the
		/// played sample and ends the feature.
		/// </summary>
		private void InitEpicMonopolyMoneyMidSpinBonus()
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			int i;
			int[] iMultipliers = (mathModel as EpicMonopolyMathModel).GetMultipliersForSets();
			if (!bInstaSpinsEnabled)
			{
				pSprite_SoundTimer.QueueFadeOutSound(fStartTime, 250.0f, m_pSampleStoryBoardMusic, true);
				if (iMultipliers[0] > 1)
				{
					pSprite_MrMonopolyMoneyAnims.QueueStartAnimation(fStartTime + 1883.0f);
					assetMap_EpicMonopoly.pSample_MultiplierAppearAll.Play();
					fStartTime += 400.0f;
					for (i = 0; i < pListReelSets.Size(); ++i)
					{
						if (i == (int)H.Set.FREE)
						{
							continue;
						}
						if (i >= 2)
						{
							// Multiplier values of at least 2 are needed here because the sprite
							// row is the multiplier minus 2.
							pSprites_MonopolyMoneyMultiplier[i][iMultipliers[i] - 2].QueueStartAnimation(fStartTime + 1883.0f);
							pSprites_MultipliersForFeature[i].QueueFade(fStartTime + 11943.0f, 0.0f, 1.0f, 9.0f);
						}
						else
						{
							pSprites_MonopolyMoneyMultiplier[i][iMultipliers[i] - 2].QueueStartAnimation(fStartTime + 1883.0f);	
						}
					}
					pSprite_TransferMultipliersOverlay.QueueStartAnimation(fStartTime + 1883.0f);
					pSprite_DummyTimer.QueueDummyAction(fStartTime, assetMap_EpicMonopoly.pSample_MultiplierAppearAll.GetSampleLength());
				}
				else
				{
					pSprite_MrMonopolyMoneyAnimsNoMultiplier.QueueStartAnimation(fStartTime + 1475.0f);
					assetMap_EpicMonopoly.pSample_MultiplierAppearSide3.Play();
					fStartTime += 400.0f;
					for (i = 2; i < pListReelSets.Size(); ++i)
					{
						pSprites_MonopolyMoneyMultiplierNoMultiplier[i][iMultipliers[i] - 2].QueueStartAnimation(fStartTime + 1475.0f);
					}
					pSprite_DummyTimer.QueueDummyAction(fStartTime, assetMap_EpicMonopoly.pSample_MultiplierAppearSide3.GetSampleLength());
				}
			}
			else
			{
				// Insta spins skip the animation and release the feature at once; the bridge event
				// below reports the result.
				bOnReelFeatureActive = false;
			}

			// iMultiplierToUse now refers to the same array as iMultipliers, so the multiplication
			// below writes into it.
			iMultiplierToUse = iMultipliers;
			// are we making the wins on the side reels big?
			if (iMultipliers[0] > 1)
			{
				for (i = 2; i < pListReelSets.Size(); ++i)
				{
					// Side-set multipliers are scaled by the base multiplier; e.g. base 2 and set
					// 3 at 3 gives 6 and the label "6x".
					iMultiplierToUse[i] *= iMultipliers[(int)H.Set.BASE];
					pSprites_MultipliersForFeature[i].SetText((iMultiplierToUse[i]).ToString() + "x");
				}
			}

			// set the bool to say wins are good
			bSetMultiplierForLandingSymbols = true;
			if (bInstaSpinsEnabled)
			{
				// Packs base multiplier times 100 plus set 3's final multiplier; e.g. base 2 and
				// set 3 at 6 sends 206.
				int iEncodedModifier = iMultiplierToUse[(int)H.Set.BASE] * 100 + iMultiplierToUse[3];
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((int)H.SlotEventSpecialEvents.MONOPOLYBRIDGE, iEncodedModifier));
			}
		}

		/// <summary>
		/// Once the dummy timer's actions finish, stops the base set's first reel and ends the
		/// feature, letting the spin continue.
		/// </summary>
		private void UpdateEpicMonopolyMoneyMidSpinBonus()
		{
			if(bOnReelFeatureActive && pSprite_DummyTimer.ActionsComplete())
			{
				// stop the base set
				GetReelSet((int)H.Set.BASE).StopReel((int)H.Reel.REEL1, fBaseReelStopTime);
				bOnReelFeatureActive = false;
			}
		}

		/// <summary>
		/// True when any reel in row 0 of the epic wild arrays is flagged.
		/// </summary>
		private bool ShouldContinueEpicWildReelsOntoMainSet()
		{
			int iWheelID = 0;
			int reel = 0;

			EpicMonopolyMathModel pMath = mathModel as EpicMonopolyMathModel;
			for (reel = 0; reel < (int)H.Reel.NUMREELS; ++reel)
			{
				if (pMath.GetEpicWildArrays()[iWheelID][reel])
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Clears the sound timer so a pending music fade from a feature start is dropped. Outside
		/// free spins the storyboard music fades over 750 ms to 50 normally, or to 0 during a big
		/// win.
		/// </summary>
		protected override void HandleWinningSpin(long lWinAmount)
		{
			base.HandleWinningSpin(lWinAmount);

			pSprite_SoundTimer.ClearActionsQueue();
			if(!m_bDoingFreeSpins && !(pSlotCelebrationManager as EpicMonopolySlotCelebrations).IsDoingBigWin())
			{
				m_pSampleStoryBoardMusic.SetFade(750.0f, m_pSampleStoryBoardMusic.GetVolume(), 50);
			}
			else if(!m_bDoingFreeSpins && (pSlotCelebrationManager as EpicMonopolySlotCelebrations).IsDoingBigWin())
			{
				m_pSampleStoryBoardMusic.SetFade(750.0f, m_pSampleStoryBoardMusic.GetVolume(), 0);
			}
		}

		/// <summary>
		/// With insta spins, no animation runs and the wild layout is broadcast at once; otherwise
		/// the animation substate machine is started at INIT_ANIM with a random voice-over and the
		/// music fades out over 250 ms.
		/// </summary>
		private void InitEpicWildReelsMidSpinBonus()
		{
			if (bInstaSpinsEnabled)
			{
				int i;
				// slam out a slot-special, no animations necessary
				int iEncodedBase = 0;
				for (i = 0; i < 5; ++i)
				{
					// Row 0 of the wild arrays fills bits 5 to 9 and row 2 fills bits 0 to 4; e.g.
					// row 0 reels 0 and 4 plus row 2 reel 1 give 32 + 512 + 2 = 546.
					iEncodedBase += (((mathModel as EpicMonopolyMathModel).GetEpicWildArrays()[0][i]) ? 1 : 0) << ((i + 5)&31);
					iEncodedBase += (((mathModel as EpicMonopolyMathModel).GetEpicWildArrays()[2][i]) ? 1 : 0) << (i&31);
				} 
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((int)H.SlotEventSpecialEvents.EPICWILDREELS, iEncodedBase));
			}
			else
			{
				float fStartTime = PhantomUtil.PhantomGetTimeMS();
				iEpicWildReelsSubstate = (int)MonopolyEpicWildReelsAnimationPhases.INIT_ANIM;
				assetMap_EpicMonopoly.pSample_EpicWildsVO[UnityEngine.Random.Range(0, assetMap_EpicMonopoly.pSample_EpicWildsVO.Length)].Play();
				bEpicWildContinueOnMain = ShouldContinueEpicWildReelsOntoMainSet();
				pSprite_SoundTimer.QueueFadeOutSound(fStartTime, 250.0f, m_pSampleStoryBoardMusic, true);
			}
		}
	}
}
