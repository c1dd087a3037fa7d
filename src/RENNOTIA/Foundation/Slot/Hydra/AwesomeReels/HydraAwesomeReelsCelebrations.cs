/*
 * Runs this slot's two win-celebration levels on top of the inherited celebration flow. Level 1
 * plays a Winning animation with sparkles and a coin spray, then hands over to an exit animation
 * 3000 ms later; level 2 fades in the big-win and big-win coin-spray particles. The sprites exist
 * from construction as empty PhantomSprite objects and get their content from
 * InitializeBigWinCelebration and InitializeWinningCelebration. HandleMainAreaParticles queues the
 * level's actions, StopCelebrations clears and hides them, and a true bImmediatePayout makes both
 * skip. The class also picks the countup duration and the bangup sample index from the win
 * multiplier and the bet size.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels
{
    public class HydraAwesomeReelsCelebrations : HydraSlotCelebrations
    {
        /// <summary>
        /// When true, HandleMainAreaParticles and StopCelebrations skip all of their level 1 and
        /// level 2 effects. It is set through SetImmediatePayout.
        /// </summary>
        protected bool bImmediatePayout;

        protected PhantomSprite pSprite_BigWin  = new PhantomSprite();
        protected PhantomSprite pSprite_BigWinCoinSpray = new PhantomSprite();
        protected PhantomSprite pSprite_BigWinSparkle = new PhantomSprite();
        
        protected PhantomSprite pSprite_Winning = new PhantomSprite();
        protected PhantomSprite pSprite_WinningExit = new PhantomSprite();
        protected PhantomSprite pSprite_WinningCoinSpray = new PhantomSprite();

        /// <summary>
        /// Created empty so that Play and Stop always have an object to act on, even when an
        /// Initialize method was given null for the clip.
        /// </summary>
        protected PhantomSample pSample_BigWinVoice = new PhantomSample();
        protected PhantomSample pSample_WinningVoice = new PhantomSample();
        protected PhantomSample pSample_BigWinIntro = new PhantomSample();

        public HydraAwesomeReelsCelebrations(bool showingCash) : base(showingCash)
        {
        }

        /// <summary>
        /// Builds the level 2 sprites from the particle systems, hidden at fade 0 and centred at
        /// 0.5, 0.5. A null argument leaves the matching sprite or sample as it was.
        /// </summary>
        public void InitializeBigWinCelebration(NewPhantomParticleSystem pPart_BigWin, 
                                                NewPhantomParticleSystem pPart_BigWinCoinSpray,
                                                PhantomSample pSample_BigWinIntroInput,
                                                PhantomSample pSample_BigWin)
        {
            if (pPart_BigWin != null)
            {
                pSprite_BigWin.CreateFromParticleSystem(pPart_BigWin);
                pSprite_BigWin.SetFadeLevel(0);
                pSprite_BigWin.SetMidPosition(0.5f, 0.5f);
            }
            if (pPart_BigWinCoinSpray != null)
            {
                pSprite_BigWinCoinSpray.CreateFromParticleSystem(pPart_BigWinCoinSpray);
                pSprite_BigWinCoinSpray.SetFadeLevel(0);
                pSprite_BigWinCoinSpray.SetMidPosition(0.5f, 0.5f);
            }
            if (pSample_BigWin != null)
            {
                pSample_BigWinVoice = pSample_BigWin;
            }
            if (pSample_BigWinIntroInput != null)
            {
                pSample_BigWinIntro = pSample_BigWinIntroInput;
            }
        }

        /// <summary>
        /// The sparkle sprite is built first because the Winning composition then puts it in place
        /// of its layer 8. Unlike the other sprites, which start at fade 0, the sparkle gets no
        /// fade-level call.
        /// </summary>
        public void InitializeWinningCelebration(AnimatingAEComposition pAEComp_Winning, AnimatingAEComposition pAEComp_WinningExit, NewPhantomParticleSystem pPart_WinningCoinSpray, NewPhantomParticleSystem pPart_BigWinSparkles, PhantomSample pSample_Winning)
        {
            if (pPart_BigWinSparkles != null)
            {
                pSprite_BigWinSparkle.CreateFromParticleSystem(pPart_BigWinSparkles);
                pSprite_BigWinSparkle.SetMidPosition(0.5f, 0.5f);
            }
            if (pAEComp_Winning != null)
            {
                pSprite_Winning.CreateFromAnimatingTileMap(pAEComp_Winning);
                pSprite_Winning.SetFadeLevel(0);
                pSprite_Winning.SetMidPosition(0.5f, 0.5f);
                
                (pSprite_Winning.GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(8, pSprite_BigWinSparkle);
            }

            if (pAEComp_WinningExit != null)
            {
                pSprite_WinningExit.CreateFromAnimatingTileMap(pAEComp_WinningExit);
                pSprite_WinningExit.SetFadeLevel(0);
                pSprite_WinningExit.SetMidPosition(0.5f, 0.5f);
            }
            if (pPart_WinningCoinSpray != null)
            {
                pSprite_WinningCoinSpray.CreateFromParticleSystem(pPart_WinningCoinSpray);
                pSprite_WinningCoinSpray.SetFadeLevel(0);
                pSprite_WinningCoinSpray.SetMidPosition(0.5f, 0.5f);
            }
            if (pSample_Winning != null)
            {
                pSample_WinningVoice = pSample_Winning;
            }
        }

        /// <summary>
        /// Every sprite is updated on each call, whether or not its Initialize method ran, so none
        /// of these fields may be null.
        /// </summary>
        public override void Update()
        {
            base.Update();
            pSprite_Winning.Update();
            pSprite_WinningExit.Update();
            pSprite_WinningCoinSpray.Update();
            pSprite_BigWin.Update();
            pSprite_BigWinCoinSpray.Update();
            pSprite_BigWinSparkle.Update();
        }

        /// <summary>
        /// Draw order: the Winning sprites and the sparkle first, then the two big-win sprites
        /// last.
        /// </summary>
        public override void DrawMainAreaCelebrations()
        {
            base.DrawMainAreaCelebrations();
            pSprite_Winning.Draw();
            pSprite_WinningExit.Draw();
            pSprite_WinningCoinSpray.Draw();
            pSprite_BigWinSparkle.Draw();
            pSprite_BigWin.Draw();
            pSprite_BigWinCoinSpray.Draw();
        }

        protected override void HandleMainAreaParticles()
        {
            // The timestamp is taken before the base call, so every action queued below is timed
            // from the same moment.
            var fQueueTime = PhantomUtil.PhantomGetTimeMS();
            base.HandleMainAreaParticles();

            if (iCurrentCelebrationLevel == 1 && !bImmediatePayout)
            {
                pSample_BigWinIntro.Play();
                pSample_WinningVoice.Play();
                // Fades go from 0 to 1 starting at fQueueTime. The sparkle gets an animation start
                // but no fade.
                pSprite_Winning.QueueFade(fQueueTime, 0, 1, 1);
                pSprite_WinningCoinSpray.QueueFade(fQueueTime, 0, 1, 1);
                pSprite_BigWinSparkle.QueueStartAnimation(fQueueTime);
                pSprite_Winning.QueueStartAnimation(fQueueTime);
                pSprite_WinningCoinSpray.QueueStartAnimation(fQueueTime);

                // Schedules the hand-over 3000 ms later. For example, a start at t = 10000 stops
                // and fades out Winning and starts and fades in WinningExit at t = 13000, while
                // the coin spray keeps running.
                fQueueTime += 3000;
                pSprite_Winning.QueueStopAnimation(fQueueTime);
                pSprite_Winning.QueueFade(fQueueTime, 1, 0, 1);
                pSprite_WinningExit.QueueStartAnimation(fQueueTime);
                pSprite_WinningExit.QueueFade(fQueueTime, 0, 1, 1);

            }
            else if (iCurrentCelebrationLevel == 2 && !bImmediatePayout)
            {
                pSample_BigWinIntro.Play();
                pSample_BigWinVoice.Play();
                // Level 2 only fades in and starts its particles; it has no timed exit step.
                pSprite_BigWin.QueueFade(fQueueTime, 0, 1, 1);
                pSprite_BigWinCoinSpray.QueueFade(fQueueTime, 0, 1, 1);
                pSprite_BigWin.QueueStartAnimation(fQueueTime);
                pSprite_BigWinCoinSpray.QueueStartAnimation(fQueueTime);
            }
        }

        /// <summary>
        /// Queues are cleared first so that a pending step, such as the level 1 hand-over at +3000
        /// ms, cannot fire after the stop. The sprites are then hidden at once and animation stops
        /// are queued for the current time.
        /// </summary>
        public override void StopCelebrations()
        {
            base.StopCelebrations();

            var fTimeToPlayStopAudio = PhantomUtil.PhantomGetTimeMS();
            if (iCurrentCelebrationLevel == 1 && !bImmediatePayout)
            {
                pSample_BigWinIntro.Stop();
                pSprite_Winning.ClearActionsQueue();
                pSprite_WinningExit.ClearActionsQueue();
                pSprite_WinningCoinSpray.ClearActionsQueue();
                pSprite_BigWinSparkle.ClearActionsQueue();
                pSprite_Winning.SetFadeLevel(0);
                pSprite_WinningExit.SetFadeLevel(0);
                pSprite_WinningCoinSpray.SetFadeLevel(0);
                pSprite_Winning.QueueStopAnimation(fTimeToPlayStopAudio);
                pSprite_WinningExit.QueueStopAnimation(fTimeToPlayStopAudio);
                pSprite_WinningCoinSpray.QueueStopAnimation(fTimeToPlayStopAudio);
                pSprite_BigWinSparkle.QueueStopAnimation(fTimeToPlayStopAudio);
            }
            else if (iCurrentCelebrationLevel == 2 && !bImmediatePayout)
            {
                pSample_BigWinIntro.Stop();
                pSprite_BigWin.ClearActionsQueue();
                pSprite_BigWinCoinSpray.ClearActionsQueue();
                pSprite_BigWin.SetFadeLevel(0);
                pSprite_BigWinCoinSpray.SetFadeLevel(0);
                pSprite_BigWin.QueueStopAnimation(fTimeToPlayStopAudio);
                pSprite_BigWinCoinSpray.QueueStopAnimation(fTimeToPlayStopAudio);
            }
        }

        public void SetImmediatePayout(bool bInput)
        {
            bImmediatePayout = bInput;
        }

        /// <summary>
        /// During free spins the free-spin music fades over 500 to the countup volume, which
        /// GetFreeSpinMusicVolumeDuringCountup returns as 0. The base call is always passed false,
        /// so it never receives the free-spin flag.
        /// </summary>
        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {
            if (m_bDoingFreeSpins)
            {
                FadeOutFreeSpinMusic(500, (int)GetFreeSpinMusicVolumeDuringCountup());
            }
            base.PlayPayingOutSound(false);
        }

        /// <summary>
        /// The loop and stinger choice is handed to the inherited per-level lookups.
        /// </summary>
        protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
        {
            return GetCelebrationSample(iCelebrationLevel);
        }

        protected override PhantomSample GetStinger(int iCelebrationLevel)
        {
            return GetCelebrationStinger(iCelebrationLevel);
        }

        public override float GetFreeSpinMusicVolumeDuringCountup()
        {
            return 0f;
        }

        /// <summary>
        /// Finds the highest iWinAmounts threshold that the win multiplier reaches, shifts that
        /// index by bet size, clamps it, stores it in iBangupSampleIndex and returns that entry of
        /// fCountupDurations. For example, with thresholds {1, 5, 20}, a win of 120 on a total bet
        /// of 10 gives multiplier 12 and index 1. A bet above two thirds of the max bet raises this
        /// to 2; a bet below one third lowers it to 0.
        /// </summary>
        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            var multiplier = totalWinAmount / GetTotalBetAmount();
            // Stays 0 when the multiplier is below every threshold.
            iBangupSampleIndex = 0;

            for (int i = iWinAmounts.Length - 1; i >= 0; i--)
            {
                if (multiplier >= iWinAmounts[i])
                {
                    iBangupSampleIndex = i;
                    break;
                }
            }

            if (betAmount > GetTotalMaxBet() * .6666667f)
            {
                iBangupSampleIndex++;
            }
            else if (betAmount < GetTotalMaxBet() * .33333334f)
            {
                iBangupSampleIndex--;
            }

            // Clamps the index to 0 through Length-1. For example, hitting the top threshold with
            // a high bet gives Length, which is pulled back to Length-1.
            if (iBangupSampleIndex <= 0)
            {
                iBangupSampleIndex = 0;
            }
            else if (iBangupSampleIndex > iWinAmounts.Length - 1)
            {
                iBangupSampleIndex = iWinAmounts.Length - 1;
            }

            return fCountupDurations[iBangupSampleIndex];
        }

        /// <summary>
        /// Stops the counter loop, fades free-spin music back in over 500, then handles the loop
        /// and stinger sounds for the current celebration level.
        /// </summary>
        public override void StopCreditCounterLoop()
        {
            var iCacheTimer = PhantomUtil.PhantomGetTimeMS();
            if (m_pSlotCounterLoop != null)
            {
                m_pSlotCounterLoop.Stop();
            }
            
            if (m_bDoingFreeSpins)
            {
                FadeInFreeSpinMusic(500);
            }
            
            if (pSprite_BaseCountersController != null)
            {
                var pLoopSound = GetCelebrationSample(iCurrentCelebrationLevel);
                var pStingerSound = GetCelebrationStinger(iCurrentCelebrationLevel);
                if (pLoopSound != null)
                {
                    // The loop sound is faded out unless trailing audio is enabled and the
                    // accumulator has finished adjusting.
                    if (!playTrailingAudioForBangups || m_Accumulator_winAmount.IsAdjusting())
                    {
                        pSprite_Timer.QueueFadeOutSound(iCacheTimer, fBangupFadeOutDuration, pLoopSound, false);
                    }
                }

                // The stinger plays only while counter actions are still pending and the stinger
                // controller is idle. The dummy action, as long as the stinger, keeps that
                // controller busy, so a repeat call during playback queues no second stinger.
                if (pSprite_BaseStingersController != null && !pSprite_BaseCountersController.ActionsComplete() && pSprite_BaseStingersController.ActionsComplete())
                {
                    if (pStingerSound != null)
                    {
                        pSprite_Timer.QueuePlaySound(iCacheTimer, pStingerSound);
                        pSprite_BaseStingersController.QueueDummyAction(iCacheTimer, pStingerSound.GetSampleLength());
                    }
                }
            }
        }
    }
}
