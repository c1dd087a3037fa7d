namespace RENNOTIA.Foundation.Slot.Goldfish
{
	#region 기본적인 사용법
	// For Baseclass
	// Slot.Core.OBDERELFiveReelSlotGame
	// ㄴ Slot.Goldfish.GoldfishSlotGame
	#endregion

	using System;
	using UnityEngine;


	public partial class GoldfishSlotGame : OBDERELFiveReelSlotGame
	{
		#region Red Fish 버튼 처리
		/// <summary>
		/// 레드 피쉬의 버튼을 클릭했을때 호출
		/// </summary>
		/// <param name="e">ButtonEvent</param>
		public void HandleRedFishPick(ButtonEvent e)
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			int s = 0;
			int t = 0;

			// A pick is accepted only while waiting and after the timer's queued actions have
			// drained. The state changes before the loop, so a second click on the same frame or
			// later is ignored.
			if (m_eRedBonusState == RedFishBonusStates.WaitingForPlayerToPick &&
				pSprRedTimer.ActionsComplete())
			{
				m_eRedBonusState = RedFishBonusStates.PlayFishActions;

				for (s = 0; s < 3; ++s)
				{
					// In insta-spin mode the choice comes from e.eventID instead of a real click,
					// and every animation is skipped.
					if (pButton_RedFishButton[s].WasClicked() ||
						(bInstaSpinsEnabled && s == e.eventID))
					{
						if (!bInstaSpinsEnabled)
						{
							// Disable the buttons.
							pPalette_RedFishGame.SetActive(false);
							pPalette_RedFishGame.SetVisible(false);

							// Do the first set of animations.
							// Show the bubble pop.
							pSprRedFishBubblePop[s].QueueTileMapAnimation(fNow, 0, 20, 16.0f);
							pSprRedFishButtonImage[s].QueueScale(fNow, 1.0f, 1.2f, 682.0f);

							// The reveal runs on a timeline of 744 + 744 + 2000 + 2300 + 200 =
							// 5988 ms after the click.
							fNow += 744.0f;

							pSprRedFishButtonImage[s].QueueScale(fNow, 1.2f, 1.0f, 50.0f);
							pSprRedFishAwardFont[s].QueueFade(fNow, 0.0f, 1.0f, 0.0f);
							pSprRedFishAwardFont[s].SetText(
								PhantomSlotUtil.GetCreditsString( mathModel.GetStartingValue(s) * m_iBetPerLine, 
								m_eCurrentDenomination, m_bShowAsCash, false, 
								(m_iBetPerLine < 100), m_iBetPerLine ) );
							pSprRedFishAwardFont[s].QueuePlaySound(fNow, pSample_BubblePop, false);
								
							fNow += 744.0f;

							pSprRedFishBubblePop[s].QueueFade(fNow, 1.0f, 0.0f, 0.0f);
							pSprPickABubble.QueueFade(fNow, 1.0f, 0.0f, 500.0f);

							// Now reveal the amounts on the other bubbles.
							for (t = 0; t < 3; ++t)
							{
								if (s != t)
								{
									pSprRedFishButtonImage[t].QueueFade(fNow, 1.0f, 0.0f, 500.0f);
									pSprRedFishAwardFontGray[t].QueueFade(fNow, 0.0f, 1.0f, 0.0f);
									pSprRedFishAwardFontGray[t].SetText(PhantomSlotUtil.GetCreditsString( 
										mathModel.GetStartingValue(t) * m_iBetPerLine, 
										m_eCurrentDenomination, m_bShowAsCash, false, 
										(m_iBetPerLine < 100), m_iBetPerLine ) );
								}
							}

							// Do the second set of animations, where they pop up to the top and disappear.
							fNow += 2000.0f;

							pSprRedFishButtonImage[s].QueueMoveFromCurrentPosition(fNow,
								new PhantomPoint( 0.5f, 0.15f ), 2500.0f);
							pSprRedFishButtonImage[s].QueueScale(fNow, 1.0f, 0.4f, 2500.0f);
							pSprRedFishAwardFont[s].QueueMoveFromCurrentPosition(fNow,
								new PhantomPoint( 0.5f, 0.15f ), 2500.0f);

							pSprSecondScreenBackground.QueueFade(fNow, 0.0f, 1.0f, 1500.0f);
							pSprGoldFishIdle.QueueFade(fNow, 0.0f, 1.0f, 1500.0f);
							pSprGoldFishIdle.QueueStartAnimation(fNow);
							pSprBlueFishIdle.QueueFade(fNow, 0.0f, 1.0f, 1500.0f);
							pSprBlueFishIdle.QueueStartAnimation(fNow);
							pSprGreenFishIdle.QueueFade(fNow, 0.0f, 1.0f, 1500.0f);
							pSprGreenFishIdle.QueueStartAnimation(fNow);
							pSprPurpleFishIdle.QueueFade(fNow, 0.0f, 1.0f, 1500.0f);
							pSprPurpleFishIdle.QueueStartAnimation(fNow);

							// Now hide the second set of animations.
							for (t = 0; t < 3; ++t)
							{
								if (s != t)
								{
									pSprRedFishAwardFontGray[t].QueueFade(fNow, 1.0f, 0.0f, 500.0f);
									pSprRedFishBubblePop[t].QueueFade(fNow, 1.0f, 0.0f, 500.0f);
								}
							}

							fNow += 2300.0f;

							pSprRedFishAwardFont[s].QueueScale(fNow, 1.0f, 0.0f, 200.0f);
							pSprRedFishButtonImage[s].QueueFade(fNow, 1.0f, 0.0f, 200.0f);

							fNow += 200.0f;

							// Position the fish level banner.
							PhantomPoint pPointFishLevelBanner = new PhantomPoint(0.5f, (108.0f + redFishYPixelOffset) / 720.0f);
							pSprRedFishFont.SetMidPosition(pPointFishLevelBanner);

							pSprRedFishFont.QueueScale(fNow, 0.0f, 1.0f, 200.0f);
							pSprRedFishFont.QueueFade(fNow, 0.0f, 1.0f, 0.0f);
						}

						// Queue accumulation event.
						pRedFishCreditAccumulator.Add(mathModel.GetStartingValue(s) * m_iBetPerLine, 0.0f, fNow);

						// Queue an action of dumminess.
						if (!bInstaSpinsEnabled)
							pSprRedTimer.QueueDummyAction(fNow, 1.0f);
						
						// Only one bubble is awarded per pick.
						break;
					}
				}
			}
		}
		#endregion

		// Initialize the goldfish-specific bonus round.
		private void InitGoldFishBonusCoords()
		{
			// 화면의 중심
			pPoint_GoldFish_Mid = new PhantomPoint(0.5f, (0.44f + mobileYPixelOffset / 720.0f));

			// y -0.1 puts the fish above the top edge. The offset keeps it level with the rest of
			// the screen layout.
			pPoint_GoldFish_OffScreen = new PhantomPoint(0.5f, -0.1f + mobileYPixelOffset / 720.0f);

			// Move the fish to a location fit for the idle animation.
			pPoint_GoldFish_Idle = new PhantomPoint(pPoint_GoldFish_Mid.x + 0.1f, pPoint_GoldFish_Mid.y);
			pPoint_GoldFish_DropInBubbles = pList_SharedBonusCoords[1].Center();
			pPoint_GoldFish_PickABubText = pList_SharedBonusCoords[19].Center();
			
			// These are a little off, I need them to appear on screen "top right" 
			//, I didn't have a fit for that, so I just place them over the win amount.
			pPoint_GoldFish_MultiBubble = new PhantomPoint(0.703125f, 0.090277776f);
			pPoint_GoldFish_WinsMultiByOverlay = new PhantomPoint(0.44921875f, 0.090277776f);

			// x values outside 0-1 put the transition fish off the right and left edges, with the
			// middle point between them.
			pPoint_GoldFish_TransGF_Right = new PhantomPoint(1.40234375f, 0.3f + mobileYPixelOffset / 720.0f);
			pPoint_GoldFish_TransGF_Mid = new PhantomPoint(0.68f, 0.3f + mobileYPixelOffset / 720.0f);
			pPoint_GoldFish_TransGF_Left = new PhantomPoint(-0.40390626f, 0.3f + mobileYPixelOffset / 720.0f);
		}
		
		// 인터페이스 구성
		// 황금어가 보너스 등장을 무마하는 연출 => 고를 획득
		public void InitGoldFishBonus()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();

			// The prize order is shuffled before anything reads it, so bonus 2 stores the new
			// order.
			mathModel.ShuffleGoldFishPrizes();

			// 황금어의 Bonus Free-game 진입
			if (GetCurrentBonusID() == 1)
			{
				SetFreeSpinWinOffset();

				// 어느 보너스에서든 인스타 스핀을 선택했을 때 처리
				if (bInstaSpinsEnabled)
					return;

				// Prepare the first set of idle animations.
				{
					pSprite_GoldFish_Idle.SetMidPosition(pPoint_GoldFish_Idle);
					pSprite_GoldFish_Idle.QueueFade(fNow, 0.0f, 0.0f);
					pSprite_GoldFish_Idle.QueueStopAnimation(fNow);

					pSprite_GoldFish_Enters.QueueMove(fNow, pPoint_GoldFish_Mid, 500.0f);
					pSprite_GoldFish_Enters.QueueFade(fNow, 0.0f, 1.0f, 250.0f);
					pSprite_GoldFish_Enters.QueueTileMapAnimation(fNow, 0, 30, 16.0f);

					AnimateDropBubbles(fNow + 250.0f, pPoint_GoldFish_DropInBubbles);

					// The dummy action gates UpdateGoldFishBonus. Bonus 1 moves on through
					// CheckPayoutStatus only after this and the 1 ms action at 211 have finished.
					pSprite_GoldFish_Dummy.QueueDummyAction(fNow, 1000.0f);
				}

				// 셈벌 사운드를 스톱해서 황금어 사운드를 플레이
				pSprite_GoldFish_Celeb.QueueStopSound(fNow + 400.0f, pSample_TimpRoll, false);
				pSprite_GoldFish_Celeb.QueuePlaySound(fNow + 400.0f, pSample_GoldFishMusicIntro, false);
				pSprite_GoldFish_Idle.QueuePlaySound(fNow + 685.0f, pSample_GoldFishMusicLoop, true);
				pSprite_GoldFish_Celeb.QueuePlaySound(fNow, pSample_FishDive, false);

				// This is the point where the entrance animation hands over to the idle loop.
				fNow += 1937.5f;

				// 화면 상단으로 올라가는 Outro
				pSprite_GoldFish_Enters.QueueFade(fNow, 0.0f, 0.0f);

				pSprite_GoldFish_Idle.QueueFade(fNow, 1.0f, 0.0f);
				pSprite_GoldFish_Idle.QueueStartAnimation(fNow);

				pSprite_GoldFish_Dummy.QueueDummyAction(fNow, 1.0f);

				// 황금어 이펙트 초기 상태
				m_iGoldBonusSubGameState = GoldFishBonusStates.PickEmInit;
			}

			if (GetCurrentBonusID() == 2) 
			{
				// The five prize values are copied before the insta-spin branch, so both paths
				// draw from the same set.
				for (int i = 0; i < 5; ++i) 
					iGoldFish_StoredPrizeValues[i] = mathModel.GetGoldFishBonusPickAt(i);

				bGoldFreeSpins = true;

				// 어느 보너스에서든 인스타 스핀을 선택했을 때 처리
				if (bInstaSpinsEnabled)
				{
					// 5개의 상금 중 임의의 것을 선택
					int iFreeSpinSelection = UnityEngine.Random.Range(0, 5);

					// 프리게임 횟수 지정
					iGoldFreeSpins = iGoldFish_StoredPrizeValues[iFreeSpinSelection];
					CheckPayoutStatus();
					AdjustNumberOfFreeSpins(iGoldFreeSpins - 1, true);
					return;
				}

				numGoldFTime = fNow;

				for (int i = 0; i < 5; ++i) 
				{
					// Tile 5 is the resting bubble frame. The pop animation in HandleGoldFishPick
					// starts from tile 5.
					pSprite_GoldFish_PopMyBubbles[i].SetCurrentTile(5);
					pSprite_GoldFish_PopMyBubbles[i].QueueFade(fNow, 0.0f, 1.0f, 500.0f);
					pSprite_GoldFish_PopMyBubbles[i].SetMidPosition(pList_SharedBonusCoords[20 + i].Center());
				}

				AnimatePickABubbleGraphic(fNow, pPoint_GoldFish_PickABubText);
			}
		}
		
		// Update the goldfish-specific bonus round.
		public void UpdateGoldFishBonus()
		{
			// The idle goldfish follows the bowl's horizontal position while the bowl scrolls.
			if (GetCurrentBonusID() == 1 || GetCurrentBonusID() == 2)
				pSprite_GoldFish_Idle.SetMidPosition(psBowl.GetMidPosition().x, pPoint_GoldFish_Mid.y);
			else if (GetCurrentBonusID() == 3)
				pSprite_GoldFish_Idle.SetMidPosition(psBowl.GetMidPosition().x + 0.1f, pPoint_GoldFish_Idle.y);

			if (GetCurrentBonusID() == 1 && pSprite_GoldFish_Dummy.ActionsComplete()) 
			{
				CheckPayoutStatus();
			} 
			else if (GetCurrentBonusID() == 2 && pSprite_GoldFish_Dummy.ActionsComplete()) 
			{
				int s;
				// Enables the pick buttons only once the intro's dummy actions are done.
				if (m_iGoldBonusSubGameState == GoldFishBonusStates.PickEmInit &&  pSprite_GoldFish_Dummy.ActionsComplete())
				{
					for (s = 0; s < 5; ++s)
					{
						pButtons_Gold_Pickem[s].SetEnabled(true);
						pButtons_Gold_Pickem[s].SetVisible(true);
					}

					// 물고기 버튼을 클릭하는 버튼들을 활성화
					pPalette_GoldFish.SetActive(true);
					pPalette_GoldFish.SetVisible(true);

					// 보너스 연출을 기다림(WaitForPick)
					m_iGoldBonusSubGameState = GoldFishBonusStates.PickEmWaitForPick;
				}
				else if (m_iGoldBonusSubGameState == GoldFishBonusStates.PickEmWaitForPick)
				{
					if (iGF_PrizePick >= 0)
						m_iGoldBonusSubGameState = GoldFishBonusStates.PickEmExit;
				}
				else if (m_iGoldBonusSubGameState == GoldFishBonusStates.PickEmExit &&  pSprite_GoldFish_Dummy.ActionsComplete())
				{
					m_iGoldBonusSubGameState = GoldFishBonusStates.Initial;

					for (s = 0; s < 5; ++s) 
					{
						pButtons_Gold_Pickem[s].SetEnabled(false);
						pButtons_Gold_Pickem[s].SetVisible(false);
					}

					// 버튼을 비활성화
					pPalette_GoldFish.SetActive(false);
					pPalette_GoldFish.SetVisible(false);

					// Now set up what happens when the free spins wheel calls FinishFreeSpins.
					CheckPayoutStatus();

					// 프리게임 횟수 설정
					AdjustNumberOfFreeSpins(numGoldPicked - 1, true);
				}
			} 
			else if (GetCurrentBonusID() == 3)
			{
				if (pSprite_GoldFish_Dummy.ActionsComplete())
				{
					SetReelsToFadeOut(1.0f);
					SetSavedReelsToFadeIn(1.0f);
					RestoreSavedReels();
					pSprite_GoldFish_WinsMultiByText.SetFadeLevel(0.0f);

					for (int i = 0; i < 5; ++i) 
						pSprite_GoldFish_Overlay[i].SetFadeLevel(0.0f);
				}

				if (psBowl.ActionsComplete())
				{
					// Now set up what happens when the free spins wheel calls FinishFreeSpins.
					CheckPayoutStatus();
				}
			}
		}
		
		public override int GetMultiplierForPayline(int paylineIndex)
		{
			// The multiplier applies only during the goldfish free spins. A payline that is full
			// of wild symbols is paid at 1x, never multiplied.
			if (m_bDoingFreeSpins && bGoldFreeSpins)
			{
				// If we get 5 gold symbols on a payline, that 
				// does not get multiplied by the multiplier.
				if (DoesPaylineContainMaxWinningSymbolsOfType(GetWildSymbol(), paylineIndex))
					return 1;
				else
					return iGoldCurrentMultiplier;
			}
			else
				return 1;
		}

		/// <summary>
		/// Maps a prize value back to its slot: 5→0, 8→1, 10→2, 15→3,
		/// 20→4. This is the inverse of MatchTheBubbleToThePrize. It returns -1 when the value is
		/// not among the stored prizes or is none of those five. If a value is stored more than
		/// once, each match gives the same result.
		/// </summary>
		public int GetThePrizeIndexOfTheBubblePicked(int storedPrizeAtBubble)
		{
			// 내가 클릭한 값이 이 값에 있는지 체크(PrizeValue => 5, 8, 10, 15, 20중 하나)
			int itmp = -1;
			for (int i = 0; i < 5; ++i) 
			{
				if (storedPrizeAtBubble == iGoldFish_StoredPrizeValues[i])
				{
					if (storedPrizeAtBubble == 5)
						itmp = 0;
					else if (storedPrizeAtBubble == 8)
						itmp = 1;
					else if (storedPrizeAtBubble == 10)
						itmp = 2;
					else if (storedPrizeAtBubble == 15)
						itmp = 3;
					else if (storedPrizeAtBubble == 20)
						itmp = 4;
					else
						itmp = -1;
				}
			}
			
			return itmp;
		}
		
		public void SetupGoldBonus_BubblePrizes()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			
			pSprite_GoldFish_Idle.ClearActionsQueue();
			pSprite_GoldFish_Enters.ClearActionsQueue();

			pSprite_GoldFish_Enters.QueueFade(fNow, 0.0f, 0.0f);
			pSprite_GoldFish_Idle.QueueFade(fNow, 0.0f, 0.0f);
			pSprite_GoldFish_Idle.QueueStopAnimation(fNow);
			pSprite_GoldFish_Celeb.QueueFade(fNow, 0.0f, 1.0f, 0.0f);

			// 황금어가 물 밖에서 어느 보너스를 클릭했는지에 대한 연출
			pSprite_GoldFish_Celeb.QueueTileMapAnimation(fNow, 0, 24, 16.0f);

			fNow += 1875.0f;

			// Fade back the Gold in.
			pSprite_GoldFish_Celeb.QueueFade(fNow - 50.0f * 16, 1.0f, 0.0f, 500.0f);

			int iWhatPrizeIWasPicked = mathModel.GetGoldFishBonusPickAt(iGF_PrizePick); // '5' or '8' or '10' or '15' or '20'
			int i;

			// The idea of the step backawrds to translate bubble index to prize-value index is entirely arbitrary.
			for (i = 0; i < 5; ++i)
			{
				// Each prize label is placed over the bubble that holds that prize, found by
				// turning the slot into a value and then into the bubble position the math model
				// reports.
				pSprite_GoldFish_MyFreeSpins[i].SetMidPosition(pList_SharedBonusCoords[20 + mathModel.GetGoldFishBubblePicked(MatchTheBubbleToThePrize(i))].Center());
				pSprite_GoldFish_MyFreeSpinsGrey[i].SetMidPosition(pList_SharedBonusCoords[20 + mathModel.GetGoldFishBubblePicked(MatchTheBubbleToThePrize(i))].Center());
				if (i == iGF_PrizePick)
					pSprite_GoldFish_PopMyBubbles[iGF_PrizePick].QueueFade(fNow, 1.0f, 0.0f, 1.0f);
			}
			
			// 내가 클릭한 값이 이 값에 있는지 체크(PrizeValue => 5, 8, 10, 15, 20중 하나)
			int itmp = GetThePrizeIndexOfTheBubblePicked(iWhatPrizeIWasPicked);

			// 클릭한 것에 대한 값을 보여줌, 이값 -> PrizeValue 표기
			float greydelta = 937.5f;
			pSprite_GoldFish_MyFreeSpins[itmp].QueueFade(PhantomUtil.PhantomGetTimeMS() + greydelta/2, 0.0f, 1.0f, 16.0f);

			int unnecessarydelay = 9; // animation frames
			// 9 frames at 16 per second is 9 * 1000 / 16 = 562.5 ms.
			float pronouncedelay = unnecessarydelay * 1000.0f / 16;

			// Bubble pop sound first, pronounce #sound second.
			pSprPickABubble.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + pronouncedelay, pSample_BubblePop, false);
			// The cymbal roll starts now, and the bubble-pop sound follows 562.5 ms later.
			pSprPickABubble.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), pSample_CymRoll, false);

			int indexOfPick = GetThePrizeIndexOfTheBubblePicked(iWhatPrizeIWasPicked);

			// 선택된 것을 제외한 나머지 4가지 내용들을 회색으로 표시
			for (i = 0; i < 5; ++i) 
			{
				// Every prize except the picked one is shown in grey.
				if (i != indexOfPick)
					pSprite_GoldFish_MyFreeSpinsGrey[i].QueueFade(fNow, 0.0f, 1.0f, 500.0f);
			}
			
			fNow += 2231.25f;

			// Fish bowl scroll off. Stage done.
			MoveFishBowlOffScreen(fNow);

			// Moves the label fade-outs back 250 ms, so they finish just as the bowl starts to
			// leave.
			fNow -= 250;

			for (i = 0; i < 5; ++i)
			{
				pSprite_GoldFish_MyFreeSpins[i].QueueFade(fNow, 1.0f, 0.0f, 250.0f);
				pSprite_GoldFish_MyFreeSpinsGrey[i].QueueFade(fNow, 1.0f, 0.0f, 250.0f);
				pSprite_GoldFish_PopMyBubbles[i].QueueFade(fNow, 1.0f, 0.0f, 250.0f);
			}

			pSprPickABubble.QueueFade(fNow, 1.0f, 0.0f, 250.0f);

			// Please do not remove.
			pSprite_GoldFish_Dummy.QueueDummyAction(fNow, 1.0f);
		}
		
		/// <summary>
		/// 황금 물고기의 버튼을 클릭했을때 호출
		/// </summary>
		/// <param name="e">ButtonEvent</param>
		public void HandleGoldFishPick(ButtonEvent e)
		{
			// 클릭한 물고기에 대한 이벤트 체크
			for (int i = 0; i < 5; ++i)
			{
				// An index is recorded only while waiting for a pick, and the last clicked button
				// wins.
				if (pButtons_Gold_Pickem[i].WasClicked() && m_iGoldBonusSubGameState == GoldFishBonusStates.PickEmWaitForPick)
					iGF_PrizePick = i;
			}

			// 이것이 어느 번호를 클릭한 것인지 체크 (그리고 보상을 5개중 하나에 매칭)
			numGoldPicked = mathModel.GetGoldFishBonusPickAt(iGF_PrizePick);

			// 클릭 선택된 연출을 예약
			SetupGoldBonus_BubblePrizes();

			float fNow = PhantomUtil.PhantomGetTimeMS();

			if (m_iGoldBonusSubGameState == GoldFishBonusStates.PickEmWaitForPick)
			{
				for (int i = 0; i < 5; ++i)
				{
					if (pButtons_Gold_Pickem[i].WasClicked() || ( bInstaSpinsEnabled && i == e.eventID) )
					{
						if (!bInstaSpinsEnabled)
						{
							// 물고기 버튼을 클릭하는 버튼들을 비활성화
							pPalette_GoldFish.SetActive(false);
							pPalette_GoldFish.SetVisible(false);
							pSprite_GoldFish_PopMyBubbles[i].QueueTileMapAnimation(fNow, 5, 20, 16.0f);
						}
					}
				}
			}
		}

		// 클릭 된 코드에 따른 값
		private int MatchTheBubbleToThePrize(int curBubble)
		{
			// Fixed slot-to-prize table, the reverse of GetThePrizeIndexOfTheBubblePicked. Any
			// slot outside 0-4 gives -1.
			int combined = -1;
			switch (curBubble) 
			{
				case 0: combined = 5;
					break;
				case 1: combined = 8;
					break;
				case 2: combined = 10;
					break;
				case 3: combined = 15;
					break;
				case 4:	combined = 20;
					break;
				default:
					break;
			}
			return combined;
		}
		
		// 황금어 보너스에 대한 라운드 (Bonus = 보너스 마크 표기)
		public int GetGoldFishMultiplier()
		{
			// A value of 1 is read as "not rolled yet". The first call draws a random multiplier,
			// and later calls return the cached value until something resets it to 1.
			if (iGoldFishMultiplier == 1) 
				iGoldFishMultiplier = mathModel.GetGoldFishMultiplierRandomID();

			return iGoldFishMultiplier;
		}

		/// <summary>
		/// Picks which of the five pSprite_GoldFish_Overlay sprites matches the multiplier. Only 2,
		/// 3, 5, 7 and 10 have a sprite, and anything else maps to -1.
		/// </summary>
		private int TranslateMultiplierToSpriteIndex(int iMultiplier)
		{
			switch (iMultiplier) 
			{
				case 2:
					return 0;
				case 3:
					return 1;
				case 5:
					return 2;
				case 7:
					return 3;
				case 10:
					return 4;
				default:
					return -1;
			}
		}

		public void InitGoldSpinMultiplier()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			int unnecessarydelay = 9; // animation frames
			// 9 frames at 16 per second gives 562.5 ms.
			float pronouncedelay = unnecessarydelay * 1000.0f / 16;

			iGoldCurrentMultiplier = GetGoldFishMultiplier();

			// 어느 보너스에서든 인스타 스핀을 선택했을 때 처리
			if (bInstaSpinsEnabled)
			{
				CheckPayoutStatus();
				return;
			}

			pSprFishBonusTriggeredBanner.SetFadeLevel(0.0f);
			pSprite_GoldFish_WinsMultiByText.QueueFade(fNow, 1.0f, 250.0f);
			pSprite_GoldFish_MultiBubble.SetCurrentTile(0);
			pSprite_GoldFish_MultiBubble.SetFadeLevel(1.0f);

			// Bubble. Wait.
			pSprite_GoldFish_WinsMultiByText.QueuePlaySound(fNow, pSample_GoldFishBubbleRise, false);

			pSprite_GoldFish_MultiBubble.QueueScale(fNow, 0.1f, 1.2f, pSample_GoldFishBubbleRise.GetSampleLength());
			// The advance uses the stretch-pop sample length minus half the pronounce delay, that
			// is 562.5 / 2 = 281.25 ms.
			fNow += pSample_GoldFishStretchPop.GetSampleLength() - (pronouncedelay / 2);
			// The pop sound plays 562.5 ms after the pop frames start.
			pSprite_GoldFish_MultiBubble.QueuePlaySound(fNow + pronouncedelay, pSample_GoldFishStretchPop, false);
			pSprite_GoldFish_MultiBubble.QueueTileMapAnimation(fNow, 0, 20, 16.0f);

			// Bubble POP - set text of X multiplier in tint.
			pSprite_TextMultiplier.SetText(iGoldCurrentMultiplier.ToString());
			pSprite_TextMultiplier.SetFadeLevel(0.0f);

			// Make the X multiplier visible and pop white. Same time is used for white X and for Bubble POP.
			fNow += 750.0f;
			// The overlay index comes from the multiplier. A value without a sprite gives -1.
			pSprite_GoldFish_Overlay[TranslateMultiplierToSpriteIndex(iGoldCurrentMultiplier)].QueueFade(fNow, 0.0f, 1.0f, 100.0f);

			// Continue with white X multiplier.
			fNow += 346.0f;

			// Wait a bit, then scroll off and disapear.
			fNow += 125.0f;

			pSprite_TextMultiplier.QueueFade(fNow, 0.0f, 1.0f, 1.0f);

			fNow += 375.0f;

			// UpdateGoldSpinMultiplier waits for this action before it calls CheckPayoutStatus.
			pSprite_GoldFish_Dummy.QueueDummyAction(fNow, 1.0f);
		}
		
		public void UpdateGoldSpinMultiplier()
		{
			if (pSprite_GoldFish_Dummy.ActionsComplete())
			{
				// Now set up what happens when the free spins wheel calls FinishFreeSpins.
				CheckPayoutStatus();
			}
		}

		public override void TransitionOutOfFreeSpins()
		{
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			
			ResetFreeSpinSpecificVariables();
			ClearWinningLines();

			// Records when the transition state began so the state update can time it.
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

			// 메인 게임으로 돌아가기 전에 황금어 보너스로 움직이는 보이지 않도록 텍스트 숨김
			if (iCurrentFishBonusSet == CURRENT_FISH_GOLD)
				ResetInfoTexts();
		}

		// Outro Goldfish --> Main Game
		public void InitGoldTransOut()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			
			pSprite_GoldFish_Enters.SetFadeLevel(0.0f);
			pSprite_GoldFish_Enters.SetMidPosition(pPoint_GoldFish_OffScreen);

			pSprite_GoldFish_Idle.QueueFade(fNow, 1.0f, 0.0f);
			pSprite_GoldFish_Idle.QueueStartAnimation(fNow);

			pSpr_PurpleTallyText.SetMidPosition(pList_SharedBonusCoords[31].Center());
			pSpr_PurpleTallyText.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, 
				m_eCurrentDenomination, m_bShowAsCash, false, (m_iBetPerLine < 100), m_iBetPerLine));
			pSpr_PurpleTallyText.SetFadeLevel(0.0f);

			pSpr_PurpleCreditsAnim.SetMidPosition(pList_SharedBonusCoords[32].Center());
			pSpr_PurpleCreditsAnim.SetFadeLevel(0.0f);
			pSpr_PurpleCreditsAnim.SetCurrentTile(0);

			fNow += 500.0f;

			// Scroll on.
			MoveFishBowlOnScreen(fNow);

			fNow += 2000.0f;

			pSpr_PurpleTallyText.QueueFade(fNow, 0.0f, 1.0f, 250.0f);
			pSpr_PurpleCreditsAnim.QueueFade(fNow, 0.0f, 1.0f, 250.0f);

			pSpr_PurpleCreditsAnim.QueueTileMapAnimation(fNow, 0, 10, 12.0f);
			pSpr_PurpleCreditsAnim.QueuePlaySound(fNow, pSample_CymRoll, false);
			// The music loop fades out over the 3000 ms that the tally stays on screen.
			pSpr_PurpleCreditsAnim.QueueFadeOutSound(fNow, 3000.0f, pSample_GoldFishMusicLoop, false);

			// 2750 + 250 ms brings the fade-out to the end of the 3000 ms window, just as the bowl
			// leaves.
			pSpr_PurpleTallyText.QueueFade(fNow + 2750.0f, 1.0f, 0.0f, 250.0f);
			pSpr_PurpleCreditsAnim.QueueFade(fNow + 2750.0f, 1.0f, 0.0f, 250.0f);

			fNow += 3000.0f;

			// Move off.
			MoveFishBowlOffScreen(fNow);

			// The idle fish is hidden one second after the bowl starts moving off.
			pSprite_GoldFish_Idle.QueueFade(fNow + 1000.0f, 0.0f, 0.0f);
			pSprite_GoldFish_Idle.QueueStopAnimation(fNow + 1000.0f);

			// UpdateGoldFishBonus reads this action's completion in its bonus-3 branch.
			pSprite_GoldFish_Dummy.QueueDummyAction(fNow, 1.0f);
		}
		
		// 프리게임에 대한 총 결과
		protected void AddGoldFishPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The tally stage is queued only on the last free spin, when the remaining count has
			// reached 0. In insta-spin mode it is built but never queued.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0)
			{
				// 프리게임에 대한 상금 결과를 보여줌
				BonusInformation newBonus = new BonusInformation();

				newBonus.eTaskType = BonusRoundTasks.BONUS;
				// ID 3 drives the tally branch of UpdateGoldFishBonus, which restores the saved
				// reels and waits for the bowl to finish moving.
				newBonus.iUniqueID = GOLDFISH_BONUS_GOLD_TALLY;
				newBonus.fTimeToShowTriggered = 0.0f;
				newBonus.fTimeToTransitionOutOf = 0.0f;
				newBonus.m_bUsePayoutTaskQueue = false;
				newBonus.bNeedsToShowPaylineInfo = false;
				newBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				newBonus.line.AddWinningSymbol(-1);
				newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

				// 어느 보너스에서든 인스타 스핀을 선택했을 때 처리
				if (bInstaSpinsEnabled)
					return;

				AddBonusToQueue(newBonus, theQueue);
			}
		}
		
		// Game specific bonus rounds.
		private void AddGoldFishBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// HANDLE RED FISH(GOLD FISH) BONUS
			{
				// Negative sentinel meaning no bubble has been picked yet. UpdateGoldFishBonus
				// stays in PickEmWaitForPick until HandleGoldFishPick stores an index of 0 or
				// more.
				iGF_PrizePick = -2;
				// 보너스 진입을 처리
				BonusInformation newBonus = new BonusInformation();

				newBonus.eTaskType = BonusRoundTasks.BONUS;
				// The unique IDs 1, 2 and 3 are what GetCurrentBonusID returns, and they select
				// the branches in InitGoldFishBonus and UpdateGoldFishBonus. The queue order is
				// intro (1), pick (2), free spins, then payout.
				newBonus.iUniqueID = GOLDFISH_BONUS_GOLD_INTRO;
				newBonus.fTimeToShowTriggered = 0.0f;
				newBonus.fTimeToTransitionOutOf = 0.0f;
				newBonus.m_bUsePayoutTaskQueue = false;
				newBonus.bNeedsToShowPaylineInfo = false;
				newBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				newBonus.line.AddWinningSymbol(-1);
				newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

				AddBonusToQueue(newBonus, theQueue);

				// 보너슬 진입을 1항과 2항으로 분리
				BonusInformation info2 = new BonusInformation();
				info2.eTaskType = BonusRoundTasks.BONUS;
				info2.iUniqueID = GOLDFISH_BONUS_GOLD_PICK;
				info2.fTimeToShowTriggered = 0.0f;
				info2.fTimeToTransitionOutOf = 0.0f;
				info2.m_bUsePayoutTaskQueue = false;
				info2.bNeedsToShowPaylineInfo = false;
				AddBonusToQueue(info2, theQueue);

				// 실제 프리게임의 결과 관련
				BonusInformation info = new BonusInformation();
				info.eTaskType = BonusRoundTasks.FREE_SPINS;
				info.iUniqueID = 0;
				info.fTimeToShowTriggered = 0.0f;
				info.fTimeToTransitionOutOf = 0.0f;
				info.m_bUsePayoutTaskQueue = true;
				info.bNeedsToShowPaylineInfo = true;
				info.bAddBonusOnlyPayoutEvent = true;
				// One spin is set here. Bonus 2 later adds numGoldPicked - 1 through
				// AdjustNumberOfFreeSpins.
				info.iFreeSpinCount = 1;
				info.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				info.line.AddWinningSymbol(-1);
				info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

				AddBonusToQueue(info, theQueue);

				// 프리게임 결과
				BonusInformation payoutInfo = new BonusInformation();
				payoutInfo.eTaskType = BonusRoundTasks.PAYOUT;

				AddBonusToQueue(payoutInfo, theQueue);
			}
		}
	}
}
