/*
 * Runs the big-win and five-of-a-kind celebrations, the caterpillar bonus cutscene and the idle
 * animations shown between spins. Most work is done by queueing timed actions (fades, tile-map
 * frame ranges, moves, sounds) on sprites at absolute millisecond times. A running fTime starts at
 * PhantomGetTimeMS and is advanced by frame counts divided by a frame rate. Dummy timer sprites
 * hold one no-op action, and UpdateIdleAnims polls for its completion to decide when Alice turns
 * or another character appears. The idle flags and iActiveChar carry state between polls, and
 * FadeOutIdleAnims resets them whenever a celebration or bonus takes the screen.
 */
using System;


using UnityEngine;

using Random = UnityEngine.Random;

namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
	public partial class AliceMadTeaPartySlotGame : OBDERELFiveReelSlotGame
	{

		/// <summary>
		/// Picks the artwork by comparing the total win with the total bet (bet per line times
		/// paylines bet). Example: with a bet of 2 on 20 lines the total bet is 40, so a win of
		/// 1200 (30x) gives BigWin and a win of 4001 gives SuperBigWin. A win of 25x or less leaves
		/// bigWinDrawable as it was, but the flags below are still set.
		/// </summary>
		public override void BigWinHelperMethod()
		{
			int iWidth = 1280;
			int iHeight = 720;
			
			float fTime = PhantomUtil.PhantomGetTimeMS();
			FadeOutIdleAnims(fTime);
			
			// The 100L literal makes the product a long, so a large bet cannot overflow int before
			// the comparison.
			if(GetTotalWinAmount() > 100L * m_iBetPerLine * m_iPaylinesBetCount)
			{
				bigWinDrawable = new PhantomTexture(jsonData, "SuperBigWin", iWidth, iHeight);
			}
			else if(GetTotalWinAmount() > 25L * m_iBetPerLine * m_iPaylinesBetCount)
			{
				bigWinDrawable = new PhantomTexture(jsonData, "BigWin", iWidth, iHeight);
			}
			bigWinDrawRect = PhantomUtil.CreateRectFromCenterCoord(.5f, .15f, .75f, 80.0f/300.0f);
			bShowingBigWin = true;
			bigWinTimer = PhantomUtil.PhantomGetTimeMS();
			bigWinSoundDone = false;
		}
		
		public override float GetBigWinSoundDuration()
		{
			return 0.0f;
		}

		/// <summary>
		/// Runs the normal payout first, then in insta-spin mode broadcasts the bonus-ended event.
		/// iAMTPBonusToTrigger 1 sends 11, 2 sends 12, and any other value sends -1.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
		{
			base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
			
			if(bInstaSpinsEnabled)
			{
				int iBonusToNotify = -1;
				if(iAMTPBonusToTrigger == 1)
				{
					iBonusToNotify = 11;
				}
				else if(iAMTPBonusToTrigger == 2)
				{
					iBonusToNotify = 12;
				}
				
				SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(GetTotalWinAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, iBonusToNotify));
			}
		}

		/// <summary>
		/// At 12 frames per second one frame is about 83.3 ms, so 34 frames last about 2833 ms. The
		/// grow phase is the first 15% of that, about 425 ms. During it the sprite scales from 0
		/// toward a 1.25 peak before settling at 1.0. The fade-out is queued to start 100 ms before
		/// the end, at about ct + 2733 ms.
		/// </summary>
		public override void StartFiveOfAKindAnim()
		{
			float ct = PhantomUtil.PhantomGetTimeMS();
			float s_anim_time = 1000.0f / 12.0f;
			float fiveOfAKindAnimTime = s_anim_time*34;
			float fiveOfAKindAnimMaxGrowTime = fiveOfAKindAnimTime - fiveOfAKindAnimTime*.85f;
			
			PhantomTexture fiveOfAKindTexture = new PhantomTexture(jsonData, "FiveOfAKind", 1280, 720);
			fiveOfAKindSprite = new PhantomSprite(fiveOfAKindTexture);
			fiveOfAKindSprite.SetMidPosition(fiveOfAKindAnimCoord);
			
			fiveOfAKindSample = pSample_FiveOfAKind;
			
			fiveOfAKindSprite.SetVisible(true);
			
			fiveOfAKindSprite.SetScale(0.0f);
			fiveOfAKindSprite.QueueScaleBounce(ct, ct + fiveOfAKindAnimTime, ct+fiveOfAKindAnimMaxGrowTime, 0.0f, 1.0f, 1.25f, 3);
			fiveOfAKindSprite.QueuePlaySound(ct, fiveOfAKindSample);
			
			FadeOutIdleAnims(ct);
			fiveOfAKindSprite.QueueFadeFromCurrent(ct+fiveOfAKindAnimTime-100.0f, 0.0f, 100.0f);
			fiveOfAKindSample.Play();
		}

		/// <summary>
		/// Clearing the queue first drops any pending scale, fade or sound actions, so none of them
		/// run after the sprite is hidden. Uses the sprite and sample assigned in
		/// StartFiveOfAKindAnim.
		/// </summary>
		public override void StopFiveOfAKindAnim()
		{
			fiveOfAKindSprite.ClearActionsQueue();
			fiveOfAKindSprite.SetVisible(false);
			fiveOfAKindSample.SetFadeOut(100.0f);
			
			PostFiveOfAKind();
		}

		private void AddCaterpillarBonusRoundToQueue(PhantomArrayList<BonusInformation> theQueue)
		{

		}

		/// <summary>
		/// Each sprite starts at fade level 0, so nothing shows until TriggerCaterpillarBonus fades
		/// it in.
		/// </summary>
		private void InitCaterpillarGraphics()
		{
			int iWidth = 1280;
			int iHeight = 720;

			pTexture_CaterpillarBackground = new PhantomTexture(jsonData, "CaterpillarBackground", iWidth, iHeight);
			pSprite_CaterpillarBackground = new PhantomSprite(pTexture_CaterpillarBackground);
			pSprite_CaterpillarBackground.SetMidPosition(pPoint_BackdropLocation);
			pSprite_CaterpillarBackground.SetFadeLevel(0.0f);


			// Tile index follows array order, so tile 0 is "2x" and tile 10 is "20x".
			// TriggerCaterpillarBonus reveals tiles 0 through the target multiplier in turn, so
			// this order fixes which label each index shows.
			String[] iMultipliers = {"2x", "3x", "4x", "5x", "6x", "7x", "8x", "9x", "10x", "15x", "20x"};
			pTilemap_CaterpillarMultiplier = new PhantomTileMap(jsonData, iMultipliers, iWidth, iHeight, 1.0f, 1.0f);
			pSprite_CaterpillarMultiplier = new PhantomSprite(pTilemap_CaterpillarMultiplier);
			pSprite_CaterpillarMultiplier.SetFadeLevel(0.0f);
			pSprite_CaterpillarMultiplier.SetMidPosition(0.52960527f, 0.11504425f);

			pTilemap_Caterpillar = new PhantomTileMap(jsonData, "CaterpillarBonus_", iWidth, iHeight, 1.0f, 1.0f);
			pSprite_Caterpillar = new PhantomSprite(pTilemap_Caterpillar);
			pSprite_Caterpillar.SetFadeLevel(0.0f);
			pSprite_Caterpillar.SetMidPositionXY(0.5f, 30.0f/220.0f);
		}

		/// <summary>
		/// The returned value serves as both the last loop index and the final multiplier tile
		/// index in TriggerCaterpillarBonus.
		/// </summary>
		private int GetCaterpillarMultiplier()
		{
			return mathModel.GetCatepillarMultiplier();
		}

		/// <summary>
		/// Flags and the target multiplier are set, and storyboard music stops, even in insta-spin
		/// mode; only the animation is skipped there. Timeline: a white flash for 500 ms while the
		/// bonus music loops, then the background appears instantly under the fading white. The
		/// caterpillar plays frames 0–32, then one reveal step runs per multiplier tile. After a 3
		/// s hold the exit plays.
		/// </summary>
		private void TriggerCaterpillarBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			bCaterpillarIsGoingToTriggerBonus = false;
			bCaterpillarHasTriggeredBonus = true;
			
			bNeedsToUseCaterpillarMultiplier = true;
			iCaterpillarTargetMultiplier = GetCaterpillarMultiplier();
			
			StopStoryboardMusic();

			if(!bInstaSpinsEnabled)
			{
				pSprite_WhiteBackdrop.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
				FadeOutIdleAnims(fTime);
				
				pSprite_DummySoundController.QueuePlaySound(fTime, pSample_CaterpillarMusic, true);
				
				fTime += 500.0f;
				
				pSprite_WhiteBackdrop.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
				pSprite_CaterpillarBackground.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				
				fTime += 500.0f;
				
				pSprite_Caterpillar.SetCurrentTile(0);
				pSprite_Caterpillar.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				
				int iTile;
				// All frame timings below are derived from this rate. For example, at 20 fps the
				// 33 intro frames take 1650 ms.
				float fProgression = fIdleFrameRate;
				
				pSprite_Caterpillar.QueueTileMapAnimation(fTime, 0, 32, fProgression);
				fTime += (33.0f * 1000.0f) / fProgression;
				
				pSprite_DummySoundController.QueuePlaySound(fTime, pSample_CaterpillarDrumRoll, true);
				
				// Sets the multiplier sprite to tile 0 ahead of the loop. It stays invisible until
				// the first reveal fades it in.
				pSprite_CaterpillarMultiplier.QueueTileMapAnimation(fTime, 0, 0, fProgression);
				
				// The bound is inclusive, so a target of 3 runs four steps and shows tiles 0, 1,
				// 2, 3 in turn. Each step advances 27 frames' worth of time: 22 before the reveal
				// and 5 after.
				for(iTile=0; iTile<=iCaterpillarTargetMultiplier; iTile++)
				{
					pSprite_Caterpillar.QueueTileMapAnimation(fTime, 33, 60, fProgression);
					
					pSprite_DummySoundController.QueuePlaySound(fTime + 250.0f, pSample_CaterpillarHookahBubbles);
					pSprite_DummySoundController.QueuePlaySound(fTime + 750.0f, pSample_CaterpillarInhaleExhale);
					
					// Only the final step gives the caterpillar dummy timer its action, so that
					// timer's completion marks the start of the last reveal.
					if(iTile == iCaterpillarTargetMultiplier)
					{
						pSprite_CaterpillarDummyTimer.QueueDummyAction(fTime, 1.0f);
					}
					
					fTime += (22.0f * 1000.0f) / fProgression;
					
					pSprite_CaterpillarMultiplier.QueueTileMapAnimation(fTime, iTile, iTile, fProgression);
					pSprite_CaterpillarMultiplier.QueueScale(fTime, 0.0f, 1.0f, 500.0f);
					pSprite_CaterpillarMultiplier.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
					pSprite_DummySoundController.QueuePlaySound(fTime, pSample_CaterpillarMultiplier);
					
					fTime += (5.0f * 1000.0f) / fProgression;
				}
				
				// Holds the final multiplier for 3 s, then plays exit frames 61–71 while the drum
				// roll fades over 250 ms.
				fTime += 3000.0f;
				pSprite_Caterpillar.QueueTileMapAnimation(fTime, 61, 71, fProgression);
				
				pSprite_DummySoundController.QueuePlaySound(fTime, pSample_CaterpillarDisappearsStinger);
				pSprite_DummySoundController.QueueFadeOutSound(fTime, 250.0f, pSample_CaterpillarDrumRoll, false);
				
				fTime += (12.0f * 1000.0f) / fProgression;
				
				// Hides the caterpillar once the exit frames finish and fades the looping music
				// over 500 ms.
				pSprite_Caterpillar.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
				pSprite_DummySoundController.QueueFadeOutSound(fTime, 0.5f * 1000.0f, pSample_CaterpillarMusic, false);
			}
		}

		/// <summary>
		/// Polled repeatedly. The check that clears the character flag runs before the spawn check,
		/// so a finished character can be replaced in the same pass. Nothing past the first check
		/// acts while bIdleAliceIsPresent is false.
		/// </summary>
		private void UpdateIdleAnims()
		{
			if(bIdleAliceNeedsToAppear)
			{
				AliceAppears();
			}
			
			if(bIdleAliceIsPresent &&
			   !bIdleBonusCharIsPresent &&
			   pSprite_IdleAliceDummyTimer.ActionsComplete())
			{
				AliceTurnHead();
			}
			
			if(CheckCharsForActionsComplete())
			{
				bIdleBonusCharIsPresent = false;
			}
			
			if(bIdleAliceIsPresent &&
			   !bIdleBonusCharIsPresent &&
			   pSprite_IdleOtherDummyTimer.ActionsComplete())
			{
				RandomIdleCharAppears();
			}
			
			if(bIdleAliceIsPresent &&
			   bIdleBonusCharIsPresent &&
			   pSprite_IdleAliceTurn.ActionsComplete())
			{
				AliceTurnHeadToChar();
			}
		}
		
		/// <summary>
		/// The entrance plays 13 frames, then hands over to the turn sprite at tile 0. Integer
		/// Random.Range excludes its maximum, so the first head turn comes 5–10 s later. The first
		/// character appears a further 2–5 s after that, 7–15 s after the entrance ends.
		/// </summary>
		private void AliceAppears()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			bIdleAliceNeedsToAppear = false;
			bIdleAliceIsPresent = true;
			
			pSprite_IdleAliceEnter.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_IdleAliceEnter.QueueTileMapAnimation(fTime, 0, 12, fIdleFrameRate);
			
			fTime += (13.0f * 1000.0f) / fIdleFrameRate;
			
			pSprite_IdleAliceEnter.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			pSprite_IdleAliceTurn.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_IdleAliceTurn.SetCurrentTile(0);
			
			fTime += 1000.0f * Random.Range(5, 11);
			pSprite_IdleAliceDummyTimer.QueueDummyAction(fTime, 1.0f);
			
			fTime += 1000.0f * Random.Range(2, 6);
			pSprite_IdleOtherDummyTimer.QueueDummyAction(fTime, 1.0f);
		}
		
		/// <summary>
		/// Looking left plays frames 9–15 forward; otherwise frames 0–12 play backwards. Each call
		/// flips the direction and re-arms Alice's timer for another 5–10 s.
		/// </summary>
		private void AliceTurnHead()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			if(bIdleAliceIsLookingLeft)
			{
				pSprite_IdleAliceTurn.QueueTileMapAnimation(fTime, 9, 15, fIdleFrameRate);
			}
			else
			{
				pSprite_IdleAliceTurn.QueueBackwardsTileMapAnimation(fTime, 0, 12, fIdleFrameRate);
			}
			
			bIdleAliceIsLookingLeft = !bIdleAliceIsLookingLeft;
			
			fTime += 1000.0f * Random.Range(5, 11);
			pSprite_IdleAliceDummyTimer.QueueDummyAction(fTime, 1.0f);
		}
		
		/// <summary>
		/// Turns Alice toward the active character based on its x relative to hers. It calls
		/// AliceTurnHead only when she faces the wrong way, so repeated polls after a turn finishes
		/// cause no extra turns.
		/// </summary>
		private void AliceTurnHeadToChar()
		{
			if(GetActiveCharXCoord() < pSprite_IdleAliceTurn.GetMidPosition().x)
			{
				if(!bIdleAliceIsLookingLeft)
				{
					AliceTurnHead();
				}
			}
			else if(bIdleAliceIsLookingLeft)
			{
				AliceTurnHead();
			}
		}
		
		/// <summary>
		/// Integer Random.Range(0, 5) gives 0–4. Rerolling until the value differs from iActiveChar
		/// means the same character never plays twice in a row. iActiveChar is updated afterwards
		/// so the completion check and x lookup follow the new character.
		/// </summary>
		private void RandomIdleCharAppears()
		{
			int iNext;
			
			do
			{
				iNext = Random.Range(0, 5);
			}while(iNext == iActiveChar);
			
			bIdleBonusCharIsPresent = true;
			
			switch(iNext)
			{
				case 0:
				PlayIdleCatAnim();
				break;
				
				case 1:
				PlayIdleCaterpillarAnim();
				break;
				
				case 2:
				PlayIdleHatterAnim();
				break;
				
				case 3:
				PlayIdleQueenWalkAnim();
				break;
				
				case 4:
				PlayIdleQueenEatAnim();
				break;
			}
			
			iActiveChar = iNext;
		}
		
		/// <summary>
		/// Plays 50 frames, hides, then arms the next character 5 to iMaxCharDelay seconds later;
		/// float Random.Range can return either bound.
		/// </summary>
		private void PlayIdleCatAnim()
		{	
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			pSprite_IdleCatHairBall.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_IdleCatHairBall.QueueTileMapAnimation(fTime, 0, 49, fIdleFrameRate);
			
			fTime += (50.0f * 1000.0f) / fIdleFrameRate;
			
			pSprite_IdleCatHairBall.QueueFade(fTime, 1.0f, 0.0f, 0.0f);

			fTime += 1000.0f * Random.Range(5.0f, iMaxCharDelay);
			pSprite_IdleOtherDummyTimer.QueueDummyAction(fTime, 1.0f);
		}
		
		/// <summary>
		/// Walks from coordinate 1 to 2 in 2 s and plays 70 seated frames. It then walks from 2 to
		/// 3 in 4 s before hiding and arming the next character.
		/// </summary>
		private void PlayIdleCaterpillarAnim()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			pSprite_IdleCaterpillarWalk.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_IdleCaterpillarWalk.QueueTileMapAnimation(fTime, 0, 3, fIdleFrameRate, 5, 4, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
			pSprite_IdleCaterpillarWalk.QueueMove(fTime, pList_IdleCoords[1], pList_IdleCoords[2], 2.0f*1000.0f);
			
			fTime += 2.0f*1000.0f;
			
			pSprite_IdleCaterpillarWalk.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			pSprite_IdleCaterpillar.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_IdleCaterpillar.QueueTileMapAnimation(fTime, 0, 69, fIdleFrameRate);
			
			fTime += (70.0f * 1000.0f) / fIdleFrameRate;
			
			pSprite_IdleCaterpillar.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			pSprite_IdleCaterpillarWalk.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_IdleCaterpillarWalk.QueueTileMapAnimation(fTime, 0, 3, fIdleFrameRate, 11, 4, 0, PhantomSpriteInterpolationCurveTypes.NONE, 0.0f, 0.0f);
			pSprite_IdleCaterpillarWalk.QueueMove(fTime, pList_IdleCoords[2], pList_IdleCoords[3], 4.0f*1000.0f);
			
			fTime += 4.0f*1000.0f;

			pSprite_IdleCaterpillarWalk.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			
			fTime += 1000.0f * Random.Range(5.0f, iMaxCharDelay);
			pSprite_IdleOtherDummyTimer.QueueDummyAction(fTime, 1.0f);
		}
		
		private void PlayIdleHatterAnim()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			pSprite_IdleMadHatter.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_IdleMadHatter.QueueTileMapAnimation(fTime, 0, 74, fIdleFrameRate);
			
			fTime += (75.0f * 1000.0f) / fIdleFrameRate;
			
			pSprite_IdleMadHatter.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			
			fTime += 1000.0f * Random.Range(5.0f, iMaxCharDelay);
			pSprite_IdleOtherDummyTimer.QueueDummyAction(fTime, 1.0f);
		}
		
		/// <summary>
		/// Uses the eat sprite's walking frames to cross from coordinate 4 to 6 in 11 s.
		/// </summary>
		private void PlayIdleQueenWalkAnim()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			pSprite_IdleQueenEat.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_IdleQueenEat.QueueTileMapAnimation(fTime, 0, 5, fIdleFrameRate, 21, 6, 0, PhantomSpriteInterpolationCurveTypes.NONE , 0.0f, 0.0f);
			pSprite_IdleQueenEat.QueueMove(fTime, pList_IdleCoords[4], pList_IdleCoords[6], 11.0f*1000.0f);
			
			fTime += 11.0f * 1000.0f;
			
			pSprite_IdleQueenEat.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			
			fTime += 1000.0f * Random.Range(5.0f, iMaxCharDelay);
			pSprite_IdleOtherDummyTimer.QueueDummyAction(fTime, 1.0f);
		}
		
		/// <summary>
		/// Walks from coordinate 4 to 5 in 2 s, then plays the eating frames 6–45 in place.
		/// </summary>
		private void PlayIdleQueenEatAnim()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			pSprite_IdleQueenEat.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
			pSprite_IdleQueenEat.QueueTileMapAnimation(fTime, 0, 5, fIdleFrameRate, 3, 6, 0, PhantomSpriteInterpolationCurveTypes.NONE , 0.0f, 0.0f);
			pSprite_IdleQueenEat.QueueMove(fTime, pList_IdleCoords[4], pList_IdleCoords[5], 2.0f*1000.0f);
			
			fTime += 2.0f*1000.0f;
			
			pSprite_IdleQueenEat.QueueTileMapAnimation(fTime, 6, 45, fIdleFrameRate);
			
			fTime += (39.0f * 1000.0f) / fIdleFrameRate;
			
			pSprite_IdleQueenEat.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
			
			fTime += 1000.0f * Random.Range(5.0f, iMaxCharDelay);
			pSprite_IdleOtherDummyTimer.QueueDummyAction(fTime, 1.0f);
		}
		
		/// <summary>
		/// A character counts as finished when every sprite it can use has no queued actions. An
		/// iActiveChar outside 0–4 always returns false.
		/// </summary>
		private bool CheckCharsForActionsComplete()
		{
			if(iActiveChar == 0 &&
			   pSprite_IdleCatHairBall.ActionsComplete())
			{
				return true;
			}
			
			if(iActiveChar == 1 &&
			   pSprite_IdleCaterpillar.ActionsComplete() &&
			   pSprite_IdleCaterpillarWalk.ActionsComplete())
			{
				return true;
			}
			
			if(iActiveChar == 2 &&
			   pSprite_IdleMadHatter.ActionsComplete())
			{
				return true;
			}
			
			if(iActiveChar == 3 || iActiveChar == 4)
			{
				if(pSprite_IdleQueenEat.ActionsComplete() &&
				   pSprite_IdleQueenEnter.ActionsComplete())
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Clearing each queue first drops pending animations and scheduled fade-ins, so the fade
		/// from the current level to 0 over 500 ms is the last thing each sprite does. The flags
		/// reset even in insta-spin mode, so idle play stays stopped until bIdleAliceNeedsToAppear
		/// is set again.
		/// </summary>
		private void FadeOutIdleAnims(float fTime)
		{
			if(!bInstaSpinsEnabled)
			{
				pSprite_IdleAliceEnter.ClearActionsQueue();
				pSprite_IdleAliceEnter.QueueFadeFromCurrent(fTime, 0.0f, 500.0f);
				
				pSprite_IdleAliceTurn.ClearActionsQueue();
				pSprite_IdleAliceTurn.QueueFadeFromCurrent(fTime, 0.0f, 500.0f);
				
				pSprite_IdleCaterpillar.ClearActionsQueue();
				pSprite_IdleCaterpillar.QueueFadeFromCurrent(fTime, 0.0f, 500.0f);
				
				pSprite_IdleCaterpillarWalk.ClearActionsQueue();
				pSprite_IdleCaterpillarWalk.QueueFadeFromCurrent(fTime, 0.0f, 500.0f);
				
				pSprite_IdleCatHairBall.ClearActionsQueue();
				pSprite_IdleCatHairBall.QueueFadeFromCurrent(fTime, 0.0f, 500.0f);
				
				pSprite_IdleMadHatter.ClearActionsQueue();
				pSprite_IdleMadHatter.QueueFadeFromCurrent(fTime, 0.0f, 500.0f);
				
				pSprite_IdleQueenEat.ClearActionsQueue();
				pSprite_IdleQueenEat.QueueFadeFromCurrent(fTime, 0.0f, 500.0f);
				
				pSprite_IdleQueenEnter.ClearActionsQueue();
				pSprite_IdleQueenEnter.QueueFadeFromCurrent(fTime, 0.0f, 500.0f);
			}

			bIdleAliceIsPresent = false;
			bIdleAliceIsLookingLeft = true;
			bIdleBonusCharIsPresent = false;
		}
		
		/// <summary>
		/// Returns 0 for any other iActiveChar, which AliceTurnHeadToChar then treats as left of
		/// Alice whenever her x is positive.
		/// </summary>
		private float GetActiveCharXCoord()
		{
			switch(iActiveChar)
			{
				case 0:
				return pSprite_IdleCatHairBall.GetMidPosition().x;
				
				case 1:
				return pSprite_IdleCaterpillarWalk.GetMidPosition().x;
				
				case 2:
				return pSprite_IdleMadHatter.GetMidPosition().x;
				
				case 3:
				case 4:
				return pSprite_IdleQueenEat.GetMidPosition().x;
			}
			
			return 0.0f;
		}
	}
}
