/*
 * Picks voice-over samples for wheel prizes and switches the reel sets between base play and free
 * spins. It also decides which bonus rounds go into the queue, builds the celebration manager, and
 * draws and updates every layer of the screen, including the spinning wheel and the loading
 * screen. Set 1 is the free-spin set, and sets 0 and 2 to 4 are used in base play; most loops here
 * use that split. Trigger logic counts bonus symbols per set, and FreeSpinTriggerConditionsMet
 * stores the result in iMacroSpinsWon. AddPrePayBonusRoundsToQueue then uses that result to queue
 * the wheel, payout or retrigger rounds.
 */
using System;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	public partial class EpicMonopolySlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Negative IDs are prize codes that each map to a fixed sample; the two multiplier codes
		/// choose a random sample only when ThisPrizeIsFirstMultiplier(iSpin) is true. Any other ID
		/// is treated as a cash amount and sized against the bet per line.
		/// </summary>
		private PhantomSample GetVoiceOverForPrize(long iPrizeID)
		{
			switch (iPrizeID)
			{
			case -1000L:
				return assetMap_EpicMonopoly.pSample_en_US_Chance;
			case -202L:
			case -201L:
				if (ThisPrizeIsFirstMultiplier(iSpin))
				{
					return assetMap_EpicMonopoly.pSample_WheelVOFirstMultiplier[UnityEngine.Random.Range(0, assetMap_EpicMonopoly.pSample_WheelVOFirstMultiplier.Length)];
				}
				return assetMap_EpicMonopoly.pSample_en_US_WheelSpinAgainMultiplier4x;
			case -110L:
				return assetMap_EpicMonopoly.pSample_en_US_AroundTheBoardRolls10;
			case -105L:
				return assetMap_EpicMonopoly.pSample_en_US_AroundTheBoardRolls5;
			case -102L:
				return assetMap_EpicMonopoly.pSample_en_US_AroundTheBoardRolls2;
			case -25L:
				return assetMap_EpicMonopoly.pSample_en_US_FreeSpins25;
			case -10L:
				return assetMap_EpicMonopoly.pSample_en_US_FreeSpins10;
			case -5L:
				return assetMap_EpicMonopoly.pSample_en_US_FreeSpins5;
			}
			// Integer division of longs; with a bet per line of 10, a prize of 2000 gives 200,
			// which is a small win, and 3000 gives 300, which is a big win. A negative code not
			// listed above also falls into the small bucket when the bet is positive. A bet per
			// line of zero makes this division throw.
			if (iPrizeID / m_iBetPerLine <= 250L)
			{
				// UnityEngine.Random.Range with ints excludes the upper bound, so any index of the
				// array can be picked.
				return assetMap_EpicMonopoly.pSample_WheelVOSmallWin[UnityEngine.Random.Range(0, assetMap_EpicMonopoly.pSample_WheelVOSmallWin.Length)];
			}
			return assetMap_EpicMonopoly.pSample_WheelVOBigWin[UnityEngine.Random.Range(0, assetMap_EpicMonopoly.pSample_WheelVOBigWin.Length)];
		}

		public override void CalibrateFreeSpins()
		{
			// The guard makes a second call during free spins do nothing, so the reels are not
			// reset while the bonus is already running.
			if (!m_bDoingFreeSpins)
			{
				base.CalibrateFreeSpins();
				ResetAllPayParticlesAndWinboxes();
				HydraReelSet pReelSet;
				int iSet = 0;
				pInfoText_Base.SetEnabled(false);
				iSet = 0;
				// Only set 1 stays active, visible and broadcasting line info; sets 0 and 2 to 4
				// are switched off for the bonus.
				for (; iSet < 5; iSet++)
				{
					pReelSet = pListReelSets.At(iSet);
					pReelSet.SetIsActive(iSet == 1);
					pReelSet.SetIsVisible(iSet == 1);
					pReelSet.SetDoBroadcastLineInfo(iSet == 1);
				}
				pSprites_ReelFrame[1].SetFadeLevel(1f);
				// The coin spray is moved to the free-spin point, and CalibrateNormalSpins later
				// moves it back to the main point.
				pSlotCelebrationManager.SetMainAreaParticleSystemMidPosition(GetCoinSprayMidPosition(1), 1);
			}
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			ResetAllPayParticlesAndWinboxes();
			HydraReelSet pReelSet;
			int iSet = 0;
			iSet = 0;
			// This loop hides set 1 again and makes the base sets active, visible and broadcasting
			// line info once more, as they were before the bonus.
			for (; iSet < 5; iSet++)
			{
				pReelSet = pListReelSets.At(iSet);
				pReelSet.SetIsActive(!(iSet == 1));
				pReelSet.SetIsVisible(!(iSet == 1));
				pReelSet.SetDoBroadcastLineInfo(!(iSet == 1));
			}
			pSlotCelebrationManager.SetMainAreaParticleSystemMidPosition(GetCoinSprayMidPosition(0), 1);
		}

		/// <summary>
		/// A set counts only when it is active and holds at least three trigger symbols, so base
		/// play counts base sets and free spins count set 1. Outside free spins the count of
		/// triggering sets is also stored in iMacroSpinsWon, which is a side effect of calling this
		/// check.
		/// </summary>
		protected bool FreeSpinTriggerConditionsMet()
		{
			HydraReelSet pReelSet;
			int iSet = 0;
			int iTriggeredSets = 0;
			iSet = 0;
			for (; iSet < 5; iSet++)
			{
				pReelSet = pListReelSets.At(iSet);
				if (pReelSet.GetIsActive() && HasTriggeredBonusOnSet(iSet))
				{
					iTriggeredSets++;
				}
			}
			if (iTriggeredSets > 0)
			{
				if (!m_bDoingFreeSpins)
				{
					iMacroSpinsWon = iTriggeredSets;
				}
				return true;
			}
			return false;
		}

		protected bool HasTriggeredBonusOnSet(int iSetID)
		{
			return GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID) >= 3;
		}

		/// <summary>
		/// Passes the full reel count, so the count covers every reel of the set.
		/// </summary>
		protected int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iSetID)
		{
			int iCount = 0;
			iCount = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, iNumberOfReels);
			return iCount;
		}

		/// <summary>
		/// Rows are 1-based here and run up to iNumberOfRows. Because OneTriggerSymbolPerReelMax
		/// returns true, the loop stops at the first bonus symbol, so each reel yields 0 or 1.
		/// </summary>
		protected int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
		{
			int iCount = 0;
			int iRow = 0;
			iRow = 1;
			for (; iRow <= iNumberOfRows; iRow++)
			{
				HydraSymbol pSymbol = pListReelSets[iSetID].GetHydraSymbolImage(iReelID, iRow);
				if (pSymbol.IsBonusSymbol())
				{
					iCount++;
					if (OneTriggerSymbolPerReelMax())
					{
						break;
					}
				}
			}
			return iCount;
		}

		protected bool OneTriggerSymbolPerReelMax()
		{
			return true;
		}

		/// <summary>
		/// iTotal is assigned, not summed, so with two triggering active sets the value from the
		/// higher-numbered set is returned. It returns 0 when no active set triggered.
		/// </summary>
		protected virtual int GetTotalNumberOfBonusSymbolsThatTriggeredBonus()
		{
			HydraReelSet pReelSet;
			int iSet = 0;
			int iTotal = 0;
			iSet = 0;
			for (; iSet < 5; iSet++)
			{
				pReelSet = pListReelSets.At(iSet);
				if (pReelSet.GetIsActive() && HasTriggeredBonusOnSet(iSet))
				{
					iTotal = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSet);
				}
			}
			return iTotal;
		}

		/// <summary>
		/// Set 1 is skipped and active state is not checked. For example, if set 0 has 3 symbols,
		/// set 2 has 4 and set 3 has 2, the result is 2.
		/// </summary>
		protected virtual int GetNumberOfSetsThatTriggeredBonus()
		{
			int iSet = 0;
			int[] iBonusCounts = new int[5];
			int iTriggeredSets = 0;
			iSet = 0;
			for (; iSet < 5; iSet++)
			{
				if (iSet != 1)
				{
					iBonusCounts[iSet] = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSet);
					if (iBonusCounts[iSet] >= 3)
					{
						iTriggeredSets++;
					}
				}
			}
			return iTriggeredSets;
		}

		public HydraSlotCelebrations GetNewSlotCelebrationsInstance()
		{
			CoordLoader pCoords = assetMap_EpicMonopoly.coords_EpicMonopoly;
			// The celebration centre point comes from rect 103 of the game's coordinate table.
			PhantomRect pRect = pCoords.GetRect(103);
			PhantomPoint pCenter = pRect.Center();
			return new EpicMonopolySlotCelebrations(m_bShowAsCash, assetMap_EpicMonopolyRemovables.pTexture_BigWinText, assetMap_EpicMonopolyRemovables.pTexture_EpicWinText, pCenter, pSprite_Logo, assetMap_EpicMonopoly.pSample_bigwin, assetMap_EpicMonopoly.pSample_MINIBONUS_ROCKETS_REVEAL_MUSIC_LOOP, assetMap_EpicMonopoly.pSample_en_US_BigWin1, assetMap_EpicMonopoly.pSample_en_US_BigWin2);
		}

		public override void InitCelebrations()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			// Listeners of any previous manager are removed before it is replaced, so old handlers
			// do not keep receiving slot events.
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.RemoveSlotEventListeners();
			}
			pSlotCelebrationManager = GetNewSlotCelebrationsInstance();
			PhantomPoint pMidPoint = GetCoinSprayMidPosition(0);
			pSlotCelebrationManager.AddMainParticleSystem(assetMap_EpicMonopoly.pParticle_BigWinParticles, 1);
			pSlotCelebrationManager.AddMainParticleSystem(assetMap_EpicMonopoly.pParticle_BigWinParticles, 2);
			// There are nineteen countup samples ordered by tier: six of the first sound, three of
			// BANGUP2 and ten of BANGUP3.
			PhantomSample[] pBangups = new PhantomSample[]
			{
				assetMap_EpicMonopoly.pSample_BANGUPNotLooped,
				assetMap_EpicMonopoly.pSample_BANGUPNotLooped,
				assetMap_EpicMonopoly.pSample_BANGUPNotLooped,
				assetMap_EpicMonopoly.pSample_BANGUPNotLooped,
				assetMap_EpicMonopoly.pSample_BANGUPNotLooped,
				assetMap_EpicMonopoly.pSample_BANGUPNotLooped,
				assetMap_EpicMonopoly.pSample_BANGUP2,
				assetMap_EpicMonopoly.pSample_BANGUP2,
				assetMap_EpicMonopoly.pSample_BANGUP2,
				assetMap_EpicMonopoly.pSample_BANGUP3,
				assetMap_EpicMonopoly.pSample_BANGUP3,
				assetMap_EpicMonopoly.pSample_BANGUP3,
				assetMap_EpicMonopoly.pSample_BANGUP3,
				assetMap_EpicMonopoly.pSample_BANGUP3,
				assetMap_EpicMonopoly.pSample_BANGUP3,
				assetMap_EpicMonopoly.pSample_BANGUP3,
				assetMap_EpicMonopoly.pSample_BANGUP3,
				assetMap_EpicMonopoly.pSample_BANGUP3,
				assetMap_EpicMonopoly.pSample_BANGUP3
			};
			((RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HydraGPlusFiveByThreeSlotCelebrations)pSlotCelebrationManager).SetBangups(pBangups);
			// The stingers match the bangups index by index: the six first-tier entries have no
			// end sound, and the others end with the matching END sample.
			PhantomSample[] pStingers = new PhantomSample[]
			{
				null,
				null,
				null,
				null,
				null,
				null,
				assetMap_EpicMonopoly.pSample_BANGUP2END,
				assetMap_EpicMonopoly.pSample_BANGUP2END,
				assetMap_EpicMonopoly.pSample_BANGUP2END,
				assetMap_EpicMonopoly.pSample_BANGUP3END,
				assetMap_EpicMonopoly.pSample_BANGUP3END,
				assetMap_EpicMonopoly.pSample_BANGUP3END,
				assetMap_EpicMonopoly.pSample_BANGUP3END,
				assetMap_EpicMonopoly.pSample_BANGUP3END,
				assetMap_EpicMonopoly.pSample_BANGUP3END,
				assetMap_EpicMonopoly.pSample_BANGUP3END,
				assetMap_EpicMonopoly.pSample_BANGUP3END,
				assetMap_EpicMonopoly.pSample_BANGUP3END,
				assetMap_EpicMonopoly.pSample_BANGUP3END
			};
			((RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HydraGPlusFiveByThreeSlotCelebrations)pSlotCelebrationManager).SetStingers(pStingers);
			pSlotCelebrationManager.SetMainAreaParticleSystemMidPosition(pMidPoint, 1);
			pSlotCelebrationManager.SetBetPerLine(m_iBetPerLine);
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_EpicMonopoly.pSample_Elev_M_Loop, null, null);
			// Starts a countup of the win already collected from the wheel chain, which
			// EndBoardBonus adds to, with a start time 25 before now.
			pSlotCelebrationManager.DoPrePayCountup(lTotalWinFromWheelChain, 25f, fNow - 25f);
			pSlotCelebrationManager.UpdateAccumulator();
		}

		protected virtual PhantomPoint GetCoinSprayMidPosition(int iSetID)
		{
			// Set 1 uses the free-spin spray point; every other set ID uses the main point.
			return iSetID == 1 ? pPoint_CoinSprayFree : pPoint_CoinSprayMain;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The trigger check runs first and is always evaluated, so iMacroSpinsWon is updated
			// even when a test flag then blocks the bonus.
			if (FreeSpinTriggerConditionsMet() && !bTestNoWheel && !bTestBaseGameOnly)
			{
				if (!m_bDoingFreeSpins)
				{
					AddWheelBonusToQueue(theQueue);
					AddPayoutBonusToQueue(theQueue);
				}
				else
				{
					// The flag stops AddPostPayBonusRoundsToQueue from queuing the exit transition
					// on the spin that retriggered.
					bHasRetriggered = true;
					AddRetriggerBonusToQueue(theQueue);
				}
			}
			// This runs whether or not a bonus was queued.
			SetupTriggeredSets();
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The exit transition is queued only once free spins have run out with no retrigger
			// this spin.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
			{
				AddTransOutBonusToQueue(theQueue);
			}
		}

		/// <summary>
		/// Sums the initial free spins from the math model over every base set, skipping set 1. A
		/// set below three symbols adds whatever the model returns for that count.
		/// </summary>
		protected int GetNumberOfFreeSpinsAwarded(int iCurSetID)
		{
			int iSet = 0;
			int iSpins = 0;
			iSet = 0;
			for (; iSet < 5; iSet++)
			{
				if (iSet != 1)
				{
					iSpins += mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSet));
				}
			}
			return iSpins;
		}

		/// <summary>
		/// Only the free-spin set is checked: 3 trigger symbols give 5 spins, 4 give 10, 5 give 25,
		/// and any other count gives 0.
		/// </summary>
		protected int GetNumberOfRetriggerSpinsAwarded()
		{
			int iSet = 1;
			int iBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSet);
			int iSpins = 0;
			switch (iBonusSymbols)
			{
			case 3:
				return 5;
			case 4:
				return 10;
			case 5:
				return 25;
			default:
				return iSpins;
			}
		}

		protected void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			SetWinningLinesForBonusOnAllSets(pBonusInfo);
		}

		/// <summary>
		/// All trigger symbols are gathered into one SPECIFIC_SYMBOLS line: from the base sets in
		/// base play, and from set 1 during free spins.
		/// </summary>
		protected void SetWinningLinesForBonusOnAllSets(BonusInformation pBonusInfo)
		{
			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol pSymbol = null;
			HydraReelSet pReelSet;
			int iSet = 0;
			int iReel;
			int iRow;
			int iTriggerReel;
			WinningLineInfo pLine = new WinningLineInfo();
			pLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			iSet = 0;
			for (; iSet < 5; iSet++)
			{
				if ((iSet != 1 && !m_bDoingFreeSpins) || (iSet == 1 && m_bDoingFreeSpins))
				{
					pReelSet = pListReelSets.At(iSet);
					if (HasTriggeredBonusOnSet(iSet))
					{
						for (iReel = 0; iReel < pReelSet.GetNumberOfReels(); iReel++)
						{
							// This value is compared with the reel index below, so in
							// adjacent-trigger mode only reels that are part of the trigger run
							// add their symbol.
							iTriggerReel = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSet, iReel);
							for (iRow = 1; iRow < pReelSet.GetNumberOfVisibleRowsForReel(iReel) + 1; iRow++)
							{
								pSymbol = pReelSet.GetHydraSymbolImage(iReel, iRow);
								if (pSymbol.IsBonusSymbol())
								{
									if (!GameDoesAdjacentBonusTriggers() || iTriggerReel == iReel)
									{
										pLine.AddSymbolOfInterest(iReel, iRow);
										pLine.SetWinningHydraSymbol(pSymbol);
										pSymbols.Add(pSymbol);
									}
									// The break runs after the first bonus symbol on a reel even
									// when that symbol is not added, so at most one symbol per
									// reel is considered.
									break;
								}
							}
						}
					}
				}
			}
			// The symbol count equals the number of collected symbols across all sets.
			pLine.winningSymbolCount = pSymbols.Size();
			pLine.SetSymbolsInPayline(pSymbols);
			pLine.payboxColor = new PhantomColor(0.99215686f, 0.54901963f, 0f, 1f);
			if (pBonusInfo.bNeedsToShowPaylineInfo)
			{
				// The combined line is attached only to set 0 for display, while the bonus info
				// always keeps it.
				pListReelSets.At(0).AddWinningLine(pLine);
			}
			pBonusInfo.line = pLine;
		}

		public override void UpdateGame()
		{
			base.UpdateGame();
			// The mid-spin bonus is updated only while a feature ID other than 0 is current.
			if (GetCurrentFeatureID() != 0)
			{
				UpdateMidSpinBonus();
			}
			UpdateEpicChanceGFX();
			pSprite_FSMultiplierFont.Update();
			pSprite_FSMultiplierText.Update();
			pSprite_SoundTimer.Update();
			// The elapsed time since the last frame is divided by CONST_FLOAT_ONE_SECOND.
			// fLastFrameTime is stored after this, so the next frame measures from here; the wheel
			// speed in UpdateGameOverlayLayer is scaled by this value.
			fGameDeltaTime = (PhantomUtil.PhantomGetTimeMS() - fLastFrameTime) / CONST_FLOAT_ONE_SECOND;
			fLastFrameTime = PhantomUtil.PhantomGetTimeMS();
		}

		public override void RenderBonusRound()
		{
			RenderGameLayers();
		}

		protected override void RenderGameLayers()
		{
			// The normal layers are drawn only when no loading screen, paychart or board screen is
			// showing. The order below is the draw order, so later layers cover earlier ones.
			if (!bRenderLoadingScreen && !bPaychartsCanRender && !boardController.bAroundTheBoardCanRender)
			{
				RenderReelPlateLayer();
				RenderDashboard();
				((EpicMonopolySlotCelebrations)pSlotCelebrationManager).DrawBigWinText();
				RenderGameLogoAndInfoBanners();
				RenderPreSymbolLayer();
				RenderSymbolsLayer();
				RenderSymbolOverlayLayer();
				RenderPaylineLayer();
				RenderPaylineOverlayLayer();
				RenderCreditAndBetInformation();
				RenderDashboardInformationText();
				RenderSkittles();
				RenderGameOverlay();
				RenderCelebrations();
				RenderChangeBetWarningInterface();
				RenderBorderLayer();
			}
			if (bRenderLoadingScreen)
			{
				RenderAndUpdateLoadingScreen();
				// The wait step runs only once the manager has loaded; before that only the
				// loading art is drawn.
				if (bLoadedManager)
				{
					UpdateWaitForLoadingScreen();
				}
			}
			// The board screen renders and updates itself, and its current prize list is also
			// shown in the cheat window.
			if (boardController.bAroundTheBoardCanRender)
			{
				pCheatWindow.SetCheatText(iCheatShowCurrentATBPrizeListID, boardController.GetCheatCurrentPrizeListString());
				boardController.RenderAndUpdateAroundTheBoardObjects();
			}
		}

		private void RenderAndUpdateLoadingScreen()
		{
			pSprite_LoaderBKG.Draw();
			pSprite_LoadingBot.Draw();
			pRect_Clipper = assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(102);
			// The clip rect moves down by its own height twice over each 5000 ms cycle: the offset
			// is -h at the start, 0 at 2500 ms and nearly +h just before 5000 ms. This moves the
			// visible part of the top loader sprite.
			pRect_Clipper.y += -pRect_Clipper.h + pRect_Clipper.h * 2f * (PhantomUtil.PhantomGetTimeMS() % 5000f / 5000f);
			DrawUtils.SetClipRect(pRect_Clipper);
			pSprite_LoadingTop.Draw();
			DrawUtils.UnSetClipRect();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
		}

		public override void RenderPreSymbolLayer()
		{
			base.RenderPreSymbolLayer();
			int iSet = 0;
			int iLine = 0;
			iSet = 0;
			for (; iSet < 5; iSet++)
			{
				// A reel frame is drawn only when its set is in use in the current mode: set 1 in
				// free spins, the others in base play.
				if ((m_bDoingFreeSpins && iSet == 1) || (!m_bDoingFreeSpins && iSet != 1))
				{
					pSprites_ReelFrame[iSet].Update();
					pSprites_ReelFrame[iSet].Draw();
				}
			}
			if (!m_bDoingFreeSpins)
			{
				pSprite_Logo.Draw();
			}
			iLine = 0;
			for (; iLine < pSprites_TwentyLines.Length; iLine++)
			{
				// Line sprites appear only in base play, and index 4 is always left out.
				if (!m_bDoingFreeSpins && iLine != 4)
				{
					pSprites_TwentyLines[iLine].Draw();
				}
			}
		}

		protected void RenderAnticipationLayer()
		{
			HydraReelSet pReelSet;
			int iSet = 0;
			int iReel = 0;
			int iRow = 1;
			iSet = 0;
			for (; iSet < 5; iSet++)
			{
				pReelSet = pListReelSets.At(iSet);
				iReel = 0;
				for (; iReel < pReelSet.GetNumberOfReels(); iReel++)
				{
					iRow = 1;
					for (; iRow < pReelSet.GetNumberOfVisibleRowsForReel(iReel) + 1; iRow++)
					{
						// The transfer flags are shared by all sets and indexed by reel and row,
						// while the sprites are per set. The null check skips sets without a
						// sprite at that cell.
						if (bIsTransferrableSymbol[iReel][iRow] && pSprites_TransferSymbols[iSet][iReel][iRow] != null)
						{
							pSprites_TransferSymbols[iSet][iReel][iRow].Update();
							pSprites_TransferSymbols[iSet][iReel][iRow].Draw();
						}
					}
				}
				pSprites_FullReelAnticipation[iSet].Update();
				pSprites_FullReelAnticipation[iSet].Draw();
			}
		}

		/// <summary>
		/// Each overlay is drawn inside the clip rect of the set it belongs to: large sprites in
		/// set 0, free-spin sprites in set 1, and small sprites in sets 2 to 4. Each clip is unset
		/// before the next one is set.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			RenderAnticipationLayer();
			for (int iReel = 0; iReel < 5; iReel++)
			{
				DrawUtils.SetClipRect(GetReelSet(0).GetClipRectForReel(iReel));
				pSprites_WinboxLarge[iReel].Draw();
				DrawUtils.UnSetClipRect();
				int iRow;
				int iSet;
				for (iRow = 1; iRow < 4; iRow++)
				{
					DrawUtils.SetClipRect(GetReelSet(0).GetClipRectForReel(iReel));
					pSprites_BonusLargeTrigger[iReel][iRow].Draw();
					pSprites_WildLargeTrigger[iReel][iRow].Draw();
					pSprites_AnticipationBonusLarge[iReel][iRow].Draw();
					DrawUtils.UnSetClipRect();
					DrawUtils.SetClipRect(GetReelSet(1).GetClipRectForReel(iReel));
					pSprites_AnticipationBonusFS[iReel][iRow].Draw();
					pSprites_FreeSpinsBonusTrigger[iReel][iRow].Draw();
					pSprites_FreeSpinsWildTrigger[iReel][iRow].Draw();
					DrawUtils.UnSetClipRect();
					iSet = 2;
					for (; iSet <= 4; iSet++)
					{
						DrawUtils.SetClipRect(GetReelSet(iSet).GetClipRectForReel(iReel));
						pSprites_BonusSmallTrigger[iReel][iRow][iSet].Draw();
						pSprites_WildSmallTrigger[iReel][iRow][iSet].Draw();
						pSprites_AnticipationBonusSmall[iReel][iRow][iSet].Draw();
						DrawUtils.UnSetClipRect();
					}
				}
				iSet = 2;
				for (; iSet <= 4; iSet++)
				{
					DrawUtils.SetClipRect(GetReelSet(iSet).GetClipRectForReel(iReel));
					pSprites_WinboxSmall[iReel][iSet].Draw();
					DrawUtils.UnSetClipRect();
				}
			}
		}

		/// <summary>
		/// Updates the same sprites that RenderSymbolOverlayLayer draws, over reels 0 to 4 and rows
		/// 1 to 3. It does not use the per-set clip rects.
		/// </summary>
		public override void UpdateSymbolOverlayLayer()
		{
			base.UpdateSymbolOverlayLayer();
			for (int iReel = 0; iReel < 5; iReel++)
			{
				pSprites_WinboxLarge[iReel].Update();
				int iRow;
				int iSet;
				for (iRow = 1; iRow < 4; iRow++)
				{
					pSprites_BonusLargeTrigger[iReel][iRow].Update();
					pSprites_FreeSpinsBonusTrigger[iReel][iRow].Update();
					pSprites_WildLargeTrigger[iReel][iRow].Update();
					pSprites_FreeSpinsWildTrigger[iReel][iRow].Update();
					pSprites_AnticipationBonusLarge[iReel][iRow].Update();
					pSprites_AnticipationBonusFS[iReel][iRow].Update();
					iSet = 2;
					for (; iSet <= 4; iSet++)
					{
						pSprites_WildSmallTrigger[iReel][iRow][iSet].Update();
						pSprites_BonusSmallTrigger[iReel][iRow][iSet].Update();
						pSprites_AnticipationBonusSmall[iReel][iRow][iSet].Update();
					}
				}
				iSet = 2;
				for (; iSet <= 4; iSet++)
				{
					pSprites_WinboxSmall[iReel][iSet].Update();
				}
			}
		}

		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();
			int iSet = 0;
			int iIndex = 0;
			pSprite_MrMonopolyMoneyAnims.Update();
			pSprite_MrMonopolyMoneyAnimsNoMultiplier.Update();
			iSet = 0;
			for (; iSet < 5; iSet++)
			{
				iIndex = 0;
				for (; iIndex < 4; iIndex++)
				{
					pSprites_MonopolyMoneyMultiplier[iSet][iIndex].Update();
					pSprites_MonopolyMoneyMultiplierNoMultiplier[iSet][iIndex].Update();
				}
				// Feature multipliers exist only for sets 2 to 4.
				if (iSet > 1)
				{
					pSprites_MultipliersForFeature[iSet].Update();
				}
			}
			pSprite_TransferMultipliersOverlay.Update();
			pSprite_FakePlate.Update();
			pSprite_FakePlateOnEverything.Update();
			pSprite_WheelRotator.Update();
			// The wheel moves only after a rotation has been chosen and while it is still short of
			// fFinalRotation.
			if (fFinalRotation > pSprite_WheelRotator.GetRotation() && bChosenRotation)
			{
				// A click plays each time the wheel passes 30 more degrees. The mark then snaps
				// down to a multiple of 30, so a rotation of 95 stores 90.
				if (UnityEngine.Mathf.Abs(fLastThirtyDegrees - pSprite_WheelRotator.GetRotation()) >= 30f)
				{
					PlayRandomWheelClick();
					fLastThirtyDegrees = pSprite_WheelRotator.GetRotation() - pSprite_WheelRotator.GetRotation() % 30f;
				}
				// The spin started at fFinalRotation minus fStoredDistance. It speeds up until
				// just past half of that distance and then slows, never below 5. With a final of
				// 720 and a distance of 720, it accelerates while the rotation is 360.72 or less.
				if (pSprite_WheelRotator.GetRotation() <= fFinalRotation - fStoredDistance + fStoredDistance * 0.501f)
				{
					fRotationVelocity += GetRotationAcceleration();
				}
				else
				{
					fRotationVelocity -= GetRotationAcceleration();
					if (fRotationVelocity <= 5f)
					{
						fRotationVelocity = 5f;
					}
				}
				if (fFinalRotation > pSprite_WheelRotator.GetRotation())
				{
					// The step is the speed times the frame time from UpdateGame, so the spin rate
					// does not depend on the frame rate.
					pSprite_WheelRotator.SetRotation(pSprite_WheelRotator.GetRotation() + UnityEngine.Mathf.Abs(fRotationVelocity) * fGameDeltaTime);
				}
				else
				{
					pSprite_WheelRotator.SetRotation(fFinalRotation);
				}
			}
			// Both replacement sprites copy the rotator's angle every frame, even when the wheel
			// is not spinning.
			pSprite_WheelTopReplacement.SetRotation(pSprite_WheelRotator.GetRotation());
			pSprite_WheelTopReplacement.Update();
			pSprite_WheelBotReplacement.SetRotation(pSprite_WheelRotator.GetRotation());
			pSprite_WheelBotReplacement.Update();
			pSprite_WheelFlasher.Update();
			pSprite_WheelBorder.Update();
			pSprite_WheelBanner.Update();
			pSprite_WheelPointer.Update();
			pSprite_DummyTimer.Update();
			pSprite_FreeSpinsIntro.Update();
			pSprite_Retrigger.Update();
			pSprite_Tally.Update();
			pSprite_TallyFont.Update();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			int iSet = 0;
			int iReel = 0;
			int iIndex = 0;
			pSprite_MrMonopolyMoneyAnims.Draw();
			pSprite_MrMonopolyMoneyAnimsNoMultiplier.Draw();
			iSet = 0;
			// This loop runs to the size of the reel set list, while the update loop in
			// UpdateGameOverlayLayer uses a fixed 5.
			for (; iSet < pListReelSets.Size(); iSet++)
			{
				iIndex = 0;
				for (; iIndex < 4; iIndex++)
				{
					pSprites_MonopolyMoneyMultiplier[iSet][iIndex].Draw();
					pSprites_MonopolyMoneyMultiplierNoMultiplier[iSet][iIndex].Draw();
				}
			}
			pSprite_TransferMultipliersOverlay.Draw();
			iSet = 2;
			for (; iSet < 5; iSet++)
			{
				pSprites_MultipliersForFeature[iSet].Draw();
			}
			pSprite_ElectricityBonus_StartToMiddleLoop.Draw();
			pSprite_ElectricityBonus_MiddleToFull.Draw();
			pSprite_ElectricityBonus_Exit.Draw();
			iSet = 0;
			for (; iSet < 5; iSet++)
			{
				iReel = 0;
				for (; iReel < 5; iReel++)
				{
					pSprites_ElectricityBonus_FullReelWilds[iSet][iReel].Draw();
					pSprites_ElectricityBonus_FullReelLightning[iSet][iReel].Draw();
				}
			}
			pSprite_FakePlate.Draw();
			pSprite_WheelRotator.Draw();
			pSprite_WheelTopReplacement.Draw();
			pSprite_WheelBotReplacement.Draw();
			pSprite_WheelFlasher.Draw();
			pSprite_WheelBorder.Draw();
			pSprite_WheelBanner.Draw();
			pSprite_WheelPointer.Draw();
			RenderEpicChanceGFX();
			pSprite_FreeSpinsIntro.Draw();
			pSprite_FSMultiplierFont.Draw();
			pSprite_FSMultiplierText.Draw();
			pSprite_Retrigger.Draw();
			pSprite_Tally.Draw();
			pSprite_TallyFont.Draw();
			// Drawn last, so it covers everything drawn before it in this overlay.
			pSprite_FakePlateOnEverything.Draw();
		}

		private void HandleWinningLine(SlotEvent e)
		{
			SlotEventShowWinningLine pLineEvent = e as SlotEventShowWinningLine;
			// Winboxes are cleared before each line, so only the current line's effects are shown
			// on the active sets.
			ResetAllPayParticlesAndWinboxes();
			for (int iSet = 0; iSet < 5; iSet++)
			{
				if (GetReelSet(iSet).GetIsActive())
				{
					HandleSetPayParticlesAndWinboxes(iSet, pLineEvent);
				}
			}
		}

		public override void HandleOpenPaycharts()
		{
			EndPaylineCycling();
			ResetAllPayParticlesAndWinboxes();
			// Draws one loader frame straight away. Removable assets are unloaded before paychart
			// assets load, and HandleReturnToGamePaychart reverses this swap.
			RenderAndUpdateLoadingScreen();
			assetManagerRemovables.UnloadAssetMaps();
			assetManagerPaycharts.LoadAssetMaps();
			SetLoaderWaitInfo(1);
			bRenderLoadingScreen = true;
		}

		private void EndBoardBonus(long lTotalWin)
		{
			// With insta-spins on, the loading screen and asset swap are skipped, but the win is
			// still recorded.
			if (!bInstaSpinsEnabled)
			{
				bRenderLoadingScreen = true;
			}
			boardController.bAroundTheBoardCanRender = false;
			m_i64BonusWinAmount = lTotalWin;
			// This adds to the running wheel-chain total, which InitCelebrations counts up from.
			lTotalWinFromWheelChain += lTotalWin;
			if (!bInstaSpinsEnabled)
			{
				RenderAndUpdateLoadingScreen();
				assetManagerAroundTheBoard.UnloadAssetMaps();
				assetManagerRemovables.LoadAssetMaps();
				SetLoaderWaitInfo(0);
			}
			// Runs on both paths, after the win is recorded.
			CheckPayoutStatus();
		}

		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			base.HandleReturnToGamePaychart(e);
			RenderAndUpdateLoadingScreen();
			assetManagerRemovables.LoadAssetMaps();
			assetManagerPaycharts.UnloadAssetMaps();
			SetLoaderWaitInfo(0);
			bRenderLoadingScreen = true;
			bPaychartsCanRender = false;
			assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
		}

		public override void HandleNextPaychart(SlotEvent e)
		{
			base.HandleNextPaychart(e);
			assetMap_HydraBase.pSample_helpNext[1].Play();
		}

		public override void HandlePreviousPaychart(SlotEvent e)
		{
			base.HandlePreviousPaychart(e);
			assetMap_HydraBase.pSample_helpPrevious[1].Play();
		}

		/// <summary>
		/// Set 0 uses the large sprites, set 1 the free-spin sprites, and sets 2 to 4 the small
		/// sprites indexed by set. Each queue is cleared first so older queued actions cannot play
		/// after the particles are killed and the animation is stopped.
		/// </summary>
		private void ResetSetBonusAnticipations(int iSet)
		{
			int iReel = 0;
			int iRow = 0;
			float fNow = PhantomUtil.PhantomGetTimeMS();
			if (iSet == 0)
			{
				iReel = 0;
				for (; iReel < 5; iReel++)
				{
					iRow = 1;
					for (; iRow < 4; iRow++)
					{
						pSprites_AnticipationBonusLarge[iReel][iRow].ClearActionsQueue();
						pSprites_AnticipationBonusLarge[iReel][iRow].QueueKillParticles(fNow);
						pSprites_AnticipationBonusLarge[iReel][iRow].QueueStopAnimation(fNow);
					}
				}
			}
			else if (iSet == 1)
			{
				iReel = 0;
				for (; iReel < 5; iReel++)
				{
					iRow = 1;
					for (; iRow < 4; iRow++)
					{
						pSprites_AnticipationBonusFS[iReel][iRow].ClearActionsQueue();
						pSprites_AnticipationBonusFS[iReel][iRow].QueueKillParticles(fNow);
						pSprites_AnticipationBonusFS[iReel][iRow].QueueStopAnimation(fNow);
					}
				}
			}
			else
			{
				iReel = 0;
				for (; iReel < 5; iReel++)
				{
					iRow = 1;
					for (; iRow < 4; iRow++)
					{
						pSprites_AnticipationBonusSmall[iReel][iRow][iSet].ClearActionsQueue();
						pSprites_AnticipationBonusSmall[iReel][iRow][iSet].QueueKillParticles(fNow);
						pSprites_AnticipationBonusSmall[iReel][iRow][iSet].QueueStopAnimation(fNow);
					}
				}
			}
		}

		private void ResetFeatureParticles()
		{
			int iSet = 0;
			int iIndex = 0;
			float fNow = PhantomUtil.PhantomGetTimeMS();
			iSet = 0;
			for (; iSet < 5; iSet++)
			{
				iIndex = 0;
				// The inner bound uses the length of the multiplier array, and the no-multiplier
				// array is indexed with the same bound.
				for (; iIndex < pSprites_MonopolyMoneyMultiplier[iSet].Length; iIndex++)
				{
					pSprites_MonopolyMoneyMultiplier[iSet][iIndex].QueueStopAnimation(fNow);
					pSprites_MonopolyMoneyMultiplier[iSet][iIndex].QueueKillParticles(fNow);
					pSprites_MonopolyMoneyMultiplierNoMultiplier[iSet][iIndex].QueueStopAnimation(fNow);
					pSprites_MonopolyMoneyMultiplierNoMultiplier[iSet][iIndex].QueueKillParticles(fNow);
				}
				if (iSet > 1)
				{
					// Feature multipliers exist only for sets 2 to 4 and are hidden by fading them
					// to 0.
					pSprites_MultipliersForFeature[iSet].SetFadeLevel(0f);
				}
			}
			pSprite_MrMonopolyMoneyAnims.QueueStopAnimation(fNow);
			pSprite_MrMonopolyMoneyAnims.QueueKillParticles(fNow);
			pSprite_MrMonopolyMoneyAnimsNoMultiplier.QueueStopAnimation(fNow);
			pSprite_MrMonopolyMoneyAnimsNoMultiplier.QueueKillParticles(fNow);
			pSprite_TransferMultipliersOverlay.QueueStopAnimation(fNow);
			pSprite_TransferMultipliersOverlay.QueueKillParticles(fNow);
		}
	}
}
