/*
 * Queues end-of-round bonus entries and runs the bonuses by ID. Queueing methods build
 * BonusInformation records with unique IDs and pass them to AddBonusToQueue. InitBonus then calls
 * one setup routine per current bonus ID, and UpdateBonus calls the matching per-frame routine
 * until that routine calls CheckPayoutStatus. The two wild bonuses and the MrWorldWild bonus run
 * as sub-state machines: SwitchToSubstate calls the exit and enter delegates from bonusExitFuncs
 * and bonusEnterFuncs, and UpdateBonus calls the bonusUpdateFuncs delegate for nCurrentSubstate.
 * Most animation timing is queued as timed actions on sprites, and later frames poll
 * ActionsComplete on timer sprites to advance.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
    /// <summary>
    /// Playboy Don't Stop The Party is a hybrid of a WildBunny game and Gigawild Wild World games, except that there 
    /// are multiple GigaWild cycles in one game. In other words, in the base game, the climax of the game is when 
    /// landing 3 Playboy symbols, which kicks off a Wild Bunny Bonus (a walk along the reels by Mr. Happy, he 
    /// creates wilds by touching each of the pre-determined pre-existing symbols, and eventually takes you into a 
    /// free game ("Wild Bunny" free game. They refer to it as "Mission Complete" in the machine.) This all happens 
    /// in the base game. In the "Wild Bunny"-style free game, he walks the reels, and every several plays, turns 
    /// into a Wild World scenario. You're then in a GigaWild for between 1-5 spins (some randomization there.) 
    /// and then Mr. Happy turns back into a butler and walks across the reels turning symbols into wilds again. 
    /// There are predetermined paths and backgrounds associated with each step. 
    /// </summary>
    public partial class PlayboyDontStopThePartySlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Decides which wrap-up bonuses follow a paid spin. Gig post-pay bonuses are added unless
        /// the SuperGig big reel is spinning. A closing sequence is queued in a fixed order: tally
        /// screen (106), free-spin trans-out (107), then the gig trans-out. It is queued when free
        /// spins have run out with no gig active and no retrigger, or when a gig is active with no
        /// gig spins left. The two conditions exclude each other, because the first requires no gig
        /// in play.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            if (!bIsSuperGigBigReelSpinning)
            {
                DoGigAddPostPayBonuses(theQueue);
            }

            if (m_bDoingFreeSpins && !DoIsGigCurrentlyBeingPlayed() && m_iNumberOfFreeSpins == 0 && !bRetrigger)
            {
                // The tally must come first so the rollup of m_i64FreeSpinWinAmount finishes
                // before InitBonusOutro clears the winning lines and reverses the tally animation.
                AddTallyScreen(theQueue);
                AddFreeSpinTransOutToQueue(theQueue);
                DoAddGigTransOutBonusToQueue(theQueue);
            }

            if (DoIsGigCurrentlyBeingPlayed())
            {
                if (bIsSuperGigBigReelSpinning)
                {
                    // The SuperGig bonuses have already been awarded - this just triggers transitions to mini reels
                    DoAddSuperGigSwitchToMiniReelsBonusToQueue(theQueue);
                }
                else if (!DoAreThereAnyGigSpinsLeft())
                {
                    // Same closing order as the free-spin branch above, reached when the gig
                    // itself has run out of spins.
                    AddTallyScreen(theQueue);
                    AddFreeSpinTransOutToQueue(theQueue);
                    DoAddGigTransOutBonusToQueue(theQueue);
                }
            }
        }

        /// <summary>
        /// Queues bonus 106, which InitTallyScreen and UpdateTallyScreen run. The trigger and
        /// transition-out times collapse to 1 when bInstaSpinsEnabled is set, and are 1000 and 3000
        /// otherwise.
        /// </summary>
        private void AddTallyScreen(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bi_tallyScreen = new BonusInformation();
            bi_tallyScreen.bNeedsToShowPaylineInfo = false;
            bi_tallyScreen.bNeedToShowTriggeredText = true;
            bi_tallyScreen.eTaskType = BonusRoundTasks.BONUS;
            bi_tallyScreen.fTimeToShowTriggered = this.bInstaSpinsEnabled ? 1.0f : 1000.0f;
            bi_tallyScreen.fTimeToTransitionOutOf = this.bInstaSpinsEnabled ? 1.0f : 3000.0f;
            bi_tallyScreen.iUniqueID = 106;
            AddBonusToQueue(bi_tallyScreen, theQueue);
        }

        /// <summary>
        /// Queues bonus 107, which is run by InitBonusOutro and UpdateTransOut. It shows no
        /// triggered delay, and its transition-out time is 1 under insta spins and 3000 otherwise.
        /// </summary>
        private void AddFreeSpinTransOutToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bi_FreeGamesEndTransOut = new BonusInformation();
            bi_FreeGamesEndTransOut.bNeedsToShowPaylineInfo = false;
            bi_FreeGamesEndTransOut.bNeedToShowTriggeredText = true;
            bi_FreeGamesEndTransOut.eTaskType = BonusRoundTasks.BONUS;
            bi_FreeGamesEndTransOut.fTimeToShowTriggered = 0.0f;
            bi_FreeGamesEndTransOut.fTimeToTransitionOutOf = this.bInstaSpinsEnabled ? 1.0f : 3000.0f;
            bi_FreeGamesEndTransOut.iUniqueID = 107;
            this.AddBonusToQueue(bi_FreeGamesEndTransOut, theQueue);
        }

        /// <summary>
        /// Builds the free-games trigger bonus (ID 104) and a BONUS winning line. The line holds
        /// every symbol with index 11 or 14 found by iterating reel set 0. The number of collected
        /// symbols sets both the line's winning count and the initial free-spin count from the math
        /// model. For example, four such symbols give winningSymbolCount 4 and
        /// GetNumberOfInitialFreeSpins(4). The line is also added to reel set 0, so it is shown
        /// with that reel set's winning lines.
        /// </summary>
        private void AddFreeGamesBonustoQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bi_freeSpins = new BonusInformation();
            bi_freeSpins.bNeedsToShowPaylineInfo = true;
            bi_freeSpins.bNeedToShowTriggeredText = true;
            bi_freeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
            bi_freeSpins.fTimeToShowTriggered = 0f;
            bi_freeSpins.fTimeToTransitionOutOf = 0f;
            bi_freeSpins.iUniqueID = 104;
            bi_freeSpins.m_bUsePayoutTaskQueue = true;				// per Velranex's request 08/13/14

            /* Make the line indicating the FG trigger */

            // Set the extra winning symbols face
            bi_freeSpins.line.winningLineType = WinningLineTypes.BONUS;
            SetFreeSpinWinScatterOffset();

            HydraReelSet hReelSet = pListReelSets.At(0);

            // Symbols are gathered in iterator order, and that order becomes the order of symbols
            // in the payline.
            var list = new PhantomArrayList<HydraSymbol>();
            var rsi = new HydraReelSetIterator(hReelSet, false);
            while (rsi.GetNext())
            {
                if (rsi.pSymbol.GetIndex() == 11 || rsi.pSymbol.GetIndex() == 14)
                {
                    list.Add(rsi.pSymbol);
                }
            }

            bi_freeSpins.line.winningSymbolCount = (list.Count);
            bi_freeSpins.iFreeSpinCount = (mathModel as PlayboyDontStopThePartyMathModel).GetNumberOfInitialFreeSpins(list.Count);
            bi_freeSpins.line.SetSymbolsInPayline(list);
            hReelSet.AddWinningLine(bi_freeSpins.line);
            this.AddBonusToQueue(bi_freeSpins, theQueue);
        }

        /// <summary>
        /// Queues retrigger bonus 105 with zero show and transition times. Its timing comes from
        /// InitRetriggerBonus, which also grants the extra spins.
        /// </summary>
        private void AddRetriggerBonustoQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bi_retrigger = new BonusInformation();
            bi_retrigger.bNeedToShowTriggeredText = true;
            bi_retrigger.bNeedToShowFreeSpinsRemainText = false;
            bi_retrigger.bNeedsToShowPaylineInfo = false;
            bi_retrigger.iUniqueID = 105;
            bi_retrigger.eTaskType = BonusRoundTasks.BONUS;
            bi_retrigger.fTimeToShowTriggered = 0f;
            bi_retrigger.fTimeToTransitionOutOf = 0f;
            AddBonusToQueue(bi_retrigger, theQueue);
        }

        /// <summary>
        /// Queues trans-in bonus 100. InitTransIn and UpdateTransInBonus play the transition and
        /// switch from reel set 0 to reel set 1.
        /// </summary>
        private void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bi_TransIn = new BonusInformation();
            bi_TransIn.bNeedToShowTriggeredText = true;
            bi_TransIn.bNeedToShowFreeSpinsRemainText = false;
            bi_TransIn.bNeedsToShowPaylineInfo = false;
            bi_TransIn.iUniqueID = 100;
            bi_TransIn.eTaskType = BonusRoundTasks.BONUS;
            bi_TransIn.fTimeToShowTriggered = 0f;
            bi_TransIn.fTimeToTransitionOutOf = 0f;
            this.AddBonusToQueue(bi_TransIn, theQueue);
        }

        /// <summary>
        /// Returns true when the given reel set holds three or more symbols with index 11, since
        /// the count must be greater than 2. Exactly two returns false.
        /// </summary>
        public bool FreeGamesBonusTriggered(int iReelset)
        {
            HydraReelSet reelSet = pListReelSets.At(iReelset);
            /* Three or more playboy symbols triggers free games */
            if (reelSet.GetTotalNumberOfSymbolsOnReels(11, true) > 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Queues the wild bonus under a different ID depending on mode: 103 during free spins and
        /// 102 in the base game. InitBonus and UpdateBonus route those IDs to the free and base
        /// versions of the wild routines.
        /// </summary>
        private void AddWildBunnyBonustoQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bi_WildBunny = new BonusInformation();
            bi_WildBunny.bNeedsToShowPaylineInfo = false;
            if (m_bDoingFreeSpins)
            {
                bi_WildBunny.iUniqueID = 103;
            }
            else
            {
                bi_WildBunny.iUniqueID = 102;
            }
            bi_WildBunny.fTimeToShowTriggered = 0f;
            bi_WildBunny.fTimeToTransitionOutOf = 0f;
            bi_WildBunny.bHideHUDItems = false;
            AddBonusToQueue(bi_WildBunny, theQueue);
        }

        /// <summary>
        /// Queues bonus 108. InitMrWorldWildBonus runs it, and it moves through its own sub-states.
        /// </summary>
        private void AddMrWorldWildBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bi_MrWorldWild = new BonusInformation();
            bi_MrWorldWild.bNeedsToShowPaylineInfo = false;
            bi_MrWorldWild.iUniqueID = 108;
            bi_MrWorldWild.fTimeToShowTriggered = 0f;
            bi_MrWorldWild.fTimeToTransitionOutOf = 0f;
            bi_MrWorldWild.bHideHUDItems = false;
            AddBonusToQueue(bi_MrWorldWild, theQueue);
        }

        /// <summary>
        /// Base-game ambient music is stopped in addition to whatever the base class stops.
        /// </summary>
        protected override void StopAllAmbientSounds()
        {
            base.StopAllAmbientSounds();
            this.pAmbienceController_BaseGame.StopAmbientMusic();
        }

        /// <summary>
        /// Calls the setup routine for the current bonus ID. The set of IDs matches the one in
        /// UpdateBonus. An ID that is not listed falls through and does nothing, so a new bonus
        /// type needs a case here and in UpdateBonus.
        /// </summary>
        public override void InitBonus()
        {
            switch (this.GetCurrentBonusID())
            {
                case 100:
                    this.InitTransIn();
                    break;
                case 105:
                    this.InitRetriggerBonus();
                    break;
                case 103:
                    this.InitWildBunnyFreeBonus();
                    break;
                case 102:
                    this.InitWildBunnyBaseBonus();
                    break;
                case 505:
                    this.DoInitDeactivateNextGigSetBonus();
                    break;
                case 506:
                    this.GigInitTransOutBonus();
                    break;
                case 500:
                    this.DoInitGigTransInBonus();
                    break;
                case 503:
                    this.DoInitGigFadeMultiplierBonus();
                    break;
                case 504:
                    this.GigInitGigTallyBonus();
                    break;
                case 106:
                    this.InitTallyScreen();
                    break;
                case 107:
                    this.InitBonusOutro();
                    break;
                case 108:
                    this.InitMrWorldWildBonus();
                    break;
                case 507:
                    this.InitSuperGigPaylineEvaluatorBonus();
                    break;
                case 508:
                    this.InitSuperGigSwitchToMiniReelsInitBonus();
                    break;
            }
        }

        /// <summary>
        /// Starts the free-games entry transition. Two timers are keyed to the trans-out animation
        /// length: FGReelShowTimer at half its duration, and BonusTimer at its full duration.
        /// UpdateTransInBonus swaps the reel sets when the first timer finishes and ends the bonus
        /// when the second does. For example, a 3000 ms animation swaps the reels at 1500 ms and
        /// finishes at 3000 ms.
        /// </summary>
        private void InitTransIn()
        {
            float startTime = PhantomUtil.PhantomGetTimeMS();
            float fAnimationTime = this.pSprite_BonusTransOut.GetAEComp().GetAnimationDuration();

            // Stop any previous fades
            pAmbienceController_BaseGame.StopPreviousFade();

            // This fade-out, sample setup and transition sound are queued whether or not insta
            // spins are enabled.
            pAmbienceController_BaseGame.FadeOutAmbience();

            pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_PB.pSample_FSMusicLoop, pAssetMap_PB.pSample_FGrollup, pAssetMap_PB.pSample_snap_Fg);
            dummySoundSprite.QueueFadeInSound(startTime, 10f, pAssetMap_PB.pSample_fregames_trans2, false, 100);

            if (bInstaSpinsEnabled == false)
            {
                pAmbienceController_BaseGame.FadeOutAmbience();

                pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_PB.pSample_FSMusicLoop, pAssetMap_PB.pSample_FGrollup, pAssetMap_PB.pSample_snap_Fg);
                dummySoundSprite.QueueFadeInSound(startTime, 10f, pAssetMap_PB.pSample_fregames_trans2, false, 100);

                pSprite_FGReelShowTimer.QueueDummyAction(startTime, fAnimationTime / 2f);
                pSprite_BonusTimer.QueueDummyAction(startTime, fAnimationTime);
                // The transition sound fades out exactly when the trans-out animation ends.
                dummySoundSprite.QueueFadeOutSound(startTime + fAnimationTime, 10f, pAssetMap_PB.pSample_fregames_trans2, false);

                this.pSprite_BonusTransOut.SetFadeLevel(1.0f);
                this.pSprite_BonusTransOut.QueueStartAnimation(startTime);
            }
        }

        private void InitBigWinTriggered()
        {
            float startTime = PhantomUtil.PhantomGetTimeMS();

            if (bInstaSpinsEnabled == false)
            {
                pSprite_BonusTimer.QueueDummyAction(startTime, 0);
            }
        }

        /// <summary>
        /// Plays the retrigger celebration and then adds the retrigger spins. The count from
        /// GetNumberOfRetriggerFreeSpins(3) is applied even under insta spins, when none of the
        /// visuals are queued.
        /// </summary>
        private void InitRetriggerBonus()
        {
            float startTime = PhantomUtil.PhantomGetTimeMS();

            if (this.bInstaSpinsEnabled == false)
            {
                pSprite_Retrigger.QueueFade(startTime, 0f, 1f, 0f);
                pSprite_FGReelCover.QueueFade(startTime, 0f, fReelCoverFadeLevel, 400f);
                pSprite_RetriggerParticle.QueueStartAnimation(startTime);
                pSprite_Retrigger.QueueStartAnimation(startTime);

                this.pSprite_Sounds.QueuePlaySound(startTime, this.pAssetMap_PB.pSample_retrigger);
                // Ten bells follow 100 ms apart, starting 1500 ms before the retrigger sample
                // ends. With a 4000 ms sample, the bells play at 2500, 2600 and so on up to 3400
                // ms.
                float addStartTime = startTime + this.pAssetMap_PB.pSample_retrigger.GetSampleLength() - 1500f;
                for (int i = 0; i < 10; i++)
                {
                    this.pSprite_Sounds.QueuePlaySound(addStartTime, this.pAssetMap_PB.pSample_respin_countup_bell);
                    addStartTime += 100f;
                }
                float fAnimationTime = this.pAssetMap_PB.pAEComp_CelebrationAnimations_Retrigger_AECompData.GetAnimationDuration();
                startTime += fAnimationTime;
                // BonusTimer finishes after the retrigger animation's duration.
                // UpdateRetriggerBonus waits for it before fading the reel cover and ending the
                // bonus.
                pSprite_BonusTimer.QueueDummyAction(startTime, 1f);
                pSprite_Retrigger.QueueFade(startTime, 1, 0, 0);		// No fade anim, or it doesn't hit the bitmask.
            }

            AdjustNumberOfFreeSpins(((PlayboyDontStopThePartyMathModel)this.mathModel).GetNumberOfRetriggerFreeSpins(3), true);
        }

        /// <summary>
        /// Sets up the tally screen. It resets tallyAccumulator to zero and sets m_eSubGameState to
        /// 0 for the state machine in UpdateTallyScreen.
        /// </summary>
        private void InitTallyScreen()
        {
            float startTime = PhantomUtil.PhantomGetTimeMS();

            m_eSubGameState = 0;
            tallyAccumulator.Reset();

            if (bInstaSpinsEnabled == false)
            {
                pSprite_FGReelCover.QueueFade(startTime, 0f, fReelCoverFadeLevel, 0);
                // InitBonusOutro leaves this animation flipped to play in reverse, so it is
                // flipped back here to play forward again.
                if (tallyScreenEnter.IsAnimationPlaybackFlipped())
                {
                    tallyScreenEnter.FlipAnimationPlayback();
                }

                tallyScreenEnter.QueueFade(startTime, 0f, 1f, 0f);
                tallyScreenEnter.QueueStartAnimation(startTime);

                tallyParticle.SetFadeLevel(1f);
                tallyParticle.QueueStartAnimation(startTime);

                // The font fades in 1500 ms after the start. The 250 ms dummy action begins at
                // 1200 ms, and state 0 of UpdateTallyScreen waits on it before starting the
                // rollup.
                startTime += 1200f;

                tallyFontSprite.QueueFade(startTime + 300f, 0f, 1f, 0f);

                // The tally text starts at zero money. UpdateTallyScreen replaces it each frame
                // with the accumulator's current value.
                tallyFontSprite.SetText(HydraUtil.GetMoneyStringFromPennies(0L, true, this.m_iBetPerLine >= 100L, true, 1));
                dummyTimerSprite.QueueDummyAction(startTime, 250f);
            }

        }

        /// <summary>
        /// Closes the free-games round. It clears winning lines and hides the win-box overlays at
        /// once. After 2000 ms it fades the tally text over 400 ms and plays the tally-enter
        /// animation in reverse. The reel cover is removed 4000 ms after that. Resetting
        /// bFreegamesStarted lets the next trans-in swap the reel sets again, and
        /// numberOfRetriggers restarts at zero.
        /// </summary>
        private void InitBonusOutro()
        {
            float startTime = PhantomUtil.PhantomGetTimeMS();
            float fFadeDuration = 400f;

            ClearWinningLines();

            foreach (var sprite in pSprites_FGWinBoxesOverlays)
            {
                sprite.SetFadeLevel(0f);
            }

            if (bInstaSpinsEnabled == false)
            {
                startTime += 2000f;
                tallyFontSprite.QueueFade(startTime, 1f, 0f, fFadeDuration);
                tallyScreenEnter.ClearActionsQueue();
                // The flip is queued only when playback is not already reversed. A second flip
                // would turn it forward again.
                if (!tallyScreenEnter.IsAnimationPlaybackFlipped())
                {
                    tallyScreenEnter.QueueFlipAnimationPlayback(startTime);
                }
                tallyScreenEnter.QueueStartAnimation(startTime);

                pSprite_FGReelCover.QueueFade(startTime + 4000f, fReelCoverFadeLevel, 0f, 0f);

                pSprite_BonusTimer.QueueDummyAction(startTime, 1f);
            }

            bFreegamesStarted = false;
            numberOfRetriggers = 0;
        }

        /// <summary>
        /// Loads the wild positions from the math result. nTotalNumberOfWildsAdded then bounds the
        /// per-wild loops, and the bonus enters sub-state 1334.
        /// </summary>
        private void InitWildBunnyFreeBonus()
        {
            // We need to get the wild positions to make this bonus work in other situations, like a test setting.
            wildBunnyPositions = GetWildBunnyPositionsFromMath();
            nTotalNumberOfWildsAdded = wildBunnyPositions.Count;
            SwitchToSubstate(1334);
        }

        /// <summary>
        /// Base-game version: it loads the positions, records their count for the per-wild loops
        /// and timers, and enters sub-state 1234.
        /// </summary>
        private void InitWildBunnyBaseBonus()
        {
            pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
            // We need to get the wild positions to make this bonus work in other situations, like a test setting.
            wildBunnyPositions = GetWildBunnyPositionsFromMath();
            nTotalNumberOfWildsAdded = wildBunnyPositions.Count;
            SwitchToSubstate(1234);
        }

        /// <summary>
        /// Loads positions into the same wildBunnyPositions list used by the wild bonuses. The
        /// reels in that list decide which reels are covered and uncovered.
        /// nTotalNumberOfWildsAdded is not changed here.
        /// </summary>
        private void InitMrWorldWildBonus()
        {
            // We need to get the wild positions to make this bonus work in other situations, like a test setting.
            wildBunnyPositions = GetMrWorldWildPositionsFromMath();
            SwitchToSubstate(1237);
        }

        /// <summary>
        /// Runs the base update first, then the per-frame routine for the current bonus ID. Each
        /// routine ends its bonus by calling CheckPayoutStatus once its timer or state allows.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            switch (this.GetCurrentBonusID())
            {
                case 100:
                    this.UpdateTransInBonus();
                    break;
                case 105:
                    UpdateRetriggerBonus();
                    break;
                case 505:
                    DoUpdateDeactivateNextGigSetBonus();
                    break;
                case 500:
                    DoUpdateGigTransInBonus();
                    break;
                case 503:
                    DoUpdateGigFadeMultiplierBonus();
                    break;
                case 504:
                    GigUpdateGigOneReelsetTallyBonus();
                    break;
                case 506:
                    GigUpdateTransOutBonus();
                    break;
                case 103:
                    UpdateWildBunnyFreeBonus();
                    break;
                case 102:
                    UpdateWildBunnyBaseBonus();
                    break;
                case 106:
                    UpdateTallyScreen();
                    break;
                case 107:
                    UpdateTransOut();
                    break;
                case 108:
                    UpdateMrWorldWildBonus();
                    break;
                case 507:
                    UpdateSuperGigPaylineEvaluatorBonus();
                    break;
                case 508:
                    UpdateSuperGigSwitchToMiniReelsBonus();
                    break;
            }
        }

        /// <summary>
        /// Each frame until the bonus ends, it first calls DoSetRelativeClipRectsForOutro. When
        /// BonusTimer finishes, the bonus ends and free-spin music starts.
        /// </summary>
        private void UpdateTransInBonus()
        {
            this.DoSetRelativeClipRectsForOutro();
            if (pSprite_BonusTimer.ActionsComplete())
            {
                CheckPayoutStatus();
                this.pSlotCelebrationManager.StartFreeSpinMusic();
            }

            // The bFreegamesStarted guard makes the reel swap happen once, at the halfway timer.
            // Reel set 0 is disabled, reel set 1 is enabled and randomized, and the frame is drawn
            // with color selector 1.
            if (pSprite_FGReelShowTimer.ActionsComplete() && bFreegamesStarted == false)
            {
                this.pInfotext_BaseTextures.SetEnabled(false);
                HydraReelSet mgReelSet = pListReelSets.At(0);
                HydraReelSet fgReelSet = pListReelSets.At(1);

                SetReelsetEnabled(mgReelSet, false);
                SetReelsetEnabled(fgReelSet, true);

                fgReelSet.RandomizeReels();

                fgBackgroundColorSelector = 1;
                this.ShowFeatureReelFrameComponents(false, fgBackgroundColorSelector, false);

                bFreegamesStarted = true;
            }
            
        }

        /// <summary>
        /// Recolors and toggles the reel-plate layers between base and feature looks, and does
        /// nothing under insta spins. The gig path only fades the dancing movie in or out over 500
        /// ms. Otherwise, background pieces are disabled when bSetDisabled is false, and frame,
        /// divider and reel layers take the colors at iColorSelector. Layers 43 to 45 always follow
        /// bSetDisabled.
        /// </summary>
        private void ShowFeatureReelFrameComponents(bool bSetDisabled, int iColorSelector, bool bHandleGigLayers)
        {
            if (this.bInstaSpinsEnabled == true)
                return;
            if (bHandleGigLayers)
            {
                float nowTime = PhantomUtil.PhantomGetTimeMS();
                if (bSetDisabled)
                {
                    pSprite_GIGDancingMovie.QueueFade(nowTime, 1f, 0f, 500f);
                    pSprite_GIGDancingMovie.QueueStopAnimation(nowTime);
                }
                else
                {
                    pSprite_GIGDancingMovie.QueueFade(nowTime, 0f, 1f, 500f);
                    pSprite_GIGDancingMovie.QueueStartAnimation(nowTime);
                }
            }
            else
            {
                int i;

                for (i = 0; i < iReelPlateBackgroundPieces.GetLength(0); i++)
                {
                    spriteReelPlate.GetAEComp().GetLayer(iReelPlateBackgroundPieces[i]).SetDisabled(!bSetDisabled);
                }

                for (i = 0; i < iReelFramePieces.GetLength(0); i++)
                {
                    spriteReelPlate.GetAEComp().GetLayer(iReelFramePieces[i]).SetColorForLayer(frameColors[iColorSelector]);
                }

                for (i = 0; i < iReelDividerPieces.GetLength(0); i++)
                {
                    spriteReelPlate.GetAEComp().GetLayer(iReelDividerPieces[i]).SetColorForLayer(dividerColors[iColorSelector]);
                }

                for (i = 0; i < iReelPieces.GetLength(0); i++)
                {
                    spriteReelPlate.GetAEComp().GetLayer(iReelPieces[i]).SetColorForLayer(reelColors[iColorSelector]);
                }

                // When showing the feature, the texture index is one below the color selector. The
                // call from UpdateTransInBonus (false, 1) uses frameColors[1] but
                // pSprite_FGBackGroundTextures[0] and pSprite_FGAmbImages[0]. When hiding, both
                // use the selector unchanged.
                int iColor = iColorSelector;
                if (bSetDisabled == false)
                {
                    iColor = iColorSelector - 1;
                }
                spriteReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(PAYCODE_FULL_TWO_BAR, pSprite_FGBackGroundTextures[iColor]);
                spriteReelPlate.GetAEComp().ReplaceLayerWithPhantomSprite(42, pSprite_FGAmbImages[iColor]);

                spriteReelPlate.GetAEComp().GetLayer(PAYCODE_FULL_TWO_BAR).SetDisabled(bSetDisabled);
                spriteReelPlate.GetAEComp().GetLayer(42).SetDisabled(bSetDisabled);
            }
            
            spriteReelPlate.GetAEComp().GetLayer(43).SetDisabled(bSetDisabled);
            spriteReelPlate.GetAEComp().GetLayer(44).SetDisabled(bSetDisabled);
            spriteReelPlate.GetAEComp().GetLayer(45).SetDisabled(bSetDisabled);
        }

        private void UpdateTransOut()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// After the retrigger timer finishes, the reel cover fades back out over 400 ms, except
        /// under insta spins, and the bonus ends.
        /// </summary>
        private void UpdateRetriggerBonus()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                if (this.bInstaSpinsEnabled == false)
                {
                    pSprite_FGReelCover.QueueFade(PhantomUtil.PhantomGetTimeMS(), fReelCoverFadeLevel, 0f, 400f);
                }
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Runs a three-state tally. State 0 waits for the intro timer and then starts a 3000 ms
        /// rollup of m_i64FreeSpinWinAmount. State 1 waits for the rollup to finish, a mouse-button
        /// release, or insta spins, then awards any remainder. State 2 waits for dummyTimerSprite
        /// and ends the bonus. The displayed text is refreshed from the accumulator every frame, in
        /// every state.
        /// </summary>
        private void UpdateTallyScreen()
        {
            float nowTime = PhantomUtil.PhantomGetTimeMS();

            tallyAccumulator.Update((SlotMachineDenominations)this.m_eCurrentDenomination, this.m_bShowAsCash, m_iBetPerLine);
            if (this.bInstaSpinsEnabled == false)
            {
                this.tallyFontSprite.SetText(HydraUtil.GetMoneyStringFromPennies(tallyAccumulator.GetCurrentValue(), true, this.m_iBetPerLine >= 100L, true, 1));
            }
            this.tallyFontSprite.Update();

            if (m_eSubGameState == 0)
            {
                // Wait for the animation part of the tally screen to complete, then fire the rollup
                if (dummyTimerSprite.ActionsComplete())
                {
                    EndPaylineCycling();		// cleanup
                    // The rollup sound is looped only for a nonzero win, so a zero tally stays
                    // silent while the accumulator still goes through its steps.
                    tallyAccumulator.Add(m_i64FreeSpinWinAmount, 3000, nowTime);
                    if (m_i64FreeSpinWinAmount > 0L)
                        this.dummySoundSprite.QueueFadeInSound(nowTime, 10f, this.pAssetMap_PB.pSample_FGrollup, true);

                    m_eSubGameState = 1;
                }
            }
            else if (m_eSubGameState == 1)
            {
                if (tallyAccumulator.IsAdjusting() == false || PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled == true)
                {
                    bool bAdjusting = false;
                    if (tallyAccumulator.IsAdjusting())
                    {
                        // Awarding the remaining credits jumps the displayed total to its final
                        // value when the player skips or insta spins are on.
                        tallyAccumulator.AwardRemainingCredits();
                    }
                    bAdjusting = true;		// so we wait for the rollup sound to finish

                    if (PhantomUtil.IsMouseButtonUp())
                    {
                        // On a click, any queued rollup sound actions are cleared before the
                        // fade-out below is queued.
                        dummySoundSprite.ClearActionsQueue();
                    }

                    m_eSubGameState = 2;

                    tallyParticle.SetFadeLevel(0f);
                    tallyParticle.QueueKillParticles(nowTime);

                    if (bAdjusting == true)
                    {
                        // make the fade happen when the sound ends
                        if (this.bInstaSpinsEnabled == false)
                        {
                            dummySoundSprite.QueueFadeOutSound(nowTime, 50f, pAssetMap_PB.pSample_FGrollup, false);
                        }
                    }
                    else  // we skipped rolling up, so we need to wait a bit to let the player see the tally
                    {
                        if (this.bInstaSpinsEnabled == false)
                        {
                            dummyTimerSprite.QueueDummyAction(nowTime, 1000f);
                        }
                    }

                    // The snap sound plays only when something was won, matching the rollup sound
                    // above.
                    if (m_i64FreeSpinWinAmount > 0L)
                        this.dummySoundSprite.QueueFadeInSound(nowTime, 10f, this.pAssetMap_PB.pSample_snap_Fg, false, 100);
                }
            }
            else if (m_eSubGameState == 2)
            {
                if (dummyTimerSprite.ActionsComplete())
                {
                    CheckPayoutStatus();
                }
            }
        }

        private void UpdateBigWinBonus()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Ticks the exploding-wild sprite, then runs the update delegate registered for the
        /// current sub-state.
        /// </summary>
        private void UpdateWildBunnyFreeBonus()
        {
            pSprite_FG_ExplodingWildsHit.Update();
            bonusUpdateFuncs[nCurrentSubstate]();
        }

        /// <summary>
        /// Every endless and landing wild sprite is ticked each frame so their queued actions run,
        /// then the sub-state's update delegate runs.
        /// </summary>
        private void UpdateWildBunnyBaseBonus()
        {
            foreach (var sprite in pSprites_WildBunnyEndless)
            {
                sprite.Update();
            }

            foreach (var sprite in pSprites_WildBunnyLand)
            {
                sprite.Update();
            }

            bonusUpdateFuncs[nCurrentSubstate]();
        }

        private void UpdateMrWorldWildBonus()
        {
            bonusUpdateFuncs[nCurrentSubstate]();
        }

        /// <summary>
        /// Leaving a sub-state calls its exit delegate, and entering one calls its enter delegate,
        /// both with the same timestamp. A sub-state with no registered delegate is skipped without
        /// error, as with the -1 used to finish.
        /// </summary>
        private void SwitchToSubstate(int nStateToBecome)
        {
            float startTime = PhantomUtil.PhantomGetTimeMS();

            if (bonusExitFuncs.ContainsKey(nCurrentSubstate))
            {
                bonusExitFuncs[nCurrentSubstate](startTime);
            }

            nCurrentSubstate = nStateToBecome;

            if (bonusEnterFuncs.ContainsKey(nCurrentSubstate))
            {
                bonusEnterFuncs[nCurrentSubstate](startTime);
            }
        }

        /// <summary>
        /// Schedules the base-game wild animations in groups of at most
        /// nMaxWildSymbolsAddedPerBonusLoop. Within a group, each wild is shown at a fixed screen
        /// coordinate, arcs to its reel position, lands, and has its own timer. The actual symbol
        /// swap waits for that timer in the update routine. wildSymbolCount always equals the loop
        /// index i, so it indexes the sprite, sound and position arrays in step with it.
        /// </summary>
        private void EnterWildBunnyBaseCreateMovingSymbolState(float startTime)
        {
            var theReelSet = this.pListReelSets.At(0);
            this.pList_nCurrentAddedWildIndexes.Clear();
            nNumberOfTimesThroughWildBunnyBonusLoop = 0;
            float bunnyTimerEndTime;
            float currentBunnyAnimationEndTime;
            int wildSymbolCount = 0;

            pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();

            // In the base game, Mr. World moves around the reels in several 'frames', or chunks, so that the player 
            // sees him only a few reels at a time. 
            while (nMaxWildSymbolsAddedPerBonusLoop * nNumberOfTimesThroughWildBunnyBonusLoop < nTotalNumberOfWildsAdded)
            {
                // The upper limit for the ith time through wild bunny symbol adding
                int localIUpperLimit = nMaxWildSymbolsAddedPerBonusLoop * (nNumberOfTimesThroughWildBunnyBonusLoop + 1);

                // the upper limit becomes the total number of additions if it exceeds.
                int realUpperLimit = (localIUpperLimit >= nTotalNumberOfWildsAdded) ? nTotalNumberOfWildsAdded : localIUpperLimit;

                // add the wild bunnies
                for (int i = wildSymbolCount; i < realUpperLimit; i++)
                {
                    // Coordinates restart from zero in each group. With a group size of 3 and 7
                    // wilds, the groups cover wilds 0 to 2, 3 to 5 and 6, and each uses
                    // wildBunnyBaseCoords[0], [1], [2] in turn.
                    var target = this.pAssetMap_PB.pCoords.GetMidPoint(wildBunnyBaseCoords[i - nMaxWildSymbolsAddedPerBonusLoop * nNumberOfTimesThroughWildBunnyBonusLoop]);
                    if (this.bInstaSpinsEnabled == false)
                    {
                        pSprites_WildBunnyEndless[wildSymbolCount].SetMidPosition(target);
                        pSprites_WildBunnyEndless[wildSymbolCount].QueueFade(startTime, 0f, 1f, 0f);

                        pSprites_WildBunnyEndless[wildSymbolCount].QueueStartAnimation(startTime);
                    }
                    // make it so the symbol will be changed at the appropriiate time

                    pDict_PositionsToChangeToWild.Add(wildSymbolCount, wildBunnyPositions[wildSymbolCount]);

                    var symbolToChangeTo = theReelSet.GetHydraSymbolImage(wildBunnyPositions[wildSymbolCount].reel, wildBunnyPositions[wildSymbolCount].row);

                    if (this.bInstaSpinsEnabled == false)
                    {
                        pSprite_Sounds.QueuePlaySound(startTime, pAssetMap_PB.pSamples_WildBunnyAppearSounds[wildSymbolCount]);

                        // The timeline for each wild is: appear at t, arc from t+750 for 1000 ms,
                        // land at t+1750, and clear the flying sprite at t+2300. The per-wild
                        // timer also finishes at t+2300, which is when the symbol is swapped.
                        currentBunnyAnimationEndTime = startTime + 750;
                        pSprites_WildBunnyEndless[wildSymbolCount].QueueSkewedParabola(currentBunnyAnimationEndTime, target, symbolToChangeTo.GetMidPosition(), 0, 1000f);

                        bunnyTimerEndTime = currentBunnyAnimationEndTime + 1000f;
                        // Wild grow animation
                        pSprites_WildBunnyLand[wildSymbolCount].SetMidPosition(symbolToChangeTo.GetMidPosition());
                        pSprites_WildBunnyLand[wildSymbolCount].QueueFade(bunnyTimerEndTime, 0f, 1f, 0f);
                        pSprites_WildBunnyLand[wildSymbolCount].QueueStartAnimation(bunnyTimerEndTime);

                        // Wild explosion animation - started between the two animations.
                        bunnyTimerEndTime += 550;
                        pSprites_WildBunnyEndless[wildSymbolCount].QueueStopAnimation(bunnyTimerEndTime);
                        pSprites_WildBunnyEndless[wildSymbolCount].QueueKillParticles(bunnyTimerEndTime);
                        pSprites_WildBunnyEndless[wildSymbolCount].QueueFade(bunnyTimerEndTime, 1f, 0f, 0f);

                        pSprites_WildBunnyTimers[wildSymbolCount].QueueDummyAction(bunnyTimerEndTime, 1f);


                        startTime += 250;	// to twinkle them
                    }

                    wildSymbolCount++;
                }

                // The 250 ms steps within a group apply only when visuals are on, but the 500 ms
                // gap between groups and the final 2000 ms always add to startTime.
                startTime += 500;			// to make a pause between each 'frame'
                nNumberOfTimesThroughWildBunnyBonusLoop++;
            }

            startTime += 2000;		// Time through the particle trails; relatively arbitrary.

            if (this.bInstaSpinsEnabled == false)
            {
                pSprite_BonusTimer.QueueDummyAction(startTime, 1);
            }

        }

        /// <summary>
        /// Polls each wild's timer and swaps that cell's symbol the first time the timer is found
        /// complete. bunnyTimersAlreadyComplete stops the swap and its sound from repeating. The
        /// new symbol comes from GetSymbolToChangeTo applied to the symbol currently shown, not
        /// from a fixed wild index. When the overall BonusTimer finishes, moving to sub-state -1
        /// runs the current exit delegate.
        /// </summary>
        private void UpdateWildBunnyBaseCreateMovingSymbolState()
        {
            for (int i = 0; i < nTotalNumberOfWildsAdded; i++)
            {
                if (pSprites_WildBunnyTimers[i].ActionsComplete() && bunnyTimersAlreadyComplete[i] == false)
                {
                    var theReelSet = this.pListReelSets.At(0);
                    var symbolExtant = theReelSet.GetHydraSymbolImage(pDict_PositionsToChangeToWild[i].reel, pDict_PositionsToChangeToWild[i].row);

                    var iModifiedSymbolForFeatureSet = GetSymbolToChangeTo(symbolExtant.GetIndex());

                    // Changing the symbol type here is what makes the wild count in the reel set's
                    // later evaluation. The sprites only show it.
                    theReelSet.SetSymbolType(pDict_PositionsToChangeToWild[i].reel, pDict_PositionsToChangeToWild[i].row, iModifiedSymbolForFeatureSet);
                    bunnyTimersAlreadyComplete[i] = true;

					float relativeTime = PhantomUtil.PhantomGetTimeMS();
					this.pAssetMap_PB.pSample_BPfall_stop.Play();
                    relativeTime += 150; // so that the sample ends when the cuffed wild symbol can react to its cuffing.
					
                    if (this.bInstaSpinsEnabled == false)
                    {
                        pSprites_WildBunnyLand[i].QueueFade(relativeTime, 1f, 0f, 0f);
                        pSprites_WildBunnyLand[i].QueueStopAnimation(relativeTime);
                        pSprites_WildBunnyLand[i].QueueKillParticles(relativeTime);
                    }
                }
            }

            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToSubstate(-1);
            }
        }

        /// <summary>
        /// Finishing the sub-state ends the whole bonus through CheckPayoutStatus.
        /// </summary>
        private void ExitWildBunnyBaseCreateMovingSymbolState(float startTime)
        {
            CheckPayoutStatus();
        }

        /// <summary>
        /// Plays the reel walk in sub-state 1237. Every reel from 4 down to 0 gets a sprite. Reels
        /// in wildBunnyPositions get a covering animation that stays on screen and is stored by
        /// reel index in pDict_MrWorldWildReelCoverSpritesIn for the uncover step. The other reels
        /// get a randomly chosen passing animation that stops and fades when it ends. Reels are
        /// staggered 850 ms apart after a 500 ms lead-in.
        /// </summary>
        private void EnterMrWorldWildPlayAnimationState(float startTime)
        {
            // AmbientAliveTimer finishes after 2000 ms, and UpdateMrWorldWildPlayAnimationState
            // refreshes the ambient sample each time it finds the timer complete.
            this.pSprite_AmbientAliveTimer.QueueDummyAction(startTime, 2000f);
            pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();

            if (this.bInstaSpinsEnabled == false)
            {
                this.pSprite_AmbientAliveTimer.QueueDummyAction(startTime, 2000f);
                pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
            }

            // get the reels that need to change
            List<int> reelsToChange = new List<int>();
            // A reel appears once per wild position on it, and Contains below only tests presence,
            // so duplicates do not matter.
            foreach (TypedSymbolPosition position in wildBunnyPositions)
            {
                reelsToChange.Add(position.reel);
            }

            if (this.bInstaSpinsEnabled == false)
            {
                pSprite_WorldWild_Walk.QueueStartAnimation(startTime);
                pSprite_WorldWild_Walk.QueueFade(startTime, 0f, 1f, 0f);
                pSprite_WorldWild_Walk.QueueFade(startTime + fWildWalkAnimLength, 1f, 0f, 0f);

                startTime += 500;
            }

            // Run through the reels from the last one down to the first. Only the reels
            // with wild positions on them reveal the wild; the others get a walking animation.
            for (int i = 4; i >= 0; i--)
            {
                bool isOpen = false;

                var theSprite = new PhantomSprite();
                var animSample = new PhantomSample();
                var theAEComp = new AnimatingAEComposition();

                // An example: with wild positions on reels 1 and 3, reel 4 gets a passing walk at
                // t+500, reel 3 gets a cover at t+1350, reel 2 walks at t+2200, reel 1 gets a
                // cover at t+3050, and reel 0 walks at t+3900.
                if (reelsToChange.Contains(i))
                {
                    // Mr. World comes in on the reels that contain playboys.
                    if (this.bInstaSpinsEnabled == false)
                    {
                        theAEComp = this.pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldIn_AECompData.Clone() as AnimatingAEComposition;
                        theAEComp.CreateRelativeClipRect(pRects_IceBlockReels[i]);

                        animSample = pAssetMap_PB.pSamples_reelWild[i];
                    }
                    isOpen = true;

                    // The dictionary entry is added even under insta spins, so the uncover step
                    // still sees which reels were covered. It skips the animation itself in that
                    // mode.
                    pDict_MrWorldWildReelCoverSpritesIn.Add(i, theSprite);
                }
                else if (this.bInstaSpinsEnabled == false)	// we need the walking animations on all the reels...
                {
                    // The weird edge cases.
                    int randomInt = UnityEngine.Random.Range(0, 2);
                    if (randomInt == 0)
                    {
                        theAEComp = this.pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldHalf_AECompData.Clone() as AnimatingAEComposition;
                    }
                    else
                    {
                        theAEComp = this.pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldThird_AECompData.Clone() as AnimatingAEComposition;
                    }

                    animSample = pAssetMap_PB.pSamples_reelWild_right_miss[i];

                    pSprites_WalkingWildSprites.Add(theSprite);
                }

                if (this.bInstaSpinsEnabled == false)
                {
                    theSprite.CreateFromAnimatingTileMap(theAEComp);
                    theSprite.SetMidPosition(pRects_Reels[i].Center());
                    theSprite.SetFadeLevel(0f);

                    float relativeTime = startTime + theSprite.GetAnimatingTileMap().GetAnimationDuration();

                    theSprite.QueueStartAnimation(startTime);
                    theSprite.QueueFade(startTime, 0f, 1f, 0f);

                    // Passing animations end at their own duration. Cover animations keep running
                    // until EnterMrWorldWildUncoverReelsState stops them.
                    if (isOpen == false)
                    {
                        theSprite.QueueStopAnimation(relativeTime);
                        theSprite.QueueFade(relativeTime, 1f, 0f, 0f);
                    }

                    pSprite_Sounds.QueuePlaySound(startTime, animSample);

                    startTime += 850;
                }

            }

            startTime += 2000;			// Time through the animation; relatively arbitrary.

            if (this.bInstaSpinsEnabled == false)
            {
                pSprite_BonusTimer.QueueDummyAction(startTime, 1);
            }
        }

        /// <summary>
        /// Moves to sub-state 1239 once the walk's BonusTimer finishes. It also keeps the ambient
        /// sample going when the ambient timer completes.
        /// </summary>
        private void UpdateMrWorldWildPlayAnimationState()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToSubstate(1239);
            }

            if (pSprite_AmbientAliveTimer.ActionsComplete())
            {
                pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
            }
        }

        private void ExitMrWorldWildPlayAnimationState(float startTime)
        {

        }

        /// <summary>
        /// Uncovers each reel recorded in pDict_MrWorldWildReelCoverSpritesIn, working from reel 4
        /// down. The cover sprite is stopped and replaced by a blast-out animation at the same
        /// position, and an ice blast starts when that animation ends. The explosion sound plays
        /// only once, for the first reel uncovered. Later reels start 50 ms apart.
        /// </summary>
        private void EnterMrWorldWildUncoverReelsState(float startTime)
        {
            pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
            bool bFirst = true;

            for (int i = 4; i >= 0; i--)
            {
                // only the reels that were covered by Mr. World get blasted open.
                if (pDict_MrWorldWildReelCoverSpritesIn.ContainsKey(i) && this.bInstaSpinsEnabled == false)
                {
                    pDict_MrWorldWildReelCoverSpritesIn[i].QueueStopAnimation(startTime);
                    pDict_MrWorldWildReelCoverSpritesIn[i].QueueFade(startTime, 1f, 0f, 0f);

                    var theSprite = new PhantomSprite();
                    // We want the blast out to frame behind the buttons and all that.

                    var theAEComp = this.pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldOut_AECompData.Clone() as AnimatingAEComposition;
                    theAEComp.CreateRelativeClipRect(pRects_IceBlockReels[i]);

                    theSprite.CreateFromAnimatingTileMap(theAEComp);
                    theSprite.SetMidPosition(pDict_MrWorldWildReelCoverSpritesIn[i].GetMidPosition());
                    theSprite.SetFadeLevel(0f);

                    theSprite.QueueStartAnimation(startTime);
                    theSprite.QueueFade(startTime, 0f, 1f, 0f);

                    pDict_MrWorldWildReelCoverSpritesOut.Add(i, theSprite);

                    float relativeTime = startTime + theSprite.GetAnimatingTileMap().GetAnimationDuration();

                    // The blast-out sprite lingers 100 ms past its animation before fading,
                    // overlapping the ice blast that starts at the end.
                    theSprite.QueueStopAnimation(relativeTime + 100f);
                    theSprite.QueueFade(relativeTime + 100f, 1f, 0f, 0f);

                    pSprites_IceBlast[i].QueueStartAnimation(relativeTime);
                    pSprites_IceBlast[i].QueueFade(relativeTime, 0f, 1f, 0f);

                    if (bFirst == true)
                    {
                        pSprite_Sounds.QueuePlaySound(relativeTime, pAssetMap_PB.pSample_reelwild_ice_explodes);
                        bFirst = false;
                    }

                    startTime += 50f;
                }
            }

            if (this.bInstaSpinsEnabled == false)
            {
                // BonusTimer finishes 150 ms before the last blast-out animation would end.
                // UpdateMrWorldWildUncoverReelsState then moves on to sub-state 1238.
                startTime += pAssetMap_PB.pAEComp_FeatureAnimations_MrWorldOut_AECompData.GetAnimationDuration() - 150f;

                pSprite_BonusTimer.QueueDummyAction(startTime, 1f);
            }
        }

        /// <summary>
        /// Moves to sub-state 1238 once the uncover timer has finished.
        /// </summary>
        private void UpdateMrWorldWildUncoverReelsState()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToSubstate(1238);
            }
        }

        private void ExitMrWorldWildUncoverReelsState(float startTime)
        {

        }
    }
}
