/*
 * Schedules and polls the timed animation sequences for this slot game's bonus stages: sliding
 * free-spin reelsets between room positions, the free-spin and tally magnifying-glass animations,
 * progressive payouts, and room effects. Each Init method takes the current time in milliseconds,
 * queues sprite moves, sounds and ReelsetMover objects at offsets from it, and usually ends by
 * queuing a dummy action on pSprite_BonusTimer at the sequence's end time. UpdateBonus routes each
 * frame to an Update method, and most of those only call CheckPayoutStatus once that timer's
 * actions are complete. With bInstaSpinsEnabled set, movers are still added to reelsetMoverList
 * but not started, and most sprite and sound scheduling is skipped. nCurrentReelSet,
 * pSet_CurrentSingleSpin and _pRoomEffect_CurrentEffect carry state between these methods.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public partial class Clue2SlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Initializes the parameters for the Free Spins Reelset Shifting Bonus.
		/// </summary>
		private void InitFreeSpinsReelSetShiftBonus()
		{
			// Base time for every queued step; the loop below pushes it forward so each reelset
			// shift starts after the previous one.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			int nCurrReelSet = nCurrentReelSet;
			int nNextReelSet;
			int nFollowingReelSet;
			int nLeftReelSet;
			// Working copy of the step count, so nReelsetsToAdvance stays intact for the
			// first-iteration test and the progression event sent later.
			int nReelsetCounter = nReelsetsToAdvance;
						
			// The current free-spin music is faded out up front only when more than one reelset
			// will be passed through.
			if( nReelsetCounter > 1 )
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500.0f);
			}
			
			// Consumed by UpdateFreeSpinsReelSetShiftBonus, which broadcasts the progression event
			// once pSprite_MusicSwitchTimer finishes and then clears this flag so it fires once.
			bIsSetToSwitchMusic = true;
			
			// Post-decrement: the test uses the old value, so the body runs nReelsetsToAdvance
			// times and inside it the counter holds the steps still left after this one. For 3,
			// the body sees 2, 1, 0.
			while( nReelsetCounter-- > 0 )
			{
				// The next set moves into the center. The one after it is queued to appear in the
				// left slot during the same step.
				nNextReelSet = pDict_ReelSetsAndTheirFollowingSet[ nCurrReelSet ];
				nFollowingReelSet = pDict_ReelSetsAndTheirFollowingSet[ nNextReelSet ];
				
				// For set 0 no outgoing mover or sprite move is built; only the other sets slide
				// out from the center.
				if( nCurrReelSet != 0 )
				{
					HydraReelSet pCurrentSet = pListReelSets.At( nCurrReelSet );
					pCurrentSet.EndPaylineCycle();
					//Slide This One Off The Screen
					ReelsetMover pAwayToRightMover =
						new ReelsetMover(
							pCurrentSet,
							pDict_ReelRects[ nCurrReelSet ],
							pDict_ReelRectsRight[ nCurrReelSet ] );
					
					// Both actions run when the mover starts: the set's progressive text fades to
					// zero and the set is made inactive before it moves.
					IReelsetMoveAction pSlideAwayToRightAction_TextSprite = new FadeSpriteAction( pDict_ProgressiveTextSprites[nCurrReelSet], 0.0f );
					IReelsetMoveAction pSlideAwayToRightAction_SetReelsetInactiveAction =
						new SetReelsetActivityAction( pCurrentSet, false, true, true );
					pAwayToRightMover.AddStartingAction( pSlideAwayToRightAction_TextSprite );
					pAwayToRightMover.AddStartingAction( pSlideAwayToRightAction_SetReelsetInactiveAction );
					
					if( !bInstaSpinsEnabled )
					{
						// The mover joins reelsetMoverList even in insta-spin mode, but only gets
						// a start time and duration when animations are played.
						pAwayToRightMover.Start( fTime, fReelSetMoveOutDuration );
					}
					reelsetMoverList.AddMover(pAwayToRightMover);

					// Background and infotext sprites for the outgoing set move and scale from the
					// center positions and scales to the right-hand ones over the move-out
					// duration.
					MoveReelsetSpriteElements(nCurrReelSet, fTime,
											pAssetMap.pCoords.GetMidPoint(49), pAssetMap.pCoords.GetMidPoint(70),
											pAssetMap.pCoords.GetMidPoint(55), pAssetMap.pCoords.GetMidPoint(76),
											fReelSetMoveOutDuration, 1.0f, 0.0f, pVector_ScaleCenter, pVector_ScaleRight,
											pVector_InfotextScaleCenter, pVector_InfotextScaleRight);
				}
				
				// The previous set of the current one occupies the right slot and is moved from
				// its right rects to off-screen. Sets 0 and 5 are excluded here.
				nLeftReelSet = pDict_ReelSetsAndTheirPreviousSet[ nCurrReelSet ];
				
				if( nLeftReelSet != 0 && nLeftReelSet != 5 )
				{
					HydraReelSet pLeftSet = pListReelSets.At( nLeftReelSet );					
					
					//Slide This One Off The Screen To The Left
					ReelsetMover pAwayToLeftMover =
						new ReelsetMover(
							pLeftSet,
							pDict_ReelRectsRight[ nLeftReelSet],
							pDict_ReelRectsRightOffScreen[ nLeftReelSet ] );
					
					IReelsetMoveAction pSlideAwayToLeftAction_SetReelsetInactiveAction =
						new SetReelsetActivityAction( pLeftSet, false, false, false );
					IReelsetMoveAction pSlideAwayToLeftAction_BackgroundSprite = new FadeSpriteAction( pDict_RoomBackgroundSprites[ nLeftReelSet], 0.0f );
					IReelsetMoveAction pSlideAwayToLeftAction_InfotextEnabled = new EnableInfotextAction( pDict_RoomInfotexts[ nLeftReelSet ], false );
					// These run after the move, so the set stays visible while sliding and is
					// deactivated, faded and has its infotext disabled only once it has left.
					pAwayToLeftMover.AddEndingAction( pSlideAwayToLeftAction_SetReelsetInactiveAction );
					pAwayToLeftMover.AddEndingAction( pSlideAwayToLeftAction_BackgroundSprite );
					pAwayToLeftMover.AddEndingAction( pSlideAwayToLeftAction_InfotextEnabled );
										
					if( !bInstaSpinsEnabled )
					{
						// Uses only the GetPercTimeToMoveFromOffscreen fraction of the move-out
						// duration, matching the sprite move queued just below.
						pAwayToLeftMover.Start( fTime, fReelSetMoveOutDuration * GetPercTimeToMoveFromOffscreen() );
					}
					reelsetMoverList.AddMover( pAwayToLeftMover );
					
					MoveReelsetSpriteElements(nLeftReelSet, fTime,
											pAssetMap.pCoords.GetMidPoint(70), pAssetMap.pCoords.GetMidPoint(77),
											pAssetMap.pCoords.GetMidPoint(76), pAssetMap.pCoords.GetMidPoint(83),
											fReelSetMoveOutDuration * GetPercTimeToMoveFromOffscreen(), 1.0f, 0.0f, pVector_ScaleRight, pVector_ScaleRight,
											pVector_InfotextScaleRight, pVector_InfotextScaleRight);
				}
				
				//Get ready to advance the time
				if( nNextReelSet == 1 )
				{
					// Moving into set 1 delays the rest of this step, and every later step, by the
					// off-screen fraction of the move-in duration.
					fTime += fReelSetMoveInDuration * GetPercTimeToMoveFromOffscreen();
				}
				
				//Create a new reelset to slide in from the left
				if( nFollowingReelSet != 0 )
				{
					// Starts late enough to end together with the center slide-in. With a move-in
					// of 1000 ms and a fraction of 0.4, it starts at fTime + 600, runs 400 ms and
					// ends at fTime + 1000, like the center mover.
					float fTimeForNextSlideMove =
					    fTime +
					    ( fReelSetMoveInDuration * ( 1.0f - GetPercTimeToMoveFromOffscreen() ) );
					
					HydraReelSet pNextSet = pListReelSets.At( nFollowingReelSet );
					
					//Reset the symbols on the next set
					pNextSet.RandomizeReels();
					
					ReelsetMover pInFromLeftMover = 
						new ReelsetMover(
							pNextSet,
							pDict_ReelRectsLeftOffScreen[ nFollowingReelSet ],
							pDict_ReelRectsLeft[ nFollowingReelSet ] );
					
					IReelsetMoveAction pInFromLeftAction_SetReelsetActivity = new SetReelsetActivityAction( pNextSet, true, true, true );
					IReelsetMoveAction pInFromLeftAction_BackgroundSpriteAction = new FadeSpriteAction( pDict_RoomBackgroundSprites[ nFollowingReelSet ], 1.0f );
					IReelsetMoveAction pInFromLeftAction_InfotextEnabled = new EnableInfotextAction( pDict_RoomInfotexts[ nFollowingReelSet ], true );
					IReelsetMoveAction pInFromLeftAction_SpinReelsAction = new SpinReelsAction( pNextSet, -1.0f, mathModel, bInstaSpinsEnabled );
					IReelsetMoveAction pInFromLeftAction_SetInactiveReelsetAction =
                        new SetReelsetActivityAction(pNextSet, false, true, true);

					// Starting actions are added in this order: activate the set, fade its
					// background in, enable its infotext, optionally spin, then the last
					// SetReelsetActivityAction.
					pInFromLeftMover.AddStartingAction( pInFromLeftAction_SetReelsetActivity );
					pInFromLeftMover.AddStartingAction( pInFromLeftAction_BackgroundSpriteAction );
					pInFromLeftMover.AddStartingAction( pInFromLeftAction_InfotextEnabled );
					
					// When free spins pause between spins, the incoming set is not spun as it
					// arrives.
					if( !m_bPauseBetweenFreeSpins ) 
					{
						pInFromLeftMover.AddStartingAction( pInFromLeftAction_SpinReelsAction );
					}
					
                    pInFromLeftMover.AddStartingAction(pInFromLeftAction_SetInactiveReelsetAction);
					
					if( !bInstaSpinsEnabled )
					{
					    pInFromLeftMover.Start( fTimeForNextSlideMove, fReelSetMoveInDuration * GetPercTimeToMoveFromOffscreen() );
					}
					reelsetMoverList.AddMover( pInFromLeftMover );
					
					// The following set's sprites move between two left-side coordinates at left
					// scale, fading from 0 to 1, over the same window as its mover.
					MoveReelsetSpriteElements(nFollowingReelSet, fTimeForNextSlideMove,
											pAssetMap.pCoords.GetMidPoint(63), pAssetMap.pCoords.GetMidPoint(56),
											pAssetMap.pCoords.GetMidPoint(69), pAssetMap.pCoords.GetMidPoint(62),
											fReelSetMoveInDuration * GetPercTimeToMoveFromOffscreen(), 0.0f, 1.0f, pVector_ScaleLeft, pVector_ScaleLeft,
											pVector_InfotextScaleLeft, pVector_InfotextScaleLeft);
				}
				
				//SHIFT THIS ONE IN FROM THE RIGHT
				HydraReelSet pNextActiveSet = pListReelSets.At( nNextReelSet );
				
				//Slide In This One From The Right
				ReelsetMover pInFromRightMover =  
					new ReelsetMover(
						pNextActiveSet,
						pDict_ReelRectsLeft[ nNextReelSet ],
						pDict_ReelRects[ nNextReelSet ] );
				
				// The set entering the center only shows its progressive text and becomes active
				// after its slide from the left rects to the center rects ends.
				IReelsetMoveAction pInFromRightAction_ProgressiveTextSprites = new FadeSpriteAction( pDict_ProgressiveTextSprites[ nNextReelSet], 1.0f );
				IReelsetMoveAction pInFromRightAction_SetReelsetActivity = new SetReelsetActivityAction( pNextActiveSet, true, true, true );
				
				pInFromRightMover.AddEndingAction( pInFromRightAction_ProgressiveTextSprites );
				pInFromRightMover.AddEndingAction( pInFromRightAction_SetReelsetActivity );
				
				if( !bInstaSpinsEnabled )
				{
					pInFromRightMover.Start( fTime, fReelSetMoveInDuration );
				}
				reelsetMoverList.AddMover( pInFromRightMover );
				
				if( !bInstaSpinsEnabled )
				{
					pSprite_Sounds.QueuePlaySound( fTime, pAssetMap.pSample_FS_room_transition_next );
					
					// Moves the entering set's sprites from left position and scale to center
					// position and scale, in step with its reel mover.
					MoveReelsetSpriteElements(nNextReelSet, fTime,
											pAssetMap.pCoords.GetMidPoint(56), pAssetMap.pCoords.GetMidPoint(49),
											pAssetMap.pCoords.GetMidPoint(62), pAssetMap.pCoords.GetMidPoint(55),
											fReelSetMoveInDuration, 0.0f, 1.0f, pVector_ScaleLeft, pVector_ScaleCenter,
											pVector_InfotextScaleLeft, pVector_InfotextScaleCenter);
					
					//Reset The Progressive Stuff
					pSprite_ProgressivePayoutGlow.SetFadeLevel( 0.0f );
					pSprite_MeterMagGlassGlow.ClearActionsQueue();
					pSprite_MeterMagGlassGlow.QueueStopAnimation( PhantomUtil.PhantomGetTimeMS() );
					pSprite_MeterMagGlassGlow.SetFadeLevel(0.0f);
					pSprite_ProgressiveWonInfotext.SetFadeLevel( 0.0f );
				}
				
				// The next iteration advances from the set that just moved to the center.
				nCurrReelSet = nNextReelSet;
				
				//if we have only advanced one reelset, then wait until the first one has faded in, to switch the music
				pSprite_MusicSwitchTimer.ClearActionsQueue();
				if( nCurrReelSet != 1 && !bInstaSpinsEnabled ) 
				{
					pSprite_MusicSwitchTimer.QueueDummyAction( fTime, 1.0f );
				}
				
				// True on every iteration except the first. Fades out the intro at nCurrReelSet -
				// 2, while the play below uses nCurrReelSet - 1; for nCurrReelSet 4 that fades
				// intro 2 and plays intro 3.
				if( ( nReelsetCounter + 1 ) != nReelsetsToAdvance )
				{
					pSprite_Sounds.QueueFadeOutSound( fTime, 500.0f, pAssetMap.pDict_RoomSpinIntros[ ( nCurrReelSet - 2 ) ], false );
				}
				
				// An intro is played only when at least one more shift follows.
				if( nReelsetCounter > 0 ) 
				{
				    int nRightReelSet = ( nCurrReelSet - 1 );
				    pSprite_Sounds.QueuePlaySound(fTime, pAssetMap.pDict_RoomSpinIntros[nRightReelSet]);
				}
				
				//Move time up, for the next slide to have a start point.
				fTime += Mathf.Max( fReelSetMoveInDuration, fReelSetMoveOutDuration ) + fFreeSpinReelsetMoveOutDelay;
			}
			
			// The field is written only after the loop, so the intermediate sets are never stored
			// in nCurrentReelSet.
			nCurrentReelSet = nCurrReelSet;
			
			//Reset the current effect
			if( _pRoomEffect_CurrentEffect != null )
			{
				_pRoomEffect_CurrentEffect.Reset();
				_pRoomEffect_CurrentEffect = null;
			}
						
			// Later spins and progressive symbol lookups use this set.
			pSet_CurrentSingleSpin = pListReelSets.At( nCurrentReelSet );
			if( !bInstaSpinsEnabled ) 
			{
			    // UpdateFreeSpinsReelSetShiftBonus waits on this timer before calling
			    // CheckPayoutStatus.
			    pSprite_BonusTimer.QueueDummyAction( fTime, 1.0f );
			}
		}
		
		/// <summary>
		/// Initializes the Free Spins Transition-In Bonus.
		/// </summary>
		private void InitFreeSpinsTransInBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if( !bInstaSpinsEnabled )
			{
				// The reelplate is switched to the free-spin background texture before the
				// magnifying-glass animation runs.
				SetFSReelplateDrawable(pAssetMap.pTexture_FSFngPrntBkg);
			    
				// The animation must play forward first. UpdateFreeSpinsTransInBonus detects the
				// forward run finishing and flips playback for the reverse run.
				if( pSprite_FreeSpinsTransInMagGlass.GetAnimatingTileMap().IsFlippedPlayback() )
				{
					pSprite_FreeSpinsTransInMagGlass.GetAnimatingTileMap().FlipPlayback();
				}
				pSprite_FreeSpinsTransInMagGlass.QueueStartAnimation( fTime );
				
				// The timer covers the forward run, the wait, and the reversed run that
				// UpdateFreeSpinsTransInBonus queues after the same wait. A 1500 ms animation with
				// a 1000 ms wait gives 4000 ms.
				fTime += ( float )( pSprite_FreeSpinsTransInMagGlass.GetAnimatingTileMap().GetAnimationDuration() * 2.0f ) +
						 fFreeSpinsTransInWaitTime;
				pSprite_BonusTimer.QueueDummyAction( fTime, 1.0f );
			}
		}
		
		/// <summary>
		/// Initializes the Progressive Payout Bonus.
		/// </summary>
		private void InitProgressivePayoutBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			if( !bInstaSpinsEnabled )
            {
			    // Glow and sound start together. The bonus timer below ends when this sample ends.
			    pSprite_Sounds.QueuePlaySound(fTime, pAssetMap.pSample_PROG_TRIGGER_5_extra2);
				
				pSprite_ProgressivePayoutGlow.SetXScale(pVector_ScaleCenter.x);
				pSprite_ProgressivePayoutGlow.SetYScale(pVector_ScaleCenter.y);
				// The glow is placed at coordinate 0 with center scale, fully visible, before its
				// animation starts.
				pSprite_ProgressivePayoutGlow.SetMidPosition(pAssetMap.pCoords.GetMidPoint(0));
				pSprite_ProgressivePayoutGlow.SetFadeLevel(1.0f);
				pSprite_ProgressivePayoutGlow.QueueStartAnimation(fTime);
				
				//Hide the infotext for this reelset since we are not showing it
				pDict_RoomInfotexts[nCurrentReelSet].SetEnabled(false);
				pSprite_ProgressiveWonInfotext.SetFadeLevel(1.0f);
				
				fTime += pAssetMap.pSample_PROG_TRIGGER_5_extra2.GetSampleLength();
				pSprite_BonusTimer.QueueDummyAction( fTime, 1.0f );
            }
			
			// The award is set in both modes. Only insta-spin mode ends the bonus immediately,
			// with an id of 50 plus the room, so room 3 gives 53.
			m_i64BonusWinAmount = GetProgressiveAwardForRoom( nCurrentReelSet );
			if( bInstaSpinsEnabled ) 
			{
				SlotEventDispatcher.Broadcast(
					new SlotEventBonusEnded(
						m_i64BonusWinAmount,
						m_eCurrentDenomination,
						bDreamWorld,
						false,
						50 + nCurrentReelSet ) );
			}
			
			//Cycle If Not In Insta-Spin Mode, Then Wait For Cycle To End, Then Send Event
			if( !bInstaSpinsEnabled ) 
			{
			    // Every progressive symbol on the current set drops its existing animation
			    // compositions and plays the hit animation as a normal payline win.
			    PhantomArrayList<HydraSymbol> pListProgressives = GetProgressiveSymbols( pSet_CurrentSingleSpin );
			    for( int i = 0; i < pListProgressives.Size(); i++ )
			    {
			        HydraSymbol pSymbol = pListProgressives.At( i );
			        pSymbol.ClearListOfAECompsAsSymbolsAnimations();
			        pSymbol.SetAECompAsSymbolAnimation( pAssetMap.pAEComp_MagHitAnimFullLatter );
			        pSymbol.StartAnimation( WinningLineTypes.NORMAL_PAYLINE );
			    }
			}
		}
		
		/// <summary>
		/// Initializes the Individual Reelset Transfer In Bonus.
		/// </summary>
		private void InitIndividualReelsetTransInBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			CoordLoader pCoords = pAssetMap.pCoords;
			
			PhantomPoint centerBackgroundCenter = pCoords.GetMidPoint( 56 );
			PhantomPoint centerBackgroundLeft = pCoords.GetMidPoint( 49 );
			PhantomPoint leftBackgroundLeft = pCoords.GetMidPoint( 62 );
			PhantomPoint leftInfotextLeft = pCoords.GetMidPoint( 69 );
			PhantomPoint centerInfotextCenter = pCoords.GetMidPoint( 55 );
			PhantomPoint leftBackgroundRight = pCoords.GetMidPoint( 63 );
			
			// In insta-spin mode a fixed 5 is used, but no mover or timer action is started with
			// it.
			float fTotalMoveTime = ( bInstaSpinsEnabled ? 5.0f : fReelSetMoveInDuration ); 
			float fStartFade = 0.0f;
			float fEndFade = 1.0f;
			
			// Ratio of the distance from coordinate 63 to 56 over the distance from 56 to 49
			// scales the first stage. With 300 and 600 it is 0.5, so a 1000 ms move has a 500 ms
			// first stage.
			float fCenterToLeftMoveLength =
				PhantomUtil.GetDistanceBetweenTwoPoints(
					centerBackgroundCenter, centerBackgroundLeft );
			float fLeftLeftToRightMoveLength =
				PhantomUtil.GetDistanceBetweenTwoPoints(
					leftBackgroundRight, centerBackgroundCenter );
			
			float fTotalCenterToLeftPercentage = fLeftLeftToRightMoveLength / fCenterToLeftMoveLength;
			
			pSprite_Sounds.QueuePlaySound( fTime, pAssetMap.pSample_FS_room_transition_next );
			
			// Stage one moves sprites from the left off-screen spot to the left slot. Stage two,
			// queued to start when stage one ends, moves them from left to center over the full
			// move time.
			MoveReelsetSpriteElements(nCurrentReelSet, fTime,
										leftBackgroundRight, centerBackgroundCenter,
										leftInfotextLeft, leftBackgroundLeft, fTotalMoveTime * fTotalCenterToLeftPercentage,
										fStartFade, fEndFade,
										pVector_ScaleLeft, pVector_ScaleLeft, pVector_InfotextScaleLeft, pVector_InfotextScaleLeft);
			MoveReelsetSpriteElements(nCurrentReelSet, fTime + (fTotalMoveTime * fTotalCenterToLeftPercentage),
										centerBackgroundCenter, centerBackgroundLeft,
										leftBackgroundLeft, centerInfotextCenter, fTotalMoveTime,
										fEndFade, fEndFade,
										pVector_ScaleLeft, pVector_ScaleCenter, pVector_InfotextScaleLeft, pVector_InfotextScaleCenter);
			
			// The reelset that enters is pSet_CurrentSingleSpin, while the rect and text lookups
			// use nCurrentReelSet.
			HydraReelSet pSet = pSet_CurrentSingleSpin;
		
			IReelsetMoveAction pReelset_ReelsetActivity = new SetReelsetActivityAction( pSet, true, true, true);
			IReelsetMoveAction pReelset_SpinReelsAction = new SpinReelsAction( pSet, fReelsetMoveAwaySpinDuration, mathModel, bInstaSpinsEnabled );
			IReelsetMoveAction pBackgroundSprite_BackgroundSpriteAction = new FadeSpriteAction( pDict_RoomBackgroundSprites[ pSet.GetReelSetID() ], 1.0f );
			IReelsetMoveAction pInfoText_InfotextAction = new EnableInfotextAction( pDict_RoomInfotexts[ pSet.GetReelSetID() ], true );
			
			IReelsetMoveAction pSprites_ProgressiveTextAction = new FadeSpriteAction( pDict_ProgressiveTextSprites[ nCurrentReelSet ], 1.0f );
			
			// Two chained movers: off-screen to left slot, then left slot to center. The second is
			// started by the first one's ending action rather than directly.
			ReelsetMover offLeftMover =
				new ReelsetMover( pSet,
				pDict_ReelRectsLeftOffScreen[ nCurrentReelSet ],
				pDict_ReelRectsLeft[ nCurrentReelSet ] );
			
			ReelsetMover leftMover =
				new ReelsetMover( pSet, 
				pDict_ReelRectsLeft[ nCurrentReelSet ],
				pDict_ReelRects[ nCurrentReelSet ] );
			
			IReelsetMoveAction pLeftMover_FadeBackgroundAction = new FadeSpriteAction( pDict_RoomBackgroundSprites[ pSet.GetReelSetID() ], 1.0f );
			
			if( !bInstaSpinsEnabled )
			{
				// When animating, the first mover's ending action starts leftMover at that moment
				// for the full move time. In insta mode the replacement does not happen and the
				// action is never added.
				pLeftMover_FadeBackgroundAction = new BeginSeparateReelsetMoveAction(
					leftMover, reelsetMoverList,
					0, bInstaSpinsEnabled ? 5.0f : fTotalMoveTime );
			}

			// The progressive text only fades in once the set reaches the center.
			leftMover.AddEndingAction( pSprites_ProgressiveTextAction );
			
			offLeftMover.AddStartingAction( pReelset_ReelsetActivity );
			
			// When free spins pause between spins, the set does not spin as it enters.
			if( !m_bPauseBetweenFreeSpins ) 
			{
				offLeftMover.AddStartingAction( pReelset_SpinReelsAction );
			}
			
			offLeftMover.AddStartingAction( pBackgroundSprite_BackgroundSpriteAction );
			offLeftMover.AddStartingAction( pInfoText_InfotextAction );
			
			if( !bInstaSpinsEnabled ) 
			{
				offLeftMover.AddEndingAction( pLeftMover_FadeBackgroundAction );
			}
			
			// The set is placed at the first mover's start rects before it becomes visible.
			offLeftMover.ResetReelsetToStart();
			
			if( !bInstaSpinsEnabled ) 
			{
				offLeftMover.Start( fTime, fTotalMoveTime * fTotalCenterToLeftPercentage );
			}
			reelsetMoverList.AddMover( offLeftMover );
			
			if( !bInstaSpinsEnabled ) 
			{
				// Ends after both stages. With a 500 ms first stage and a 1000 ms second stage,
				// that is fTime + 1500.
				pSprite_BonusTimer.QueueDummyAction( fTime + ( fTotalCenterToLeftPercentage * fTotalMoveTime ) + fTotalMoveTime, 1.0f );
			}
			
			// The second value counts single-spin bonuses already consumed: total triggered minus
			// those still listed.
			SlotEventDispatcher.Broadcast(
				new SlotEventFreeSpinsProgression(
					nCurrentReelSet,
					( nTotalSingleSpinsTriggered - pList_TriggeredSingleSpinBonusIds.Size() ),
					1 ) );
		}
		
		/// <summary>
		/// Utility function to move all the sprite elements and existing reels for a reelset in the freespins
		/// scenario.
		/// </summary>
		private void MoveReelsetSpriteElements(
			int nReelSetId,
			float fTime,
			PhantomPoint backgroundEntryPoint,
			PhantomPoint backgroundExitPoint,
			PhantomPoint infotextEntryPoint,
			PhantomPoint infotextExitPoint,
			float fMoveDuration,
			float fStartFade, float fEndFade, 
			PhantomPoint backgroundEntryScaleVector,
			PhantomPoint backgroundExitScaleVector,
			PhantomPoint infotextEntryScaleVector,
			PhantomPoint infotextExitScaleVector )
		{
			// In insta-spin mode nothing is queued. fStartFade and fEndFade are not read here.
			if( !bInstaSpinsEnabled ) 
			{
				// Background position and both scale axes are queued over the same window, so they
				// move in step.
				pDict_RoomBackgroundSprites[ nReelSetId ].QueueMove(
					fTime,
					backgroundEntryPoint,
					backgroundExitPoint,
					fMoveDuration );
				pDict_RoomBackgroundSprites[ nReelSetId ].QueueXScale( fTime, backgroundEntryScaleVector.x, backgroundExitScaleVector.x, fMoveDuration );
				pDict_RoomBackgroundSprites[ nReelSetId ].QueueYScale( fTime, backgroundEntryScaleVector.y, backgroundExitScaleVector.y, fMoveDuration );
				
				for( int i = 0; i < pDict_RoomInfotextSprites[ nReelSetId ].Size(); i++ )
				{
					// Each infotext sprite is first snapped to the left infotext scale, then
					// scaled from the entry to the exit scale while moving between the two
					// infotext points.
					pDict_RoomInfotextSprites[ nReelSetId ].At( i ).SetXScale( pVector_InfotextScaleLeft.x );
					pDict_RoomInfotextSprites[ nReelSetId ].At( i ).SetYScale( pVector_InfotextScaleLeft.y );
					pDict_RoomInfotextSprites[ nReelSetId ].At( i ).QueueXScale( fTime, infotextEntryScaleVector.x, infotextExitScaleVector.x, fMoveDuration );
					pDict_RoomInfotextSprites[ nReelSetId ].At( i ).QueueYScale( fTime, infotextEntryScaleVector.y, infotextExitScaleVector.y, fMoveDuration );
					pDict_RoomInfotextSprites[ nReelSetId ].At( i ).QueueMove(
						fTime,
						infotextEntryPoint,
						infotextExitPoint,
						fMoveDuration );
				}
			}
		}
		
		/// <summary>
		/// Initializes the Individual Reelset Transition-Out Bonus.
		/// </summary>
		private void InitIndividualReelsetTransOutBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			CoordLoader pCoords = pAssetMap.pCoords;
			
			HydraReelSet pSet = pListReelSets.At( nCurrentReelSet );
			
			PhantomPoint centerBackgroundLeft = pCoords.GetMidPoint( 49 );
			PhantomPoint centerBackgroundCenter = pCoords.GetMidPoint( 70 );
			PhantomPoint centerBackgroundRight = pCoords.GetMidPoint( 77 );
			PhantomPoint centerInfotextLeft = pCoords.GetMidPoint( 55 );
			PhantomPoint centerInfotextCenter = pCoords.GetMidPoint( 76 );
			PhantomPoint centerInfotextRight = pCoords.GetMidPoint( 83 );
			
			// A fixed 5 in insta mode; the movers below are not started in that mode.
			float fTotalMoveTime = ( bInstaSpinsEnabled ? 5.0f : fReelSetMoveOutDuration );
			
			float fCenterToLeftMoveLength =
				PhantomUtil.GetDistanceBetweenTwoPoints(
					centerBackgroundLeft, centerBackgroundCenter );
			float fCenterToRightMoveLength =
				PhantomUtil.GetDistanceBetweenTwoPoints(
					centerBackgroundRight, centerBackgroundCenter );
			
			// Ratio of the center-to-right distance over the left-to-center distance sets the
			// off-screen stage length. With 200 and 400 and a move-out of 1000 ms, the second
			// stage takes 500 ms.
			float fTotalCenterToLeftPercentage = fCenterToRightMoveLength / fCenterToLeftMoveLength;
			
			IReelsetMoveAction pReelsetActiveAction = new SetReelsetActivityAction( pSet, false, false, false );
			IReelsetMoveAction pBackgroundSpriteAction = new FadeSpriteAction( pDict_RoomBackgroundSprites[ nCurrentReelSet ], 0.0f );
			IReelsetMoveAction pInfotextAction = new EnableInfotextAction( pDict_RoomInfotexts[ nCurrentReelSet ], false );
			
			// After the set leaves the screen, it is rebuilt at its center rects. mathModel is
			// cast to HydraPhantomMathModel, and the as-cast gives null if it is not that type.
			IReelsetMoveAction pReelsetResetAction = new InitReelsetAction(pSet, (object)mathModel as HydraPhantomMathModel, 4, pDict_ReelRects[nCurrentReelSet], pSymbols[1]);
			
			IReelsetMoveAction pTextSpriteAction = new FadeSpriteAction( pDict_ProgressiveTextSprites[ nCurrentReelSet ], 0.0f );
			
			ReelsetMover onRightMover =
				new ReelsetMover(
				pSet,
				pDict_ReelRects[ nCurrentReelSet ],
				pDict_ReelRectsRight[ nCurrentReelSet ] );
			
			ReelsetMover offRightMover =
				new ReelsetMover(
				pSet,
				pDict_ReelRectsRight[ nCurrentReelSet ],
				pDict_ReelRectsRightOffScreen[ nCurrentReelSet ] );
			
			// The progressive text fades out as the first stage begins.
			onRightMover.AddStartingAction( pTextSpriteAction );
			
			// Reset, deactivation, background fade and infotext disabling all wait until the set
			// is off-screen.
			offRightMover.AddEndingAction( pReelsetResetAction );
			offRightMover.AddEndingAction( pReelsetActiveAction );
			offRightMover.AddEndingAction( pBackgroundSpriteAction );
			offRightMover.AddEndingAction( pInfotextAction );
			
			// The set is placed at the center rects before the first mover runs.
			onRightMover.ResetReelsetToStart();
			
			if( !bInstaSpinsEnabled ) 
			{
				onRightMover.Start( fTime, fTotalMoveTime );
				// The second mover starts exactly when the first ends.
				offRightMover.Start( fTime + fTotalMoveTime, fTotalMoveTime * fTotalCenterToLeftPercentage );
			}
			reelsetMoverList.AddMover( onRightMover );
			reelsetMoverList.AddMover( offRightMover );
			
			pSprite_Sounds.QueuePlaySound( fTime, pAssetMap.pSample_FS_room_transition_next );
			
			// Progressive glows from the room are hidden immediately, without a fade.
			pSprite_ProgressivePayoutGlow.SetFadeLevel( 0.0f );
			pSprite_ProgressiveWonInfotext.SetFadeLevel( 0.0f );
			pSprite_MeterMagGlassGlow.ClearActionsQueue();
			pSprite_MeterMagGlassGlow.SetFadeLevel( 0.0f );
			
			// The sprite stages mirror the movers but are sized from fReelSetMoveOutDuration. In
			// insta mode MoveReelsetSpriteElements queues nothing.
			MoveReelsetSpriteElements(
				nCurrentReelSet, fTime,
				centerBackgroundLeft, centerBackgroundCenter, centerInfotextLeft, centerInfotextCenter, fReelSetMoveOutDuration,
				1.0f, 1.0f,
				pVector_ScaleCenter, pVector_ScaleRight, pVector_InfotextScaleCenter, pVector_InfotextScaleRight );
			
			MoveReelsetSpriteElements(
				nCurrentReelSet, fTime + fTotalMoveTime,
				centerBackgroundCenter, centerBackgroundRight, centerInfotextCenter, centerInfotextRight, fReelSetMoveOutDuration * fTotalCenterToLeftPercentage,
				1.0f, 0.0f,
				pVector_ScaleRight, pVector_ScaleRight, pVector_InfotextScaleRight, pVector_InfotextScaleRight );
			
			pDict_RoomInfotexts[ nCurrentReelSet ].SetEnabled( true );
			pSet.EndPaylineCycle();
			
			if( !bInstaSpinsEnabled ) 
			{
				// The bonus ends after 1.7 move-out durations when no single-spin bonus is still
				// pending, and after 0.5 otherwise. For 1000 ms that is 1700 or 500 ms.
				float fTimeMultiplier = ( pList_TriggeredSingleSpinBonusIds.Size() == 0 ? 1.7f : 0.5f );
				
				pSprite_BonusTimer.QueueDummyAction( fTime + ( fTimeMultiplier * fReelSetMoveOutDuration), 1.0f );
				
				if( _pRoomEffect_CurrentEffect != null )
				{
					_pRoomEffect_CurrentEffect.Reset();
					_pRoomEffect_CurrentEffect = null;
				}
			}
			// Runs in both modes, after the payline cycle ends above.
			pSet_CurrentSingleSpin.SpinAllReels( fReelsetMoveAwaySpinDuration, mathModel );
		}
		
		public override void SpinActiveReels()
		{
			base.SpinActiveReels();
		}
		
		/// <summary>
		/// Initializes the Single-Spin Transfer-In Bonus.
		/// </summary>
		private void InitSingleSpinTransInBonus()
		{
			float fTime =  PhantomUtil.PhantomGetTimeMS();
			
			if( !bInstaSpinsEnabled ) 
			{
				pSprite_Sounds.QueuePlaySound( fTime, pAssetMap.pSample_TRANSITION_TO_ROOMS );
				// Darkens the base reelset to the configured alpha over the fade duration;
				// InitSingleSpinTransOutBonus fades it back to zero.
				pSprite_BaseReelsetDarkenedOverlay.QueueFade(
					fTime, 0.0f, fBlackenedBaseReelsetOverlayAlphaLvl, fBlackenedBaseReelsetOverlayFadeDuration );
				
				SetFSReelplateDrawable(reelPlateDrawable);

				FadeOutAmbience( 250.0f );
				
				// Reelsets 1 through 5 are snapped to their left-hand starting positions before
				// any room slides in.
				for( int i = 1; i < 6; i++ )
				{
					ResetReelsetToLeftHandSide( i );
				}
			}
		}
		
		private void ResetReelsetToLeftHandSide( int iReelSetId )
		{
			int i;
			PhantomPoint leftBackgroundLeft = pAssetMap.pCoords.GetMidPoint(63);
			// Only the given set's background moves to coordinate 63 with left scale.
			pDict_RoomBackgroundSprites[iReelSetId].SetMidPosition(leftBackgroundLeft.Clone());
			pDict_RoomBackgroundSprites[iReelSetId].SetXScale(pVector_ScaleLeft.x);
			pDict_RoomBackgroundSprites[iReelSetId].SetYScale(pVector_ScaleLeft.y);
			
			PhantomPoint leftInfotextLeft = pAssetMap.pCoords.GetMidPoint(69);
			// The infotext loop walks every key, so each call repositions the infotext sprites of
			// all rooms, not only iReelSetId.
			foreach(int infoIndex in pDict_RoomInfotextSprites.Keys)
			{
				for(i = 0; i < pDict_RoomInfotextSprites[infoIndex].Size(); i++)
				{
					pDict_RoomInfotextSprites[infoIndex].At(i).SetMidPosition(leftInfotextLeft);
				}
			}
		}
		
		/// <summary>
		/// Initializes the Single-Spin Transition-Out Bonus.
		/// </summary>
		private void InitSingleSpinTransOutBonus()
		{
			float fTime =  PhantomUtil.PhantomGetTimeMS();

			// Written in both modes, before the insta-spin check.
			nFreeSpinsTypeEnding = 110;

			if( !bInstaSpinsEnabled ) 
			{
				pSlotCelebrationManager.StopFreeSpinMusic( 250.0f );

				pSprite_Sounds.QueuePlaySound( fTime, pAssetMap.pSample_TRANSITION_OUT_OF_ROOMS );
				pSprite_BaseReelsetDarkenedOverlay.QueueFade(
					fTime, fBlackenedBaseReelsetOverlayAlphaLvl, 0.0f, fBlackenedBaseReelsetOverlayFadeDuration );
			}
		}
		
		/// <summary>
		/// Updates the individual bonus states.
		/// </summary>
		public override void UpdateBonus()
		{
			// Each bonus id maps to its own update. The four room-effect ids share one handler,
			// and any other id falls through to the base class.
			switch( GetCurrentBonusID() )
			{
				case BonusTypes.PAYOUT_JACKPOT_BANNER:					UpdateShowJackpotBannerBonus();												break;
				case BonusTypes.WAIT_FOR_LANDING_ANIMATIONS:			UpdateWaitForLandingAnimBonus();											break;
				case BonusTypes.CHEAT_SCREEN:							UpdateRoomCheatBonus();														break;
				case BonusTypes.SINGLE_SPIN_TRANS_IN:					UpdateSingleSpinTransInBonus();												break;
				case BonusTypes.SINGLE_SPIN_TRANS_OUT:					UpdateSingleSpinTransOutBonus();											break;
				case BonusTypes.TALLY_REELSET_TRANS_IN:					UpdateIndividualReelsetTransInBonus();										break;
				case BonusTypes.TALLY_REELSET_TRANS_OUT:				UpdateIndividualReelsetTransOutBonus();										break;
				case BonusTypes.ROOM_0_MAIN_ROOM_EFFECT:
				case BonusTypes.ROOM_1_MAIN_ROOM_EFFECT:
				case BonusTypes.ROOM_2_MAIN_ROOM_EFFECT:
				case BonusTypes.ROOM_3_MAIN_ROOM_EFFECT:												UpdateRoomEffectBonus();													break;
				case BonusTypes.PROGRESSIVE_PAYOUT_BONUS:				UpdateProgressivePayoutBonus();												break;
				case BonusTypes.FREE_SPINS_TRANS_IN:					UpdateFreeSpinsTransInBonus();												break;
				case BonusTypes.FREE_SPINS_RESHIFT_REELSET_BONUS:		UpdateFreeSpinsReelSetShiftBonus();											break;
				case BonusTypes.FREE_SPINS_TALLY:						UpdateFreeSpinsTallyAndTransOutBonus();										break;
				case BonusTypes.FREE_SPINS_PICKEM_GAME:					UpdateFreeSpinsPickemBonus();												break;
				case BonusTypes.BASE_GAME_PICKEM_GAME:					UpdateDetectivePickemBonus();												break;
				default: base.UpdateBonus();																								break;
			}
		}
				
		private void UpdateShowJackpotBannerBonus()
		{
			// The banner stage ends when the bonus timer drains.
			if( pSprite_BonusTimer.ActionsComplete() )
			{
				CheckPayoutStatus();
			}
		}
		
		private void UpdateWaitForLandingAnimBonus()
		{
			// Uses the landing timer instead of the bonus timer.
			if( pSprite_LandingTimer.ActionsComplete() )
			{
			    CheckPayoutStatus();
			}
		}
		
		private void UpdateRoomCheatBonus()
		{
			// Reelsets 5 and 3 update the reel cheat buttons; every other reelset updates the full
			// grid of symbol cheat buttons. The go button is updated in both cases.
			if (nCurrentReelSet == 5 || nCurrentReelSet == 3)
			{
				foreach (HydraPhantomButton currentButton in pButtons_ReelCheats)
				{
					currentButton.Update();
				}
			}
			else 
			{
				foreach (HydraPhantomButton[] currentButtonArray in pButtons_SymbolCheats)
				{
					foreach (HydraPhantomButton currentButton in currentButtonArray)
					{
						currentButton.Update();
					}
				}
			}
			pButton_GoCheat.Update();			
		}
		
		private void UpdateFreeSpinsPickemBonus()
		{
			// The update for the current pick'em substate comes from pDict_UpdateFuncs, so
			// nFSPickemSubstate must have an entry there.
			pDict_UpdateFuncs[nFSPickemSubstate]();
		}
		
		private void UpdateFreeSpinsTallyAndTransOutBonus()
		{
			// Once the forward tally animation ends, playback is flipped and the reverse run
			// queued after the wait. The flipped check stops this from being queued again.
			if( !pSprite_TallyMagGlass.GetAnimatingTileMap().IsFlippedPlayback() &&
			    pSprite_TallyMagGlass.ActionsComplete() )
			{
				pSprite_TallyMagGlass.GetAnimatingTileMap().FlipPlayback();
				float fTime = PhantomUtil.PhantomGetTimeMS();
				fTime += fFreeSpinsTallyWaitTime;
				pSprite_TallyMagGlass.QueueStartAnimation( fTime );
			}
			
			if( pSprite_BonusTimer.ActionsComplete() )
			{
				CheckPayoutStatus();
			}
		}
				
		private void UpdateFreeSpinsReelSetShiftBonus()
		{
			// Needs both conditions, so the progression event is sent once, after the music timer
			// queued by InitFreeSpinsReelSetShiftBonus has run out.
			if( pSprite_MusicSwitchTimer.ActionsComplete() && bIsSetToSwitchMusic )
			{
				bIsSetToSwitchMusic = false;
				SlotEventDispatcher.Broadcast(
					new SlotEventFreeSpinsProgression( nCurrentReelSet, nCurrentReelSet, nReelsetsToAdvance ) );
			}
			
			if( pSprite_BonusTimer.ActionsComplete() )
			{
				CheckPayoutStatus();
			}
		}
		
		private void UpdateFreeSpinsTransInBonus()
		{
			// Same forward-then-reverse pattern as the tally stage. The sound is queued 2500 ms
			// after the reverse run starts.
			if( !pSprite_FreeSpinsTransInMagGlass.GetAnimatingTileMap().IsFlippedPlayback() &&
			    pSprite_FreeSpinsTransInMagGlass.ActionsComplete() )
			{
				pSprite_FreeSpinsTransInMagGlass.GetAnimatingTileMap().FlipPlayback();
				float fTime = PhantomUtil.PhantomGetTimeMS();
				fTime += fFreeSpinsTransInWaitTime;
				pSprite_Sounds.QueuePlaySound( fTime + 2500.0f, pAssetMap.pSample_FS_magnifying_glass );
				pSprite_FreeSpinsTransInMagGlass.QueueStartAnimation( fTime );
			}
			
			if( pSprite_BonusTimer.ActionsComplete() )
			{
				CheckPayoutStatus();
			}
		}
		
		private void UpdateProgressivePayoutBonus()
		{
			if( pSprite_BonusTimer.ActionsComplete() )
			{
				CheckPayoutStatus();
			}
		}
		
		private void UpdateIndividualReelsetTransInBonus()
		{
			if( pSprite_BonusTimer.ActionsComplete() )
			{
				CheckPayoutStatus();
			}
		}
		
		private static void InterpolateReelClipRectsAlongTwoSets(
			HydraReelSet pSet, List<PhantomRect> rectsEntry, List<PhantomRect> rectsExit, float fInterp )
		{
			// Reel i uses entry and exit rect i, so both lists need at least GetNumberOfReels()
			// entries. fInterp is passed to HydraUtil.GetInterpolatedRectangle unchanged.
			for( int i = 0; i < pSet.GetNumberOfReels(); i++ )
			{
				PhantomRect midRect = HydraUtil.GetInterpolatedRectangle( rectsEntry[i], rectsExit[i], fInterp );
				
				// The primary and secondary clip rects receive the same interpolated rect.
				pSet.GetReel( i ).SetClipRect( midRect );
				pSet.GetReel( i ).SetSecondaryClipRect( midRect );
			}
		}
		
		private void UpdateIndividualReelsetTransOutBonus()
		{
			if( pSprite_BonusTimer.ActionsComplete() )
			{
				// Glow and text visuals are cleared before the payout check, regardless of what
				// was queued on them.
				pSprite_MeterMagGlassGlow.ClearActionsQueue();
				pSprite_MeterMagGlassGlow.SetFadeLevel( 0.0f );
				pSprite_ProgressivePayoutGlow.SetFadeLevel( 0.0f );
				pSprite_ProgressiveWonInfotext.SetFadeLevel( 0.0f );
				
				CheckPayoutStatus();
			}
		}
		
		private void UpdateSingleSpinTransInBonus()
		{
			if( pSprite_BonusTimer.ActionsComplete() )
			{
				CheckPayoutStatus();
			}
		}

		private void UpdateSingleSpinTransOutBonus()
		{
			if( pSprite_BonusTimer.ActionsComplete() )
			{
				int nButton = -15550;

				// After the payout check, all room infotexts are enabled for the special event
				// broadcast and then disabled again.
				CheckPayoutStatus();				

				foreach(int theKey in pDict_RoomInfotexts.Keys)
				{
					pDict_RoomInfotexts[theKey].SetEnabled(true);
				}

				SlotEventDispatcher.Broadcast(
					new SlotEventSlotSpecialEvent( 98754, nButton ) );

				foreach(int theKey in pDict_RoomInfotexts.Keys)
				{
					pDict_RoomInfotexts[theKey].SetEnabled(false);
				}
			}
		}
		
		/// <summary>
		/// Determines if the current room triggers a room effect.
		/// </summary>
		/// <returns>True if the room triggers, false otherwise.</returns>
		private bool DoesCurrentRoomTriggerARoomEffect()
		{
			// Room 1 never triggers. Room 2 triggers when GetNumberOfSymbolsOnReel(2, 20) is above
			// zero. Any other value, including 0 or one above 5, triggers.
			if( nCurrentReelSet == 1 )
			{
				return false;
			}
			else if( nCurrentReelSet == 2 )
			{
				return
					pSet_CurrentSingleSpin.GetNumberOfSymbolsOnReel( 2, 20 ) > 0;
			}
			else
			{
				return true;
			}
		}
		
		/// <summary>
		/// Adds the Room Effect Bonus to the bonus queue.
		/// </summary>
		/// <param name="theQueue">The queue to add the bonus to.</param>
		private void AddRoomEffectToBonusQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			// The room effect is queued as a plain BONUS task with no HUD hiding, no triggered
			// text, no payline info and zero show and transition times.
			BonusInformation bonusInfo = new BonusInformation();
			
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.bNeedToShowTriggeredText = false;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.fTimeToShowTriggered = 0.0f;
			bonusInfo.fTimeToTransitionOutOf = 0.0f;
			// Sets outside 2 to 5 get id 0 from GetRoomEffectIDForCurrentSet.
			bonusInfo.iUniqueID = GetRoomEffectIDForCurrentSet( nCurrentReelSet );
			
			AddBonusToQueue( bonusInfo, theQueue );
		}
		
		/// <summary>
		/// Gets the room-effect ID for the current set.
		/// </summary>
		/// <param name="iSet">The index of the current set.</param>
		private int GetRoomEffectIDForCurrentSet( int iSet )
		{
			// Stays 0 for any set without a case, including 1.
			int iRoomEffectId = 0;
			switch( iSet )
			{
				case 2:		iRoomEffectId = BonusTypes.ROOM_0_MAIN_ROOM_EFFECT;	break;
				case 3:		iRoomEffectId = BonusTypes.ROOM_1_MAIN_ROOM_EFFECT;	break;
				case 4:		iRoomEffectId = BonusTypes.ROOM_2_MAIN_ROOM_EFFECT;	break;
				case 5:		iRoomEffectId = BonusTypes.ROOM_3_MAIN_ROOM_EFFECT;	break;
			}
			return iRoomEffectId;
		}
		
		/// <summary>
		/// Gets the room effect for the current set.
		/// </summary>
		/// <param name="iSet">The index of the current set.</param>
		private IRoomEffect GetRoomEffectForSet( int iSet )
		{
			// Index into _pRoomEffects by the set number, so only sets it holds an entry for are
			// valid.
			return _pRoomEffects[ iSet ];
		}
		
		/// <summary>
		/// Initializes the current room effect.
		/// </summary>
		private void InitRoomEffectBonus()
		{
			// Stored in _pRoomEffect_CurrentEffect, which the reelset shift and trans-out stages
			// reset and clear when the room changes.
			_pRoomEffect_CurrentEffect = GetRoomEffectForSet( nCurrentReelSet );
			_pRoomEffect_CurrentEffect.InitBonus();
		}
		
		/// <summary>
		/// Updates the bonus round for the current room effect.
		/// </summary>
		private void UpdateRoomEffectBonus()
		{
			// Requires InitRoomEffectBonus to have set the current effect first. EndBonus is
			// called before the payout check once the effect reports it has finished.
			_pRoomEffect_CurrentEffect.UpdateBonus();
			
			if( _pRoomEffect_CurrentEffect.BonusIsFinished )
			{
				_pRoomEffect_CurrentEffect.EndBonus();
				CheckPayoutStatus();
			}
		}
	}
}
