/*
 * Runs two bonus features of the goldfish slot game: a timed "purple fish" bonus sequence and the
 * setup and reset of a "fish food" pick bonus. The purple fish sequence is a per-frame state
 * machine: UpdatePurpleFishBonus reads m_iPurpleBonusSubGameState, queues time-stamped fades,
 * moves, sounds and tile animations on sprites, and advances the state once a watched sprite
 * reports ActionsComplete; RenderPurpleFishBonus then updates and draws those sprites. The Init
 * methods must run in dependency order: coordinates and shared bonus coordinates before sprites,
 * textures and tile maps before the sprites built from them. ResetFishFoodBonusVariables relies on
 * the credit accumulator created during fish food graphics setup.
 */
using System.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
	public partial class GoldfishSlotGame : OBDERELFiveReelSlotGame
	{
		/// <summary>
		/// Called once per frame. The state checks are separate ifs rather than else-if, so a state
		/// set in one block is tested by the next block in the same call, and currentTime carries
		/// its added offsets from one block into the next until it is re-read near the end. States
		/// 0, 4, 5, 6 and 7 are acted on here; other values only get the per-number scaling at the
		/// end.
		/// </summary>
		public void UpdatePurpleFishBonus()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			
			// These three positions are recomputed on every call from the bowl's current x, so
			// they follow the bowl horizontally while their y comes from fixed shared bonus
			// coordinates.
			pSpr_PurpleCreditsAnim.SetMidPosition(psBowl.GetMidPosition().x - 0.0390625f, pList_SharedBonusCoords[32].Center().y);
			
			pSpr_PurpleFishTallyLoop.SetMidPosition(psBowl.GetMidPosition().x, pPoint_PurpleFishLanding.y);
			pSpr_PurpleTallyText.SetMidPosition(psBowl.GetMidPosition().x - 0.0390625f, pList_SharedBonusCoords[31].Center().y);
			
			// Runs on every call where the state is 0 and the entry sprite has no pending actions;
			// this block does not change the state itself.
			if ((m_iPurpleBonusSubGameState == 0) && (pSpr_PurpleFishEnters.ActionsComplete()))
			{
				InitializeAndMoveFirstPurpleNum();
			}
			
			// Each number reveal runs only after the blow animation's queued actions finish, so
			// the three numbers come out one after another.
			if ((m_iPurpleBonusSubGameState == 4) && (pSpr_PurpleFishNumberBlow.ActionsComplete()))
			{
				InitializeAndMoveSecondPurpleNum();
				m_iPurpleBonusSubGameState = 5;
				
				pSpr_PurpleFishNumberBlow.QueueTileMapAnimation(currentTime, 0, 52, 12);
				
				currentTime += 750;
				
				pSpr_PurpleFishNum[1].QueueFade(currentTime, 0, 1, 50);
				
				pSpr_PurpleFishNum[1].QueuePlaySound(currentTime, pSample_PurpleFishBubbleAppear[1]);
				
				pSpr_PurpleFishNum[1].QueuePlaySound(currentTime, pSample_CymRoll);

				// Recording the reveal time starts the scale ramp in the per-number section at the
				// end of this method.
				fPurpleNumYScaleTime[1] = currentTime;
			}
			
			if ((m_iPurpleBonusSubGameState == 5) && (pSpr_PurpleFishNumberBlow.ActionsComplete()))
			{
				InitializeAndMoveThirdPurpleNum();
				m_iPurpleBonusSubGameState = 6;
				
				// Two ranges of the blow animation are queued, the second 4333.3334 ms after the
				// first.
				pSpr_PurpleFishNumberBlow.QueueTileMapAnimation(currentTime, 0, 34, 12);
				pSpr_PurpleFishNumberBlow.QueueTileMapAnimation(currentTime + 4333.3334f, 35, 52, 12);
				
				currentTime += 750;
				
				pSpr_PurpleFishNum[2].QueueFade(currentTime, 0, 1, 50);
				
				pSpr_PurpleFishNum[2].QueuePlaySound(currentTime, pSample_PurpleFishBubbleAppear[2]);
				
				pSpr_PurpleFishNum[2].QueuePlaySound(currentTime, pSample_CymRoll);
				
				fPurpleNumYScaleTime[2] = currentTime;
			}
			
			// Starts the tally sequence once the third number's actions are done. Worked timeline
			// from a start time t: fades begin at t+1698, the tally fish swaps in at t+3531.33,
			// the tally text fades in at t+4031.33, the bowl is sent off screen at t+6281.33, and
			// the final moves and fades run at t+7219.33.
			if ((m_iPurpleBonusSubGameState == 6) && (pSpr_PurpleFishNum[2].ActionsComplete()))
			{
				pSpr_PurpleCreditsAnim.SetCurrentTile(0);
				
				pSpr_PurpleCreditsAnim.SetMidPosition(pList_SharedBonusCoords[30].Center());
				
				pSpr_PurpleFishTallyLoop.SetMidPosition(pPoint_PurpleFishLanding);
				pSpr_PurpleTallyText.SetMidPosition(pList_SharedBonusCoords[31].Center());
				
				currentTime += 1698;
				
				pSpr_PurpleTallyText.QueueFade(currentTime, 0f, 250f);
				
				pSpr_PurpleMultipliesLineBet.QueueFade(currentTime, 0f, 1f, 250f);
				
				for(int i = 0; i < 3; i++)
				{
					pSpr_PurpleFishNum[i].QueueFade(currentTime, 1, 0, 250);
				}

				pSpr_PurpleFishNumberBlow.QueueFade(currentTime, 1, 0, 50);
				
				pSpr_PurpleFishToTally.QueueFade(currentTime, 0, 1, 50);
				pSpr_PurpleFishToTally.QueueTileMapAnimation(currentTime, 0, 22, 12);
				
				currentTime += 1833.3334f;

				pSpr_PurpleFishToTally.QueueFade(currentTime, 1, 0, 50);

				pSpr_PurpleFishTallyLoop.QueueFade(currentTime, 0, 1, 50);
				pSpr_PurpleFishTallyLoop.QueueStartAnimation(currentTime);

				pSpr_PurpleMultipliesLineBet.QueueFade(currentTime, 1f, 0f, 250);
				
				pSpr_PurpleCreditsAnim.QueueFade(currentTime, 0, 1, 250);
				pSpr_PurpleCreditsAnim.QueueTileMapAnimation(currentTime, 0, 10, 12);
				pSpr_PurpleCreditsAnim.QueuePlaySound(currentTime, pSample_PurpleFishCreditAwards);

				// The text is set at once but shows only through the fade-in queued 500 ms later;
				// m_iBetPerLine < 100 is passed as a flag along with the bet per line.
				pSpr_PurpleTallyText.SetText(PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
				currentTime += 500;
				pSpr_PurpleTallyText.QueueFade(currentTime, 0, 1, 250f);
				pSpr_PurpleTallyText.QueuePlaySound(currentTime, pSample_CymRoll);

				currentTime += 2250;
				
				MoveFishBowlOffScreen(currentTime);
				
				currentTime += 938;

				// All three tally sprites move 0.85 left from wherever they are at this call, and
				// the credits sprite is the one watched in state 7, so its queued actions decide
				// when the bonus ends.
				pSpr_PurpleCreditsAnim.QueueMove(currentTime, AddPoint(pSpr_PurpleCreditsAnim.GetMidPosition(), new PhantomPoint(-0.85f, 0)), new PhantomPoint(0.39f, 0.50f), 50f);
				pSpr_PurpleCreditsAnim.QueueFade(currentTime, 1, 0, 0);

				pSpr_PurpleFishTallyLoop.QueueMove(currentTime, AddPoint(pSpr_PurpleFishTallyLoop.GetMidPosition(), new PhantomPoint(-0.85f, 0)), pPoint_PurpleFishLanding, 50f);
				pSpr_PurpleFishTallyLoop.QueueFade(currentTime, 1, 0, 0);
				pSpr_PurpleFishTallyLoop.QueueStopAnimation(currentTime);

				pSpr_PurpleTallyText.QueueMove(currentTime, AddPoint(pSpr_PurpleTallyText.GetMidPosition(), new PhantomPoint(-0.85f, 0)), new PhantomPoint(0.39f, 0.38f), 50f);
				pSpr_PurpleTallyText.QueueFade(currentTime, 1, 0, 0);
				
				pSpr_PurpleTallyText.QueueFadeOutSound(currentTime, 250, pSample_PurpleFishMusic, false);
				
				m_iPurpleBonusSubGameState = 7;
			}
			
			// Final step: returns to state 0 and hands the win to the bonus stack.
			if ((m_iPurpleBonusSubGameState == 7) && (pSpr_PurpleCreditsAnim.ActionsComplete()))
			{
				m_iPurpleBonusSubGameState = 0;
				
				ResetInfoTexts();
				
				// Enumerable.Last throws InvalidOperationException if m_CurrentBonusStack is
				// empty, so a bonus entry must be on the stack before this state is reached. The
				// win is written before CheckPayoutStatus, so the stack entry already carries it
				// when that call runs.
				m_CurrentBonusStack.Last().line.creditsWon = m_i64BonusWinAmount;
				WinningLineInfo spinningLine = m_CurrentBonusStack.Last().line;
				CheckPayoutStatus();
				// With insta-spins enabled, payline cycling for the bonus line is skipped.
				if(!bInstaSpinsEnabled)
					SetPaylinesToCycle(spinningLine);
			}
			
			// Re-read because currentTime may hold offsets added above; the scaling below needs
			// elapsed real time.
			currentTime = PhantomUtil.PhantomGetTimeMS();

			// Each visible number (fade above 0.1) grows from its reveal time: scale = min(1,
			// elapsed / 1300), e.g. 650 ms gives 0.5. After the ramp its Y scale follows the
			// hidden dummy number's fade level, and its y is shifted by 0.1 - fade/10, so fade 1
			// gives no shift and fade 0.5 gives -0.05.
			if (pSpr_PurpleFishNum[0].GetFadeLevel() > 0.1f)
			{
				if (currentTime - fPurpleNumYScaleTime[0] > 1300)
				{
					pSpr_PurpleFishNum[0].SetYScale(pSpr_PurpleFishDummyNumber[0].GetFadeLevel());
					pSpr_PurpleFishNum[0].SetMidPosition(new PhantomPoint(pSpr_PurpleFishDummyNumber[0].GetMidPosition().x, pSpr_PurpleFishDummyNumber[0].GetMidPosition().y - (0.1f - pSpr_PurpleFishDummyNumber[0].GetFadeLevel()/10f)));
				}
				else
				{
					pSpr_PurpleFishNum[0].SetScale(System.Math.Min(1, (currentTime - fPurpleNumYScaleTime[0]) / 1300));
				}
			}
			
			// The second number ramps over 1200 ms instead of 1300, and it follows the dummy's
			// position only when its own actions are done and the state is 6.
			if (pSpr_PurpleFishNum[1].GetFadeLevel() > 0.1f)
			{
				if (currentTime - fPurpleNumYScaleTime[1] > 1200)
				{
					pSpr_PurpleFishNum[1].SetYScale(pSpr_PurpleFishDummyNumber[1].GetFadeLevel());
					if (pSpr_PurpleFishNum[1].ActionsComplete() && m_iPurpleBonusSubGameState == 6)
					{
						pSpr_PurpleFishNum[1].SetMidPosition(new PhantomPoint(pSpr_PurpleFishDummyNumber[1].GetMidPosition().x, pSpr_PurpleFishDummyNumber[1].GetMidPosition().y - (0.1f - pSpr_PurpleFishDummyNumber[1].GetFadeLevel()/10f)));
					}
				}
				else
				{
					pSpr_PurpleFishNum[1].SetScale(System.Math.Min(1, (currentTime - fPurpleNumYScaleTime[1]) / 1200));
				}
			}
			
			// The third number follows only the dummy's fade for its Y scale, never its position.
			if (pSpr_PurpleFishNum[2].GetFadeLevel() > 0.1f)
			{
				if (currentTime - fPurpleNumYScaleTime[2] > 1300)
				{
					pSpr_PurpleFishNum[2].SetYScale(pSpr_PurpleFishDummyNumber[2].GetFadeLevel());
				}
				else
				{
					pSpr_PurpleFishNum[2].SetScale(System.Math.Min(1, (currentTime - fPurpleNumYScaleTime[2]) / 1300));
				}
			}
		}
		
		/// <summary>
		/// Builds one purple fish bonus entry with zero trigger and transition display times,
		/// marked to show payline info and add a bonus-only payout event. Its line holds the single
		/// symbol -1 with type SPECIFIC_SYMBOLS, and AddBonusToQueue inserts it into the given
		/// queue.
		/// </summary>
		private void AddPurpleFishBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();

			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = GOLDFISH_BONUS_PURPLE;
			bonusInfo.fTimeToShowTriggered = 0;
			bonusInfo.fTimeToTransitionOutOf = 0;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			
			bonusInfo.bNeedsToShowPaylineInfo = true;
			bonusInfo.bAddBonusOnlyPayoutEvent = true;

			bonusInfo.line.AddWinningSymbol(-1);
			bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// pList_SharedBonusCoords must already be filled up to index 31. The off-screen and
		/// landing points share x 0.5 and are shifted down by mobileYPixelOffset/720; the three
		/// number end points take shared coordinates 26, 25 and 27 in that order.
		/// </summary>
		private void InitPurpleFishBonusCoords()
		{
			pPoint_PurpleFishOffScreen = new PhantomPoint(0.5f, -0.1f + (mobileYPixelOffset/720f));
			pPoint_PurpleFishLanding = new PhantomPoint(0.5f, 0.45f + (mobileYPixelOffset/720f));
			pPoint_PurpleFishTally = pList_SharedBonusCoords[31].Center();
			pPoint_PurpleFishNumStart = pList_SharedBonusCoords[28].Center();
			pPoint_NumEnd[0] = pList_SharedBonusCoords[26].Center();
			pPoint_NumEnd[1] = pList_SharedBonusCoords[25].Center();
			pPoint_NumEnd[2] = pList_SharedBonusCoords[27].Center();
			pPoint_PurpleFishSecondPoint = AveragePoint(pPoint_PurpleFishNumStart, new PhantomPoint(0.75f, 0.65f + (mobileYPixelOffset/720f)));
		}

		/// <summary>
		/// Loads the "times line bet" overlay from jsonData against a 1280x720 design size.
		/// </summary>
		private void InitPurpleFishBonusTextures()
		{
			int designWidth = 1280;
			int designHeight = 720;
			
			pTexture_PurpleMultipliesLineBet = new PhantomTexture(jsonData, "TimesLineBet", designWidth, designHeight);
		}

		/// <summary>
		/// Loads the five purple fish frame sets; the tally loop set is wrapped into an animating
		/// map next, so this must run first.
		/// </summary>
		private void InitPurpleFishBonusTileMaps()
		{
			int designWidth = 1280;
			int designHeight = 720;
			
			pTilemap_PurpleFishEnters = new PhantomTileMap(jsonData, "PurpleFishEnters_", designWidth, designHeight);
			pTilemap_PurpleFishNumberBlow = new PhantomTileMap(jsonData, "PurpleFishNumberBlow_", designWidth, designHeight);
			pTilemap_PurpleFishToTally = new PhantomTileMap(jsonData, "PurpleFishToTally_", designWidth, designHeight);
			pTilemap_PurpleFishTallyLoop = new PhantomTileMap(jsonData, "PurpleFishTallyLoop_", designWidth, designHeight);
			pTilemap_PurpleCreditsTally = new PhantomTileMap(jsonData, "BonusCredits_", designWidth, designHeight);
		}

		/// <summary>
		/// Wraps the tally loop frames with a max of 10 and an animation rate of 16.
		/// </summary>
		private void InitPurpleFishBonusAnimatingTileMaps()
		{
			pAnimTileMap_PurplefishTallyLoop = new AnimatingTileMap(pTilemap_PurpleFishTallyLoop, pTilemap_PurpleFishTallyLoop, 0, 0, 10, 16.0f);
		}

		/// <summary>
		/// Needs the coordinates from InitPurpleFishBonusCoords and every texture and tile map
		/// above. Only the entry sprite starts fully visible, at the off-screen point; every other
		/// sprite starts at fade 0.
		/// </summary>
		private void InitPurpleFishBonusSprites()
		{
			// Sprite for purplefishenters.json that resembles Fish entering Bowl
			pSpr_PurpleFishEnters = new PhantomSprite(pTilemap_PurpleFishEnters);
			pSpr_PurpleFishEnters.SetMidPosition(pPoint_PurpleFishOffScreen);
			pSpr_PurpleFishEnters.SetFadeLevel(1);
			
			pSpr_PurpleFishNumberBlow = new PhantomSprite(pTilemap_PurpleFishNumberBlow);
			pSpr_PurpleFishNumberBlow.SetMidPosition(pPoint_PurpleFishLanding);
			pSpr_PurpleFishNumberBlow.SetFadeLevel(0);
			
			pSpr_PurpleFishToTally = new PhantomSprite(pTilemap_PurpleFishToTally);
			pSpr_PurpleFishToTally.SetMidPosition(pPoint_PurpleFishLanding);
			pSpr_PurpleFishToTally.SetFadeLevel(0);
			
			pSpr_PurpleFishTallyLoop = new PhantomSprite(pAnimTileMap_PurplefishTallyLoop);
			pSpr_PurpleFishTallyLoop.SetMidPosition(pPoint_PurpleFishLanding);
			pSpr_PurpleFishTallyLoop.SetFadeLevel(0);
			
			// Three visible number sprites start tiny (scale 0.1) at the number start point; each
			// has a paired dummy in a different font whose fade and position drive the visible
			// one's later scaling.
			for (int i = 0; i < 3; i++)
			{
				pSpr_PurpleFishNum[i] = new PhantomSprite("", pFontPurpleFish);
				pSpr_PurpleFishNum[i].SetMidPosition(pPoint_PurpleFishNumStart);
				pSpr_PurpleFishNum[i].SetFadeLevel(0);
				pSpr_PurpleFishNum[i].SetScale(0.1f);
				
				pSpr_PurpleFishDummyNumber[i] = new PhantomSprite("", pFontLargeTallyNumbers);
			}
			
			pSpr_PurpleTallyText = new PhantomSprite("", pFontBowlDigits);
			pSpr_PurpleTallyText.SetFadeLevel(0);
			pSpr_PurpleTallyText.SetMidPosition(pList_SharedBonusCoords[31].Center());
			// Tally text is limited to the width of shared coordinate 30, the same rectangle the
			// credits animation moves to in state 6.
			pSpr_PurpleTallyText.SetDrawWithinWidth(pList_SharedBonusCoords[30].w);
			
			pSpr_PurpleMultipliesLineBet = new PhantomSprite(pTexture_PurpleMultipliesLineBet);
			pSpr_PurpleMultipliesLineBet.SetFadeLevel(0);
			pSpr_PurpleMultipliesLineBet.SetMidPosition(pList_SharedBonusCoords[29].Center());
			
			pSpr_PurpleCreditsAnim = new PhantomSprite(pTilemap_PurpleCreditsTally);
			pSpr_PurpleCreditsAnim.SetFadeLevel(0);
			pSpr_PurpleCreditsAnim.SetMidPosition(pList_SharedBonusCoords[32].Center());
			pSpr_PurpleCreditsAnim.SetScale(0.85f);
		}

		/// <summary>
		/// Order matters: textures, then tile maps, then the animating tile map that wraps one of
		/// them, then sprites that use all of these.
		/// </summary>
		private void InitPurpleFishBonusGraphics()
		{
			InitPurpleFishBonusTextures();
			InitPurpleFishBonusTileMaps();
			InitPurpleFishBonusAnimatingTileMaps();
			InitPurpleFishBonusSprites();
		}

		/// <summary>
		/// Each sprite is updated right before it is drawn so its queued actions advance each
		/// frame. The dummy numbers are updated but never drawn; their fades only feed
		/// UpdatePurpleFishBonus.
		/// </summary>
		public void RenderPurpleFishBonus()
		{
			pSpr_PurpleFishEnters.Update();
			pSpr_PurpleFishEnters.Draw();
			
			for (int i = 0; i < 3; i++)
			{
				pSpr_PurpleFishNum[i].Update();
				pSpr_PurpleFishNum[i].Draw();
				pSpr_PurpleFishDummyNumber[i].Update();
			}
			
			pSpr_PurpleFishNumberBlow.Update();
			pSpr_PurpleFishNumberBlow.Draw();
			
			pSpr_PurpleFishTallyLoop.Update();
			pSpr_PurpleFishTallyLoop.Draw();
			
			pSpr_PurpleFishToTally.Update();
			pSpr_PurpleFishToTally.Draw();
			
			pSpr_PurpleCreditsAnim.Update();
			pSpr_PurpleCreditsAnim.Draw();
			
			pSpr_PurpleMultipliesLineBet.Update();
			pSpr_PurpleMultipliesLineBet.Draw();
			
			pSpr_PurpleTallyText.Update();
			pSpr_PurpleTallyText.Draw();
		}

		/// <summary>
		/// Grayed "unpicked" textures use indices 0 to 5 for gold, red, purple, blue, green and
		/// turtle, the same order as the character tile maps below.
		/// </summary>
		private void InitFishFoodBonusTextures()
		{
			int designWidth = 1280;
			int designHeight = 720;
			
			pTextureUnpickedFoods[0] = new PhantomTexture(jsonData, "GoldGray", designWidth, designHeight);
			pTextureUnpickedFoods[1] = new PhantomTexture(jsonData, "RedGray", designWidth, designHeight);
			pTextureUnpickedFoods[2] = new PhantomTexture(jsonData, "PurpleGray", designWidth, designHeight);
			pTextureUnpickedFoods[3] = new PhantomTexture(jsonData, "BlueGray", designWidth, designHeight);
			pTextureUnpickedFoods[4] = new PhantomTexture(jsonData, "GreenGray", designWidth, designHeight);
			pTextureUnpickedFoods[5] = new PhantomTexture(jsonData, "TurtleGray", designWidth, designHeight);
			
			pTextureFishFoodIcon = new PhantomTexture(jsonData, "FishFoodIcon", designWidth, designHeight);
			pTextureFishFoodShadow = new PhantomTexture(jsonData, "FishFoodIconShadow", designWidth, designHeight);
			pTextureCharacterHighlighter = new PhantomTexture(jsonData, "SidebarHighlight", designWidth, designHeight);
			
			pTextureFishFoodMeters[0] = new PhantomTexture(jsonData, "TotalBetMeter", designWidth, designHeight);
			pTextureFishFoodMeters[1] = new PhantomTexture(jsonData, "BonusWonMeter", designWidth, designHeight);
			
			pTexturePickATurtle = new PhantomTexture(jsonData, "PickATurtleOverlay", designWidth, designHeight);
			pTextureTurtleGray = new PhantomTexture(jsonData, "TurtleGrayed", designWidth, designHeight);
		}

		private void InitFishFoodBonusTileMaps()
		{
			int designWidth = 1280;
			int designHeight = 720;
			
			// One scatter tile map is shared by all five trigger animation sprites.
			pTileMap_FishFoodBonusTriggerAnims = new PhantomTileMap(jsonData, "Scatter_", designWidth, designHeight);
			
			// The first index is the character (0 to 4) and the second chooses the normal pay
			// animation (0) or the "pay again" one (1).
			pTilemapCharacters[0, 0] = new PhantomTileMap(jsonData, "GoldPay_", designWidth, designHeight);
			pTilemapCharacters[1, 0] = new PhantomTileMap(jsonData, "RedPay_", designWidth, designHeight);
			pTilemapCharacters[2, 0] = new PhantomTileMap(jsonData, "PurplePay_", designWidth, designHeight);
			pTilemapCharacters[3, 0] = new PhantomTileMap(jsonData, "BluePay_", designWidth, designHeight);
			pTilemapCharacters[4, 0] = new PhantomTileMap(jsonData, "GreenPay_", designWidth, designHeight);
			
			pTilemapCharacters[0, 1] = new PhantomTileMap(jsonData, "GoldPayAgain_", designWidth, designHeight);
			pTilemapCharacters[1, 1] = new PhantomTileMap(jsonData, "RedPayAgain_", designWidth, designHeight);
			pTilemapCharacters[2, 1] = new PhantomTileMap(jsonData, "PurplePayAgain_", designWidth, designHeight);
			pTilemapCharacters[3, 1] = new PhantomTileMap(jsonData, "BluePayAgain_", designWidth, designHeight);
			pTilemapCharacters[4, 1] = new PhantomTileMap(jsonData, "GreenPayAgain_", designWidth, designHeight);
			
			// Ten animating maps, one per character and variant; the "again" variant gets a max
			// one higher (20 instead of 19).
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 2; j++)
				{
					pAnimCharacters[i, j] = new AnimatingTileMap(
						pTilemapCharacters[i, j],
						pTilemapCharacters[i, j],
						0,
						0,
						19 + j,    // max
						16.0f // AnimationRate
					);
				}
			}
			
			// Index 6 is the windup animation that all 25 pick sprites start with.
			pTilemapPickemAnims[0] = new PhantomTileMap(jsonData, "Gold_", designWidth, designHeight);
			pTilemapPickemAnims[1] = new PhantomTileMap(jsonData, "Red_", designWidth, designHeight);
			pTilemapPickemAnims[2] = new PhantomTileMap(jsonData, "Purple_", designWidth, designHeight);
			pTilemapPickemAnims[3] = new PhantomTileMap(jsonData, "Blue_", designWidth, designHeight);
			pTilemapPickemAnims[4] = new PhantomTileMap(jsonData, "Green_", designWidth, designHeight);
			pTilemapPickemAnims[5] = new PhantomTileMap(jsonData, "Turtle_", designWidth, designHeight);
			pTilemapPickemAnims[6] = new PhantomTileMap(jsonData, "Windup_", designWidth, designHeight);
			
			pTilemapTurtle[0] = new PhantomTileMap(jsonData, "TurtleIdleLoop_", designWidth, designHeight);
			pTilemapTurtle[1] = new PhantomTileMap(jsonData, "TurtleSpin_", designWidth, designHeight);
			pTilemapTurtle[2] = new PhantomTileMap(jsonData, "GoldTurtleIdle_", designWidth, designHeight);
			pTilemapTurtle[3] = new PhantomTileMap(jsonData, "GoldTurtleSpin_", designWidth, designHeight);
			
			// Indices 0 and 2 are idle loops with max 7; 1 and 3 are spins with max 27 created
			// with extra arguments false, 0, 0, 0.
			pAnimTurtles[0] = new AnimatingTileMap(pTilemapTurtle[0], pTilemapTurtle[0], 0, 0, 7, 16.0f);
			pAnimTurtles[1] = new AnimatingTileMap(pTilemapTurtle[1], pTilemapTurtle[1], 0, 0, 27, 16.0f, false, 0, 0, 0);
			pAnimTurtles[2] = new AnimatingTileMap(pTilemapTurtle[2], pTilemapTurtle[2], 0, 0, 7, 16.0f);
			pAnimTurtles[3] = new AnimatingTileMap(pTilemapTurtle[3], pTilemapTurtle[3], 0, 0, 27, 16.0f, false, 0, 0, 0);
		}

		/// <summary>
		/// Depends on the fish food textures and tile maps, and on the position helper methods;
		/// pick and turtle buttons start disabled.
		/// </summary>
		private void InitFishFoodBonusSprites()
		{
			int designWidth = 1280;
			int designHeight = 720;
			
			// Dummy graphic for PickemEvent's SoundSyncSprite 
			pSprFFSoundDummy = new PhantomSprite("", pFontArialBoldYellow);
			
			int i = 0;
			for (; i < 5; i++)
			{
				pSprBonusTriggerAnimations[i] = new PhantomSprite(pTileMap_FishFoodBonusTriggerAnims);
				pSprBonusTriggerAnimations[i].SetFadeLevel(0);
			}
			
			pSprFishFoodParticle = new PhantomSprite(psFishFoodParticle);
			pSprFishFoodParticle.SetMidPositionXY(0.5f, 0.25f);
			
			pSprFishFoodBackground = new PhantomSprite(new PhantomTexture(jsonData, "FishFoodBackground", designWidth, designHeight));
			pSprFishFoodBackground.SetMidPositionXY(0.5f, 0.4318182f);
			pSprFishFoodBackground.SetFadeLevel(0);
			
			i = 0;
			for (; i < 5; i++)
			{
				pSprCharacters[i] = new PhantomSprite(pAnimCharacters[i, 0]);
				pSprCharacters[i].SetMidPosition(GetFishFoodAvatarMidPos(i));
				pSprCharacters[i].SetFadeLevel(0);
			}
			
			// After the loop above i equals 5, so the turtle avatar uses avatar position 5, drawn
			// at half scale from the idle turtle frames.
			pSprCharacters[5] = new PhantomSprite(pTilemapTurtle[0]);
			pSprCharacters[5].SetMidPosition(GetFishFoodAvatarMidPos(i));
			pSprCharacters[5].SetFadeLevel(0);
			pSprCharacters[5].SetScale(0.5f);
			
			// Builds a 6 by 4 grid of pick indicators (24 icons). Every slot except turtle slot 3
			// also gets a shadow in pListSprUnpickedPrizeHighlights, so that list gets 23 entries.
			i = 0;
			int j;
			for (; i < 6; i++)
			{
				j = 0;
				for (; j < 4; j++)
				{
					pSprPickedPrizeHighlights[i, j] = new PhantomSprite(pTextureFishFoodIcon);
					pSprPickedPrizeHighlights[i, j].SetMidPosition(GetFishFoodSuccessfulPickIndicatorMidPos(i, j));
					pSprPickedPrizeHighlights[i, j].SetFadeLevel(0);
					
					// No shadow for the turtle's 2x slot
					if (i == 5 && j == 3)
						continue;
					
					PhantomSprite sprShadow = new PhantomSprite(pTextureFishFoodShadow);
					sprShadow.SetMidPosition(GetFishFoodSuccessfulPickIndicatorMidPos(i, j));
					sprShadow.SetFadeLevel(0);
					pListSprUnpickedPrizeHighlights.Add(sprShadow);
				}
			}
			
			// Twenty-five pick cells. Each button's hit rectangle is 0.0546875 by 0.104166664,
			// centred 0.01171875 left of and 0.034722224 below the sprite's mid position, and
			// calls HandleFishFoodPick.
			i = 0;
			for (; i < 25; i++)
			{
				pSprPickemAnimations[i] = new PhantomSprite(pTilemapPickemAnims[6]);
				pSprPickemAnimations[i].SetMidPosition(GetFishFoodPickemMidPos(i));
				pSprPickemAnimations[i].SetFadeLevel(0);
				
				PhantomPoint btnCenterPoint = GetFishFoodPickemMidPos(i);
				btnCenterPoint.x -= 0.01171875f;
				btnCenterPoint.y += 0.034722224f;
				
				PhantomRect btnRect = PhantomUtil.CreateRectFromCenterCoord(btnCenterPoint.x, btnCenterPoint.y, 0.0546875f, 0.104166664f);
				
				pButtonsFishFoodPicks[i] = new PhantomButton(btnRect, btnRect, null, null, null, null);
				pButtonsFishFoodPicks[i].SetEnabled(false);
				pButtonsFishFoodPicks[i].buttonEventHandler = HandleFishFoodPick;
			}
			
			i = 0;
			for (; i < 5; i++)
			{
				pSprCharacterHighlighter[i] = new PhantomSprite(pTextureCharacterHighlighter);
				pSprCharacterHighlighter[i].SetMidPosition(GetSideBarHighlighterMidPos(i));
				pSprCharacterHighlighter[i].SetFadeLevel(0);
			}
			
			// For each of the five characters, "1x" and "2x" labels sit on indicator slots 2 and
			// 3, and a prize text limited to width 0.078125 goes beside them.
			i = 0;
			for (; i < 5; i++)
			{
				j = 0;
				for (; j < 2; j++)
				{
					pSpr1xOr2x[i, j] = new PhantomSprite((j + 1).ToString() + "x", pFontArialBoldYellow);
					pSpr1xOr2x[i, j].SetFadeLevel(0);
					pSpr1xOr2x[i, j].SetMidPosition(GetFishFoodSuccessfulPickIndicatorMidPos(i, j + 2));
				}
				
				pSprFishPrizeTexts[i] = new PhantomSprite("", pFontDigitsTeal);
				pSprFishPrizeTexts[i].SetFadeLevel(0);
				pSprFishPrizeTexts[i].SetMidPosition(GetFishFoodPrizeTextMidPos(i));
				pSprFishPrizeTexts[i].SetDrawWithinWidth(0.078125f);
			}
			
			// Two meters: index 0 uses the total-bet texture and index 1 the bonus-won texture.
			pSprFishFoodMeters[0] = new PhantomSprite(pTextureFishFoodMeters[0]);
			pSprFishFoodMeters[0].SetMidPositionXY(0.49609375f, 0.7465278f);
			pSprFishFoodMeters[0].SetFadeLevel(0);
			
			pSprFishFoodMeters[1] = new PhantomSprite(pTextureFishFoodMeters[1]);
			pSprFishFoodMeters[1].SetMidPositionXY(0.6683594f, 0.74722224f);
			pSprFishFoodMeters[1].SetFadeLevel(0);
			
			// Both meter texts start as "0"; text 1 is later bound to the winnings accumulator.
			i = 0;
			for (; i < 2; i++)
			{
				pSprMeterTexts[i] = new PhantomSprite("0", pFontCreditMeter);
				pSprMeterTexts[i].SetFadeLevel(0);
				pSprMeterTexts[i].SetMidPosition(GetFishFoodMeterTextMidPos(i));
			}
			
			// Three turtles, each with idle, spin and gray sprites, a prize text and a pick button
			// 0.15625 by 0.18055555 that calls HandleTurtlePick. All three idle sprites share one
			// AnimatingTileMap instance, and the gray sprite sits at the same point as the idle
			// one.
			i = 0;
			for (; i < 3; i++)
			{
				pSprPickemTurtles[i] = new PhantomSprite(pAnimTurtles[0]);
				pSprPickemTurtles[i].SetMidPosition(GetTurtlePickemMidPos(i));
				pSprPickemTurtles[i].SetFadeLevel(0);
				
				pSprPickemSpinTurtles[i] = new PhantomSprite(pAnimTurtles[1]);
				pSprPickemSpinTurtles[i].SetMidPosition(GetTurtleSpinMidPos(i));
				pSprPickemSpinTurtles[i].SetFadeLevel(0);
				
				pSprGrayTurtles[i] = new PhantomSprite(pTextureTurtleGray);
				pSprGrayTurtles[i].SetMidPosition(GetTurtlePickemMidPos(i));
				pSprGrayTurtles[i].SetFadeLevel(0);
				
				pSprTurtlePrizeTexts[i] = new PhantomSprite("", pFontDigitsGold);
				pSprTurtlePrizeTexts[i].SetFadeLevel(0);
				pSprTurtlePrizeTexts[i].SetMidPosition(GetTurtlePrizeTextMidPos(i));
				pSprTurtlePrizeTexts[i].SetDrawWithinWidth(0.15625f);
				
				PhantomPoint temp = GetTurtlePickemMidPos(i);
				PhantomRect temp1 = PhantomUtil.CreateRectFromCenterCoord(temp.x, temp.y, 0.15625f, 0.18055555f);
				
				pButtonsTurtlePicks[i] = new PhantomButton(temp1, temp1, null, null, null, null);
				pButtonsTurtlePicks[i].SetEnabled(false);
				pButtonsTurtlePicks[i].buttonEventHandler = HandleTurtlePick;
			}
			
			pSprPickATurtle = new PhantomSprite(pTexturePickATurtle);
			pSprPickATurtle.SetMidPositionXY(0.57773435f, 0.14305556f);
			pSprPickATurtle.SetFadeLevel(0);
		}

		private void InitFishFoodBonusButtons()
		{
		}

		/// <summary>
		/// Needs pSprMeterTexts[1], so it must run after InitFishFoodBonusSprites.
		/// </summary>
		private void InitFishFoodBonusCreditAccumulators()
		{
			pCredAccPickemWinnings = new CreditAccumulator(pSprMeterTexts[1]);
		}

		private void InitFishFoodBonusCoords()
		{
		}

		/// <summary>
		/// Sprites need the textures and tile maps, and the credit accumulator needs the sprites,
		/// so this order must be kept.
		/// </summary>
		private void InitFishFoodBonusGraphics()
		{
			InitFishFoodBonusTextures();
			InitFishFoodBonusTileMaps();
			InitFishFoodBonusSprites();
			InitFishFoodBonusButtons();

			InitFishFoodBonusCreditAccumulators();
		}

		/// <summary>
		/// Prepares a new fish food round: reshuffles the grid in the math model, zeros the six
		/// per-prize pick counts, empties the unpicked and cheat sprite lists, and resets winnings.
		/// pCredAccPickemWinnings is created in InitFishFoodBonusGraphics, so that must run before
		/// the first reset; the shadow list built at init is not cleared here.
		/// </summary>
		public void ResetFishFoodBonusVariables()
		{
			mathModel.ShuffleFishFoodGrid();
			
			for (int i = 0; i < 6; i++)
			{
				iNumberOfPrizesPicked[i] = 0;
			}

			pListSprUnpickedFishFoods.Clear();
			pListSprCheat.Clear();
			
			pCredAccPickemWinnings.Reset();
		}
	}
}
