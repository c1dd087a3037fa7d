/*
 * Runs the big-win celebration visuals and sounds on top of HydraSlotCelebrations, for the levels
 * BIG_WIN, SUPER_BIG_WIN and MEGA_BIG_WIN. The constructor builds text sprites, font rects,
 * mirrored fireworks and a flame-wipe sprite from asset-map coordinates. The base class calls
 * HandleMainAreaTextures and StopMainAreaCelebrations, which route into BeginCelebration and
 * EndCelebration. Those two methods queue timed fades, scales and moves, all offset from
 * PhantomGetTimeMS. Update must run every frame to advance those queues and call fadeFunc, which
 * either does nothing or ramps a bangup sample's volume from pSprite_Fader's fade level. Optional
 * started and stopped delegates tell an outside listener when a celebration begins and ends.
 */
using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
    public class GarmeRenCelebrations : HydraSlotCelebrations
    {
        //  KISS Specific Resources
        private PhantomSprite[] pSprites_WinPlateText;
        /// <summary>
        /// Per-level rects for the countup; BeginCelebration centres the countup in the level's
        /// rect and limits its drawn width to the rect's width.
        /// </summary>
        private PhantomRect[] pRects_WinFontRects;
        /// <summary>
        /// Both fireworks sprites start invisible and are only faded in and animated for
        /// MEGA_BIG_WIN.
        /// </summary>
        private PhantomSprite pSprite_FireWorksLeft;
        private PhantomSprite pSprite_FireWorksRight;

        private PhantomSprite pSprite_FlameWipe;
        private PhantomPoint pPoint_FlameWhipeShowPoint;
        private PhantomPoint pPoint_FlameWhipeHidePoint;
        private PhantomPoint pPoint_TextShowPoint;
        /// <summary>
        /// Vertical distance from the flame's show point to its stretched hide point;
        /// queueMove_Show reuses it so plates and text rise over the same distance that the flame
        /// travels.
        /// </summary>
        private float flameWipeMoveDiffY;
        /// <summary>
        /// Supplied by the caller; EndCelebration queues a no-op action on it that lasts as long as
        /// the flame sweep.
        /// </summary>
        private PhantomSprite pSprite_DummyTimer;

        private const float _FLOAT0 = 0.0f;
        private const float _FLOAT1 = 1.0f;
        private const float _FLOAT_HALF = 0.5f;
        /// <summary>
        /// All durations and delays here are in milliseconds, because they are added to
        /// PhantomGetTimeMS values.
        /// </summary>
        private const float _STANDARD_DURATION = 250f;

        private const float _FIREWORKS_MID = 0.5f;
        private const float _FIREWORKS_SCALE_X = 2.66666666666667f;

        private const float _SEC2MS = 1000.0f;
        private const float _STANDARD_FRAMERATE = 16.0f;

        private GarmeRenAssetMap assetMap;
        private CoordLoader coordLoader;

        private const float _BIGWIN_MOVE_DURATION = 500f;
        /// <summary>
        /// The text starts its move 250 ms late and takes 750 ms, so it lands at +1000 ms, while
        /// the plate and countup land at +500 ms.
        /// </summary>
        private const float _BIGWIN_MOVE_TEXT_DURATION = (_BIGWIN_MOVE_DURATION + _STANDARD_DURATION);
        /// <summary>
        /// Scale pulse timeline: the text grows from 1 to 1.33 between +350 and +750 ms, then
        /// shrinks back to 1 by +1000 ms.
        /// </summary>
        private const float _BIGWIN_SCALE_START = 350f;
        private const float _BIGWIN_SCALE_START_DURATION = 400f;
        private const float _BIGWIN_SCALE_END_DURATION = 250f;

        private const float _BIGWIN_SCALE_AMOUNT = 1.33f;

        /// <summary>
        /// The flame sweep moves over 800 ms, starts at 1.25 scale and squashes its Y scale to 0.75
        /// over the first 400 ms.
        /// </summary>
        private const float _BIGWIN_FIRE_MOVE_DURATION = 800f;
        private const float _BIGWIN_FIRE_SCALE_AMOUNT = 1.25f;
        private const float _BIGWIN_FIRE_SCALE_Y = 0.75f;

        /// <summary>
        /// The sample whose volume UpdateFade drives; it is set only by StartBangupFade.
        /// </summary>
        private PhantomSample pSample_CurrentBWFadedBangup;

        private delegate void DoFadeFunc();
        /// <summary>
        /// Called unconditionally from Update each frame; it points at DoNothing when idle and at
        /// UpdateFade while a bangup fade is running.
        /// </summary>
        private DoFadeFunc fadeFunc;
        /// <summary>
        /// Never drawn; only its fade level is read, as a 0 to 1 volume envelope advanced by its
        /// action queue.
        /// </summary>
        private PhantomSprite pSprite_Fader;

        public delegate void StartCelebrationsFunc(int iLevel);
        /// <summary>
        /// Both listeners are optional; every call site checks for null first.
        /// </summary>
        private StartCelebrationsFunc onCelebrationsStarted;
        public delegate void StopCelebrationsFunc();
        private StopCelebrationsFunc onCelebrationsStopped;

        RandomWithoutRepeat rwor_Countup;
        /// <summary>
        /// Index of the bangup last chosen by GetCounterLoop. GetStinger reads the same index so
        /// that the stinger pairs with that bangup; before the first pick it is 0.
        /// </summary>
        int iCountupIndex;

        public GarmeRenCelebrations(bool showingCash, GarmeRenAssetMap kissAssetMap, PhantomSprite theDummyTimer)
            : base(showingCash)
        {
            this.assetMap = kissAssetMap;
            this.coordLoader = kissAssetMap.coordloader_Kiss;
            // Must run after assetMap and coordLoader are assigned, because InitKissVariables
            // reads both.
            this.InitKissVariables();

            this.iCountupIndex = 0;
            this.rwor_Countup = new RandomWithoutRepeat(0, kissAssetMap.pSamples_Bangups.Length);

            this.pSprite_Fader = new PhantomSprite();
            // Starting with DoNothing lets Update call fadeFunc without a null check.
            this.fadeFunc = new DoFadeFunc(this.DoNothing);

            this.pSprite_DummyTimer = theDummyTimer;
        }

        /// <summary>
        /// Replaces both listeners at once; passing null turns a notification off.
        /// </summary>
        public void SetCelebrationStartedAndStoppedDelegates(StartCelebrationsFunc celebsStarted, StopCelebrationsFunc celebsStopped)
        {
            this.onCelebrationsStarted = celebsStarted;
            this.onCelebrationsStopped = celebsStopped;
        }

        protected override void InitThresholdLevels()
        {
            // Threshold values rise by level, with a tiny positive value below BIG_WIN and a huge
            // value above MEGA_BIG_WIN bracketing the three big-win thresholds.
            this.fThresholds[1] = 0.0000000000000001f;
            this.fThresholds[BIG_WIN] = 25f;
            this.fThresholds[SUPER_BIG_WIN] = 100f;
            this.fThresholds[MEGA_BIG_WIN] = 250f;
            this.fThresholds[5] = 30000000000000000000f;
        }

        private void InitKissVariables()
        {
            //  win plates
            this.pPoint_TextShowPoint = this.coordLoader.GetMidPoint(32);

            AddMainTexture(this.assetMap.pTexture_WinBigPlate, BIG_WIN, (coordLoader.GetRect(30)));
            AddMainTexture(this.assetMap.pTexture_WinSuperPlate, SUPER_BIG_WIN, (coordLoader.GetRect(28)));
            AddMainTexture(this.assetMap.pTexture_WinMegaPlate, MEGA_BIG_WIN, (coordLoader.GetRect(26)));

            //  PhantomSprites for text
            pSprites_WinPlateText = new PhantomSprite[5];
            pSprites_WinPlateText[BIG_WIN] = this.createNewSprite(this.assetMap.pTexture_WinBigText, this.pPoint_TextShowPoint);
            pSprites_WinPlateText[SUPER_BIG_WIN] = this.createNewSprite(this.assetMap.pTexture_WinSuperText, this.pPoint_TextShowPoint);
            pSprites_WinPlateText[MEGA_BIG_WIN] = this.createNewSprite(this.assetMap.pTexture_WinMegaText, this.pPoint_TextShowPoint);

            //  PhantomRects for fonts
            this.pRects_WinFontRects = new PhantomRect[5];
            this.pRects_WinFontRects[BIG_WIN] = coordLoader.GetRect(31);
            this.pRects_WinFontRects[SUPER_BIG_WIN] = coordLoader.GetRect(29);
            this.pRects_WinFontRects[MEGA_BIG_WIN] = coordLoader.GetRect(27);

            AddMainTexture(this.assetMap.pTexture_WinBigPlate, BIG_WIN, (coordLoader.GetRect(30)));
            AddMainTexture(this.assetMap.pTexture_WinSuperPlate, SUPER_BIG_WIN, (coordLoader.GetRect(28)));
            AddMainTexture(this.assetMap.pTexture_WinMegaPlate, MEGA_BIG_WIN, (coordLoader.GetRect(26)));

            this.InitCelebrationCountupFont(this.assetMap.pFont_BigWin, this.pRects_WinFontRects[1]);

            this.pSprite_FireWorksLeft = new PhantomSprite();
            // Each fireworks sprite gets its own clone of the animation, so the two can play at
            // different times; the right one is flipped to mirror the left.
            this.pSprite_FireWorksLeft.CreateFromAnimatingTileMap(assetMap.pAnims_Fireworks.Clone());
            this.pSprite_FireWorksLeft.SetMidPositionXY(_FIREWORKS_MID, _FIREWORKS_MID);
            this.pSprite_FireWorksLeft.SetScale(_FIREWORKS_SCALE_X);
            this.pSprite_FireWorksLeft.SetFadeLevel(0f);

            this.pSprite_FireWorksRight = new PhantomSprite();
            this.pSprite_FireWorksRight.CreateFromAnimatingTileMap(assetMap.pAnims_Fireworks.Clone());
            this.pSprite_FireWorksRight.SetMidPositionXY(_FIREWORKS_MID, _FIREWORKS_MID);
            this.pSprite_FireWorksRight.SetScale(_FIREWORKS_SCALE_X);
            this.pSprite_FireWorksRight.SetFadeLevel(0f);
            this.pSprite_FireWorksRight.SetHorizontalFlip(true);

            this.pSprite_FlameWipe = new PhantomSprite();
            this.pSprite_FlameWipe.CreateFromAnimatingTileMap(this.assetMap.pAnims_BigWinFire);
            this.pPoint_FlameWhipeShowPoint = this.coordLoader.GetMidPoint(33);
            this.pPoint_FlameWhipeHidePoint = this.coordLoader.GetMidPoint(34);

            // The flame starts parked at its show point and fully faded out, so it draws nothing
            // until EndCelebration fades it in.
            this.pSprite_FlameWipe.SetMidPosition(this.pPoint_FlameWhipeShowPoint);
            this.pSprite_FlameWipe.SetFadeLevel(0.0f);

            // Stretches the show-to-hide distance by 1.2 and moves the hide point to match.
            // Example: show y 100 and hide y 300 give a difference of 200, then 240, so the hide y
            // becomes 340.
            this.flameWipeMoveDiffY = this.pPoint_FlameWhipeHidePoint.y - this.pPoint_FlameWhipeShowPoint.y;
            this.flameWipeMoveDiffY *= 1.2f;
            this.pPoint_FlameWhipeHidePoint.y = this.pPoint_FlameWhipeShowPoint.y + this.flameWipeMoveDiffY;

            // Half the fireworks animation's end frame times its frame rate gives the delay added
            // to the right sprite's start time, so the two sides fire staggered rather than
            // together.
            float fireWorksFrames = this.assetMap.pAnims_Fireworks.GetEndFrame() * this.assetMap.pAnims_Fireworks.GetFrameRate();
            this.fireWorksOffset = fireWorksFrames * _FIREWORKS_MID;
        }

        /// <summary>
        /// Switches additive blending only on the fireworks and flame effects; plates, text and
        /// countup are left as they are.
        /// </summary>
        public void SetAdditiveSprites(bool additive)
        {
            this.pSprite_FireWorksLeft.SetAdditive(additive);
            this.pSprite_FireWorksRight.SetAdditive(additive);

            this.pSprite_FlameWipe.SetAdditive(additive);
        }

        /// <summary>
        /// The level must be one of the three filled levels, or tSprite is null;
        /// HandleMainAreaTextures checks for this before calling. Plate and countup fade in and
        /// rise for 500 ms from now. The text waits 250 ms, fades in over 250 ms, rises for 750 ms
        /// and pulses in scale.
        /// </summary>
        public void BeginCelebration(int celebrationLevel)
        {
            float currentTime = PhantomUtil.PhantomGetTimeMS();

            PhantomSprite tSprite = this.pSprites_WinPlateText[celebrationLevel];
            PhantomSprite mTexture = this.pSprite_MainAreaTexture[celebrationLevel];
            PhantomPoint mMidPoint = this.pRect_MainAreaTexture[celebrationLevel].Center();
            PhantomPoint fMidPoint = this.pRects_WinFontRects[celebrationLevel].Center();

            // Clearing first keeps a restarted celebration from stacking its actions on top of
            // leftover ones.
            tSprite.ClearActionsQueue();
            tSprite.QueueFade(currentTime + _STANDARD_DURATION, _FLOAT0, _FLOAT1, _STANDARD_DURATION); //  delayed fade IN
            tSprite.QueueScale(currentTime + _BIGWIN_SCALE_START, _FLOAT1, _BIGWIN_SCALE_AMOUNT, _BIGWIN_SCALE_START_DURATION); //  scale
            tSprite.QueueScale(currentTime + _BIGWIN_SCALE_START + _BIGWIN_SCALE_START_DURATION, _BIGWIN_SCALE_AMOUNT, _FLOAT1, _BIGWIN_SCALE_END_DURATION);  //  scale

            mTexture.ClearActionsQueue();
            mTexture.QueueFade(currentTime, _FLOAT0, _FLOAT1, _STANDARD_DURATION);

            this.pSprite_CelebrationCountup.ClearActionsQueue();
            this.pSprite_CelebrationCountup.QueueFade(currentTime, _FLOAT0, _FLOAT1, _STANDARD_DURATION);
            // Keeps the countup digits inside this level's font rect width.
            this.pSprite_CelebrationCountup.SetDrawWithinWidth(this.pRects_WinFontRects[celebrationLevel].w);

            queueMove_Show(tSprite, this.pPoint_TextShowPoint, currentTime + _STANDARD_DURATION, _BIGWIN_MOVE_TEXT_DURATION);
            queueMove_Show(this.pSprite_CelebrationCountup, fMidPoint, currentTime, _BIGWIN_MOVE_DURATION);
            queueMove_Show(mTexture, mMidPoint, currentTime, _BIGWIN_MOVE_DURATION);

            // The right fireworks are delayed by fireWorksOffset so they alternate with the left
            // ones.
            if (celebrationLevel == MEGA_BIG_WIN)
            {
                this.pSprite_FireWorksLeft.QueueFade(currentTime, _FLOAT0, _FLOAT1, _STANDARD_DURATION);
                this.pSprite_FireWorksLeft.QueueStartAnimation(currentTime);

                this.pSprite_FireWorksRight.QueueFade(currentTime + this.fireWorksOffset, _FLOAT0, _FLOAT1, _STANDARD_DURATION);
                this.pSprite_FireWorksRight.QueueStartAnimation(currentTime + this.fireWorksOffset);
            }
        }

        /// <summary>
        /// Queues a move from a point offset by flameWipeMoveDiffY along y back to showPoint. The
        /// point is cloned so the caller's point is not changed. Example: show y 400 with an offset
        /// of 240 starts the sprite at y 640.
        /// </summary>
        private void queueMove_Show(PhantomSprite sprite, PhantomPoint showPoint, float fTime, float duration)
        {
            PhantomPoint hidePoint = showPoint.Clone();
            hidePoint.y += this.flameWipeMoveDiffY;

            sprite.QueueMove(fTime, hidePoint, showPoint, duration);
        }

        /// <summary>
        /// Sweeps the flame from its show point to its hide point over 800 ms. The flame fades in
        /// with a one-millisecond duration, squashes vertically, and fades out over the final 250
        /// ms, starting at +550. At the same time the plate, text and countup fade out over 250 ms.
        /// </summary>
        public void EndCelebration(int celebrationLevel)
        {
            float currentTime = PhantomUtil.PhantomGetTimeMS();

            this.pSprite_FlameWipe.ClearActionsQueue();
            this.pSprite_FlameWipe.QueueFade(currentTime, _FLOAT0, _FLOAT1, _FLOAT1);
            // Scale is set at once rather than queued, so the sweep starts at 1.25 before
            // QueueYScale takes over.
            this.pSprite_FlameWipe.SetScale(_BIGWIN_FIRE_SCALE_AMOUNT);
            this.pSprite_FlameWipe.QueueStartAnimation(currentTime);
            this.pSprite_FlameWipe.QueueMove(currentTime, this.pPoint_FlameWhipeShowPoint, this.pPoint_FlameWhipeHidePoint, _BIGWIN_FIRE_MOVE_DURATION);

            this.pSprite_FlameWipe.QueueYScale(currentTime, _BIGWIN_FIRE_SCALE_AMOUNT, _BIGWIN_FIRE_SCALE_Y, _BIGWIN_SCALE_START_DURATION);

            this.pSprite_FlameWipe.QueueFade(currentTime + (_BIGWIN_FIRE_MOVE_DURATION - _STANDARD_DURATION), _FLOAT1, _FLOAT0, _STANDARD_DURATION);
            this.pSprite_FlameWipe.QueuePlaySound(currentTime, this.assetMap.pSample_GENE_BACKGROUND_FIRE);

            this.pSprite_DummyTimer.QueueDummyAction(currentTime, _BIGWIN_FIRE_MOVE_DURATION);

            // Clearing both fireworks queues drops any pending delayed start on the right side;
            // MEGA_BIG_WIN then queues fresh fade-outs below.
            this.pSprite_FireWorksLeft.ClearActionsQueue();
            this.pSprite_FireWorksRight.ClearActionsQueue();

            this.pSprites_WinPlateText[celebrationLevel].ClearActionsQueue();
            this.pSprites_WinPlateText[celebrationLevel].QueueFade(currentTime, _FLOAT1, _FLOAT0, _STANDARD_DURATION);

            this.pSprite_MainAreaTexture[celebrationLevel].ClearActionsQueue();
            this.pSprite_MainAreaTexture[celebrationLevel].QueueFade(currentTime, _FLOAT1, _FLOAT0, _STANDARD_DURATION);

            this.pSprite_CelebrationCountup.ClearActionsQueue();
            this.pSprite_CelebrationCountup.QueueFade(currentTime, _FLOAT1, _FLOAT0, _STANDARD_DURATION);

            if (celebrationLevel == MEGA_BIG_WIN)
            {
                this.pSprite_FireWorksLeft.QueueFade(currentTime, _FLOAT1, _FLOAT0, _STANDARD_DURATION);
                this.pSprite_FireWorksRight.QueueFade(currentTime, _FLOAT1, _FLOAT0, _STANDARD_DURATION);
            }
        }

        protected override void HandleMainAreaTextures()
        {
            // Levels without a text sprite get no main-area visuals.
            if (this.pSprites_WinPlateText[iCurrentCelebrationLevel] == null)
            {
                return;
            }

            this.BeginCelebration(iCurrentCelebrationLevel);
        }

        public override void Update()
        {
            // The fader is updated before fadeFunc runs, so UpdateFade reads this frame's fade
            // level.
            base.Update();

            this.pSprites_WinPlateText[BIG_WIN].Update();
            this.pSprites_WinPlateText[SUPER_BIG_WIN].Update();
            this.pSprites_WinPlateText[MEGA_BIG_WIN].Update();
            this.pSprite_FireWorksLeft.Update();
            this.pSprite_FireWorksRight.Update();

            this.pSprite_FlameWipe.Update();

            this.pSprite_Fader.Update();
            this.fadeFunc();
        }

        public override void DrawMainAreaCelebrations()
        {
            // Drawn first so that the base plates and countup cover it; text and fireworks are
            // drawn last, on top.
            this.pSprite_FlameWipe.Draw();

            base.DrawMainAreaCelebrations();

            this.pSprites_WinPlateText[BIG_WIN].Draw();
            this.pSprites_WinPlateText[SUPER_BIG_WIN].Draw();
            this.pSprites_WinPlateText[MEGA_BIG_WIN].Draw();
            this.pSprite_FireWorksLeft.Draw();
            this.pSprite_FireWorksRight.Draw();
        }

        protected override void StopMainAreaCelebrations()
        {
            if (this.pSprites_WinPlateText[iCurrentCelebrationLevel] == null)
            {
                return;
            }

            this.EndCelebration(iCurrentCelebrationLevel);
        }

        protected override int GetFreeSpinFadeVolumeDuringBangup()
        {
            return 20;
        }

        private float fireWorksOffset;

        /// <summary>
        /// Fixed length per big-win level, which GetCountupDuration uses so the countup lasts as
        /// long as that level's sound; any other level gives 0.
        /// </summary>
        private float GetBigWinSoundLength()
        {
            switch (this.iCurrentCelebrationLevel)
            {
                case BIG_WIN:
                    return 16598f;
                case MEGA_BIG_WIN:
                    return 55400f;
                case SUPER_BIG_WIN:
                    return 31462f;
            }
            return 0f;
        }

        protected override bool IsCounterLoop(int celebrationLevel)
        {
            // Only level 1 uses a looping counter sample.
            return celebrationLevel == 1;
        }

        private PhantomSprite createNewSprite(PhantomTexture texture, PhantomPoint midPoint)
        {
            PhantomSprite tempSprite = new PhantomSprite();
            tempSprite.CreateFromPhantomTexture(texture);
            tempSprite.SetMidPosition(midPoint);
            tempSprite.SetFadeLevel(_FLOAT0);
            return tempSprite;
        }

        /// <summary>
        /// Ignores the level and picks a bangup at random without an immediate repeat, storing its
        /// index for GetStinger.
        /// </summary>
        protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
        {
            PhantomSample audio = null;

            this.iCountupIndex = this.rwor_Countup.GetNextIndex();
            audio = this.assetMap.pSamples_Bangups[this.iCountupIndex];
            return audio;
        }

        /// <summary>
        /// StopBigWinBangup relies on this same level-to-sample mapping to find the sample it may
        /// need to stop.
        /// </summary>
        protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            PhantomSample audio = null;
            switch (iCelebrationLevel)
            {
                case BIG_WIN: audio = assetMap.pSample_BIG_WIN_2; break;
                case SUPER_BIG_WIN: audio = assetMap.pSample_SUPER_BIG_WIN4; break;
                case MEGA_BIG_WIN: audio = assetMap.pSample_MEGA_BIG_WIN3; break;
                default: audio = base.GetCounterLoop(iCelebrationLevel); break;
            }
            return audio;
        }

        public override void StopCreditCounterLoop()
        {
            base.StopCreditCounterLoop();

            // If the win meter is still counting when the loop stops, any pending volume fade is
            // cancelled as well.
            if (this.m_Accumulator_winAmount.IsAdjusting())
            {
                this.StopBangupFade();
            }
        }

        public override void StopCelebrations()
        {
            // Base stop first, then any unfinished big-win music is cut with its ending sample,
            // the fade is cancelled, and finally the listener is told.
            base.StopCelebrations();
            this.StopBigWinBangup();
            this.StopBangupFade();

            if (this.onCelebrationsStopped != null)
            {
                this.onCelebrationsStopped();
            }
        }

        protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
        {
            base.HandleSlotPaidOut(gameType, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins, bPaidForSpin);

            // The listener hears about it only when the base decided to show celebrations for this
            // payout.
            if ((this.GetShowCelebrations() == true) && (this.onCelebrationsStarted != null))
            {
                this.onCelebrationsStarted(this.GetCurrentCelebrationLevel());
            }
        }

        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            if (this.iCurrentCelebrationLevel < BIG_WIN)
            {
                return base.GetCountupDuration(betAmount, totalWinAmount);
            }
            // Example: at SUPER_BIG_WIN the countup lasts 31462, the same as that level's sound
            // length.
            return this.GetBigWinSoundLength();
        }

        private void StopBigWinBangup()
        {
            // Only levels above 1 have a dedicated big-win sample. If it is still playing, it is
            // stopped and the matching ending sample is played instead.
            if (this.iCurrentCelebrationLevel > 1)
            {
                PhantomSample bangupsSample = this.GetCelebrationSample(this.iCurrentCelebrationLevel);
                if (bangupsSample.IsPlaying())
                {
                    bangupsSample.Stop();//  = premature ending
                    PhantomSample endingSample = this.GetBigWinEndSample(this.iCurrentCelebrationLevel);
                    endingSample.Play();
                }
            }
        }

        private PhantomSample GetBigWinEndSample(int iCelebrationLevel)
        {
            PhantomSample audio = null;
            switch (iCelebrationLevel)
            {
                case BIG_WIN: audio = this.assetMap.pSample_BIG_WIN_2_STINGER; break;
                case SUPER_BIG_WIN: audio = this.assetMap.pSample_SUPER_BIG_WIN4_STINGER; break;
                case MEGA_BIG_WIN: audio = this.assetMap.pSample_MEGA_BIG_WIN3_STINGER; break;
                default: audio = null; break;
            }
            return audio;
        }

        protected override PhantomSample GetStinger(int iCelebrationLevel)
        {
            // Ignores the level and uses the index of the last bangup chosen, so the stinger
            // matches that bangup.
            PhantomSample audio = this.assetMap.pSamples_Stingers[this.iCountupIndex];
            return audio;
        }

        private void DoNothing()
        {

        }

        private void UpdateFade()
        {
            // Converts the 0 to 1 fade level to a volume of 0 to 100; for example, 0.4 becomes 40.
            float fadeLevel = this.pSprite_Fader.GetFadeLevel() * 100;
            this.pSample_CurrentBWFadedBangup.SetVolume(fadeLevel);

            // Once the fader's queue finishes, the fade is torn down and the sample keeps the last
            // volume set here.
            if (this.IsBangupFadeComplete())
            {
                this.StopBangupFade();
            }
        }

        protected virtual bool IsBangupFadeComplete()
        {
            return this.pSprite_Fader.ActionsComplete();
        }

        protected virtual void StopBangupFade()
        {
            // Resets the fader and points fadeFunc back at DoNothing, so UpdateFade stops running.
            this.pSprite_Fader.ClearActionsQueue();
            this.pSprite_Fader.SetFadeLevel(0f);
            this.fadeFunc = new DoFadeFunc(this.DoNothing);
        }

        protected virtual void StartBangupFade(float fPreviousSoundLength, float fPreviousSoundFadeDuration, PhantomSample sampleToFadeIn)
        {
            this.pSprite_Fader.SetFadeLevel(_FLOAT0);
            // The fade-in starts fadeDuration before the previous sound ends and lasts three times
            // fadeDuration. Example: length 10000 and fade 1000 start the ramp at +9000 and reach
            // full volume at +12000.
            this.pSprite_Fader.QueueFade(PhantomUtil.PhantomGetTimeMS() + fPreviousSoundLength - fPreviousSoundFadeDuration, _FLOAT0, _FLOAT1, fPreviousSoundFadeDuration * 3);

            this.pSample_CurrentBWFadedBangup = sampleToFadeIn;
            // The fader was just set to 0, so the new sample starts silent until the queued fade
            // begins.
            this.pSample_CurrentBWFadedBangup.SetVolume(pSprite_Fader.GetFadeLevel());

            // Assigned last, so UpdateFade only runs once the sample it drives has been set.
            this.fadeFunc = new DoFadeFunc(this.UpdateFade);
        }
    }
}
