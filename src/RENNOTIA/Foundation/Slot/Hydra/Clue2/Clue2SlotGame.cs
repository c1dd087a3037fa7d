/*
 * Sets up win celebrations, per-room infotexts and debug cheats, and drives the per-spin flow of a
 * slot game with a base reelset and five room reelsets. ResetSpinBasedVariables clears the
 * per-spin flags and counters before a spin. SetupPostSpinVariables then reads the landed symbols
 * to collect room single-spin bonuses and to decide on free-spins or progressive anticipation. As
 * each reel lands, its handler animates symbols, plays sounds and stops the next reel, so the
 * reels stop one after another. AddPrePayBonusRoundsToQueue finally turns the collected state into
 * queued bonus rounds. pList_TriggeredSingleSpinBonusIds, the anticipation flags and
 * pSprite_LandingTimer carry state between these stages.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
    public partial class Clue2SlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Builds the celebration manager and gives celebration levels 1 and 2 four sprites each.
        /// The win-number text sprite is created once, passed to the manager and also spliced into
        /// both magnifying-glass compositions, so every view draws the same number.
        /// </summary>
        public override void InitCelebrations()
        {
            // The glass duration is 45% of the third intro sample's length. For example, a sample
            // of 2000 gives 900.
            float fGlassDuration = pAssetMap.pSamples_Intros[2].GetSampleLength() * .45f;
            // Only the width of this rect is used, to limit how wide the win number may draw.
            PhantomRect winNumberDrawingRect = new PhantomRect(0, 0, 0.21044922f, 0.10329861f);
            PhantomSprite phantomSprite_WinNumber = new PhantomSprite();
            phantomSprite_WinNumber.SetMidPositionXY(-.5f, -.5f);
            // The sprite starts fully faded out with empty text. It only becomes visible through
            // the celebration sprites that draw it.
            phantomSprite_WinNumber.SetFadeLevel(0);
            phantomSprite_WinNumber.CreateFromText(string.Empty, pAssetMap.pFont_WinMeter);
            phantomSprite_WinNumber.SetDrawWithinWidth(winNumberDrawingRect.w);
            pSlotCelebrationManager = new Clue2SlotCelebrations(m_bShowAsCash, pAssetMap.pSamples_Intros, pAssetMap.pSamples_Bangups, pAssetMap.pSamples_Stingers, pAssetMap.pSamples_CelebrationBackground, fGlassDuration, 1000, phantomSprite_WinNumber, pAssetMap.pSamples_RoomSpinLoops, pAssetMap.pSamples_RoomBangups, pAssetMap.pDict_RoomSpinIntros, QueueUpTimer);
            // Keeps a typed reference so the Clue2-specific AddSpriteCelebration can be called in
            // the loop below.
            Clue2SlotCelebrations clueCelebration = (Clue2SlotCelebrations)pSlotCelebrationManager;
            // Thresholds for levels 1 and 2 are 20 and 30. Level 3 gets float.MaxValue, the
            // largest float value.
            pSlotCelebrationManager.SetThreshold(3, float.MaxValue);
            pSlotCelebrationManager.SetThreshold(2, 30);
            pSlotCelebrationManager.SetThreshold(1, 20);
            pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap.pSamples_RoomSpinLoops[0], pAssetMap.pSamples_RoomBangups[0], pAssetMap.pSample_bangup_sparkle);
            
			PhantomSprite psMagGlass;
			NewPhantomParticleSystem aePsys;
			AnimatingAEComposition aeScanningMagGlass;
			
			int i;
			// The length of the big-win magnifying-glass intro is the reference time for every
			// sprite added below. For example, at 2000 the chasing and coin sprites get 2000 * 0.4
			// = 800.
			float fMagGlassHideStartTime = pAssetMap.pAEComp_MagGlassIntroBigWin.GetAnimationDuration();

            // Runs for celebration levels 1 and 2 only. Each pass registers a particle burst, a
            // magnifying-glass composition, a looping chase animation and a coin shower for that
            // level.
            for (i = 1; i < 3; i++)
			{
				// Level 1 uses the mid big-win particles and level 2 uses the full big-win
				// particles.
				aePsys = (i == 1) ? pAssetMap.pParticle_MidBigWinAnim : pAssetMap.pParticle_BigWinAnim;
				psMagGlass = new PhantomSprite();
				psMagGlass.CreateFromParticleSystem(aePsys);
				psMagGlass.SetMidPosition(0.5f, 0.5f);
                psMagGlass.SetFadeLevel(0f);
                // This sprite and the two after it use the non-magnifying enter and exit
                // delegates, which just start and stop the animation. The glass sprite instead
                // swaps the two timing arguments (0f and the hide time).
                clueCelebration.AddSpriteCelebration(psMagGlass, i, fMagGlassHideStartTime, 0f, EnterNonMagnifyingGlass, ExitNonMagnifyingGlass, FadeOut);


				psMagGlass = new PhantomSprite();
				// Level 1 scans with the regular win composition and level 2 with the big-win
				// composition. The glass sprite for both levels still uses the big-win intro
				// length for timing.
				if (i == 1)
				{
					aeScanningMagGlass = pAssetMap.pAEComp_MagGlassIntroWin.Clone() as AnimatingAEComposition;
				}
				else
				{
					aeScanningMagGlass = pAssetMap.pAEComp_MagGlassIntroBigWin.Clone() as AnimatingAEComposition;
				}
				// Layer 3 of the composition is replaced by the shared win-number sprite, so the
				// number moves with the glass animation.
				aeScanningMagGlass.ReplaceLayerWithPhantomSprite(3, phantomSprite_WinNumber);
				psMagGlass.CreateFromAnimatingTileMap(aeScanningMagGlass);
                psMagGlass.SetMidPositionXY(0.5f, 0.5f);
                psMagGlass.SetFadeLevel(0f);
                clueCelebration.AddSpriteCelebration(psMagGlass, i, 0f, fMagGlassHideStartTime, EnterMagnifyingGlass, ExitMagnifyingGlass, FadeOut);

				psMagGlass = new PhantomSprite();
				psMagGlass.CreateFromAnimatingTileMap(pAssetMap.pAEComp_BigWinChasingAnim.Clone());
                // Looping is turned on so the chase keeps running for as long as the celebration
                // lasts, rather than playing once.
                psMagGlass.GetAnimatingTileMap().SetLoopFlag(true);
                psMagGlass.SetMidPosition(pAssetMap.pCoords.GetMidPoint(0));
                psMagGlass.SetFadeLevel(0f);
                clueCelebration.AddSpriteCelebration(psMagGlass, i, fMagGlassHideStartTime * .4f, 0f, EnterNonMagnifyingGlass, ExitNonMagnifyingGlass, FadeOut);

                psMagGlass = new PhantomSprite();
                psMagGlass.CreateFromParticleSystem(pAssetMap.pParticle_BigWinCoinsAnim);
                psMagGlass.SetMidPosition(.5f, .5f);
                psMagGlass.SetFadeLevel(0);
                // The coin shower is the only sprite here that gets DontFadeOut, so it is not
                // faded when the celebration ends.
                clueCelebration.AddSpriteCelebration(psMagGlass, i, fMagGlassHideStartTime * .4f, 0f, EnterNonMagnifyingGlass, ExitNonMagnifyingGlass, DontFadeOut);
            }


            pSlotCelebrationManager.SetUsesCounterloop(true);

        }

        /// <summary>
        /// Drops any actions still queued from an earlier celebration, then starts the animation at
        /// fTime.
        /// </summary>
        private void EnterNonMagnifyingGlass(PhantomSprite pSprite, float fTime)
        {
            pSprite.ClearActionsQueue();
            pSprite.QueueStartAnimation(fTime);
        }

        /// <summary>
        /// Clears the queue and, if ExitMagnifyingGlass left the composition reversed, flips it
        /// back so the glass plays forward again before it starts at fTime.
        /// </summary>
        private void EnterMagnifyingGlass(PhantomSprite pSprite, float fTime)
        {
            pSprite.ClearActionsQueue();      
            
            //Reset the playback back to the init just in case.
            if (pSprite.GetAnimatingTileMap().IsFlippedPlayback())
            {
                pSprite.GetAnimatingTileMap().FlipPlayback();
            }

            pSprite.QueueStartAnimation(fTime);
        }

        /// <summary>
        /// Stops the animation at fTime. It returns 0 because the caller has no exit animation to
        /// wait for.
        /// </summary>
        private float ExitNonMagnifyingGlass(PhantomSprite pSprite, float fTime)
        {
            pSprite.ClearActionsQueue();
            pSprite.QueueStopAnimation(fTime);
            return 0f;
        }

        /// <summary>
        /// Queues a fade from 1 to 0 at fTime. The duration argument is 0, so the sprite vanishes
        /// at once.
        /// </summary>
        private void FadeOut(PhantomSprite pSprite, float fTime)
        {
            pSprite.QueueFade(fTime, 1, 0, 0);
        }
        
        /// <summary>
        /// Does nothing, so sprites given this delegate stay as they are when the celebration ends.
        /// </summary>
        private void DontFadeOut(PhantomSprite pSprite, float fTime)
        {
        }

        /// <summary>
        /// Sets the composition to reversed playback, so the glass animation runs backwards out of
        /// view. It returns the full animation duration so the caller can wait for it, unlike
        /// ExitNonMagnifyingGlass, which returns 0.
        /// </summary>
        private float ExitMagnifyingGlass(PhantomSprite pSprite, float fTime)
        {
            pSprite.ClearActionsQueue();
            
            if (pSprite.GetAnimatingTileMap().IsFlippedPlayback() == false)
            {
                pSprite.GetAnimatingTileMap().FlipPlayback();
            }

            pSprite.QueueStartAnimation(fTime);
            return pSprite.GetAnimatingTileMap().GetAnimationDuration();
        }

        /// <summary>
        /// Creates one disabled infotext for each room reelset, keyed 1 to 5 to match
        /// nCurrentReelSet. ResetSpinBasedVariables enables the one for the current room.
        /// </summary>
        public override void InitInfotexts()
        {
            base.InitInfotexts();

            int i;
            int j;
            PhantomSprite ts;
            CoordLoader cl = pAssetMap.pCoords;

            pDict_RoomInfotexts = new Dictionary<int, SpecialEventInfotext>();
            pDict_RoomInfotextSprites = new Dictionary<int, PhantomArrayList<PhantomSprite>>();

            // Keys 1 through 5 are created. Key 0, the base reelset, gets no room infotext.
            for (i = 1; i < 6; i++)
            {
                SpecialEventInfotext ti = new SpecialEventInfotext(1, 1, 98754);
				pDict_RoomInfotextSprites.Add(i, new PhantomArrayList<PhantomSprite>());

				ts = new PhantomSprite();
				ts.CreateFromTileMap(pAssetMap.pDict_RoomInfotextTileMaps[i]);
				// Every room infotext sprite sits at coordinate entry 76 from the coordinate
				// loader.
				ts.SetMidPosition(cl.GetMidPoint(76));
				ts.SetFadeLevel(1f);
				pDict_RoomInfotextSprites[i].Add(ts);

                // The same sprite is added twice, giving the infotext two entries. ChangeTile
                // shows tile 0 for the first entry and tile 1 for the second.
                for (j = 0; j < 2; j++)
                {
                    ti.AddInfotextSpriteAndTransitionDelegates(ts, ChangeTile, HydraInfotext.DoNothing);
                }
                ti.SetEnabled(false);
                pDict_RoomInfotexts.Add(i, ti);
            }
        }

        /// <summary>
        /// Shows the tile whose index equals the infotext index. It returns 0, so the transition
        /// takes no time.
        /// </summary>
        private float ChangeTile(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
        {
            pSprite.SetCurrentTile(iInfotextIndex);
            return 0;
        }

        /// <summary>
        /// Adds the Clue2 debug cheats. The two toggle cheats store their button index right after
        /// they are added, so their text colour can show whether each toggle is on.
        /// </summary>
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            pCheatWindow.AddCustomCheat("Set Room Positions", HandleTriggerIndividualRooms, false);
            pCheatWindow.AddCustomCheat("Detective Pickem", HandleTriggerDetectivePickem, false);
            pCheatWindow.AddCustomCheat("Toggle Cheat Detective Pickem", HandleToggleCheatingDetectivePickem, false);
            // GetLastCustomButtonIndex must be read straight after the matching AddCustomCheat.
            // Any cheat added in between would make it return the wrong button.
            iTogglePickemCheatID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(iTogglePickemCheatID, ((Clue2MathModel)mathModel).bCheating);

            pCheatWindow.AddCustomCheat("Reveal Prizes", HandleRevealPrizes, false);
            pCheatWindow.AddCustomCheat("Free Spins", HandleTriggerFreeSpins, false);
            pCheatWindow.AddCustomCheat("Lvl. 1 Big Win", HandleTriggerLevelOneBigWin, false);
            pCheatWindow.AddCustomCheat("Lvl. 2 Big Win", HandleTriggerLevelTwoBigWin, false);
            pCheatWindow.AddCustomCheat("Room Progressive", HandleTriggerRoomJackpot, true);
            pCheatWindow.AddCustomCheat("Cheat Room Effect", HandleCheatEffect, true);

            nCheatEffectId = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(nCheatEffectId, bIsCheatingEffect);

            // One reelset with five reels and one value per reel. This is the layout
            // ActivateFreeSpinCheat receives.
            int[][][] nCheatSymbols = new int[1][][];
            nCheatSymbols[0] = new int[5][];
            nCheatSymbols[0][0] = new int[1];
            nCheatSymbols[0][1] = new int[1];
            nCheatSymbols[0][2] = new int[1];
            nCheatSymbols[0][3] = new int[1];
            nCheatSymbols[0][4] = new int[1];

            //store the cheat symbols for each reelset 
            nCheatSymbols[0][0][0] = 118;
            nCheatSymbols[0][1][0] = 6;
            nCheatSymbols[0][2][0] = 99;
            nCheatSymbols[0][3][0] = 23;
            nCheatSymbols[0][4][0] = 29;

            pCheatWindow.ActivateFreeSpinCheat(nCheatSymbols);
        }

        /// <summary>
        /// Sets whether the celebration manager updates the shown win amount. It is turned off
        /// before resets and spins and turned on only in HandleWinningSpin.
        /// </summary>
        void DoIReallyWantToUpdateTheWinAmount(bool bUpdate)
        {
            ((Clue2SlotCelebrations)pSlotCelebrationManager).DoIReallyWantToUpdateTheWinAmount = bUpdate;
        }

        public override void MaybeConsiderThinkingAboutPossiblyResettingAccumulator()
        {
            // The update is turned off before the base reset runs.
            DoIReallyWantToUpdateTheWinAmount(false);
            base.MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
        }

        protected override void ResetSpinBasedVariables()
        {
            // The update is turned off first, so the win meter does not change while the spin
            // state is being cleared.
            DoIReallyWantToUpdateTheWinAmount(false);

            base.ResetSpinBasedVariables();

            bIsAnticipatingProgressive = false;
            bIsAnticipatingFreeSpins = false;
            bAlreadyFadingInStoryboardAfterBigWin = false;

            nFreeGameSymbolsLanded = 0;
            nReelsetsToAdvance = 0;
            // -1 means no free-spins type is ending on this spin.
            nFreeSpinsTypeEnding = -1;


            FadeOutLandingAECompSprites();
            // Single-spin bonus data is cleared only on the base reelset. During room spins the
            // list and i64SingleRoomSpinWinsSoFar carry over, so wins add up across the whole room
            // visit.
            if (IsCurrentReelsetBase())
            {
                pList_TriggeredSingleSpinBonusIds.Clear();
                i64TotalSingleSpinTriggerPays = 0;
                i64SingleRoomSpinWinsSoFar = 0;
                iDetectiveSymbolsLanded = 0;
            }

            if(_pRoomEffect_CurrentEffect != null)
            {
                _pRoomEffect_CurrentEffect.Reset();
            }


            // Resets the three detective landing sprites to hidden, on tile 0, with no pending
            // actions.
            for (int i = 0; i < 3; ++i)
            {
                pSprites_DetectiveLandingAnim[i].ClearActionsQueue();
                pSprites_DetectiveLandingAnim[i].SetFadeLevel(0f);
                pSprites_DetectiveLandingAnim[i].SetCurrentTile(0);
            }

            foreach(PhantomSprite pSprite in pSprites_FSPickemCashPrize)
            {
                pSprite.SetText(string.Empty);
                pSprite.SetFadeLevel(0);
            }

            ResetReelCheatArray();


            //big exception to allow the progressive only to show in the room reelsets, and not the base
            if (nCurrentReelSet != 0)
            {
                pSprite_ProgressivePayoutGlow.SetFadeLevel(0f);
                pSprite_ProgressiveWonInfotext.SetFadeLevel(0f);

                pSprite_MeterMagGlassGlow.ClearActionsQueue();
                pSprite_MeterMagGlassGlow.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                pSprite_MeterMagGlassGlow.SetFadeLevel(0);

                pDict_RoomInfotexts[nCurrentReelSet].SetEnabled(true);
            }
        }

        /// <summary>
        /// Reads the landed reelset once after the spin. The results become the flags that the
        /// reel-landed handlers check as each reel stops.
        /// </summary>
        public override void SetupPostSpinVariables()
        {
            base.SetupPostSpinVariables();

            HydraReelSet pSet = pListReelSets.At(nCurrentReelSet);
            float startTime = PhantomUtil.PhantomGetTimeMS();
            if (IsCurrentReelsetBase())
            {
                AddTriggeredSingleRoomSpinBonusIdsToBonusList(pSet);
                // Free-spins anticipation starts when at least one free-spins symbol is visible on
                // the leading reels, counting only reels whose strip can hold one.
                bIsAnticipatingFreeSpins = GetConsecutiveFreeSpinsSymbolsLandedOnReelset(pSet, false) != 0;
                // Lucky-spin anticipation plays only after the bonus list has been filled on the
                // line above, because it checks whether that list is empty.
                if (ShouldGamePlayLuckySpinAnticipation())
                {
                    PlayLuckySpinAnticipation(startTime);
                }
            }
            else
            {
                // In a room, anticipation needs at least 4 progressive symbols counted from the
                // first reel.
                bIsAnticipatingProgressive = ShouldTheProgressiveAnticipationOccur(pSet);
            }
        }

        //this music is played then entering and exitting of a reelset, and ending of its corresponding spins
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            // Does nothing during free spins. Outside them, every call pushes the ambience
            // fade-out to fAmbientPlaybackDuration after now.
            if (!m_bDoingFreeSpins)
            {
                base.StartStoryboardMusic(fFadeInTime);
                float fStartTime = PhantomUtil.PhantomGetTimeMS();

                // Read before the queue is cleared. The fade-in is queued only if the ambient
                // controller had no pending actions, so ambience that is already running is not
                // started again.
                bool actionsCompleteFlag = pSprite_AmbientController.ActionsComplete();
                pSprite_AmbientController.ClearActionsQueue();
                if (actionsCompleteFlag) {
                    pSprite_AmbientController.QueueFadeInSound(fStartTime, fFadeInTime, pAssetMap.pSample_CLUE_AMBIENCE, true, 100);
                }
                pSprite_AmbientController.QueueFadeOutSound(fStartTime + fAmbientPlaybackDuration, fFadeInTime, pAssetMap.pSample_CLUE_AMBIENCE, true);
            }
        }

        /// <summary>
        /// Cancels any pending ambience actions and fades the ambience out starting now.
        /// </summary>
        void FadeOutAmbience(float fFadeOutTime)
        {
            float fStartTime = PhantomUtil.PhantomGetTimeMS();
            pSprite_AmbientController.ClearActionsQueue();
            pSprite_AmbientController.QueueFadeOutSound(fStartTime, fFadeOutTime, pAssetMap.pSample_CLUE_AMBIENCE, true);
        }

        /// <summary>
        /// Adds the room bonus id of every visible symbol that maps to one. A bonus whose symbol
        /// shows twice is added twice, and the caller queues one round for each entry.
        /// </summary>
        void AddTriggeredSingleRoomSpinBonusIdsToBonusList(HydraReelSet pSet)
        {

            int nSymbol;
            for (int i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                nSymbol = -1;
                int row = 1;
                // Rows are numbered from 1 up to the visible row count, inclusive.
                for (; row <= pSet.GetNumberOfVisibleRowsForReel(i); ++row)
                {
                    //beware of duplicate symbols on the same reel
                    nSymbol = pSet.GetSymbolImageIndex(i, row);
                    if (pDict_TriggeringSymbolIndicesToRoomSpinBonuses.ContainsKey(nSymbol))
                    {
                        pList_TriggeredSingleSpinBonusIds.Add(pDict_TriggeringSymbolIndicesToRoomSpinBonuses[nSymbol]);
                    }
                }

                // Updated after each reel, so after the last reel it equals the total number of
                // ids in the list, including ids from earlier spins in a room.
                nTotalSingleSpinsTriggered = pList_TriggeredSingleSpinBonusIds.Size();
            }
        }

        /// <summary>
        /// Returns the # of free spins symbols + the number of reels w/o a free spins symbol on them
        /// </summary>
        /// <param name="pSet"></param>
        /// <param name="bCountReelsNotEvenContainingSymbol"></param>
        /// <returns></returns>
        int GetConsecutiveFreeSpinsSymbolsLandedOnReelset(HydraReelSet pSet, bool bCountReelsNotEvenContainingSymbol)
        {
            // Walks the reels from reel 0. A reel whose strip has no free-spins symbol is skipped,
            // and counted as 1 when the flag is set. A reel that can hold one adds each visible
            // free-spins symbol, and if none are visible, counting stops there. For example, say
            // reel 0 shows one, reel 1's strip has none and reel 2 shows none: the result is 2
            // with the flag and 1 without it.
            int i;
            int j;
            int nCount = 0;
            int nSymbol;
            bool foundAllFreeSpinsSymbols;
            for (i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                nSymbol = -1;
                // The flag starts true for reels whose strip cannot hold the symbol, so they never
                // stop the walk.
                foundAllFreeSpinsSymbols = !IsSymbolOnReelstrip(pSet.GetReel(i).iReelStrip, (int)HydraSymbol.FREE_SPINS);

                if (!foundAllFreeSpinsSymbols)
                {
                    for (j = 1; j <= pSet.GetNumberOfVisibleRowsForReel(i); ++j)
                    {
                        nSymbol = pSet.GetSymbolImageIndex(i, j);
                        if (nSymbol == (int)HydraSymbol.FREE_SPINS)
                        {
                            foundAllFreeSpinsSymbols = true;
                            nCount++;
                        }
                    }
                }
                else if (bCountReelsNotEvenContainingSymbol)
                {
                    nCount++;
                }

                if (!foundAllFreeSpinsSymbols)
                {
                    break; //reel w/o a free spins symbol on it, stop looking for more
                }
            }

            return nCount;
        }

        /// <summary>
        /// A linear scan of the whole strip. An empty strip returns false.
        /// </summary>
        bool IsSymbolOnReelstrip(int[] nReelstrip, int nSymbol)
        {
            for (int i = 0; i < nReelstrip.Length; i++)
            {
                if (nReelstrip[i] == nSymbol)
                {
                    return true;
                }
            }

            return false;
        }

        bool ShouldGamePlayLuckySpinAnticipation()
        {
            return WillTriggerAtLeastOneSingleSpinBonus();
        }

        /// <summary>
        /// True when the win is at least 5 times and below 20 times the total bet. For example,
        /// with a bet of 100, wins from 500 to 1999 qualify.
        /// </summary>
        bool IsWinJustRightToPlayLuckySpinAnticipation(long winAmount)
        {
            long nLowerBoundCashValueNeededToFireBonus = 5 * GetTotalBetAmount(false); //credit to cash
            long nUpperBoundCashValueNeededToFireBonus = 20 * GetTotalBetAmount(false); //credit to cash
            return nLowerBoundCashValueNeededToFireBonus <= winAmount && winAmount < nUpperBoundCashValueNeededToFireBonus;
        }

        bool WillTriggerAtLeastOneSingleSpinBonus()
        {
            return pList_TriggeredSingleSpinBonusIds.Size() > 0;
        }

        void PlayLuckySpinAnticipation(float fTime)
        {
            pSprite_Sounds.QueuePlaySound(fTime, pAssetMap.pSample_TRANSITION_TO_RT);
            PlayLuckySpinQuip(fTime);
        }

        bool ShouldTheProgressiveMagnifyingGlassFlash(HydraReelSet pSet)
        {
            // The progressive checks share one count with rising minimums: at least 1 makes the
            // glass flash, at least 4 starts anticipation, and at least 5 pays.
            return AreThereMoreThanThisManyConsecutiveProgressiveSymbols(pSet, 1);
        }

        bool ShouldTheProgressiveAnticipationOccur(HydraReelSet pSet)
        {
            return AreThereMoreThanThisManyConsecutiveProgressiveSymbols(pSet, 4);
        }

        bool ShouldTheProgressivePay(HydraReelSet pSet)
        {
            return AreThereMoreThanThisManyConsecutiveProgressiveSymbols(pSet, 5);
        }

        bool AreThereMoreThanThisManyConsecutiveProgressiveSymbols(HydraReelSet pSet, int nNumberOfSymbols)
        {
            int nConsecutiveProgressiveSymbolCount = GetNumberOfConsecutiveProgressiveSymbolsOnReelSet(pSet);
            return nConsecutiveProgressiveSymbolCount >= nNumberOfSymbols;
        }

        /// <summary>
        /// Counts progressive symbols reel by reel from reel 0 and stops at the first reel with
        /// none. Several on one reel each count. For example, with one on each of reels 0, 1 and 2,
        /// none on reel 3 and one on reel 4, the result is 3.
        /// </summary>
        int GetNumberOfConsecutiveProgressiveSymbolsOnReelSet(HydraReelSet pSet)
        {
            int nConsecutiveProgressiveSymbolCount = 0;
            for (int i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                int row = 1;
                bool reelHasAtLeastOneProgressiveSymbol = false;
                for (; row <= pSet.GetNumberOfVisibleRowsForReel(i); ++row)
                {
                    if (IsSymbolAProgressive(pSet.GetSymbolImageIndex(i, row)))
                    {
                        nConsecutiveProgressiveSymbolCount++;
                        reelHasAtLeastOneProgressiveSymbol = true;
                    }
                }

                if (!reelHasAtLeastOneProgressiveSymbol)
                {
                    break;
                }
            }

            return nConsecutiveProgressiveSymbolCount;
        }


        bool IsSymbolAProgressive(int nSymbolIndex)
        {
            // Any index from PROGRESSIVE1 through PROGRESSIVE4 inclusive counts, so this depends
            // on those enum values bounding the progressive symbols.
            return nSymbolIndex >= (int)HydraSymbol.PROGRESSIVE1 && nSymbolIndex <= (int)HydraSymbol.PROGRESSIVE4;
        }

        void PlayLuckySpinQuip(float fTime)
        {
        }

        /// <summary>
        /// Runs when a base reel lands. It plays any bonus, detective and free-spins landing
        /// effects for that reel, then stops the next reel, which keeps the chain of reel stops
        /// going.
        /// </summary>
        void HandleBaseReelLandedEvent(int iSetId, int iReelId)
        {
            HydraReelSet pSet = pListReelSets.At(iSetId);
            float startTime = PhantomUtil.PhantomGetTimeMS();

            if (WasSingleSpinBonusTriggeredByASymbolOnThisReel(iReelId))
            {
                float fSparkleDelay = 100f;
                AffixSingleRoomSpinLandedOverlayToSymbol(pSet, iReelId, startTime);
				// The trigger sound is offset by the bounce time plus a 100 sparkle delay, so it
				// lines up with the overlay that starts after the bounce.
				pSprite_Sounds.QueuePlaySound(startTime + fBounceTime + fSparkleDelay, pAssetMap.pSample_ROOM_BONUS_TRIGGERED);
            }

            PlayDectectiveBonusLanding(iSetId, iReelId);

            if (ShouldPlayFreeSpinsLandingAnimation(iReelId, pSet))
            {
                AnimateFreeSpinsLandingSymbol(startTime, pSet, iReelId);
                // Each further free-spins landing plays the next trigger sample, capped at the
                // last one. With 3 samples, the fourth and later landings all use index 2.
                int nSoundIndex = Mathf.Min(nFreeGameSymbolsLanded, pAssetMap.pSamples_Trigger.Length - 1);
                pSprite_Sounds.QueuePlaySound(startTime + fBounceTime, pAssetMap.pSamples_Trigger[nSoundIndex]);
                nFreeGameSymbolsLanded++;
            }

            float fReelStopDelay = GetNextReelStopDelay();
            DoReelStopping(pSet, iReelId + 1, fReelStopDelay);
        }

        /// <summary>
        /// True only while free-spins anticipation is on, this reel shows a free-spins symbol, and
        /// the count (with symbol-less reels included) covers every reel up to this one. For reel
        /// index 2 the count must be at least 3.
        /// </summary>
        bool ShouldPlayFreeSpinsLandingAnimation(int iReelId, HydraReelSet pSet)
        {
            int nConsecutiveFreespinsCount = GetConsecutiveFreeSpinsSymbolsLandedOnReelset(pSet, true);
            return bIsAnticipatingFreeSpins && pSet.GetNumberOfSymbolsOnReel(iReelId, (int)HydraSymbol.FREE_SPINS) > 0 && nConsecutiveFreespinsCount >= iReelId + 1;
        }

        /// <summary>
        /// Skipped under insta-spins. Only the first free-spins symbol on the reel gets the reel's
        /// landing sprite, which fades in, plays, and fades out when the animation ends.
        /// </summary>
        private void AnimateFreeSpinsLandingSymbol(float fTime, HydraReelSet pSet, int iReelId)
        {
            int row;
            float fAnimationStartTime = fTime + fBounceTime;
            // The duration of the first reel's sprite is used for every reel, so the landing
            // animations are expected to share one length.
            float fLandingDuration = pSprites_FreeSpinsLandingAnim[0].GetAnimatingTileMap().GetAnimationDuration();
            if (!bInstaSpinsEnabled)
            {
                for (row = 1; row <= pSet.GetNumberOfVisibleRowsForReel(iReelId); ++row)
                {
                    if (pSet.GetSymbolImageIndex(iReelId, row) == (int)HydraSymbol.FREE_SPINS)
                    {
                        pSprites_FreeSpinsLandingAnim[iReelId].QueueFade(fAnimationStartTime, 0, 1, fFreeSpinLandAnimFadeInDuration);
                        pSprites_FreeSpinsLandingAnim[iReelId].SetMidPosition(pSet.GetSymbolMidPosition(iReelId, row));
                        pSprites_FreeSpinsLandingAnim[iReelId].QueueStartAnimation(fAnimationStartTime);
                        pSprites_FreeSpinsLandingAnim[iReelId].QueueFade(fAnimationStartTime + fLandingDuration, 1, 0, fFreeSpinLandAnimFadeOutDuration);
                        //need the above to work for at least the longest anim (fTime + fLandingDuration)
                        pSprite_LandingTimer.ClearActionsQueue();
                        // The dummy action keeps the landing timer busy until the animation ends.
                        // AddPrePayBonusRoundsToQueue checks this to queue a wait before any
                        // bonus.
                        pSprite_LandingTimer.QueueDummyAction(fAnimationStartTime + fLandingDuration, 1.0f);

                        break; //no need to continue
                    }
                }
            }
        }

        void HandleConservatoryReelLandedEvent(int iSetId, int iReelId)
        {
            HandleRoomReelLandedEvent(iSetId, iReelId);
        }

        /// <summary>
        /// On reel index 2 a wild-hit sound plays, checked against pSet_CurrentSingleSpin rather
        /// than the set looked up from iSetId.
        /// </summary>
        void HandleBilliardsReelLandedEvent(int iSetId, int iReelId)
        {
            if (iReelId == 2)
            { //billiards room is reel index 2
                if (pSet_CurrentSingleSpin.GetNumberOfSymbolsOnReel(iReelId, (int)HydraSymbol.BALL_NEED_WILD) > 0)
                {
                    float fStartTime = PhantomUtil.PhantomGetTimeMS();
                    pSprite_Sounds.QueuePlaySound(fStartTime, pAssetMap.pSample_BILLIARD_WILD_HIT);
                }
            }
            HandleRoomReelLandedEvent(iSetId, iReelId);
        }

        void HandleLibraryReelLandedEvent(int iSetId, int iReelId)
        {
            HandleRoomReelLandedEvent(iSetId, iReelId);
        }

        void HandleKitchenReelLandedEvent(int iSetId, int iReelId)
        {
            HandleRoomReelLandedEvent(iSetId, iReelId);
        }

        void HandleDiningRoomReelLandedEvent(int iSetId, int iReelId)
        {
            HandleRoomReelLandedEvent(iSetId, iReelId);
        }

        /// <summary>
        /// Shared handler for every room reel. It drives the progressive magnifying-glass effects,
        /// the dining-room wild hits and the stop of the next reel, and may lengthen that stop for
        /// anticipation.
        /// </summary>
        void HandleRoomReelLandedEvent(int iSetId, int iReelId)
        {
            HydraReelSet pSet = pListReelSets.At(iSetId);

            int row;
            bool bIsLastProgressiveReelToLandOnCurrentRoomReelSet = ShouldPlayAnticipation(iReelId, pSet);
            HydraSymbol pSymbol;
            float fReelStopDelay = GetNextReelStopDelay();
            if (ShouldTheProgressiveMagnifyingGlassFlash(pSet))
            {
                if (!bInstaSpinsEnabled)
                {
                    // The meter glow starts once, when reel ONE lands. ResetSpinBasedVariables
                    // stops it again before the next room spin.
                    if (iReelId == (int)REELS.ONE)
                    {
                        float fStartTime = PhantomUtil.PhantomGetTimeMS();
                        pSprite_MeterMagGlassGlow.SetFadeLevel(1f);
                        pSprite_MeterMagGlassGlow.QueueStartAnimation(fStartTime);
                    }

                    PhantomArrayList<HydraSymbol> pListProgressives = GetProgressiveSymbols(pSet);
                    int nNumberOfProgressiveSymbols = GetNumberOfConsecutiveProgressiveSymbolsOnReelSet(pSet);
                    // The list holds every visible progressive in reel-then-row order. Index
                    // iReelId is this reel's symbol when each earlier reel holds exactly one,
                    // which the consecutive count ensures for single-row hits.
                    if (nNumberOfProgressiveSymbols >= iReelId + 1)
                    {
                        pSymbol = pListProgressives.At(iReelId);
                        pSymbol.ClearListOfAECompsAsSymbolsAnimations();
                        pSymbol.SetAECompAsSymbolAnimation(pAssetMap.pAEComp_MagHitLooping);
                        pSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                    }

                    // Gives the final reel the longer progressive stop delay and switches every
                    // visible progressive to the full-first magnifying animation.
                    if (bIsLastProgressiveReelToLandOnCurrentRoomReelSet)
                    {
                        //play anticipation
                        fReelStopDelay = fProgressiveAnticipationReelStopTime;
                        PlayAnticipationAnimation(pListProgressives);
                    }
                }
            }

            // During the actual free spins, each AE28 symbol on the fifth reel plays the
            // wild-folder sound and its animation. A sound is queued for each matching row.
            if (iReelId == (int)REELS.FIVE && DoingTheActualFreeSpins() && !bInstaSpinsEnabled)
            { //dining room is reel index 4
                for (row = 1; row <= pSet.GetNumberOfVisibleRowsForReel(iReelId); ++row)
                {
                    pSymbol = pSet.GetHydraSymbolImage(iReelId, row);
                    if (pSymbol.GetIndex() == (int)HydraSymbol.AE28)
                    {
                        pSprite_Sounds.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), pAssetMap.pSample_FS_wild_folder_hit);
                        pSymbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                    }
                }
            }

            // Uses the delay chosen above, which is normal unless anticipation replaced it.
            DoReelStopping(pSet, iReelId + 1, fReelStopDelay);
        }

        bool ShouldPlayAnticipation(int iReelId, HydraReelSet pSet)
        {
            // Fires as the second-to-last reel lands. With 5 reels that is reel index 3, which
            // delays the stop of reel 4.
            return bIsAnticipatingProgressive && iReelId + 1 == pSet.GetNumberOfReels() - 1;
        }

        /// <summary>
        /// Collects every visible progressive symbol on all reels, not only those in the
        /// consecutive run counted from reel 0.
        /// </summary>
        PhantomArrayList<HydraSymbol> GetProgressiveSymbols(HydraReelSet pSet)
        {
            PhantomArrayList<HydraSymbol> pListProgressives = new PhantomArrayList<HydraSymbol>();
            for (int i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                for (int row = 1; row <= pSet.GetNumberOfVisibleRowsForReel(i); ++row)
                {
                    HydraSymbol pSymbol = pSet.GetHydraSymbolImage(i, row);
                    if (IsSymbolAProgressive(pSymbol.GetIndex()))
                    {
                        pListProgressives.PushBack(pSymbol);
                    }
                }
            }

            return pListProgressives;
        }

        void PlayAnticipationAnimation(PhantomArrayList<HydraSymbol> symbolsToAnimate)
        {
            for (int i = 0; i < symbolsToAnimate.Size(); i++)
            {
                HydraSymbol symbol = symbolsToAnimate.At(i);
                // The existing animations are cleared before the new one is set, so only the
                // anticipation animation plays.
                symbol.ClearListOfAECompsAsSymbolsAnimations();
                symbol.SetAECompAsSymbolAnimation(pAssetMap.pAEComp_MagHitAnimFullFirst);
                symbol.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
            }
        }

        private bool WasSingleSpinBonusTriggeredByASymbolOnThisReel(int iReelId)
        {
            // Maps the reel to its room bonus id and checks whether this spin queued that bonus.
            return pList_TriggeredSingleSpinBonusIds.Contains(pDict_ReelIdsToSingleSpinBonusIds[iReelId]);
        }

        private void AffixSingleRoomSpinLandedOverlayToSymbol(HydraReelSet pSet, int iReelId, float fLandingStartTime)
        {
            float fAnimationStartTime = fLandingStartTime + fBounceTime;
            int row = 1;
            // Finds the first row showing this reel's trigger symbol. If none matches, row ends
            // one past the last visible row.
            for (; row <= pSet.GetNumberOfVisibleRowsForReel(iReelId); ++row)
            {
                if (pSet.GetSymbolImageIndex(iReelId, row) == pDict_ReelIdsToSingleSpinSymbolIndices[iReelId])
                {
                    break;
                }
            }

            if (!bInstaSpinsEnabled)
            {
                pSprites_SingleSpinLandingAnim[iReelId].SetMidPosition(pSet.GetSymbolMidPosition(iReelId, row));
                pSprites_SingleSpinLandingAnim[iReelId].QueueFade(fAnimationStartTime, 0, 1, 0);
                pSprites_SingleSpinLandingAnim[iReelId].QueueStartAnimation(fAnimationStartTime);
                // Clearing first means the timer waits only for the latest overlay animation to
                // finish.
                pSprite_LandingTimer.ClearActionsQueue();
                pSprite_LandingTimer.QueueDummyAction(fAnimationStartTime + pSprites_SingleSpinLandingAnim[iReelId].GetAnimatingTileMap().GetAnimationDuration(), 1.0f);
            }
        }


        private float GetNextReelStopDelay()
        {
            return fNormalReelStopTime;
        }

        /// <summary>
        /// Stops the next reel only if it exists. The last reel's landing ends the chain.
        /// </summary>
        private void DoReelStopping(HydraReelSet pSet, int iNextReelId, float fReelStopDelay)
        {
            if (iNextReelId < pSet.GetNumberOfReels())
            {
                pSet.StopReel(iNextReelId, fReelStopDelay);
            }
        }

        /// <summary>
        /// Turns the win-meter update on before the base class handles the win.
        /// </summary>
        protected override void HandleWinningSpin(long lWinAmount)
        {
            DoIReallyWantToUpdateTheWinAmount(true);

            base.HandleWinningSpin(lWinAmount);
            if (m_bDoingFreeSpins && !DoingTheActualFreeSpins())
            {
                //to keep track of the entire "free spins" portion of the room, NOT totally
                i64SingleRoomSpinWinsSoFar += lWinAmount;
            }
        }

        /// <summary>
        /// False outside the actual free spins. Otherwise it asks the celebration manager whether
        /// the dummy total win reaches any threshold level for the current bet.
        /// </summary>
        bool WillLastFreeSpinResultInBigWin()
        {
            if (!DoingTheActualFreeSpins())
            {
                return false;
            }
            Clue2SlotCelebrations pCelebrations = (Clue2SlotCelebrations)pSlotCelebrationManager;
            return (pCelebrations.CalcPayoutThreshold(GetTotalBetAmount(false), GetDummyTotalWinAmount()) > 0);
        }

        /// <summary>
        /// During free spins the meter glow is hidden unless the progressive pays (5 or more
        /// symbols), so it stays lit only for a payout.
        /// </summary>
        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();
            if (m_bDoingFreeSpins)
            {
                HydraReelSet pSet = pListReelSets[nCurrentReelSet];
                if (!ShouldTheProgressivePay(pSet))
                {
                    pSprite_MeterMagGlassGlow.SetFadeLevel(0);
                }
            }
        }

        /// <summary>
        /// Queue order matters. A pending landing wait comes first. In the base game it is followed
        /// by the lucky-spin intro, one round per triggered room bonus id, detective pickem, free
        /// spins and the jackpot banner. In rooms it is followed by the progressive payout, the
        /// reelset pickem and the room effect.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);

            int i;
            int nBonusId;
            HydraReelSet pSet = pListReelSets.At(nCurrentReelSet);

            if (!pSprite_LandingTimer.ActionsComplete())
            {
                AddWaitForLandingBonusToQueue(theQueue);
            }

            if (!m_bDoingFreeSpins)
            {
                if (WillTriggerAtLeastOneSingleSpinBonus())
                { //see spin data for this
                    // The intro round is added once, however many room bonuses follow.
                    AddRoomSingleSpinTransInBonusToQueue(theQueue);
                    for (i = 0; i < pList_TriggeredSingleSpinBonusIds.Size(); ++i)
                    {
                        nBonusId = pList_TriggeredSingleSpinBonusIds.At(i);
                        AddRoomSingleSpinBonusToQueue(pSet, theQueue, nBonusId);
                    }
                }
                

                //detective pickem always comes before free spins, good or bad
                if (DidTriggerDetectiveBonus())
                {
                    AddDetectiveBonusToQueue(theQueue);
                }

                // bTestBaseGameOnly suppresses the free-spins round even when free spins were
                // triggered.
                if (DidTriggerFreeSpins() && !bTestBaseGameOnly)
                {
                    AddFreeSpinsBonusToQueue(theQueue);
                }

                if (DidEnoughJackpotSymbolsLandOnReels())
                {
                    AddJackpotBannerBonusToQueue(theQueue);
                }
            }
            else
            {
                if (ShouldTheProgressivePay(pSet))
                { //see spin data for this
                    AddProgressivePayoutBonusToQueue(pSet, theQueue);
                }


                if (DoingTheActualFreeSpins() && DidTransitionToNewFreeSpinsReelset())
                {//always add the fs reelset pickem to backstop any issues with the prog attract
                    AddFreeSpinsReelsetProgressionPickemBonusToQueue(theQueue);
                }
                

                if (DoesCurrentRoomTriggerARoomEffect())
                {
                    AddRoomSpecificBonusToQueue(theQueue);
                }
            }
        }

        void AddJackpotBannerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.bNeedsToShowPaylineInfo = false;
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;//jutst for show
            pBonusInfo.fTimeToShowTriggered = 0;
            pBonusInfo.fTimeToTransitionOutOf = 0;
            pBonusInfo.iUniqueID = (int)BONUS_ROUND_TASK_TYPE.JACKPOT_TRIGGERED_BY_3_MEGA_BALLS;
            AddBonusToQueue(pBonusInfo, theQueue);
        }

        /// <summary>
        /// Scans the base reelset's dummy paylines for one whose winning symbol index is 0. It
        /// stores that line's credits in i64JackpotValue as a side effect.
        /// </summary>
        private bool DidEnoughJackpotSymbolsLandOnReels()
        {
            PhantomArrayList<WinningLineInfo> pList = pReelset_Base.GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);

            for (int i = 0; i < pList.Size(); i++)
            {
                WinningLineInfo pInfo = pList.At(i);
                if (pInfo.GetWinningSymbol() == 0)
                {
                    i64JackpotValue = pInfo.creditsWon;
                    return true;
                }
            }
            return false;
        }

        void AddWaitForLandingBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            AddBonusToQueue(MakeLandingBonusInformation(), theQueue);
        }

        /// <summary>
        /// A zero-time bonus entry that only holds the queue while the landing animations finish.
        /// </summary>
        BonusInformation MakeLandingBonusInformation()
        {
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.bNeedsToShowPaylineInfo = false;
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
            pBonusInfo.fTimeToShowTriggered = 0;
            pBonusInfo.fTimeToTransitionOutOf = 0;
            pBonusInfo.iUniqueID = (int)BONUS_ROUND_TASK_TYPE.WAIT_FOR_LANDING_ANIMATIONS;
            return pBonusInfo;
        }

        /// <summary>
        /// Unlike the other entries, this one keeps the HUD and asks for both the payline info and
        /// the triggered text to be shown.
        /// </summary>
        void AddRoomSingleSpinTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pBonusInfo = new BonusInformation();
            pBonusInfo.bHideHUDItems = false;
            pBonusInfo.bNeedsToShowPaylineInfo = true;
            pBonusInfo.bNeedToShowTriggeredText = true;
            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;//jutst for show
            pBonusInfo.fTimeToShowTriggered = 0;
            pBonusInfo.fTimeToTransitionOutOf = 0;
            pBonusInfo.iUniqueID = (int)BONUS_ROUND_TASK_TYPE.SHOW_WE_DETECTED_LUCKY_SPIN;
            AddBonusToQueue(pBonusInfo, theQueue);
        }
    }
}
