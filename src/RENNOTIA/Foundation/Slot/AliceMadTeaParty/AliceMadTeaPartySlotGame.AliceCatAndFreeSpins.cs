/*
 * Runs the Alice, Cheshire Cat and free-spins pick-em features of the slot game by queuing timed
 * sprite and sound actions against a millisecond clock taken from PhantomUtil.PhantomGetTimeMS.
 * Each sequence ends by queuing a dummy action on a timer sprite, and the per-frame Update methods
 * wait for that timer's ActionsComplete before moving their state on and calling
 * CheckPayoutStatus. The feature results come from mathModel: a reel bitmask for Alice, a wild
 * count for the cat and an array of five prizes for the teapots. When bInstaSpinsEnabled is set,
 * most visuals are skipped but the same flags, state changes and random picks still run.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
	public partial class AliceMadTeaPartySlotGame : OBDERELFiveReelSlotGame
	{
		#region Alice
		/// <summary>
		/// Schedules the Alice full-reel-wild reveal and sets bAWFullReelWildLocations from the
		/// math model's reel bitmask. fTime is a running cursor: each step queues actions at the
		/// current value and then pushes it forward, so every later action is placed after the
		/// earlier ones. With instant spins on, only the flags, the wild locations and the wild
		/// count change.
		/// </summary>
		private void TriggerAliceBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int i = 0;
			int iLogoSpeedMod = 25;
			float fSpeed = iMaxCharDelay;
			// Reset here because it sizes Alice's growth steps and picks the sprinkle sound set in
			// the loop below.
			iNumWildsThrown = 0;
			bAWIsGoingToTriggerBonus = false;
			bAWHasTriggeredBonus = true;

			StopStoryboardMusic();

			if (!bInstaSpinsEnabled)
			{
				pSprite_AWAlice.SetFadeLevel(0.0f);
				pSprite_WhiteBackdrop.QueuePlaySound(fTime, pSample_AWReveal[0]);
				pSprite_WhiteBackdrop.QueuePlaySound(fTime, pSamples_AWFeatureMusic[0], true);
				pSprite_WhiteBackdrop.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
			}

			// Runs in both modes, so idle animations are faded even when instant spins skip the
			// reveal.
			FadeOutIdleAnims(fTime);
			fTime += 500.0f;

			if (!bInstaSpinsEnabled)
			{
				pSprite_WhiteBackdrop.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
				pSprite_AWBackdrop.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				fTime += 500.0f;

				pSprite_AWAlice.SetCurrentTile(0);
				pSprite_AWAlice.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprite_AWAlice.QueueTileMapAnimation(fTime, 0, 4, fSpeed);
				// Waits seven frames at fSpeed, then holds one more second before the wilds are
				// thrown.
				fTime += (1000.0f / fSpeed) * 7.0f;
				fTime += 1000.0f;
			}

			int iReels = mathModel.GetAliceReels();

			for (i = 0; i < m_iNumberOfReels; i++)
			{
				// Decoded one reel at a time, so the flags hold exactly the bits set in iReels and
				// nothing carries over from an earlier trigger.
				bAWFullReelWildLocations[i] = IsReelPartOfConfiguration(iReels, i);
			}

			if (!bInstaSpinsEnabled)
			{
				pSprite_AWAlice.QueueTileMapAnimation(fTime, 4, 16, fSpeed);
				// iNumWildsThrown is still 0 here, so the first sprinkle sound set is used.
				PlaySprinkleSound(fTime + 300.0f, iNumWildsThrown);

				for (i = 0; i < m_iNumberOfReels; i++)
				{
					// Every reel gets a faint wild at 0.7 opacity, and the loops further down
					// either raise it to full or fade it out.
					pSprites_AWFullReelWilds[i].QueueFade(fTime, 0.0f, 0.7f, 0.0f);
					pSprites_AWFullReelWilds[i].QueueTileMapAnimation(fTime, 0, 7, fSpeed);
				}

				fTime += (1000.0f / fSpeed) * 8.0f;
			}

			// The first flagged reel adds no extra wait. Each later one adds one second plus a
			// growth animation whose length shrinks as iLogoSpeedMod steps from 25 to 15 to 4, and
			// the growth sound cues are placed as multiples of fSpeed after that point.
			for (i = 0; i < m_iNumberOfReels; i++)
			{
				if (bAWFullReelWildLocations[i])
				{
					if (iNumWildsThrown == 0)
					{
						iNumWildsThrown++;
					}
					else
					{
						fTime += 1000.0f;

						if (iNumWildsThrown == 1)
						{
							if (!bInstaSpinsEnabled)
							{
								pSprite_AWAlice.QueueTileMapAnimation(fTime, 16, 47, fSpeed);

								pSprite_WhiteBackdrop.QueuePlaySound(fTime + (70.0f * fSpeed), pSample_AWGulpFX);
								pSprite_WhiteBackdrop.QueuePlaySound(fTime + (150.0f * fSpeed), pSample_AWOh1);
								pSprite_WhiteBackdrop.QueueFadeOutSound(fTime + (150.0f * fSpeed), 100.0f, pSamples_AWFeatureMusic[0]);
								pSprite_WhiteBackdrop.QueuePlaySound(fTime + (150.0f * fSpeed), pSample_AWReveal[1]);
								pSprite_WhiteBackdrop.QueuePlaySound(fTime + (150.0f * fSpeed), pSamples_AWFeatureMusic[1]);
								PlaySprinkleSound(fTime + 2500.0f, iNumWildsThrown);
							}
						}
						else if (iNumWildsThrown == 2)
						{
							if (!bInstaSpinsEnabled)
							{
								pSprite_AWAlice.QueueTileMapAnimation(fTime, 48, 71, fSpeed);

								pSprite_WhiteBackdrop.QueuePlaySound(fTime + (20.0f * fSpeed), pSample_AWGulpFX);
								pSprite_WhiteBackdrop.QueuePlaySound(fTime + (90.0f * fSpeed), pSample_AWOh3);
								pSprite_WhiteBackdrop.QueueFadeOutSound(fTime + (90.0f * fSpeed), 100.0f, pSamples_AWFeatureMusic[1]);
								pSprite_WhiteBackdrop.QueuePlaySound(fTime + (90.0f * fSpeed), pSample_AWReveal[2]);
								pSprite_WhiteBackdrop.QueuePlaySound(fTime + (90.0f * fSpeed), pSamples_AWFeatureMusic[2]);
								PlaySprinkleSound(fTime + 1500.0f, iNumWildsThrown);
							}

							iLogoSpeedMod = 15;
						}
						else
						{
							if (!bInstaSpinsEnabled)
							{
								pSprite_AWAlice.QueueTileMapAnimation(fTime, 61, 71, fSpeed);
								PlaySprinkleSound(fTime + 200.0f, iNumWildsThrown);
							}

							iLogoSpeedMod = 4;
						}

						// Turns a frame count into milliseconds. The second wild waits 25 frames
						// (the starting value of iLogoSpeedMod), the third waits 15 frames, and any
						// later one waits 4. At 16 fps, 25 frames is 1562.5 ms.
						fTime += (1000.0f / fSpeed) * iLogoSpeedMod;
						iNumWildsThrown++;
					}

					if (!bInstaSpinsEnabled)
					{
						pSprites_AWFullReelWilds[i].QueueTileMapAnimation(fTime, 7, 20, fSpeed);
						pSprites_AWFullReelWilds[i].QueueFade(fTime, 0.7f, 1.0f, 500.0f);
					}

					// Each wild reel takes 13 more frames before the next flagged reel is handled,
					// whether or not visuals play.
					fTime += (1000.0f / fSpeed) * 13.0f;
				}
			}

			for (i = 0; i < m_iNumberOfReels; i++)
			{
				// Reels not in the bitmask lose their faint wild once every wild reel has been
				// revealed.
				if (!bAWFullReelWildLocations[i])
				{
					if (!bInstaSpinsEnabled)
					{
						pSprites_AWFullReelWilds[i].QueueFade(fTime, 1.0f, 0.0f, 500.0f);
					}
				}
			}

			if (!bInstaSpinsEnabled)
			{
				fTime += 500.0f;
				// The Alice sequence is done when this timer's queue completes.
				pSprite_AWDummyTimer.QueueDummyAction(fTime, 1.0f);
			}
		}

		/// <summary>
		/// Maps the wild count to a sound set: 0 gives index 0, 1 gives index 1, and any other
		/// value, negative ones included, gives index 2. The left sprinkle plays at fTime, and the
		/// right sprinkle and level sound play together 500 ms later.
		/// </summary>
		private void PlaySprinkleSound(float fTime, int aliceSize)
		{
			int samplesIndex;

			if (aliceSize == 0)
			{
				samplesIndex = 0;
			}
			else if (aliceSize == 1)
			{
				samplesIndex = 1;
			}
			else
			{
				samplesIndex = 2;
			}

			pSprite_WhiteBackdrop.QueuePlaySound(fTime, pSamples_AWSprinklesLeft[samplesIndex]);
			fTime += 500.0f;
			pSprite_WhiteBackdrop.QueuePlaySound(fTime, pSamples_AWSprinklesRight[samplesIndex]);
			pSprite_WhiteBackdrop.QueuePlaySound(fTime, pSamples_AWLevel[samplesIndex]);
		}

		/// <summary>
		/// Reel 0 is read from the highest bit. With five reels and a mask of 18 (binary 10010),
		/// reel 0 checks bit 4 and reel 3 checks bit 1, so both are true and the rest are false.
		/// </summary>
		private bool IsReelPartOfConfiguration(int iBinRepresentation, int reel)
		{
			reel = m_iNumberOfReels - 1 - reel;
			return ((iBinRepresentation & (1 << reel)) != 0);
		}
		#endregion

		#region Cheshire Cat
		/// <summary>
		/// Plays the Cheshire Cat intro and then drops the cat wilds on the reels. The music fade
		/// gets a 2000 ms argument here, where the Alice trigger passes none.
		/// </summary>
		private void TriggerCatBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			float frameRate = fIdleFrameRate;

			bCatIsGoingToTriggerBonus = false;
			bCatHasTriggeredBonus = true;

			StopStoryboardMusic(2000.0f);

			if (!bInstaSpinsEnabled)
			{
				pSprite_WhiteBackdrop.QueueFade(fTime, 0.0f, 1.0f, 500.0f);

				FadeOutIdleAnims(fTime);

				fTime += 500.0f;

				pSprite_WhiteBackdrop.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
				pSprite_CatBackdrop.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				fTime += 500.0f;

				pSprite_CatLicking.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprite_CatLicking.QueueTileMapAnimation(fTime, 0, 42, frameRate);
				pSprite_WhiteBackdrop.QueuePlaySound(fTime, pSample_CatMusicIntro);
				// The loop starts 3116 ms after the intro, so it picks up as the intro sound ends.
				pSprite_WhiteBackdrop.QueuePlaySound(fTime + 3116.0f, pSample_CatMusicLoop, true);
				// Waits 44 frames while the 42-frame licking animation plays, then hides the
				// sprite.
				fTime += (1000.0f / frameRate) * 44.0f;

				pSprite_CatLicking.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			}

			// Must be set before WhipCatWildsOntoReels, because its loop reads iNumCatWilds.
			iNumCatWilds = GetNumberOfCatWilds();
			// Takes the time the last wild lands, so the dummy timer starts only after every wild
			// is placed.
			fTime = WhipCatWildsOntoReels(fTime);

			if (!bInstaSpinsEnabled)
			{
				pSprite_CatDummyTimer.QueueDummyAction(fTime, 1.0f);
			}
		}

		private int GetNumberOfCatWilds()
		{
			return mathModel.GetChesireWilds();
		}

		/// <summary>
		/// Marks iNumCatWilds random cells as cat wilds and animates the tail to each one in turn,
		/// returning the time cursor after the last cell. Random.Range with int arguments leaves
		/// out the maximum, so reels run from 0 to m_iNumberOfReels - 1 and rows from 1 to 3.
		/// </summary>
		protected float WhipCatWildsOntoReels(float fTime)
		{
			int i, rand1, rand2;
			PhantomPoint point;
			float frameRate = fIdleFrameRate;
			// The tail is shown for seven frames at the idle frame rate.
			float catTailFadeTime = (1000.0f / frameRate) * 7.0f;

			fTime += 1000.0f;

			for (i = 0; i < iNumCatWilds; i++)
			{
				// Draws again until the cell is not yet marked in bCatWildPositionTrackers. The
				// loop only ends on a free cell, so iNumCatWilds must not exceed the number of
				// unmarked cells in the reel-by-three-row grid.
				do
				{
					rand1 = UnityEngine.Random.Range(0, m_iNumberOfReels);
					rand2 = UnityEngine.Random.Range(1, 4);
				} while (bCatWildPositionTrackers[rand1][rand2]);

				bCatWildPositionTrackers[rand1][rand2] = true;
				point = SlotUtilityFunctions.GetSymbolMidPosition(rand1, rand2, m_eSlotType);

				// On reel 0 the tail is flipped and moved right of the symbol centre, and on any
				// other reel it is moved left, so it stays on the near side of the cell.
				if (rand1 == 0)
				{
					point.x += 0.02265625f;
					pSprite_CatTail.QueueHorizontalFlip(fTime, true);
				}
				else
				{
					point.x -= 0.02265625f;
					pSprite_CatTail.QueueHorizontalFlip(fTime, false);
				}

				if (!bInstaSpinsEnabled)
				{
					pSprite_CatTail.QueueMoveFromCurrentPosition(fTime, point, 0.0f);
					pSprite_CatTail.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
					pSprite_CatTail.QueueFade(fTime + catTailFadeTime, 1.0f, 0.0f, 0.0f);
					pSprite_CatTail.QueueTileMapAnimation(fTime, 0, 6, frameRate);
					pSprite_CatTail.QueuePlaySound(fTime, pSample_CatTailWild);
					// Moves forward one frame less than the tail's display time, so the wild
					// starts animating just before the tail fades.
					fTime += (catTailFadeTime - 1000.0f / frameRate);

					pSprites_CatWilds[rand1][rand2].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
					pSprites_CatWilds[rand1][rand2].QueueTileMapAnimation(fTime, 0, 11, frameRate);
				}

				// One second per wild plus 200 ms, because frame time multiplied by the same frame
				// rate comes to 1000 ms. For example, three wilds add 3600 ms after the first 1000
				// ms lead-in.
				fTime += (1000.0f / frameRate) * fIdleFrameRate + 200.0f;
			}

			return fTime;
		}
		#endregion

		#region Free Spins Bonus
		/// <summary>
		/// A fresh trigger outside free spins queues a bonus with ID 8, followed by a FREE_SPINS
		/// task granting 6 spins. During free spins it sets bFSRetriggered and queues bonus ID 9
		/// instead. If bTestFreeSpins is set while free spins are not running, nothing is queued.
		/// </summary>
		private void AddFreeSpinsBonusRoundToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if (!m_bDoingFreeSpins && !bTestFreeSpins)
			{
				BonusInformation bInfo = new BonusInformation();
				bInfo.eTaskType = BonusRoundTasks.BONUS;
				bInfo.iUniqueID = 8;
				// With instant spins, the triggered state is shown for iMaxCharDelay instead of
				// 1500 ms.
				bInfo.fTimeToShowTriggered = bInstaSpinsEnabled ? iMaxCharDelay : 1500;
				bInfo.fTimeToTransitionOutOf = 0;
				bInfo.m_bUsePayoutTaskQueue = false;
				bInfo.bNeedsToShowPaylineInfo = false;
				bInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				bInfo.line.AddWinningSymbol(GetBonusSymbol());
				bInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				AddBonusToQueue(bInfo, theQueue);

				BonusInformation bFSInfo = new BonusInformation();
				bFSInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
				bFSInfo.iUniqueID = 5;
				bFSInfo.fTimeToShowTriggered = 0.0f;
				bFSInfo.fTimeToTransitionOutOf = 0.0f;
				bFSInfo.iFreeSpinCount = 6;
				bFSInfo.m_bUsePayoutTaskQueue = false;
				bFSInfo.bNeedsToShowPaylineInfo = false;
				bFSInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				bFSInfo.line.AddWinningSymbol(GetBonusSymbol());
				bFSInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				AddBonusToQueue(bFSInfo, theQueue);
			}
			else if (m_bDoingFreeSpins)
			{
				bFSRetriggered = true;
				BonusInformation bInfo = new BonusInformation();
				bInfo.eTaskType = BonusRoundTasks.BONUS;
				bInfo.iUniqueID = 9;
				bInfo.m_bUsePayoutTaskQueue = false;
				bInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				// Symbol 12 is the same symbol that UpdateFSRetrigger looks for when placing its
				// highlight sprites.
				bInfo.line.AddWinningSymbol(12);
				bInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				bInfo.bNeedsToShowPaylineInfo = false;
				bInfo.fTimeToShowTriggered = 0;
				AddBonusToQueue(bInfo, theQueue);
			}
		}

		/// <summary>
		/// Queues the free-spins outro bonus with ID 10 and a 1000 ms transition out.
		/// </summary>
		private void AddFSOutroBonusRoundToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bInfo = new BonusInformation();
			bInfo.eTaskType = BonusRoundTasks.BONUS;
			bInfo.iUniqueID = 10;
			bInfo.fTimeToShowTriggered = 0;
			bInfo.fTimeToTransitionOutOf = 1000;
			bInfo.m_bUsePayoutTaskQueue = false;
			bInfo.bNeedsToShowPaylineInfo = false;
			bInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
			bInfo.line.AddWinningSymbol(GetBonusSymbol());
			bInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusToQueue(bInfo, theQueue);
		}

		private void AddFSPickemBonusRoundToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bFSInfo = new BonusInformation();
			bFSInfo.eTaskType = BonusRoundTasks.BONUS;
			bFSInfo.iUniqueID = 6;
			bFSInfo.fTimeToShowTriggered = iMaxCharDelay;
			bFSInfo.fTimeToTransitionOutOf = 0.0f;
			bFSInfo.m_bUsePayoutTaskQueue = false;
			bFSInfo.bNeedsToShowPaylineInfo = false;
			bFSInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
			bFSInfo.line.AddWinningSymbol(GetBonusSymbol());
			bFSInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddBonusToQueue(bFSInfo, theQueue);
		}

		/// <summary>
		/// Lets the base class build its bonus state first, then appends the teapot pick-em (ID 6)
		/// to the task queue of the newest bonus stack entry when bFSPickemEnabled is set.
		/// </summary>
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();

			PhantomArrayList<BonusInformation> bonusQueue = m_CurrentBonusStack.Last().m_TaskQueue;

			if (bFSPickemEnabled)
			{
				AddFSPickemBonusRoundToQueue(bonusQueue);
			}
		}

		/// <summary>
		/// Starts a teapot pick-em round. It shows the teapots, enables their buttons, loads new
		/// prizes and resets the per-round multiplier and wild flags. On rounds after the first,
		/// the old teapots and prizes are cleared and shrunk, and the new round starts 510 ms later
		/// so the two do not overlap.
		/// </summary>
		private void InitFSPickemBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int i = 0;

			if (!bFSIsFirstPickem)
			{
				if (!bInstaSpinsEnabled)
				{
					for (i = 0; i < 5; i++)
					{
						pSprites_FSPickemOptions[i].ClearActionsQueue();
						pSprites_FSTeapots[i].ClearActionsQueue();
					}

					for (i = 0; i < 5; i++)
					{
						pSprites_FSPickemOptions[i].QueueFadeFromCurrent(fTime, 0.0f);
						pSprites_FSTeapots[i].QueueScale(fTime, 1.0f, 0.0f, 500.0f);
						pSprites_FSTeapots[i].QueueFadeFromCurrent(fTime + 500.0f, 0.0f);
					}
				}

				fTime += 510.0f;
			}
			else
			{
				bFSIsFirstPickem = false;
			}

			if (!bInstaSpinsEnabled)
			{
				for (i = 0; i < m_iNumberOfReels; i++)
				{
					pSprite_FSBonusSymbolRetrigger[i].QueueFade(fTime, 1.0f, 0.0f);
					pSprite_FSBonusSymbolRetrigger[i].QueueStopAnimation(fTime);
				}
			}

			bShowingBigWin = false;

			for (i = 0; i < 5; i++)
			{
				if (!bInstaSpinsEnabled)
				{
					pSprites_FSTeapots[i].QueueFade(fTime, 0.0f, 1.0f);
					pSprites_FSTeapots[i].QueueScale(fTime, 0.0f, 1.0f, 500.0f);
				}

				pButtons_FSTeapots[i].SetEnabled(true);
			}

			// The teapots pop in at fTime. A second later they all play frames 0 to 17 at 16 fps,
			// and the dummy timer fires 18 frames (1125 ms) after that, which is when picking is
			// allowed.
			PlayPickATeapot(fTime);
			fTime += 1000.0f;

			if (!bInstaSpinsEnabled)
			{
				for (i = 0; i < 5; i++)
				{
					pSprites_FSTeapots[i].QueueTileMapAnimation(fTime, 0, 17, 16.0f);
				}

				fTime += (1000.0f / 16.0f) * 18.0f;
				pSprite_FSDummyTimer.QueueDummyAction(fTime, 1.0f);
			}

			pPalette_FSTeapots.SetActive(true);
			// Prizes must be loaded before the instant-spin pick below, because HandleFSPick reads
			// iFSPickemPrizes.
			SetFSPrizes();
			pList_PreviousFSPickemChoices.Clear();
			bFSPicked2XPickAgain = false;
			iFSPickemMultipler = 1;
			bFSMultiplierWasPicked = false;
			bFSWildWasPicked = false;
			eFSSubgameState = FSPickemSubgameState.PICK_A_TEAPOT;

			// Instant spins skip the click and pick a random teapot from 0 to 4 at once.
			if (bInstaSpinsEnabled)
			{
				ButtonEvent buttonEvent = new ButtonEvent();
				buttonEvent.eventID = UnityEngine.Random.Range(0, 5);
				HandleFSPick(buttonEvent);
			}
		}

		private void PlayPickATeapot(float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_DummySoundController.QueuePlaySound(fTime, pSample_SMRTeapotsPopIn);
				pSprite_PickATeapotOverlay.SetPulse(fTime, 0.0f, 1.0f, 3000.0f, 1500.0f);
				pSprite_PickATeapotOverlay.QueueScale(fTime, 0.0f, 1.0f, 500.0f);
				pSprite_PickATeapot.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprite_PickATeapot.QueueScale(fTime, 0.0f, 1.0f, 500.0f);
			}
		}

		/// <summary>
		/// Fills iFSPickemPrizes from the math model, one value for each of the five teapots. Each
		/// prize sprite shows the tile at prize value plus 8 until HandleFSPick switches the chosen
		/// one to the tile at the prize value itself.
		/// </summary>
		public void SetFSPrizes()
		{
			iFSPickemPrizes = mathModel.GetFSPicks();

			if (!bInstaSpinsEnabled)
			{
				for (int i = 0; i < 5; i++)
				{
					pSprites_FSPickemOptions[i].SetCurrentTile(iFSPickemPrizes[i] + 8);
					pSprites_FSPickemOptionsCHEAT[i].SetCurrentTile(iFSPickemPrizes[i] + 8);
				}
			}
		}

		/// <summary>
		/// Per-frame update of the pick-em state machine. While waiting for a pick it replays the
		/// teapot idle animation. After a prize reveal it waits for the dummy timer, then applies
		/// the prize and moves the state to CHEAT, where the next completed timer hands control to
		/// CheckPayoutStatus.
		/// </summary>
		private void UpdateFSPickemBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int i = 0;

			if (eFSSubgameState == FSPickemSubgameState.PICK_A_TEAPOT && pSprite_FSDummyTimer.ActionsComplete() && !bInstaSpinsEnabled)
			{
				// A random start delay of 200 to 1000 ms, plus 400 ms between teapots, keeps the
				// idle animations from playing in step.
				fTime += Random.Range(200.0f, 1000.0f);

				for (i = 0; i < 5; i++)
				{
					if (pSprites_FSTeapots[i].ActionsComplete() && pSprites_FSTeapots[4].ActionsComplete())
					{
						pSprites_FSTeapots[i].QueueTileMapAnimation(fTime, 0, 17, 16.0f);
						fTime += 400.0f;
					}
				}
			}

			if (eFSSubgameState == FSPickemSubgameState.PRIZE_2_COINS || eFSSubgameState == FSPickemSubgameState.PRIZE_2_FREE_SPINS_WITH_2X || eFSSubgameState == FSPickemSubgameState.PRIZE_3_COINS_WITH_2X)
			{
				if (pSprite_FSDummyTimer.ActionsComplete())
				{
					// Multipliers stack over one round. For example, a 2 followed by a 3 from a
					// second pick gives 1 × 2 × 3 = 6, and the value is reset to 1 only when
					// InitFSPickemBonus starts a round.
					iFSPickemMultipler *= GetFSPickemPrizeMultiplier();
					bFSMultiplierWasPicked = true;

					if (eFSSubgameState == FSPickemSubgameState.PRIZE_2_FREE_SPINS_WITH_2X)
					{
						// The pick-again prize disables the chosen teapot and records it in
						// pList_PreviousFSPickemChoices, so the second pick must be a different
						// teapot and HandleFSPick leaves the recorded one on screen.
						pButtons_FSTeapots[iFSPickemChoice].SetEnabled(false);
						PlayPickATeapot(fTime);
						pPalette_FSTeapots.SetActive(true);
						pList_PreviousFSPickemChoices.Add(iFSPickemChoice);
						bFSPicked2XPickAgain = true;
						eFSSubgameState = FSPickemSubgameState.PICK_A_TEAPOT;

						if (bInstaSpinsEnabled)
						{
							ButtonEvent buttonEvent = new ButtonEvent();

							// Draws until it lands on an enabled teapot, so at least one must
							// still be enabled.
							do
							{
								buttonEvent.eventID = UnityEngine.Random.Range(0, 5);
							} while (!pButtons_FSTeapots[buttonEvent.eventID].GetEnabled());

							HandleFSPick(buttonEvent);
						}
					}
					else
					{
						eFSSubgameState = FSPickemSubgameState.CHEAT;
					}
				}
			}
			else if (eFSSubgameState == FSPickemSubgameState.PRIZE_CAT_WILD || eFSSubgameState == FSPickemSubgameState.PRIZE_CAT_WILD_MIDDLE ||
				eFSSubgameState == FSPickemSubgameState.PRIZE_CAT_WILD_TOP || eFSSubgameState == FSPickemSubgameState.PRIZE_CAT_WILD_BOTTOM)
			{
				if (pSprite_FSDummyTimer.ActionsComplete())
				{
					// bFSWildWasPicked makes SymbolIsWild treat the prize's symbol as wild for the
					// rest of free spins.
					bFSWildWasPicked = true;
					eFSSubgameState = FSPickemSubgameState.CHEAT;
				}
			}
			else if (eFSSubgameState == FSPickemSubgameState.PRIZE_QUEEN)
			{
				if (pSprite_FSDummyTimer.ActionsComplete())
				{
					// Forces the next spin: reel 0 gets stop 1 and every other reel gets a fresh
					// stop from GetNewReelStop.
					bShouldNextSpinBeCheat = true;
					iCheatSymbols[0] = 1;

					for (i = 1; i < m_iNumberOfReels; i++)
					{
						iCheatSymbols[i] = GetNewReelStop(i);
					}

					eFSSubgameState = FSPickemSubgameState.CHEAT;
				}
			}
			else if (eFSSubgameState == FSPickemSubgameState.CHEAT)
			{
				if (pSprite_FSDummyTimer.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
		}

		private void ActivateFSTeapots()
		{
			pPalette_FSTeapots.SetActive(true);
			eFSSubgameState = FSPickemSubgameState.PICK_A_TEAPOT;
		}

		private void ResetFSPickem()
		{
		}

		/// <summary>
		/// Handles a teapot pick. It acts only in PICK_A_TEAPOT, and only after the intro timer
		/// ends unless instant spins are on. The chosen teapot is found by its button's click or,
		/// with instant spins, by e.eventID. The state is then set to the prize value, which
		/// UpdateFSPickemBonus acts on once the reveal timer completes.
		/// </summary>
		public void HandleFSPick(ButtonEvent e)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int i = 0;
			int j = 0;

			if (eFSSubgameState == FSPickemSubgameState.PICK_A_TEAPOT)
			{
				if (pSprite_FSDummyTimer.ActionsComplete() || bInstaSpinsEnabled)
				{
					for (i = 0; i < 5; i++)
					{
						if (pButtons_FSTeapots[i].WasClicked() || (bInstaSpinsEnabled && e.eventID == i))
						{
							// Turns the palette off at once so no more picks register during the
							// reveal.
							pPalette_FSTeapots.SetActive(false);
							iFSPickemChoice = i;

							if (!bInstaSpinsEnabled)
							{
								pSprite_PickATeapotOverlay.EndPulse();
								pSprite_PickATeapotOverlay.QueueFadeFromCurrent(fTime, 0.0f, 500.0f);
								pSprite_PickATeapot.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
								pSample_RespinPickemReveal.Play();

								PhantomPoint point = pSprites_FSTeapots[iFSPickemChoice].GetMidPosition();

								pSprites_FSTeapots[iFSPickemChoice].ClearActionsQueue();
								pSprites_FSTeapots[iFSPickemChoice].SetCurrentTile(18);
								fTime += 150.0f;

								pSprites_FSTeapots[iFSPickemChoice].QueueTileMapAnimation(fTime, 0, 0, 16.0f);
								// The glow is offset from the teapot's centre, so it is placed on
								// every pick.
								pSprite_TeapotGlow.SetMidPositionXY(point.x + 0.018359374f, point.y + 0.07847222f);
								pSprite_TeapotGlow.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
								pSprite_TeapotGlow.QueueTileMapAnimation(fTime, 0, 15, 16.0f);
								fTime += 1000.0f;

								pSprite_TeapotGlow.QueueFade(fTime, 1.0f, 0.0f, 100.0f);

								// Switches from the plus-8 tile set by SetFSPrizes to the tile at
								// the prize value, revealing what was won.
								pSprites_FSPickemOptions[iFSPickemChoice].SetCurrentTile(iFSPickemPrizes[iFSPickemChoice]);
								pSprites_FSPickemOptions[iFSPickemChoice].QueueFade(fTime, 0.0f, 1.0f, 100.0f);
							}

							// Every prize except pick-another reveals all five prizes. After 2.5 s
							// the teapots that were neither chosen now nor recorded earlier are
							// shrunk and hidden.
							if (iFSPickemPrizes[iFSPickemChoice] != FS_PRIZE_2_COIN_AND_PICK_ANOTHER && !bInstaSpinsEnabled)
							{
								for (j = 0; j < 5; j++)
								{
									pSprites_FSPickemOptions[j].QueueFade(fTime, 0.0f, 1.0f, 100.0f);
								}

								for (j = 0; j < 5; j++)
								{
									if (j != iFSPickemChoice && !IsPreviousPickemChoice(j))
									{
										pSprites_FSPickemOptions[j].QueueFadeFromCurrent(fTime + 2500.0f, 0.0f, 150.0f);
										pSprites_FSTeapots[j].QueueScale(fTime + 2500.0f, 1.0f, 0.0f, 500.0f);
										pSprites_FSTeapots[j].QueueFadeFromCurrent(fTime + 3000.0f, 0.0f);
									}
								}
							}

							if (!bInstaSpinsEnabled)
							{
								pSprite_FSDummyTimer.QueueDummyAction(fTime, 1.0f);
							}

							eFSSubgameState = iFSPickemPrizes[iFSPickemChoice];
						}
					}
				}
			}
		}

		/// <summary>
		/// Scans the whole list and returns true if j appears anywhere in it. An empty list gives
		/// false.
		/// </summary>
		private bool IsPreviousPickemChoice(int j)
		{
			int i = 0;
			bool bIsChoice = false;

			for (i = 0; i < pList_PreviousFSPickemChoices.Size(); i++)
			{
				if (pList_PreviousFSPickemChoices[i] == j)
				{
					bIsChoice = true;
				}
			}

			return bIsChoice;
		}

		/// <summary>
		/// Only during free spins, or free-spin testing, and only after a cat-wild prize was
		/// picked, the prize's symbol type is also wild. Every other case goes to the base rule.
		/// </summary>
		public override bool SymbolIsWild(int symbolType)
		{
			if (m_bDoingFreeSpins || bTestFreeSpins)
			{
				if (bFSWildWasPicked && symbolType == GetFSPickemPrizeSymbolType())
				{
					return true;
				}
			}

			return base.SymbolIsWild(symbolType);
		}

		/// <summary>
		/// Prizes not listed return 1, so multiplying by them leaves iFSPickemMultipler unchanged.
		/// </summary>
		private int GetFSPickemPrizeMultiplier()
		{
			switch (iFSPickemPrizes[iFSPickemChoice])
			{
				case FS_PRIZE_2_COINS:
					return 2;
				case FS_PRIZE_2_COIN_AND_PICK_ANOTHER:
					return 2;
				case FS_PRIZE_3_COINS_WITH_2X:
					return 3;
				default:
					return 1;
			}
		}

		/// <summary>
		/// Returns -1 for prizes that are not cat wilds.
		/// </summary>
		private int GetFSPickemPrizeSymbolType()
		{
			switch (iFSPickemPrizes[iFSPickemChoice])
			{
				case FS_PRIZE_CAT_WILD_MIDDLE:
					return 10;
				case FS_PRIZE_CAT_WILD_TOP:
					return 11;
				case FS_PRIZE_CAT_WILD_BOTTOM:
					return 9;
				case FS_PRIZE_CHESHIRE_CAT_WILD:
					return 8;
				default:
					return -1;
			}
		}

		private void InitFSIntro()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			StopStoryboardMusic();
			// Clears the timer so UpdateFSIntro waits only on the curtain timer queued by
			// CloseCurtains.
			pSprite_FSDummyTimer.ClearActionsQueue();

			if (!bInstaSpinsEnabled)
			{
				FadeOutIdleAnims(fTime);
				CloseCurtains(fTime, false);
			}
		}

		/// <summary>
		/// When the curtain timer ends, it hides the trigger symbols, raises the curtains and lets
		/// CheckPayoutStatus move on to the next task.
		/// </summary>
		private void UpdateFSIntro()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int i = 0;

			if (pSprite_FSDummyTimer.ActionsComplete())
			{
				if (!bInstaSpinsEnabled)
				{
					for (i = 0; i < m_iNumberOfReels; i++)
					{
						pSprite_FSBonusSymbolTrigger[i].QueueFade(fTime, 1.0f, 0.0f);
					}

					OpenCurtains(fTime);
				}

				CheckPayoutStatus();
			}
		}

		private void InitFSOutro()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			// The tally shows the free-spin win plus iFreeSpinWinOffset, formatted for the current
			// denomination and display mode.
			pSprite_FSCreditsWonFont.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, m_iBetPerLine));
			StopFreeSpinMusic();
			pSample_FSMadTeaPartyMusicEnding.Play();
			// Passing true also brings in the tally frame and credits, and holds them for 3 s.
			CloseCurtains(fTime, true);
		}

		private void UpdateFSOutro()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int i = 0;

			if (pSprite_FSDummyTimer.ActionsComplete())
			{
				if (!bInstaSpinsEnabled)
				{
					for (i = 0; i < 5; i++)
					{
						pSprites_FSPickemOptions[i].QueueFadeFromCurrent(fTime, 0.0f, 150.0f);
						pSprites_FSTeapots[i].QueueScale(fTime, 1.0f, 0.0f, 500.0f);
						pSprites_FSTeapots[i].QueueFadeFromCurrent(fTime + 500.0f, 0.0f);
					}

					for (i = 0; i < m_iNumberOfReels; i++)
					{
						pSprite_FSBonusSymbolTrigger[i].QueueFade(fTime, 0.0f, 1.0f);
					}
				}

				// Cleared here so a picked wild or multiplier does not carry past free spins.
				bFSMultiplierWasPicked = false;
				bFSWildWasPicked = false;
				OpenCurtains(fTime);
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Adds 6 free spins and shows the banner for 3.5 s before a 500 ms fade. UpdateFSRetrigger
		/// waits on that banner's queue.
		/// </summary>
		private void InitFSRetrigger()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			AdjustNumberOfFreeSpins(6, true);

			if (!bInstaSpinsEnabled)
			{
				pSprite_FSFreeSpinsAwarded.QueuePlaySound(fTime, pSample_FSRetriggerSwell);
				pSprite_FSFreeSpinsAwarded.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
				pSprite_FSFreeSpinsAwarded.QueueFade(fTime + 3500.0f, 1.0f, 0.0f, 500.0f);
			}
		}

		private void UpdateFSRetrigger()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int i = 0;

			if (pSprite_FSFreeSpinsAwarded.ActionsComplete())
			{
				if (!bInstaSpinsEnabled)
				{
					for (i = 0; i < m_iNumberOfReels; i++)
					{
						// Puts each highlight on the row where symbol 12 lies on that reel.
						pSprite_FSBonusSymbolRetrigger[i].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, GetSymbolRowOnReel(i, 12), m_eSlotType));
						pSprite_FSBonusSymbolRetrigger[i].QueueFade(fTime, 0.0f, 1.0f);
						pSprite_FSBonusSymbolRetrigger[i].QueueStartAnimation(fTime);
					}
				}

				bFSRetriggered = false;
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Drops the curtain over five frames at 16 fps (312.5 ms), then adds 250 ms, so the timer
		/// fires at 562.5 ms, or at 3562.5 ms when the tally is shown. With instant spins nothing
		/// is queued.
		/// </summary>
		private void CloseCurtains(float fTime, bool bShowTallyScreen)
		{
			float frameRate = 16.0f;
			float speed = 1000.0f / frameRate;

			if (!bInstaSpinsEnabled)
			{
				pSprite_DummySoundController.QueuePlaySound(fTime, pSample_FSCurtainComesDown);
				pSprite_FSCurtainIntro.QueueFade(fTime, 0.0f, 1.0f, 0.0f);

				if (bShowTallyScreen)
				{
					pSprite_FSCreditsWon.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
					pSprite_FSTallyFrame.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				}

				pSprite_FSCurtainIntro.QueueMoveFromCurrentPosition(fTime, pPoint_FSCurtainsOnScreen, speed * 5.0f);
				pSprite_FSCreditsWon.QueueMoveFromCurrentPosition(fTime, pPoint_FSCreditsWonOnScreen, speed * 5.0f);
				pSprite_FSTallyFrame.QueueMoveFromCurrentPosition(fTime, pPoint_FSTallyFrameOnScreen, speed * 5.0f);

				fTime += speed * 5.0f;

				if (bShowTallyScreen)
				{
					pSprite_FSCreditsWonFont.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
					fTime += 3000.0f;
				}

				fTime += speed * 4.0f;

				pSprite_FSDummyTimer.QueueDummyAction(fTime, 1.0f);
			}
		}

		/// <summary>
		/// Waits four frames (250 ms), raises the curtain, tally and credits over 312.5 ms, then
		/// hides them and sets the timer at 562.5 ms. Unlike CloseCurtains, it queues actions even
		/// with instant spins.
		/// </summary>
		private void OpenCurtains(float fTime)
		{
			float frameRate = 16.0f;
			float speed = 1000.0f / frameRate;

			fTime += speed * 4.0f;
			pSprite_DummySoundController.QueuePlaySound(fTime, pSample_FSCurtainGoesUp);
			pSprite_FSCreditsWonFont.QueueFadeFromCurrent(fTime, 0.0f, 0.0f);
			pSprite_FSCurtainIntro.QueueMoveFromCurrentPosition(fTime, pPoint_FSCurtainsOffScreen, speed * 5.0f);
			pSprite_FSCreditsWon.QueueMoveFromCurrentPosition(fTime, pPoint_FSCreditsWonOffScreen, speed * 5.0f);
			pSprite_FSTallyFrame.QueueMoveFromCurrentPosition(fTime, pPoint_FSTallyFrameOffScreen, speed * 5.0f);
			fTime += speed * 5.0f;

			pSprite_FSCurtainIntro.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			pSprite_FSCreditsWon.QueueFadeFromCurrent(fTime, 0.0f, 0.0f);
			pSprite_FSTallyFrame.QueueFadeFromCurrent(fTime, 0.0f, 0.0f);

			pSprite_FSDummyTimer.QueueDummyAction(fTime, 1.0f);
		}

		public override float GetTimeToFadeReelsIntoFreeSpinMode()
		{
			return 250.0f;
		}

		public override float GetTransitionOutOfFreeSpinsDuration()
		{
			return 250.0f;
		}

		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return pSample_FSMadTeaPartyFreeSpinMusic;
		}

		/// <summary>
		/// Only the first free-spins trigger by the bonus symbol, outside free spins and testing,
		/// plays these sounds. The controller queue is cleared first so older sounds cannot
		/// overlap, one of two pick-a-teapot lines is chosen at random after 1.5 s, and the stinger
		/// plays at 4.5 s.
		/// </summary>
		public override void PlayTriggeredFeatureSound(int triggeringSymbol)
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			if (triggeringSymbol == GetBonusSymbol() && bGoingToTriggerFreeSpins && !m_bDoingFreeSpins && !bTestFreeSpins)
			{
				pSample_FSBonusTriggered.Play();
				pSprite_DummySoundController.ClearActionsQueue();
				pSprite_DummySoundController.QueuePlaySound(fTime + 1500.0f, pSample_FSIntroPickATeapot[Random.Range(0, 2)]);
				pSprite_DummySoundController.QueuePlaySound(fTime + 4500.0f, pSample_FSMadTeaPartyIntroStinger);
			}
		}

		/// <summary>
		/// Hides the trigger symbol sprites each time the paychart advances.
		/// </summary>
		public override void DoShowNextPaychart()
		{
			base.DoShowNextPaychart();

			for (int i = 0; i < m_iNumberOfReels; i++)
			{
				pSprite_FSBonusSymbolTrigger[i].SetFadeLevel(0.0f);
			}
		}
		#endregion
	}
}
