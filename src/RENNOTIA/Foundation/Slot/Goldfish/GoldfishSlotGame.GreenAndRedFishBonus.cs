using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
    // Subclass of the 5 reel video slot machine
    // to tell its parent to load the "Goldfish"
    // specific resources such as symbols, dots, sounds, etc.
    public partial class GoldfishSlotGame : OBDERELFiveReelSlotGame
    {
        private void InitGreenFishBonusSprites()
        {
            // The green timer uses the entrance tile map only to exist and is not drawn.
            pSprTimer = new PhantomSprite(pTileMap_GreenFishEnters);
            pSpr_GreenFishEnters = new PhantomSprite(pTileMap_GreenFishEnters);
            pSpr_GreenFishEnters.SetMidPosition(pPoint_GreenFishEntersPosition);
            pSpr_GreenFishEnters.SetFadeLevel(0f);

            pSpr_GreenFishIdles = new PhantomSprite(pAnimTileMap_GreenFishIdles);
            pSpr_GreenFishIdles.SetMidPosition(pPoint_GreenFishStartIdlePosition);
            pSpr_GreenFishIdles.SetFadeLevel(0f);

            pSpr_GreenFishBonusCreditsAwarded = new PhantomSprite(pTileMap_GreenFishBonusCreditsAwarded);
            // Shared bonus slots 6 and 7 hold the credits banner and its digits. Slot 8 holds the
            // award-all image and is also the first of the nine bubble slots, 8 to 16.
            pSpr_GreenFishBonusCreditsAwarded.SetMidPosition(pList_SharedBonusCoords[6].Center());
            pSpr_GreenFishBonusCreditsAwarded.SetFadeLevel(0f);

            pSpr_GreenFishBonusCreditsFont = new PhantomSprite("", pFontBowlDigits);
            pSpr_GreenFishBonusCreditsFont.SetMidPosition(pList_SharedBonusCoords[7].Center());
            pSpr_GreenFishBonusCreditsFont.SetDrawWithinWidth(pList_SharedBonusCoords[7].w);

            pSpr_GreenFishAwardAll = new PhantomSprite(pTexture_AwardAll);
            pSpr_GreenFishAwardAll.SetMidPosition(pList_SharedBonusCoords[8].Center());
            pSpr_GreenFishAwardAll.SetFadeLevel(0f);

            pSpr_GreenFishAwardAllGray = new PhantomSprite(pTexture_AwardAllGray);
            pSpr_GreenFishAwardAllGray.SetMidPosition(pList_SharedBonusCoords[8].Center());
            pSpr_GreenFishAwardAllGray.SetFadeLevel(0f);
            
            // The nine bubbles use slots 8 to 16, so the shared coordinate list needs at least 17
            // entries.
            for(int i=0; i<9; i++)
            {
                pSpr_GreenFishBubblePop[i] = new PhantomSprite(pTileMap_GreenFishBubblePop);
                pSpr_GreenFishBubblePop[i].SetMidPosition(pList_SharedBonusCoords[8 + i].Center());
                pSpr_GreenFishBubblePop[i].SetFadeLevel(0f);
                
                pSpr_GreenFishAwardFont[i] = new PhantomSprite("", pFontBonus);
                pSpr_GreenFishAwardFont[i].SetMidPosition(pList_SharedBonusCoords[8 + i].Center());
                pSpr_GreenFishAwardFont[i].SetDrawWithinWidth(pList_SharedBonusCoords[8 + i].w);
                
                pSpr_GreenFishAwardFontGray[i] = new PhantomSprite("", pFontBonusFontGray);
                pSpr_GreenFishAwardFontGray[i].SetMidPosition(pList_SharedBonusCoords[8 + i].Center());
                pSpr_GreenFishAwardFontGray[i].SetDrawWithinWidth(pList_SharedBonusCoords[8 + i].w);
            }
        }

        private void InitGreenFishBonusButtons()
        {
            pPalette_GreenFishGame = new PhantomButtonPalette();
            // The green palette flashes its prompt every 1500 ms, slower than the red palette's
            // 1000 ms. It stays off until the round enables it.
            pPalette_GreenFishGame.SetFlashesForPrompt(true, 1500f);
            pPalette_GreenFishGame.SetActive(false);
            pPalette_GreenFishGame.SetVisible(false);

            // Add 9 buttons.
            for( int i = 0; i < 9; i++ )
            {
                var rect = pList_SharedBonusCoords[8 + i];
                // Both rectangles are the same shared slot, so the button's hit area matches where
                // the bubble is drawn.
                pButton_GreenFishButton[i] = new PhantomButton(rect, rect, null, pTexture_StaticBubbleGlow, null, null);
                pButton_GreenFishButton[i].SetEnabled(true);
                pButton_GreenFishButton[i].SetVisible(true);
                pButton_GreenFishButton[i].buttonEventHandler = HandleGreenFishPick;
                pPalette_GreenFishGame.AddButton(pButton_GreenFishButton[i], false);
            }
        }

        private void InitGreenFishBonusGraphics()
        {
            InitGreenFishBonusTextures();
            InitGreenFishBonusTileMaps();
            InitGreenFishBonusAnimatingTileMaps();
            InitGreenFishBonusSprites();
            InitGreenFishBonusButtons(); //new for pick'em
        }
  
        private void RenderGreenFishBonus()
        {
            // The buttons are drawn first, so the sprites drawn after them appear over the glow.
            pPalette_GreenFishGame.Draw(null);

            pSpr_GreenFishEnters.Draw();
            pSpr_GreenFishIdles.Draw();

            pSpr_GreenFishBonusCreditsAwarded.Draw();
            pSpr_GreenFishBonusCreditsFont.Draw();

            for (int i = 0; i < 9; i++)
            {
                pSpr_GreenFishBubblePop[i].Draw();
                pSpr_GreenFishAwardFont[i].Draw();
                pSpr_GreenFishAwardFontGray[i].Draw();
            }

            pSpr_GreenFishAwardAll.Draw();
            pSpr_GreenFishAwardAllGray.Draw();
        }


        private void AddGreenFishBonusRoundsToQueue(PhantomArrayList<RENNOTIA.Foundation.Slot.BonusInformation> theQueue)
        {
            BonusInformation info = new BonusInformation();
            info.eTaskType = BonusRoundTasks.BONUS;
            // The green round is queued under its own bonus constant, while the red round is
            // queued with ID 6 further down.
            info.iUniqueID = GOLDFISH_BONUS_GREEN_PICKEM;
            info.fTimeToShowTriggered = 0.0f;
            info.fTimeToTransitionOutOf = 0.0f;
            info.m_bUsePayoutTaskQueue = false;
            info.bNeedsToShowPaylineInfo = true;
            info.bAddBonusOnlyPayoutEvent = true;
            // A symbol of -1 marks a bonus-only line tied to no reel symbol, and the payout is
            // added as a bonus-only event.
            info.line.AddWinningSymbol(-1);
            info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(info, theQueue);
        }



        public void InitRedFishBonus()
        {
            float fCurrentTimeInMS = PhantomUtil.PhantomGetTimeMS();
      
            // Get the payouts we'll use for the completed kisses
            mathModel.ShuffleRedFishPrizeValues();

            // make sure everything's totally clean
            // including green fish overlay graphics
            ResetRedFishGFX();

            // reset our rollup value
            pRedFishCreditAccumulator.Reset();

            // Put things into the first base state
            m_eRedBonusState = RedFishBonusStates.DropInFish;

            // With instant spins on, nothing is queued on the timer, so the first update moves
            // straight on from DropInFish.
            if (!bInstaSpinsEnabled)
            {
                // make the fish visible
                pSprRedFish[0].SetFadeLevel(PERCENT_FULL_OPACITY);

                // start the animation that tells the fish to swim in
                pSprRedFish[0].QueueStartAnimation(fCurrentTimeInMS);

                // play the timpani roll that signifies the fish coming in
                pSprRedFish[0].QueueFadeOutSound(fCurrentTimeInMS, 0.0f, pSample_TimpRoll, false);

                // Queue the fish entrance sound to play after the roll :)
                pSprRedFish[0].QueuePlaySound(fCurrentTimeInMS, pSample_FishDive, false);

                // start the music sound that will loop from now on
                PlayIntroMusic(fCurrentTimeInMS);

                // animate the hearts
                float fFishEntry = 250f;
                AnimateDropBubbles(fCurrentTimeInMS + fFishEntry, pList_SharedBonusCoords[4].Center());

                // queue up the next action
                fCurrentTimeInMS += 4960;
                // The timer sprite draws nothing and is used only to hold the state machine until
                // its queued actions finish. Here it waits about 4.96 seconds for the fish
                // entrance.
                pSprRedTimer.QueueDummyAction(fCurrentTimeInMS, 1f);
            }
        }

        public void PlayIntroMusic(float fTime)
        {
            // add a little bit of delay because the intro tracks have a pause in the beginning
            fTime += 500f;
            pSprRedFish[0].QueuePlaySound(fTime, pSample_RedGreenIntro, false);

            // The music tracks have second half that does not repeat, queue accordingly
            fTime += 1724;
            pSprRedFish[0].QueuePlaySound(fTime, pSample_RedGreenMusic, true);
        }

        public void UpdateRedFishBonus()
        {
            float fCurrentTimeInMS = PhantomUtil.PhantomGetTimeMS();

            int PIE = 0;

            if (m_eRedBonusState == RedFishBonusStates.DropInFish)
            {
                if (pSprRedTimer.ActionsComplete())
                {
                    // this is it--the fish has come onto the screen, so do stuff
                    m_eRedBonusState = RedFishBonusStates.WaitingForPlayerToPick;

                    if (!bInstaSpinsEnabled)
                    {
                        // get rid of the intro fish
                        pSprRedFish[0].SetFadeLevel(PERCENT_EMPTY_OPACITY);
                        pSprRedFish[0].QueueStopAnimation(fCurrentTimeInMS);

                        // and make the loop fish appear
                        pSprRedFish[1].SetFadeLevel(PERCENT_FULL_OPACITY);
                        pSprRedFish[1].QueueStartAnimation(fCurrentTimeInMS);

                        // make the bubbles visible
                        pPalette_RedFishGame.SetActive(true);
                        pPalette_RedFishGame.SetVisible(true);

                        for (PIE = 0; PIE < 3; PIE++)
                        {
                            pSprRedFishButtonImage[PIE].QueueFade(fCurrentTimeInMS, PERCENT_EMPTY_OPACITY, PERCENT_FULL_OPACITY, 500f);
                            pSprRedFishBubblePop[PIE].QueueFade(fCurrentTimeInMS, PERCENT_EMPTY_OPACITY, PERCENT_FULL_OPACITY, 500f);
                        }

                        // now pop in the words "pick a bubble"
                        pSprPickABubble.QueueFade(fCurrentTimeInMS, PERCENT_EMPTY_OPACITY, PERCENT_FULL_OPACITY, 0f);

                        // Get the animation going on that word
                        pSprPickABubble.QueueTileMapAnimation(fCurrentTimeInMS, 0, 9, 16f);

                        // move the text so that it's just above the "Pick a Bubble"
                        pSprPickABubble.SetMidPositionXY(0.5f, 0.27f + mobileYPixelOffset / 660f);

                        // queue up the next action
                        fCurrentTimeInMS += 558f;
                        pSprRedTimer.QueueDummyAction(fCurrentTimeInMS, 1f);
                    }
                    else
                    {
                        // With instant spins on, no bubbles are shown; a random bubble from 0 to 2
                        // is picked for the player, since Random.Range with integers excludes its
                        // upper bound.
                        ButtonEvent buttonEvent = new ButtonEvent();
                        buttonEvent.eventID = UnityEngine.Random.Range(0, 3);
                        HandleRedFishPick(buttonEvent);
                    }

                }
            }
            else if (m_eRedBonusState == RedFishBonusStates.PlayFishActions)
            {
                // make sure the fish have stopped swimming AND the credit accumulator
                // has finished adjusting.
                if (pSprRedTimer.ActionsComplete() && !pRedFishCreditAccumulator.IsAdjusting())
                {
                    bool bIsLastFish = false;

                    // find out what's the next thing to do.
                    if (mathModel.GetInteractionTypeSize() == 0)
                    {
                        bIsLastFish = true;
                    }
                    else if (mathModel.GetInteractionTypeFront() == (int)Symbols.RED)
                    {
                        // sanity check.
                        mathModel.PopInteractionTypeFront();
                        RedFishPlayGoldFishKiss();
                    }
                    else if (mathModel.GetInteractionTypeFront() == (int)Symbols.WILD1)
                    {
                        // sanity check.
                        mathModel.PopInteractionTypeFront();
                        RedFishPlayBlueFishKiss();
                    }
                    else if (mathModel.GetInteractionTypeFront() == (int)Symbols.WILD2)
                    {
                        // sanity check.
                        mathModel.PopInteractionTypeFront();
                        RedFishPlayGreenFishKiss();
                    }
                    else if (mathModel.GetInteractionTypeFront() == (int)Symbols.WILD3)
                    {
                        // sanity check.
                        mathModel.PopInteractionTypeFront();
                        RedFishPlayPurpleFishKiss();
                    }

                    if (bIsLastFish)
                    {
                        m_eRedBonusState = RedFishBonusStates.TransitionToTallyScreen;
                        if( bInstaSpinsEnabled )
                        {
                            // With instant spins on, the tally screen and fade-outs are skipped
                            // and the round goes straight to settling the win.
                            m_eRedBonusState = RedFishBonusStates.Initial;
                        }
                    }
                    else
                    {
                        m_eRedBonusState = RedFishBonusStates.PauseBetweenFish;
                        if (bInstaSpinsEnabled)
                        {
                            // With instant spins on, the next fish is handled on the very next
                            // update with no pause state, because no animations or timer actions
                            // are queued in that mode.
                            m_eRedBonusState = RedFishBonusStates.PlayFishActions;
                        }
                    }
                }
            }
            else if (m_eRedBonusState == RedFishBonusStates.PauseBetweenFish)
            {
                // simple pause between fish
                if (pSprRedTimer.ActionsComplete() && !pRedFishCreditAccumulator.IsAdjusting())
                {
                    // Queues a 1000 ms wait on the timer, so the next fish waits a second after
                    // the last kiss and rollup finish.
                    pSprRedTimer.QueueDummyAction(fCurrentTimeInMS, 1000f);
                    m_eRedBonusState = RedFishBonusStates.PlayFishActions;

                }
            }
            else if (m_eRedBonusState == RedFishBonusStates.TransitionToTallyScreen)
            {
                // fade out the fish bowl
                MoveFishBowlOffScreenWithSoundOption(fCurrentTimeInMS, false);

                // fade out the fish
                pSprBlueFishIdle.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 1000f);
                pSprGoldFishIdle.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 1000f);
                pSprGreenFishIdle.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 1000f);
                pSprPurpleFishIdle.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 1000f);

                // fade out what's shown
                pSprRedFishFont.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 500f);

                // fade in the red fish tally screen
                pSprFishFeatureTallyScreen.QueueFade(fCurrentTimeInMS, PERCENT_EMPTY_OPACITY, PERCENT_FULL_OPACITY, 1000f);

                // fade out the little red fish
                pSprRedFish[1].QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 1000f);

                // delay the screen fade for a bit
                fCurrentTimeInMS += 1000f;
                pSprSecondScreenBackground.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 1000f);

                // Clear out the music.
                pSprRedFish[0].QueueFadeOutSound(fCurrentTimeInMS, 10000f, pSample_RedGreenMusic, false);

                // now queue up the next action
                pSprRedTimer.QueueDummyAction(fCurrentTimeInMS, 1f);
                // This state runs once with no wait and queues a 1 ms timer action, so the tally
                // screen fades in while ShowTotalWon waits on the timer.
                m_eRedBonusState = RedFishBonusStates.ShowTotalWon;
            }
            else if (m_eRedBonusState == RedFishBonusStates.ShowTotalWon)
            {
                if (pSprRedTimer.ActionsComplete())
                {
                    // Stop the music (fade it out nicely).
                    pSample_RedGreenMusic.SetFadeOut(500);

                    // small delay before we put the sound in
                    fCurrentTimeInMS += 500;

                    // put the cymbal roll in
                    pSprSecondScreenBackground.QueuePlaySound(fCurrentTimeInMS, pSample_CymRoll, false);

                    // move the total won text into place
                    pSprRedFishFont.SetMidPositionXY(0.42f, 0.40f);

                    // fade in the font--notice it's off until the show screen
                    pSprRedFishFont.QueueFade(fCurrentTimeInMS, PERCENT_EMPTY_OPACITY, PERCENT_FULL_OPACITY, 1000f);

                    // now queue up the next action
                    fCurrentTimeInMS += 3500f;
                    // The total stays on screen for 3.5 seconds after the 500 ms pause before the
                    // exit fade begins.
                    pSprRedTimer.QueueDummyAction(fCurrentTimeInMS, 1f);
                    m_eRedBonusState = RedFishBonusStates.TransitionToBaseGame;
                }
            }
            else if (m_eRedBonusState == RedFishBonusStates.TransitionToBaseGame)
            {
                if (pSprRedTimer.ActionsComplete())
                {
                    // first fade out the congrats
                    pSprFishFeatureTallyScreen.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 1500f);
                    // and the total win
                    pSprRedFishFont.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 1500f);
                    // and the bonus triggered banner
                    pSprFishBonusTriggeredBanner.QueueFade(fCurrentTimeInMS, 0.999f, PERCENT_EMPTY_OPACITY, 1500f);

                    // now queue up the next action
                    fCurrentTimeInMS += 1500f;
                    pSprRedTimer.QueueDummyAction(fCurrentTimeInMS, 1f);
                    m_eRedBonusState = RedFishBonusStates.Initial;

                    // indicate that the pickem is finished, remove old win text
                    ResetInfoTexts();
                }
            }
            else if (m_eRedBonusState == RedFishBonusStates.Initial)
            {
                if (pSprRedTimer.ActionsComplete())
                {
                    // set the total amount won
                    m_i64BonusWinAmount = pRedFishCreditAccumulator.GetCurrentValue();
                    // The win is written into the last entry of the bonus stack, so this round
                    // must still be on top of that stack at this point.
                    m_CurrentBonusStack.Last().line.creditsWon = m_i64BonusWinAmount;

                    WinningLineInfo theLine = m_CurrentBonusStack.Last().line;

                    CheckPayoutStatus();

                    // don't bother with the payout lines for instaspin (not worth the pain).
                    if (!bInstaSpinsEnabled)
                    {
                        // hijack the paylines queue to add all lines in the base game-top prize
                        SetPaylinesToCycle(theLine);
                    }
                }
            }
        }

        public void RenderRedFishBonus()
        {
            int PIE = 0;
            pSprRedTimer.Update();

            // Draw the red fish background
            pSprSecondScreenBackground.Update();
            pSprSecondScreenBackground.Draw();

            // and the fish
            pSprBlueFishIdle.Update();
            pSprBlueFishIdle.Draw();
            pSprBlueFish.Update();
            pSprBlueFish.Draw();

            pSprGoldFishIdle.Update();
            pSprGoldFishIdle.Draw();
            pSprGoldFish.Update();
            pSprGoldFish.Draw();

            pSprGreenFishIdle.Update();
            pSprGreenFishIdle.Draw();
            pSprGreenFish.Update();
            pSprGreenFish.Draw();

            pSprPurpleFishIdle.Update();
            pSprPurpleFishIdle.Draw();
            pSprPurpleFish.Update();
            pSprPurpleFish.Draw();

            // The stuff in the turn FG
            // draw kiss heart effect
            pSprKissHeart.Update();
            pSprKissHeart.Draw();

            // the text for the red fish
            pSprFishFeatureTallyScreen.Update();
            pSprFishFeatureTallyScreen.Draw();

            // Update needs the current denomination, cash display setting and bet per line to
            // format the running total.
            if(pRedFishCreditAccumulator != null)
            {
                pRedFishCreditAccumulator.Update(m_eCurrentDenomination, m_bShowAsCash, m_iBetPerLine);
            }

            pSprRedFishFont.Update();
            pSprRedFishFont.Draw();

            for (PIE = 0; PIE < 3; PIE++)
            {
                pSprRedFishBubblePop[PIE].Update();
                pSprRedFishBubblePop[PIE].Draw();
                pSprRedFishButtonImage[PIE].Update();
                pSprRedFishButtonImage[PIE].Draw();

                pSprRedFishAwardFont[PIE].Update();
                pSprRedFishAwardFont[PIE].Draw();
                pSprRedFishAwardFontGray[PIE].Update();
                pSprRedFishAwardFontGray[PIE].Draw();
            }

            pPalette_RedFishGame.Update();
            pPalette_RedFishGame.Draw(null);

            // do the two fish (intro or repeat)
            for (PIE = 0; PIE < 2; PIE++)
            {
                pSprRedFish[PIE].Update();
                pSprRedFish[PIE].Draw();
            }
        }

        // add red fish feature tape
        private void AddRedFishBonusRoundsToQueue(PhantomArrayList<RENNOTIA.Foundation.Slot.BonusInformation> theQueue)
        {
            BonusInformation info = new BonusInformation();
            info.eTaskType = BonusRoundTasks.BONUS;
            // This ID identifies the red fish round in the bonus queue and must match whatever
            // dispatches on it.
            info.iUniqueID = GOLDFISH_BONUS_RED;
            info.fTimeToShowTriggered = 0.0f;
            info.fTimeToTransitionOutOf = 0.0f;
            info.m_bUsePayoutTaskQueue = false;
            info.bNeedsToShowPaylineInfo = true;
            info.bAddBonusOnlyPayoutEvent = true;
            info.line.AddWinningSymbol(-1);
            info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(info, theQueue);
        }



        public void PlayRedFishHeartAnimation(float fTime)
        {
            pSprKissHeart.QueueFade(fTime, PERCENT_EMPTY_OPACITY, PERCENT_FULL_OPACITY, 0f);  //click
            pSprKissHeart.QueuePlaySound(fTime, pSampleFishKiss, false);
            pSprKissHeart.QueuePlaySound(fTime, pSampleFishBangup, false);
            // The count-up sound fades over 100 ms starting at 1000 ms, matching the 1000 ms
            // rollup the kiss handlers pass to the accumulator, and the end sound plays at that
            // same moment.
            pSprKissHeart.QueueFadeOutSound(fTime + 1000f, 100f, pSampleFishBangup, false); //fading sound over .1 second starting at 1000ms
            pSprKissHeart.QueuePlaySound(fTime + 1000f, pSampleFishBangupEnd, false);  //ding ding ding

            // heart explodes
            pSprKissHeart.QueueTileMapAnimation(fTime, 0, 15, 16f);

            // The heart is hidden at once 1000 ms after it appears, when the rollup finishes.
            pSprKissHeart.QueueFade(fTime + 1000, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 0f);  //click
        }

        public void RedFishPlayGoldFishKiss()
        {
            float fCurrentTimeInMS = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                // swap out the fish pics
                pSprGoldFishIdle.SetFadeLevel(PERCENT_EMPTY_OPACITY);
                pSprGoldFish.SetFadeLevel(PERCENT_FULL_OPACITY);

                //play the gold fish kissing and multiplier add animations
                pSprGoldFish.QueueTileMapAnimation(fCurrentTimeInMS, 0, 26, 16f); 

                // The heart and rollup start 806 ms into the kiss animation. The idle fish comes
                // back 868 ms after that, at 1674 ms.
                fCurrentTimeInMS += 806f;

                PlayRedFishHeartAnimation(fCurrentTimeInMS); 
            }
            // Play the sound effect when the total ticker adds up and adjusts to hearts
            pRedFishCreditAccumulator.Add(pRedFishCreditAccumulator.GetCurrentValue(), (bInstaSpinsEnabled) ? 0.0f : 1000f, fCurrentTimeInMS);

            // we did our sanity check earlier.
            mathModel.PopInteractionValueFront();

            if (!bInstaSpinsEnabled)
            {
                // Final touch: put back the fish.
                fCurrentTimeInMS += 868f;
                pSprGoldFish.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 0f);  //click
                pSprGoldFishIdle.QueueFade(fCurrentTimeInMS, PERCENT_EMPTY_OPACITY, PERCENT_FULL_OPACITY, 0f); //click

                // queup next
                pSprRedTimer.QueueDummyAction(fCurrentTimeInMS, 1f);
            }
        }

        public void RedFishPlayGreenFishKiss()
        {
            float fCurrentTimeInMS = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                // swap out the fish pics
                pSprGreenFishIdle.SetFadeLevel(PERCENT_EMPTY_OPACITY);
                pSprGreenFish.SetFadeLevel(PERCENT_FULL_OPACITY);

                // play the animations for fish kiss
                pSprGreenFish.QueueTileMapAnimation(fCurrentTimeInMS, 0, 49, 16f);
                // Green fish timing: the heart starts at 1922 ms and the idle fish returns at 3100
                // ms.
                fCurrentTimeInMS += 1922f;

                PlayRedFishHeartAnimation(fCurrentTimeInMS);

            }
            // Do the win value (option * bet per line) so we can prove we know how wild the fish went :)
            pRedFishCreditAccumulator.Add(mathModel.GetInteractionValueFront() * m_iBetPerLine, (bInstaSpinsEnabled) ? 0.0f : 1000f, fCurrentTimeInMS);

            // get rid of the option
            mathModel.PopInteractionValueFront();

            if (!bInstaSpinsEnabled)
            {
                // Final touch: put back the fish.
                fCurrentTimeInMS += 1178f;
                pSprGreenFish.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 0f);  //click
                pSprGreenFishIdle.QueueFade(fCurrentTimeInMS, PERCENT_EMPTY_OPACITY, PERCENT_FULL_OPACITY, 0f); //click

                // queup next
                pSprRedTimer.QueueDummyAction(fCurrentTimeInMS, 1f);

            }
        }

        public void RedFishPlayBlueFishKiss()
        {
            float fCurrentTimeInMS = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                // swap out the fish pics
                pSprBlueFishIdle.SetFadeLevel(PERCENT_EMPTY_OPACITY);
                pSprBlueFish.SetFadeLevel(PERCENT_FULL_OPACITY);

                // play the blue fish kiss animation
                pSprBlueFish.QueueTileMapAnimation(fCurrentTimeInMS, 0, 49, 16f);
                // Blue fish timing: the heart starts at 868 ms and the idle fish returns at 3100
                // ms.
                fCurrentTimeInMS += 868f;

                PlayRedFishHeartAnimation(fCurrentTimeInMS);
            }
            // Do the win value (option * bet per line) so we can prove we know how wild the fish went :)
            pRedFishCreditAccumulator.Add(mathModel.GetInteractionValueFront() * m_iBetPerLine, (bInstaSpinsEnabled) ? 0.0f : 1000f, fCurrentTimeInMS);

            // get rid of the option
            mathModel.PopInteractionValueFront();

            if (!bInstaSpinsEnabled)
            {
                // Final touch: put back the fish.
                fCurrentTimeInMS += 2232f;
                pSprBlueFish.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 0f);  //click
                pSprBlueFishIdle.QueueFade(fCurrentTimeInMS, PERCENT_EMPTY_OPACITY, PERCENT_FULL_OPACITY, 0f); //click

                // queup next
                pSprRedTimer.QueueDummyAction(fCurrentTimeInMS, 1f);
            }
        }

        public void RedFishPlayPurpleFishKiss()
        {
            float fCurrentTimeInMS = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                // swap out the fish pics
                pSprPurpleFishIdle.SetFadeLevel(PERCENT_EMPTY_OPACITY);
                pSprPurpleFish.SetFadeLevel(PERCENT_FULL_OPACITY);

                // play the animation of the fish kissing
                pSprPurpleFish.QueueTileMapAnimation(fCurrentTimeInMS, 0, 24, 16f);

                // Purple fish timing: the heart starts at 682 ms and the idle fish returns at 1550
                // ms.
                fCurrentTimeInMS += 682f;

                // and the pink heart animation
                PlayRedFishHeartAnimation(fCurrentTimeInMS);
            }
          
            // Do the win value (option * bet per line) so we can prove we know how wild the fish went :)
            pRedFishCreditAccumulator.Add(mathModel.GetInteractionValueFront() * m_iBetPerLine, (bInstaSpinsEnabled) ? 0.0f : 1000f, fCurrentTimeInMS);

            // get rid of the option
            mathModel.PopInteractionValueFront();

            if (!bInstaSpinsEnabled)
            {
                // Final touch: put back the fish.
                fCurrentTimeInMS += 868f;
                pSprPurpleFish.QueueFade(fCurrentTimeInMS, PERCENT_FULL_OPACITY, PERCENT_EMPTY_OPACITY, 0f);  //click
                pSprPurpleFishIdle.QueueFade(fCurrentTimeInMS, PERCENT_EMPTY_OPACITY, PERCENT_FULL_OPACITY, 0f); //click

                // queup next
                pSprRedTimer.QueueDummyAction(fCurrentTimeInMS, 1f);
            }
        }
    
        public void ResetRedFishGFX()
        {
            int PIE = 0;
            for (PIE = 0; PIE < 3; PIE++)
            {
                pSprRedFishButtonImage[PIE].SetScale(1.0f);
                // Tile 6 is the bubble's resting image. It is also set when the bubble sprites are
                // created, so a reset bubble looks like a fresh one.
                pSprRedFishBubblePop[PIE].SetCurrentTile(6); // reset the bubble pic
                pSprRedFishAwardFont[PIE].SetScale(1.0f);
                pSprRedFishAwardFont[PIE].SetFadeLevel(0.0f);
                // Award text and bubble images share shared-bonus slots 34 to 36, so text and
                // picture stay centred on the same bubble.
                pSprRedFishAwardFont[PIE].SetMidPosition(pList_SharedBonusCoords[34 + PIE].Center()); // yes this is yet another readjustment :(
            }
            // yeah, i'm adjusting the position of the text as well. Grrr. (shrugs)
            pSprRedFishButtonImage[0].SetMidPosition(pList_SharedBonusCoords[34].Center());
            pSprRedFishButtonImage[1].SetMidPosition(pList_SharedBonusCoords[35].Center());
            pSprRedFishButtonImage[2].SetMidPosition(pList_SharedBonusCoords[36].Center());

            // while we're at it adjust all the fish text
            PhantomPoint TotalWonTextPosition = new PhantomPoint(0.5f, (108f + redFishYPixelOffset) / GOLDFISH_BONUS_HIGH);

            pSprRedFishFont.SetFadeLevel(PERCENT_EMPTY_OPACITY);
            pSprRedFishFont.SetMidPosition(TotalWonTextPosition);
        }

        // InitRedFishBonusGraphics
        private void InitRedFishBonusGraphics()
        {
            // All second-screen art is loaded at 1280x720 and placed with fractional positions, so
            // the layout does not depend on the device resolution.
            int iWidth = 1280;
            int iHeight = 720;
            int i = 0;

            // This it the background for the red fish bonus game.
            // Notice that this is being rendered into a 1280x720
            // texture no matter what the actual native resolution of the screen is.  This will
            // ensure that everything looks right.

            pSprSecondScreenBackground = new PhantomSprite(
                new PhantomTexture(jsonData, "2ndScreenBackground", iWidth, iHeight)
            );

            pSprSecondScreenBackground.SetMidPositionXY(0.5f, 265.0f / GOLDFISH_BONUS_HIGH);
            pSprSecondScreenBackground.SetFadeLevel(PERCENT_EMPTY_OPACITY);

            // the background texture that I created to only show congrats for the fish feature bonus
            pSprFishFeatureTallyScreen = new PhantomSprite(
                new PhantomTexture(jsonData, "TallyScreen", iWidth, iHeight)
            );

            pSprFishFeatureTallyScreen.SetMidPositionXY(0.5f, 285f / GOLDFISH_BONUS_HIGH);
            pSprFishFeatureTallyScreen.SetFadeLevel(PERCENT_EMPTY_OPACITY);

            // Intro and idle fish, loop it as drawn.
            pTilemapRedFishIdle[0] = new PhantomTileMap(jsonData, "RedFishEnters_", iWidth, iHeight);
            pTilemapRedFishIdle[1] = new PhantomTileMap(jsonData, "RedFishIdle_", iWidth, iHeight);

            // The entrance map runs 80 frames (0 to 79) at 16, and the idle map 21 frames, both
            // looping.
            pAnimRedFishIdle[0] = new AnimatingTileMap(pTilemapRedFishIdle[0], pTilemapRedFishIdle[0], 0, 0, 79, 16f, true, 0f, 0, 80);
            pAnimRedFishIdle[1] = new AnimatingTileMap(pTilemapRedFishIdle[1], pTilemapRedFishIdle[1], 0, 0, 20, 16f, true, 0f, 0, 0);

            for (i = 0; i < 2; i++)
            {
                pSprRedFish[i] = new PhantomSprite(pAnimRedFishIdle[i]);
                // Both red fish sprites share one position so the swap from the entrance to the
                // idle animation shows no jump.
                pSprRedFish[i].SetMidPositionXY(0.500f, (0.5f + (mobileYPixelOffset / 660f)));
                pSprRedFish[i].SetFadeLevel(PERCENT_EMPTY_OPACITY);
            }

            PhantomPoint RedBlueFishPosition = new PhantomPoint(0.5f, (324f + redFishYPixelOffset) / GOLDFISH_BONUS_HIGH);
            PhantomPoint RedPurpleFishPosition = new PhantomPoint(0.5f, (345.6f + redFishYPixelOffset) / GOLDFISH_BONUS_HIGH);
            PhantomPoint RedGoldFishPosition = new PhantomPoint(0.5f, (360f + redFishYPixelOffset) / GOLDFISH_BONUS_HIGH);

            // Idle and kiss blue fish, idle loops during the bonus, kiss play once.
            pTilemapBlueFishIdle = new PhantomTileMap(jsonData, "BlueFishIdle_", iWidth, iHeight);
            pAnimBlueFishIdle = new AnimatingTileMap(pTilemapBlueFishIdle, pTilemapBlueFishIdle, 0, 0, 12, 10f);
            pSprBlueFishIdle = new PhantomSprite(pAnimBlueFishIdle);
            pSprBlueFishIdle.SetMidPosition(RedBlueFishPosition);
            pSprBlueFishIdle.SetFadeLevel(PERCENT_EMPTY_OPACITY);

            pTilemapBlueFishKiss = new PhantomTileMap(jsonData, "BlueFishKiss_", iWidth, iHeight);
            pSprBlueFish = new PhantomSprite(pTilemapBlueFishKiss);
            pSprBlueFish.SetFadeLevel(PERCENT_EMPTY_OPACITY);
            pSprBlueFish.SetMidPosition(RedBlueFishPosition);

            // Idle and kiss gold fish, idle loops during the bonus, kiss play once.
            pTilemapGoldFishIdle = new PhantomTileMap(jsonData, "GoldFishIdle_", iWidth, iHeight);
            pAnimGoldFishIdle = new AnimatingTileMap(pTilemapGoldFishIdle, pTilemapGoldFishIdle, 0, 0, 38, 16f);
            pSprGoldFishIdle = new PhantomSprite(pAnimGoldFishIdle);
            pSprGoldFishIdle.SetMidPosition(RedGoldFishPosition);
            pSprGoldFishIdle.SetFadeLevel(PERCENT_EMPTY_OPACITY);

            pTilemapGoldFishKiss = new PhantomTileMap(jsonData, "GoldFishKiss_", iWidth, iHeight);
            pSprGoldFish = new PhantomSprite(pTilemapGoldFishKiss);
            pSprGoldFish.SetFadeLevel(PERCENT_EMPTY_OPACITY);
            pSprGoldFish.SetMidPosition(RedGoldFishPosition);

            // Idle and kiss green fish, idle loops during the bonus, kiss play once.
            pTilemapGreenFishIdle = new PhantomTileMap(jsonData, "GreenFishIdle_", iWidth, iHeight); //for sub scatter calling pick 'em
            pAnimGreenFishIdle = new AnimatingTileMap(pTilemapGreenFishIdle, pTilemapGreenFishIdle, 0, 0, 9, 10f);
            pSprGreenFishIdle = new PhantomSprite(pAnimGreenFishIdle);
            pSprGreenFishIdle.SetMidPosition(RedBlueFishPosition);
            pSprGreenFishIdle.SetFadeLevel(PERCENT_EMPTY_OPACITY);

            pTilemapGreenFishKiss = new PhantomTileMap(jsonData, "GreenFishKiss_", iWidth, iHeight);
            pSprGreenFish = new PhantomSprite(pTilemapGreenFishKiss);
            pSprGreenFish.SetFadeLevel(PERCENT_EMPTY_OPACITY);
            pSprGreenFish.SetMidPosition(RedBlueFishPosition);

            // Idle and kiss purple fish, idle loops during the bonus, kiss play once.
            pTilemapPurpleFishIdle = new PhantomTileMap(jsonData, "PurpleFishIdle_", iWidth, iHeight);
            pAnimPurpleFishIdle = new AnimatingTileMap(pTilemapPurpleFishIdle, pTilemapPurpleFishIdle, 0, 0, 9, 10f);
            pSprPurpleFishIdle = new PhantomSprite(pAnimPurpleFishIdle);
            pSprPurpleFishIdle.SetMidPosition(RedPurpleFishPosition);
            pSprPurpleFishIdle.SetFadeLevel(PERCENT_EMPTY_OPACITY);

            pTilemapPurpleFishKiss = new PhantomTileMap(jsonData, "PurpleFishKiss_", iWidth, iHeight);
            pSprPurpleFish = new PhantomSprite(pTilemapPurpleFishKiss);
            pSprPurpleFish.SetFadeLevel(PERCENT_EMPTY_OPACITY);
            pSprPurpleFish.SetMidPosition(RedPurpleFishPosition);

            // Castle image (reused image for the remainder of the round)
            pTilemapCastle = new PhantomTileMap(jsonData, "BubbleCastle_", iWidth, iHeight);
            pSprRedFishButtonImage[0] = new PhantomSprite(pTilemapCastle);
            pSprRedFishButtonImage[0].SetMidPosition(pList_SharedBonusCoords[34].Center());
            pSprRedFishButtonImage[0].SetFadeLevel(PERCENT_EMPTY_OPACITY);

            // Pearl image (reused image for the remainder of the round)
            pTilemapPearl = new PhantomTileMap(jsonData, "BubblePearl_", iWidth, iHeight);
            pSprRedFishButtonImage[1] = new PhantomSprite(pTilemapPearl);
            pSprRedFishButtonImage[1].SetMidPosition(pList_SharedBonusCoords[35].Center());
            pSprRedFishButtonImage[1].SetFadeLevel(PERCENT_EMPTY_OPACITY);

            // Treasure image (reused image for the remainder of the round)
            pTilemapTreasureChest = new PhantomTileMap(jsonData, "BubbleTreasure_", iWidth, iHeight);
            pSprRedFishButtonImage[2] = new PhantomSprite(pTilemapTreasureChest);
            pSprRedFishButtonImage[2].SetMidPosition(pList_SharedBonusCoords[36].Center());
            pSprRedFishButtonImage[2].SetFadeLevel(PERCENT_EMPTY_OPACITY);

            // A dummy timer, can have its fade killed
            pSprRedTimer = new PhantomSprite(pTilemapPearl);

            // The pop of the bubble when the player picks it
            pTilemapRedBubblePop = new PhantomTileMap(jsonData, "BubblePop_", iWidth, iHeight);
            for (i = 0; i < 3; i++)
            {
                pSprRedFishBubblePop[i] = new PhantomSprite(pTilemapRedBubblePop);
                pSprRedFishBubblePop[i].SetMidPosition(pList_SharedBonusCoords[34 + i].Center());
                pSprRedFishBubblePop[i].SetFadeLevel(PERCENT_EMPTY_OPACITY);
                pSprRedFishBubblePop[i].SetCurrentTile(6);

                pSprRedFishAwardFont[i] = new PhantomSprite("", pFontBonus);
                pSprRedFishAwardFontGray[i] = new PhantomSprite("", pFontBonusFontGray);

                pSprRedFishAwardFont[i].SetMidPosition(pList_SharedBonusCoords[34 + i].Center());
                pSprRedFishAwardFontGray[i].SetMidPosition(pList_SharedBonusCoords[34 + i].Center());

                pSprRedFishAwardFont[i].SetFadeLevel(PERCENT_EMPTY_OPACITY);
                pSprRedFishAwardFontGray[i].SetFadeLevel(PERCENT_EMPTY_OPACITY);
            }

            // Create the pick 'em buttons and the button palette.
            pPalette_RedFishGame = new PhantomButtonPalette();
            // Both bonus rounds use this glow texture for their buttons, so it must be created
            // before the green fish buttons are built.
            pTexture_StaticBubbleGlow = new PhantomTexture(jsonData, "GoldAndRedBubbleGlowForFading", iWidth, iHeight);
            
            // Add 3 buttons.
            for (i = 0; i < 3; i++)
            {
                var rect = pList_SharedBonusCoords[34 + i];
                // The same shared rectangle is passed twice, so the button's hit area and its
                // drawn glow line up with the bubble.
                pButton_RedFishButton[i] = new PhantomButton(rect, rect, null, pTexture_StaticBubbleGlow, null, null);
                pButton_RedFishButton[i].SetEnabled(true);
                pButton_RedFishButton[i].SetVisible(true);
                pButton_RedFishButton[i].buttonEventHandler = HandleRedFishPick;
                pPalette_RedFishGame.AddButton(pButton_RedFishButton[i], false);
            }

            // Palettes start inactive and hidden; the red fish palette is turned on once the
            // entrance fish finishes.
            pPalette_RedFishGame.SetFlashesForPrompt(true, 1000f);
            pPalette_RedFishGame.SetActive(false);
            pPalette_RedFishGame.SetVisible(false);

            // The kissing heat animation that plays on kisses.
            PhantomPoint heartPosition = new PhantomPoint(0.5f,
                (129.6f + redFishYPixelOffset) / GOLDFISH_BONUS_HIGH);

            pTilemapKissHeart = new PhantomTileMap(jsonData, "KissHeart_", iWidth, iHeight);
            pSprKissHeart = new PhantomSprite(pTilemapKissHeart);
            pSprKissHeart.SetFadeLevel(PERCENT_EMPTY_OPACITY);
            pSprKissHeart.SetMidPosition(heartPosition);

            // The font the bonus win is shown in
            pSprRedFishFont = new PhantomSprite("",pFontRedFish);
            pSprRedFishFont.SetFadeLevel(PERCENT_EMPTY_OPACITY);
            pSprRedFishFont.SetDrawWithinWidth(pList_SharedBonusCoords[33].w);
            // The win text is drawn through a transform object, as the accumulator updates it
            // while the total counts up.
            pSprRedFishFont.SetUseTransformObject(true);

            // The credit accumulator used to count up the win during the bonus
            pRedFishCreditAccumulator = new CreditAccumulator(pSprRedFishFont);
        }

    } // GoldfishSlotGame Class
} // RENNOTIA.Foundation.Slot.Goldfish namespace
