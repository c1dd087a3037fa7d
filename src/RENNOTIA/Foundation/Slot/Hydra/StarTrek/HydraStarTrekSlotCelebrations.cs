/*
 * Adds a big win layer on top of the base celebrations: an animated banner with a randomly chosen
 * voice line and a counting credit tally, plus bonus-specific count-up loop and stinger sounds
 * during free spins. Setup reads sprites, fonts, samples and coordinates from the asset map passed
 * to the constructor, so that map must already be initialized. IsBigWin decides whether a win
 * crosses the threshold, and StartBigWinCelebration fades both sprites in. UpdateWinAmount keeps
 * the tally text current, DrawMainAreaCelebrations updates and draws both sprites each frame, and
 * StopBigWinCelebration hides them again. Several values are re-read from StarTrekTweaker whenever
 * its enableTweaking flag is on.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public class HydraStarTrekSlotCelebrations : HydraSlotCelebrations
    {
        private HydraStarTrekAssetMap assetMap_Base;
        private long m_Credits;
        
        protected PhantomSprite pSprite_BigWin;
        protected PhantomSprite pSprite_BigWinTally;

        protected PhantomSample pSample_BigWinMIX;
        /// <summary>
        /// Eight voice clips; one is picked at random for each big win.
        /// </summary>
        protected PhantomSample[] pSamples_BigWinVoice = new PhantomSample[8];

        public HydraStarTrekSlotCelebrations(HydraStarTrekAssetMap assetMap, bool showingCash) :
            base(showingCash)
        {
            assetMap_Base = assetMap;
            // Initialize is virtual and runs inside this constructor, so a subclass override runs
            // before the subclass's own constructor body.
            Initialize();
        }

        protected virtual void Initialize()
        {
            SetUsesCounterloop(true);

            pSprite_BigWin = new PhantomSprite(assetMap_Base.pAnim_BigWin);
            // The banner's mid point is the COORDS_BigWin entry moved vertically by the tweaker
            // offset; DrawMainAreaCelebrations repeats this calculation while tweaking is on.
            PhantomPoint pt = assetMap_Base.cl_Coords.GetMidPoint((int)HydraStarTrekSlotEnums.COORDS_BigWin);
            pt.y += StarTrekTweaker.Instance.bigWinYAdjustment;
            pSprite_BigWin.SetMidPosition(pt);
            // Both sprites start hidden until StartBigWinCelebration fades them in.
            pSprite_BigWin.SetFadeLevel(0);

            // The text starts empty and is filled in by UpdateWinAmount.
            pSprite_BigWinTally = new PhantomSprite("", assetMap_Base.pFont_BigWin);
            pSprite_BigWinTally.SetMidPositionXY(0.5f, StarTrekTweaker.Instance.bigWinTallyY);
            pSprite_BigWinTally.SetScale(StarTrekTweaker.Instance.bigWinTallyScale);
            pSprite_BigWinTally.SetFadeLevel(0);

            pSample_BigWinMIX = assetMap_Base.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_MIX);
            pSamples_BigWinVoice[0] = assetMap_Base.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_COMPUTER1);
            pSamples_BigWinVoice[1] = assetMap_Base.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_COMPUTER2);
            pSamples_BigWinVoice[2] = assetMap_Base.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SCOTT1);
            pSamples_BigWinVoice[3] = assetMap_Base.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SCOTT2);
            pSamples_BigWinVoice[4] = assetMap_Base.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_KIRK1);
            pSamples_BigWinVoice[5] = assetMap_Base.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_KIRK2);
            pSamples_BigWinVoice[6] = assetMap_Base.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SPOCK1);
            pSamples_BigWinVoice[7] = assetMap_Base.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BIGWIN_SPOCK2);

            AddMainParticleSystem(assetMap_Base.pParticle_CoinSpray, 1);
        }

        protected override void InitThresholdLevels()
        {
            fThresholds[(int)HydraSlotCelebrations.Celebration.BIG_WIN] = StarTrekTweaker.Instance.bigWinThreshold;
            fThresholds[(int)HydraSlotCelebrations.Celebration.MEGA_WIN] = 3e+19f;
        }


        public virtual bool IsBigWin(long betAmount, long winAmount)
        {
            // Re-reading the threshold here lets a value tweaked after InitThresholdLevels take
            // effect on the next check.
            if (StarTrekTweaker.Instance.enableTweaking)
            {
                fThresholds[(int)HydraSlotCelebrations.Celebration.BIG_WIN] = StarTrekTweaker.Instance.bigWinThreshold;
            }

            // Any level other than NONE counts as a big win.
            return (GetPayoutThreshold(betAmount, winAmount) != Celebration.NONE);
        }

        public virtual float StartBigWinCelebration()
        {
            float curT = PhantomUtil.PhantomGetTimeMS();
            pSprite_BigWin.QueuePlaySound(curT, pSample_BigWinMIX);
            // Range with int arguments excludes the maximum, so the index runs from 0 to 7; the
            // voice is queued 2500 after the mix on the same PhantomGetTimeMS clock.
            pSprite_BigWin.QueuePlaySound(curT + 2500, pSamples_BigWinVoice[UnityEngine.Random.Range(0, pSamples_BigWinVoice.Length)]);
            pSprite_BigWin.QueueFade(curT, 0, 1, 0);
            pSprite_BigWin.QueueStartAnimation(curT);

            pSprite_BigWinTally.QueueFade(curT, 0, 1, 0);

            // Returns the start time, so callers can time later steps from it.
            return curT;
        }

        public virtual void StopBigWinCelebration()
        {
            //##AUDIO (H1) Stopping the big win. Stop all of the audio related to the big win

            float curT = PhantomUtil.PhantomGetTimeMS();

            if (pSample_BigWinMIX.IsPlaying())
                pSample_BigWinMIX.Stop();

            if (pSprite_BigWin != null)
            {
                // Clearing the queue first drops any pending voice or fade, so they cannot fire
                // after the stop.
                pSprite_BigWin.ClearActionsQueue();
                pSprite_BigWin.QueueStopAnimation(curT);
                pSprite_BigWin.SetFadeLevel(0);
            }

            if (pSprite_BigWinTally != null)
            {
                pSprite_BigWinTally.ClearActionsQueue();
                pSprite_BigWinTally.SetFadeLevel(0);
            }
        }

        public override void StopCelebrations()
        {
            base.StopCelebrations();
            StopBigWinCelebration();
        }

        protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
        {
            // During free spins the bonus count-up loop is used, and the celebration level is
            // ignored.
            if (m_bDoingFreeSpins)
            {
                return HydraStarTrekAssetMap.Instance.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BANGUP_BONUSLOOP);
            }

            return HydraStarTrekAssetMap.Instance.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BANGUP_LOOP);
        }

        protected override PhantomSample GetStinger(int iCelebrationLevel)
        {
            if (m_bDoingFreeSpins)
            {
                return HydraStarTrekAssetMap.Instance.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BANGUP_BONUSSTINGER);
            }

            return HydraStarTrekAssetMap.Instance.sl_Samples.GetSample((int)HydraStarTrekSlotEnums.SAMPLE_BANGUP_STINGER);
        }

        protected override void UpdateWinAmount()
        {
            base.UpdateWinAmount();

            long iCredits = (long)m_Accumulator_winAmount.GetCurrentValue();
            // For example, a bet per line of 50 gives true and shows cents, while 100 or more
            // gives false.
            bool bCents = m_iBetPerLine < 100; //##GAME RULE (U4) Show in cents if the bet has any cents

            string sCreditsString = PhantomSlotUtil.GetCreditsString(iCredits, SlotMachineDenominations.PENNY, m_bShowWinAsCash, false, bCents, m_iBetPerLine);

            if (pSprite_BigWinTally != null)
                pSprite_BigWinTally.SetText(sCreditsString);
        }

        public override void DrawMainAreaCelebrations()
        {
            base.DrawMainAreaCelebrations();

            if (pSprite_BigWin != null)
            {
                // While tweaking is on, position and scale are reapplied every frame, so tweaker
                // edits show live.
                if (StarTrekTweaker.Instance.enableTweaking)
                {
                    PhantomPoint pt = assetMap_Base.cl_Coords.GetMidPoint((int)HydraStarTrekSlotEnums.COORDS_BigWin);
                    pt.y += StarTrekTweaker.Instance.bigWinYAdjustment;
                    pSprite_BigWin.SetMidPosition(pt);
                }

                pSprite_BigWin.Update();
                pSprite_BigWin.Draw();
            }

            if (pSprite_BigWinTally != null)
            {
                if (StarTrekTweaker.Instance.enableTweaking)
                {
                    pSprite_BigWinTally.SetMidPositionXY(0.5f, StarTrekTweaker.Instance.bigWinTallyY);
                    pSprite_BigWinTally.SetScale(StarTrekTweaker.Instance.bigWinTallyScale);
                }

                pSprite_BigWinTally.Update();
                pSprite_BigWinTally.Draw();
            }
        }
    }
}
