/*
 * Drives the visuals and sound of the chance card pick bonus: the intro, the player's card click,
 * the winning card reveal, greying out the other cards, and the outro. Each Play method takes a
 * start time in milliseconds, queues sprite actions from that time, and returns how long its
 * sequence lasts, so the next step can be scheduled after it. Shared helpers map each prize value
 * to a card frame and label text. The file also ends free spins and releases resources on destroy.
 */
using UnityEngine;
using System;


namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	public partial class EpicMonopolySlotGame : HydraReelSlotGame 
	{
		// chance
		private float PlayEpicChanceIntro( float fTime )
		{
			float fStartTime = fTime;

			pSprite_EpicChanceBackground.QueuePlaySound(				fTime, assetMap_EpicMonopoly.pSample_ChanceIntroAnimationSFX, false );
			
			// The background gets a clone of the intro composition rather than the shared asset.
			pSprite_EpicChanceBackground.CreateFromAnimatingTileMap(	assetMap_EpicMonopolyRemovables.aeComp_EpicChanceIntro.Clone() );
			pSprite_EpicChanceBackground.SetMidPosition(				pPoint_WorldMid );
			pSprite_EpicChanceBackground.SetFadeLevel(					1.0f );
			// Both intro animations start at the current clock time, not at fTime.
			pSprite_EpicChanceBackground.QueueStartAnimation( 			PhantomUtil.PhantomGetTimeMS() );
			
			pSprite_EpicChanceCardsIntro.SetFadeLevel(					1.0f );
			pSprite_EpicChanceCardsIntro.QueueStartAnimation( 			PhantomUtil.PhantomGetTimeMS() );
			
			// Forcing tile 0 and updating at once makes the cards sprite show its first frame
			// before the animation advances.
			pSprite_EpicChanceCardsIntro.SetCurrentTile( 				0 );
			pSprite_EpicChanceCardsIntro.Update();
			
			// Only the cards intro length counts toward the returned duration; the background
			// animation's length is not added.
			fTime += pSprite_EpicChanceCardsIntro.GetAnimatingTileMap().GetAnimationDuration();
			
			return fTime-fStartTime;
		}
		
		private float PlayEpicChanceWinningCardAnim( float fTime )
		{
			PhantomSample pSample = null;
			float fStartTime = fTime;
			// The event stored by HandleEpicChanceCardClicked picks the card, and its eventID
			// indexes every per-card sprite array below, so it must be in their bounds.
			int iEventId = be_EpicChanceWinningCard.eventID;
			pSprites_EpicChanceCardsFont[iEventId].SetFont(				assetMap_EpicMonopoly.pFont_ChanceCard );
			pSprites_EpicChanceCardsFont[iEventId].SetText( 			GetEpicChanceTextForPrize( this.iEpicChanceCurrentWinningPrize ) );
			
			// The tilemap change is queued for fTime, but the prize frame is set immediately.
			pSprites_EpicChanceCardPrizes[iEventId].QueueChangeTilemap( fTime, assetMap_EpicMonopolyRemovables.pTileMap_ChanceCard );
			pSprites_EpicChanceCardPrizes[iEventId].SetCurrentTile( 	GetEpicChanceFrameForPrize( 
																		this.iEpicChanceCurrentWinningPrize ) );
			
			// The displaying card plays the clicked card's winning animation tile map.
			pSprites_EpicChanceDisplayingCard[iEventId].CreateFromAnimatingTileMap( pSprites_EpicChanceWinningCard[iEventId].GetAnimatingTileMap() );
			pSprites_EpicChanceDisplayingCard[iEventId].QueueStartAnimation(
																		fTime );
			
			fTime += pSprites_EpicChanceDisplayingCard[iEventId].GetAnimatingTileMap().GetAnimationDuration();
			
			// The voice sample depends on the prize: 200, 300 or 500 play the number reveal; 2, 3
			// or 5 play one of three pick-again lines, as the integer Range excludes 3 and gives
			// 0, 1 or 2; -25 plays free spins; any other value plays the around-the-board line.
			if (IsEpicChanceCreditsPrize( this.iEpicChanceCurrentWinningPrize ))
			{
				pSample = assetMap_EpicMonopoly.pSample_ChanceNumberReveal;
			}
			else if (IsEpicChancePickAgainMultiplierPrize( this.iEpicChanceCurrentWinningPrize ))
			{
				switch (UnityEngine.Random.Range(0, 3))
				{
				case 0: pSample = this.assetMap_EpicMonopoly.pSample_en_US_PickAgain1; break;
				case 1: pSample = this.assetMap_EpicMonopoly.pSample_en_US_PickAgain2; break;
				case 2: pSample = this.assetMap_EpicMonopoly.pSample_en_US_PickAgain3; break;
				}
			}
			else if (this.iEpicChanceCurrentWinningPrize==-25)
			{
				pSample = this.assetMap_EpicMonopoly.pSample_en_US_FreeSpins25;
			}
			else
			{
				pSample = this.assetMap_EpicMonopoly.pSample_en_US_AroundTheBoardRolls10;				
			}
			
			pSprites_EpicChanceDisplayingCard[iEventId].QueuePlaySound( fTime, pSample, false );

			// The sound starts when the reveal ends, so the total duration is the reveal length
			// plus the sample length plus 250.
			fTime+=(float)(pSample.GetSampleLength())+250f;
			
			return fTime-fStartTime;
		}
		
		private float PlayEpicChanceGreyPrizesAnim( float fTime )
		{
			float fStartTime = fTime;
			
			int i = 0;
			int iPrize = -1;
			// Each active child among the five buttons pops the next prize from the front of
			// pList_EpicChancePrizes, so that list needs at least one entry per active child.
			for (i = 0; i < 5; i++)
			{
				if (pPalette_EpicChanceButtons.GetChildActive(i))
				{
					// Resetting fTime starts every grey card at fStartTime, so the result is the
					// last active card's animation length, or zero if none is active.
					fTime = fStartTime;
					iPrize = pList_EpicChancePrizes.PopFront();
					pSprites_EpicChanceCardsFont[i].SetFont(			assetMap_EpicMonopoly.pFont_ChanceCardGrey );
					pSprites_EpicChanceCardsFont[i].SetText( 			GetEpicChanceTextForPrize( 
																		iPrize ) );
					
					pSprites_EpicChanceCardPrizes[i].QueueChangeTilemap( fTime, assetMap_EpicMonopolyRemovables.pTileMap_ChanceCardGrey);
					pSprites_EpicChanceCardPrizes[i].SetCurrentTile( 	GetEpicChanceFrameForPrize( 
																		iPrize ) );
					
					pSprites_EpicChanceDisplayingCard[i].CreateFromAnimatingTileMap( pSprites_EpicChanceLosingCard[i].GetAnimatingTileMap() );
					pSprites_EpicChanceDisplayingCard[i].QueueStartAnimation(
																		fTime );
																			
					fTime += pSprites_EpicChanceDisplayingCard[i].GetAnimatingTileMap().GetAnimationDuration();
				}
			}
			
			return fTime-fStartTime;
		}
		
		private float PlayEpicChanceOutro( float fTime )
		{		
			float fStartTime = fTime;
			float _FADE_TIME_FOR_INPUT_UI_ = 500.0f;
			
			pSprite_EpicChanceCardsIntro.QueueFade(			fTime, pSprite_EpicChanceCardsIntro.GetFadeLevel(), 0.0f, _FADE_TIME_FOR_INPUT_UI_ );	
			// The outro waits for the 500 ms fade, so the result is 500 plus the outro animation
			// length.
			fTime += _FADE_TIME_FOR_INPUT_UI_;
			
			pSprite_EpicChanceBackground.CreateFromAnimatingTileMap(	assetMap_EpicMonopolyRemovables.aeComp_EpicChanceOutro.Clone() );
			pSprite_EpicChanceBackground.SetMidPosition(				pPoint_WorldMid );
			pSprite_EpicChanceBackground.SetFadeLevel(					1.0f );
			pSprite_EpicChanceBackground.QueueStartAnimation( 			fTime );
																			
			fTime += pSprite_EpicChanceBackground.GetAnimatingTileMap().GetAnimationDuration();

			return fTime-fStartTime;
		}
		
		private void UpdateEpicChanceGFX() 
		{
			// The dummy timer and the button palette are updated here but not drawn in
			// RenderEpicChanceGFX.
			pSprite_EpicChanceDummyTimer.Update();
			pSprite_EpicChanceBackground.Update();
			pSprite_EpicChanceCardsIntro.Update();
			pSprite_EpicChancePickACard.Update();
			pSprite_EpicChancePickACardADD.Update();
			pPalette_EpicChanceButtons.Update();
		}
		
		private void RenderEpicChanceGFX() 
		{ 
			pSprite_EpicChanceBackground.Draw();
			pSprite_EpicChanceCardsIntro.Draw();
			pSprite_EpicChancePickACard.Draw();
			pSprite_EpicChancePickACardADD.Draw();
		}

		private void HandleEpicChanceCardClicked( ButtonEvent e )
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			// Clicks are ignored until the dummy timer's queued actions finish; an accepted click
			// stores the event for the reveal and moves the substate to 4.
			if (pSprite_EpicChanceDummyTimer.ActionsComplete())
			{
				be_EpicChanceWinningCard = e;
				assetMap_EpicMonopoly.pSample_ChancePick.Play();
				pSprite_EpicChancePickACard.QueueFade(			fCurrentTime, 1.0f, 0.0f, 500.0f);
				pSprite_EpicChancePickACardADD.EndPulse(			0.0f );
				iEpicChanceSubstate = 4;
			}
		}
		
		/// <summary>
		/// -110 maps to frame 0, -25 to frame 1, multipliers 2, 3 or 5 to frame 2, and credits 200,
		/// 300 or 500 to frame 3; anything else returns -1.
		/// </summary>
		int GetEpicChanceFrameForPrize( int iPrizeValueFromMath )
		{
			if( iPrizeValueFromMath == -110 )
			{
				return 0;
			}
			else if( iPrizeValueFromMath == -25 ) // Get Spins 25
			{
				return 1;
			}
			else if( IsEpicChancePickAgainMultiplierPrize( iPrizeValueFromMath ) ) // Pick Again Multiplier Prize
			{
				return 2;
			}
			else if ( IsEpicChanceCreditsPrize( iPrizeValueFromMath ) ) // Credits Prize
			{
				return 3;
			} 
			return -1;
		}

		/// <summary>
		/// A multiplier of 3 gives "3x". Credits 200, with iWheelMultiplier 2 and m_iBetPerLine 5,
		/// format 2000 pennies. Any other value, including -25 and -110, gives an empty string.
		/// </summary>
		string GetEpicChanceTextForPrize( int iPrizeValueFromMath )
		{
			if( IsEpicChancePickAgainMultiplierPrize( iPrizeValueFromMath ) ) // Pick Again Multiplier Prize
			{
				return iPrizeValueFromMath.ToString()+"x";
			}
			else if ( IsEpicChanceCreditsPrize( iPrizeValueFromMath )  ) // Credits Prize
			{
				return HydraUtil.GetMoneyStringFromPennies( (	iPrizeValueFromMath * 
																iWheelMultiplier * 
																m_iBetPerLine
																), true, ((long)m_iBetPerLine >= 100L), true, 1 );
				
			}
			return string.Empty;
		}

		bool IsEpicChanceCreditsPrize( int iPrizeValueFromMath )
		{
			if( iPrizeValueFromMath == 200 || 
				iPrizeValueFromMath == 300 ||
				iPrizeValueFromMath == 500  )
			{
				return true;
			}
			return false;
		}
		
		bool IsEpicChancePickAgainMultiplierPrize( int iPrizeValueFromMath )
		{
			if( iPrizeValueFromMath == 2 || 
				iPrizeValueFromMath == 3 ||
				iPrizeValueFromMath == 5 )
			{
				return true;
			}
			return false;
		}
		
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			float fSecondsToTransition = GetTransitionOutOfFreeSpinModeDuration();
			if( bInstaSpinsEnabled )
				fSecondsToTransition = 5.0f;
				
			// Elapsed milliseconds since m_fStateUpdateTimer are compared with the threshold,
			// which becomes 5.0 under insta spins.
			if( (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > fSecondsToTransition )
			{
				// The free-spin flag is cleared and stats adjusted before the end event is
				// broadcast with the free-spin win amount.
				m_bDoingFreeSpins = false;
				AdjustFreeSpinStats();
				SlotEventDispatcher.Broadcast( new SlotEventFreeSpinsEnded( m_i64FreeSpinWinAmount, 
																			m_eCurrentDenomination, 
																			bDreamWorld, 
																			m_iLastFreeSpinsID ) );
				ClearWinningLines();
				CalibrateNormalSpins();
				// The paid-out flag is reset before CheckPayoutStatus runs.
				m_bPaidOutThisSpin = false;
				CheckPayoutStatus();
			}
		}
		
		public override void OnDestroy() 
		{
			base.OnDestroy();
			
			// Each dummy reel set is destroyed before the array is dropped.
			for(int i = 0; i < dummyReelSets.Length; i++)
			{
				dummyReelSets[ i ].OnDestroy();
			}
			dummyReelSets = null;
			
			// stop residual sounds
			assetMap_EpicMonopoly.pSample_Elev_M_Loop.Stop();
			// The looping samples are stopped so they do not keep playing after the game is
			// destroyed.
			assetMap_EpicMonopoly.pSample_EpicReelSpinLoop.Stop();
		}
	}
}
