/*
 * Sets up and runs the gig free-spin feature of the slot game. Initialisation builds the gig
 * symbol tables, the extra reelsets for each gig id (their ids kept in pDict_GigReelsetIds) and
 * the intro layer tables. DoAddGigBonusToQueue then picks the gig and queues bonus 500 and
 * free-spin bonus 501. DoInitGigTransInBonus lays out, times and activates that gig's reelsets,
 * and DoUpdateGigTransInBonus hands over to CheckPayoutStatus once the intro timer drains. While a
 * gig plays, pQueue_GigReelsetIdsSpinning decides which reelset AreAnyReelsSpinning watches, and
 * helpers queue bonuses 505 and 506. Per-frame sprite update and draw, and a cheat window that
 * forces the gig stops, complete the feature.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
    using UnityEngine;
    using System.Collections.Generic;
    using System;

    public partial class PlayboyDontStopThePartySlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Builds the four symbol tables used on gig reelsets, one per gig layout, with each
        /// entry's id equal to its array index. The caller's i and symbolRect are overwritten
        /// through ref: on return i is 25 and symbolRect holds the mini-reel rect from coord 37.
        /// Sizes come from coord rects and animations from pAssetMap_PB. Pays come from hpMM, whose
        /// GetHydraSymbolPays must accept ids 0 to 24.
        /// </summary>
        private void DoGigInitSymbolLists(ref int i, ref PhantomRect symbolRect, HydraPhantomMathModel hpMM)
        {
            // Initialize 4 gig symbols.
            pSymbolsFourGig = new HydraSymbol[25];
            symbolRect = pAssetMap_PB.pCoords.GetRect(193);
            for (i = 0; i < pSymbolsFourGig.Length; ++i)
            {
                // Ids 0 to 18 all share animation 0, and ids 19 to 23 take animations 1 to 5; for
                // example, id 21 gives Max(0, 3) = 3.
                int index = Mathf.Max(0, i - 18);
                // Id 24 is built with no animation, so this list is read only up to index 5.
                AnimatingTileMap anim = i == 24 ? null : pAssetMap_PB.pAnims_FourGigSymbols[index];
                pSymbolsFourGig[i] = new HydraSymbol(i, anim, symbolRect.w, symbolRect.h);
                pSymbolsFourGig[i].SetSymbolPay(hpMM.GetHydraSymbolPays(i));
            }

            // Ids 0 and 18 are the only wild symbols in this table, as in the six/nine and mini
            // tables below.
            pSymbolsFourGig[0].SetWildBehavior(true, true);
            pSymbolsFourGig[18].SetWildBehavior(true, true);

            // Initialize 6 or 9 gig symbols.
            pSymbolsSixNineGig = new HydraSymbol[25];
            // Same id-to-animation and pay mapping as the four-gig table, but sized from a
            // different rect.
            symbolRect = pAssetMap_PB.pCoords.GetRect(167);
            for (i = 0; i < pSymbolsSixNineGig.Length; ++i)
            {
                int index = Mathf.Max(0, i - 18);
                AnimatingTileMap anim = i == 24 ? null : pAssetMap_PB.pAnims_SixNineGigSymbols[index];
                pSymbolsSixNineGig[i] = new HydraSymbol(i, anim, symbolRect.w, symbolRect.h);
                pSymbolsSixNineGig[i].SetSymbolPay(hpMM.GetHydraSymbolPays(i));
            }

            pSymbolsSixNineGig[0].SetWildBehavior(true, true);
            pSymbolsSixNineGig[18].SetWildBehavior(true, true);

            // Initialize super gig symbols.
            pSymbolsSuperGig = new HydraSymbol[29];
            // The super gig table has 29 entries, and unlike the other three tables it sets no
            // pays and no wilds.
            symbolRect = pAssetMap_PB.pCoords.GetRect(35);
            for (i = 0; i < pSymbolsSuperGig.Length; ++i)
            {
                // Id 25 gets no tile map. Instead, a clone of the small-reel AE composition is
                // clipped to the rect at coord 30 and attached as its animation.
                if (i == 25)
                {
                    pSymbolsSuperGig[i] = new HydraSymbol(i, null, symbolRect.w, symbolRect.h);
                    AnimatingAEComposition comp =
                        pAssetMap_PB.pAEComp_GIGLayout_SuperGIGSmallReelSymbol_AECompData.Clone() as AnimatingAEComposition;
                    PhantomRect newSymbolClip = pAssetMap_PB.pCoords.GetRect(30);
                    comp.CreateRelativeClipRect(newSymbolClip);
                    pSymbolsSuperGig[i].SetAECompAsSymbolAnimation(comp);
                }
                else
                {
                    // Ids 0 to 23 share animation 0, id 24 maps to 1, and ids 26 to 28 map to 3 to
                    // 5; for example, 27 - 23 = 4.
                    int index = Mathf.Max(0, i - 23);
                    AnimatingTileMap anim = pAssetMap_PB.pAnims_SuperGigSymbols[index];
                    pSymbolsSuperGig[i] = new HydraSymbol(i, anim, symbolRect.w, symbolRect.h);
                }
            }

            // Unlike the four-gig table, id 24 here also gets an animation, at index 6. This means
            // pAnims_SuperGigMiniSymbols needs at least seven entries.
            pSymbolsSuperGigMini = new HydraSymbol[25];
            symbolRect = pAssetMap_PB.pCoords.GetRect(37);
            for (i = 0; i < pSymbolsSuperGigMini.Length; ++i)
            {
                int index = Mathf.Max(0, i - 18);
                AnimatingTileMap anim = pAssetMap_PB.pAnims_SuperGigMiniSymbols[index];
                pSymbolsSuperGigMini[i] = new HydraSymbol(i, anim, symbolRect.w, symbolRect.h);
                pSymbolsSuperGigMini[i].SetSymbolPay(hpMM.GetHydraSymbolPays(i));
            }

            pSymbolsSuperGigMini[0].SetWildBehavior(true, true);
            pSymbolsSuperGigMini[18].SetWildBehavior(true, true);
        }

        /// <summary>
        /// For every gig id in pDict_GigIdsToGigSetCount, creates that gig's reelsets and stores
        /// their ids as a fresh list in pDict_GigReelsetIds. Because this uses Dictionary.Add, a
        /// second call with the same keys throws ArgumentException, so it runs once per game.
        /// </summary>
        private void DoGigInitReelSets(PlayboyDontStopThePartyMathModel dstpmm)
        {
            // One position array is shared by every gig reelset built here.
            int[][] reelPositions = new int[1][] { new int[] { 3, 3, 3 } };

            int i;
            int reelsetId;
            int activeGigId;
            HydraSymbol[] symbols;
            List<int> listReelSetIds = new List<int>();

            foreach (int gigId in pDict_GigIdsToGigSetCount.Keys)
            {
                activeGigId = gigId;

                int reelsetEnum = DoGetGigReelsetEnumFromGigId(activeGigId);
                int[][] reelProbs = dstpmm.GetReelProbsForSet(reelsetEnum);

                int gigCount = DoGetGigReelsetCountFromGigId(activeGigId);
                symbols = DoGetSymbolsFromGigId(activeGigId);
                listReelSetIds = new List<int>();
                // The list is stored before it is filled; later Adds still show in the dictionary
                // because it holds the same list object.
                pDict_GigReelsetIds.Add(activeGigId, listReelSetIds);
                for (i = 0; i < gigCount; i++)
                {
                    // The id is pListReelSets' size, read before DoGigInitReelset runs.
                    // DoInitGigTransInBonus later passes these ids to pListReelSets.At, so they
                    // must match the position each reelset takes in that list.
                    reelsetId = pListReelSets.Size();
                    listReelSetIds.Add(pListReelSets.Size());
                    DoGigInitReelset(activeGigId, i, reelsetId, m_iBetPerLine, symbols, reelPositions, null, reelProbs);
                    // Each reelset's stop substitution is keyed by its id and tied to the same
                    // reelset enum whose probabilities it spins with.
                    dstpmm.SetReelStopSubstituteForGigReelset(reelsetId, reelsetEnum);
                }

                // Add a little bit of game to the Super Gig.
                if (activeGigId == 3)
                {
                    // Gig 3 also owns the gig-4 reelsets. These use gig 4's count and symbols but
                    // gig 0's reel probabilities, their index i starts at 1, and their ids are
                    // appended after gig 3's own. If gig 3 had one set and gig 4 had nine, gig 3's
                    // list would hold ten ids, with its own first.
                    int superGigGigCount = DoGetGigReelsetCountFromGigId(4);
                    symbols = DoGetSymbolsFromGigId(4);
                    for (i = 1; i <= superGigGigCount; i++)
                    {
                        reelsetId = pListReelSets.Size();
                        listReelSetIds.Add(pListReelSets.Size());
                        reelsetEnum = DoGetGigReelsetEnumFromGigId(0);
                        reelProbs = dstpmm.GetReelProbsForSet(reelsetEnum);
                        DoGigInitReelset(activeGigId, i, reelsetId, m_iBetPerLine, symbols, reelPositions, null, reelProbs);
                        dstpmm.SetReelStopSubstituteForGigReelset(reelsetId, reelsetEnum);
                    }
                }
            }
        }

        /// <summary>
        /// Advances every gig sprite once per frame. This includes sprites that DoDrawGigSprites
        /// never draws, such as the landing sprites, the super gig particle and lock sprites, the
        /// super gig payline and the reel frame fill.
        /// </summary>
        private void DoUpdateGigSprites()
        {
            foreach (int key in pDict_GigLandingSprites.Keys)
            {
                pDict_GigLandingSprites[key].Update();
            }

            pSprite_GigSymbolTrans.Update();
            foreach (int key in pDict_GigIntroSprites.Keys)
            {
                pDict_GigIntroSprites[key].Update();
            }

            pSprite_GigIntroConfetti.Update();
            // The tally, text, payline and multiplier dictionaries are nested: the outer key is
            // the gig id and the inner key the reelset id, matching how DoInitGigTransInBonus
            // indexes them.
            foreach (int key in pDict_GigReelsetTallySprites.Keys)
            {
                foreach (int key2 in pDict_GigReelsetTallySprites[key].Keys)
                {
                    pDict_GigReelsetTallySprites[key][key2].Update();
                }
            }

            foreach (int key in pDict_GigReelsetTallyTexts.Keys)
            {
                foreach (int key2 in pDict_GigReelsetTallyTexts[key].Keys)
                {
                    pDict_GigReelsetTallyTexts[key][key2].Update();
                }
            }

            foreach (int key in pDict_GigReelsetPaylines.Keys)
            {
                foreach (int key2 in pDict_GigReelsetPaylines[key].Keys)
                {
                    pDict_GigReelsetPaylines[key][key2].Update();
                }
            }

            foreach (int key in pDict_GigReelsetMultiplierBackgrounds.Keys)
            {
                foreach (int key2 in pDict_GigReelsetMultiplierBackgrounds[key].Keys)
                {
                    pDict_GigReelsetMultiplierBackgrounds[key][key2].Update();
                }
            }

            foreach (PhantomSprite pSprite in pSprites_SuperGigExplodeParticles)
            {
                pSprite.Update();
            }

            foreach (PhantomSprite pSprite in pSprites_SuperGigReelLocked)
            {
                pSprite.Update();
            }

            foreach (PhantomSprite pSprite in pSprites_SuperGigReelLockedParticles)
            {
                pSprite.Update();
            }

            pSprite_GigMovingHelpPage.Update();
            pSprite_GigHelpPage_LargeHighlight.Update();
            pSprite_GigHelpPage_SmallHighlight.Update();
            pSprite_BonusTransOut.Update();
            pSprite_GigReelFrameFill.Update();
            pSprite_GigBackgroundReelsetOverlay.Update();
            pSprite_SuperGigPayline.Update();
            pSprite_SuperGigMaxMultiplierReached.Update();
            pSprite_SuperGigMiniReelPayCycleOutline.Update();
        }

        /// <summary>
        /// Counts how many reels in a row, starting at reel 1, hold a gig symbol on a visible row;
        /// reels and rows are 1-based here. A reel adds one only when the count already equals the
        /// number of reels before it. So a gap ends the count, and a second gig symbol on the same
        /// reel adds nothing. Example: gig symbols on reels 1, 2 and 4, with nLastReelIdToCheck 4,
        /// give 2.
        /// </summary>
        private int DoGetNumberOfConsecutiveGigSymbolsOnReelset(HydraReelSet pSet, int nLastReelIdToCheck)
        {
            int consecutiveSymbols = 0;
            int startReel = 1;
            for (int i = startReel; i <= nLastReelIdToCheck; ++i)
            {
                for (int j = 1; j <= pSet.GetNumberOfVisibleRowsForReel(i); ++j)
                {
                    if (DoIsSymbolIdAGigSymbol(pSet.GetSymbolImageIndex(i, j)))
                    {
                        // Trace: on reel 3 with a count of 2, 2 + 1 == 3, so the count becomes 3.
                        // A second hit on reel 3 tests 3 + 1 == 3 and adds 0.
                        consecutiveSymbols += (consecutiveSymbols + startReel == i) ? 1 : 0;
                    }
                }
            }

            return consecutiveSymbols;
        }

        /// <summary>
        /// Symbol ids 12 and 15 are the gig symbols. Every gig test in this file goes through here
        /// except the landing animation, which looks only for 12.
        /// </summary>
        private bool DoIsSymbolIdAGigSymbol(int nSymbolId)
        {
            return nSymbolId == 12 || nSymbolId == 15;
        }

        /// <summary>
        /// True only when every reel from 1 to nCurrentReelId holds a gig symbol. Reel id 0 always
        /// gives false, because the count is then 0.
        /// </summary>
        private bool DoShouldPlayGigLandingSound(int nCurrentReelId, HydraReelSet pSet)
        {
            int consecutiveSymbols = DoGetNumberOfConsecutiveGigSymbolsOnReelset(pSet, nCurrentReelId);
            return consecutiveSymbols > 0 && consecutiveSymbols == nCurrentReelId;
        }

        /// <summary>
        /// nSampleIndex must be a valid index into pSamples_GigLanding; it is not range-checked
        /// here.
        /// </summary>
        private void DoPlayGigLandingSound(int nSampleIndex)
        {
            pAssetMap_PB.pSamples_GigLanding[nSampleIndex].Play();
        }

        /// <summary>
        /// Centres the landing sprite for nReelId on the first visible row holding symbol 12 and
        /// plays it once. It fades in 300 ms from now and fades out when its tile animation ends.
        /// With insta-spins on, only the row search runs. nReelId must have an entry in
        /// pDict_GigLandingSprites.
        /// </summary>
        private void DoPlayGigLandingAnimation(int nReelId, HydraReelSet pSet)
        {
            int row = 1;
            for (; row <= pSet.GetNumberOfVisibleRowsForReel(nReelId); ++row)
            {
                if (pSet.GetSymbolImageIndex(nReelId, row) == 12)
                {
                    break;
                }
            }

            // Example: with the clock at 10000 and a 900 ms animation, the sprite fades in and
            // starts at 10300 and fades out at 11200.
            float time = PhantomUtil.PhantomGetTimeMS() + 300;
            if (!bInstaSpinsEnabled)
            {
                pDict_GigLandingSprites[nReelId].SetMidPosition(pSet.GetSymbolMidPosition(nReelId, row));
                pDict_GigLandingSprites[nReelId].QueueFade(time, 0, 1, 0);
                pDict_GigLandingSprites[nReelId].QueueStartAnimation(time);
                time += pDict_GigLandingSprites[nReelId].GetAnimatingTileMap().GetAnimationDuration();
                pDict_GigLandingSprites[nReelId].QueueFade(time, 1, 0, 0);
            }
        }

        /// <summary>
        /// Chooses the gig via DoSetupGigSpins and keeps it in nCurrentGigId for the rest of the
        /// feature. It then queues two bonuses in order: 500, a plain BONUS task, then 501, the
        /// free-spin task that DoIsGigCurrentlyBeingPlayed recognises.
        /// </summary>
        private void DoAddGigBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            HydraReelSet reelSet = pListReelSets.At(0);
            nCurrentGigId = DoSetupGigSpins();

            // Gig 3 always gets 9 free spins. Other gigs get one spin per reelset in their set
            // count; for example, a gig with 6 sets gets 6.
            int freespinCount = (nCurrentGigId == 3) ? 9 : pDict_GigIdsToGigSetCount[nCurrentGigId];
            BonusInformation info = new BonusInformation();
            info.iUniqueID = 500;
            info.fTimeToShowTriggered = 0f;
            info.fTimeToTransitionOutOf = 0f;
            info.eTaskType = BonusRoundTasks.BONUS;
            AddBonusToQueue(info, theQueue);

            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.iUniqueID = 501;
            bonusInfo.bNeedToShowFreeSpinsRemainText = false;
            bonusInfo.fTimeToShowTriggered = 0f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.iFreeSpinCount = freespinCount;
            bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
            PhantomArrayList<HydraSymbol> gigSymbols = new PhantomArrayList<HydraSymbol>();
            // Scans reelset 0, where the gig was triggered, collecting every gig symbol and
            // marking its cell so the trigger shows as a winning line. Reelset 0 must show at
            // least one gig symbol, because First() is then called on the collected list.
            HydraReelSetIterator it = new HydraReelSetIterator(reelSet, false);
            while (it.GetNext())
            {
                if (DoIsSymbolIdAGigSymbol(it.pSymbol.GetIndex()))
                {
                    gigSymbols.Add(it.pSymbol);
                    bonusInfo.line.AddSymbolOfInterest(it.iReelID, it.iRowID);
                }
            }

            bonusInfo.line.SetWinningHydraSymbol(gigSymbols.First());
            bonusInfo.line.winningSymbolCount = gigSymbols.Size();
            bonusInfo.line.SetSymbolsInPayline(gigSymbols);
            // The trigger line is added to reelset 0 before bonus 501 is queued.
            reelSet.AddWinningLine(bonusInfo.line);
            AddBonusToQueue(bonusInfo, theQueue);
        }

        /// <summary>
        /// Builds the whole gig intro on one timeline and activates the gig's reelsets. Queued
        /// sprite actions take absolute times based on actionTime. HydraTime.StartTimer and
        /// DoActivateGigReelset instead get delays built from durations, which is why startTime is
        /// subtracted or timeUntilReelSetsStart is added for them. With insta-spins on, animations
        /// are skipped and the offset, reelset activation and movers happen at once. Otherwise it
        /// ends by queueing a dummy action on pSprite_BonusTimer, which DoUpdateGigTransInBonus
        /// waits on.
        /// </summary>
        private void DoInitGigTransInBonus()
        {
            float additionalTransitionDelayMs = 1750;

            int activeGigId = nCurrentGigId;
            // During free spins the gig is watched through reelset 1; otherwise through reelset 0.
            int activeGigReelSetId = m_bDoingFreeSpins ? 1 : 0;
            HydraReelSet pActiveGigReelset = pListReelSets.At(activeGigReelSetId);
            PhantomSprite gigTransIn = pDict_GigIntroSprites[activeGigId];
            AnimatingAEComposition gigTransInComp = gigTransIn.GetAEComp();

            float startTime = PhantomUtil.PhantomGetTimeMS();
            float actionTime = startTime;
            float timeUntilReelSetsStart = 0;

            // Clearing drops the previous gig's activator, so only the active reelset's activator
            // is run below.
            reelsetActivators.Clear();

            SetIncreaseCountupForGig(true);

            nCurrentHighlightCoordArrayIndex = 0;
            pSixGigMoverList.RemoveFinishedMoves();

            if (ShouldPinkBunnyLaunchAtReelset(pActiveGigReelset))
            {
                if (ShouldPerformWildBunnyAction() || ShouldPerformMrWorldWildAction())
                {
                    StartPinkBunnyLaunchAnimation(startTime);
                }
            }

            if (activeGigId == 3)
            {
                bIsSuperGigBigReelSpinning = true;
                nSuperGigCurrentMiniReelPaying = 0;
            }

            // Unless the player did a skill stop, the reelsets wait for the rest of the pink bunny
            // drop animation. Example: a 2000 ms drop that began 500 ms ago gives
            // timeUntilReelSetsStart 1500, so actionTime is now plus 1500.
            if (!m_bDoingSkillStop)
            {
                float timeSincePinkBunnyDrop = startTime - fPinkBunnyDropStartTime;
                timeUntilReelSetsStart = Mathf.Max(0, pSprite_PinkBunnyDrop.GetAnimatingTileMap().GetAnimationDuration() - timeSincePinkBunnyDrop);
                actionTime += timeUntilReelSetsStart;
            }

            int[] multipliers = DoGetGigMultipliers(activeGigId);

            reelsetActivators.Add(new ReelsetActivator(pActiveGigReelset, false));

            SetFreeSpinWinScatterOffset();

            // The free-spin offset, music and ShowDancingGirl are scheduled for when the reelsets
            // start. With insta-spins on, only the offset is applied, and it is applied
            // immediately.
            if (!bInstaSpinsEnabled)
            {
                HydraTime.StartTimer(timeUntilReelSetsStart, false, -1, SetFreeSpinOffsetWhenIWantTo);
                HydraTime.StartTimer(actionTime - startTime, false, -1, pSlotCelebrationManager.StartFreeSpinMusic);
                HydraTime.StartTimer(actionTime - startTime, false, -1, ShowDancingGirl);
            }
            else
            {
                SetFreeSpinOffsetWhenIWantTo();
            }

            foreach (ReelsetActivator ra in reelsetActivators)
            {
                if (!bInstaSpinsEnabled)
                {
                    // Activation comes 100 ms after the bunny wait; with the example above, at
                    // 1600 ms.
                    HydraTime.StartTimer(bInstaSpinsEnabled ? 1 : timeUntilReelSetsStart + 100, false, -1, ra.ActivateReelset);
                }
                else
                {
                    ra.ActivateReelset();
                }
            }

            DoSetupAeCompForGigIntroSymbolTransition(pSprite_GigSymbolTrans.GetAEComp(),
                pDict_GigIntroSymbolLayers[0], pActiveGigReelset);
            DoSetupAeCompForGigIntro(gigTransInComp, pActiveGigReelset, multipliers,
                pDict_GigIntroMultiplierLayers[activeGigId], pDict_GigIntroSetLayers[activeGigId]);

            if (!bInstaSpinsEnabled)
            {
                pSprite_GigSymbolTrans.QueueFade(actionTime, 0, 1, 0);
                pSprite_GigSymbolTrans.QueueStartAnimation(actionTime);
                pSprite_GigIntroConfetti.QueueStartAnimation(actionTime);
                pSprite_Sounds.QueuePlaySound(actionTime, pAssetMap_PB.pDict_GigIntroSamples[activeGigId]);
                pAmbienceController_BaseGame.StopAmbientMusicAtTime(actionTime);

                // The gig intro starts after the symbol transition animation plus a fixed 1750 ms
                // gap.
                actionTime += pSprite_GigSymbolTrans.GetAEComp().GetAnimationDuration() + additionalTransitionDelayMs;
                gigTransIn.QueueFade(actionTime, 0, 1, 0);
                gigTransIn.GetAnimatingTileMap().SetCurrentFrame(0);
                gigTransIn.QueueStartAnimation(actionTime);
                pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_PB.pSample_DontStopTheParty, pAssetMap_PB.pSample_Gig_rollup_loop, pAssetMap_PB.pSample_snap_Gig);
            }

            float[] reelAppearTimes = pDict_GigReelAppearTimes[activeGigId];
            float[] multiplierAppearTimes = pDict_GigMultiplierAppearTimes[activeGigId];
            int reelSetCount = pDict_GigIdsToGigSetCount[activeGigId];

            // Initialize the layout for each reelset for a gig.
            int reelsetId;
            HydraReelSet nextGigReelSet;
            CoordLoader pCoords = pAssetMap_PB.pCoords;

            float reelFrameFadeDuration = 1000;
            pList_MoverHandles.Clear();
            float introDuration = gigTransInComp.GetAnimationDuration();
            if (!bInstaSpinsEnabled)
            {
                // The reel frame fill fades in over 1000 ms, timed from reelAppearTimes[0] plus
                // the same 1750 ms gap.
                pSprite_GigReelFrameFill.QueueFade(actionTime + additionalTransitionDelayMs + reelAppearTimes[0], 0.0f, 1.0f, reelFrameFadeDuration);
            }

            int gigReelSetCounter;
            for (gigReelSetCounter = 0; gigReelSetCounter < reelSetCount; ++gigReelSetCounter)
            {
                List<PhantomRect> startClipRects;
                List<PhantomRect> endClipRects;
                startClipRects = new List<PhantomRect>();
                endClipRects = new List<PhantomRect>();

                // Walks the gig's reelsets in the order DoGigInitReelSets recorded them; for gig
                // 3, only the first reelSetCount ids are visited. Each id joins
                // pQueue_GigReelsetIdsSpinning, whose head AreAnyReelsSpinning and the help page
                // use.
                nextGigReelSet = pListReelSets.At(pDict_GigReelsetIds[activeGigId][gigReelSetCounter]);
                reelsetId = nextGigReelSet.GetReelSetID();
                pQueue_GigReelsetIdsSpinning.PushBack(reelsetId);
                // Non-super gigs set reels 0 to 2 to fixed positions and activate every reelset at
                // its own appear time. The super gig activates only its first reelset here.
                if (activeGigId != 3)
                {
                    // Each reel as different number of symbols to show during a gig. Set that here.
                    nextGigReelSet.GetReel(0).SetReelPosition(6);
                    nextGigReelSet.GetReel(1).SetReelPosition(10);
                    nextGigReelSet.GetReel(2).SetReelPosition(4);
                    DoActivateGigReelset(nextGigReelSet, pSprite_GigSymbolTrans.GetAEComp().GetAnimationDuration() + additionalTransitionDelayMs + reelAppearTimes[gigReelSetCounter] + timeUntilReelSetsStart);
                }
                else if (gigReelSetCounter == 0)
                {
                    DoActivateGigReelset(nextGigReelSet, pSprite_GigSymbolTrans.GetAEComp().GetAnimationDuration() + additionalTransitionDelayMs + reelAppearTimes[gigReelSetCounter] + timeUntilReelSetsStart);
                }

                // multipliers must hold at least reelSetCount entries, one per reelset.
                DoSetupGigMultiplierDelegate(nextGigReelSet, multipliers[gigReelSetCounter]);

                int rectCoordIndex;
                for (int reelCounter = 0; reelCounter < nextGigReelSet.GetNumberOfReels(); reelCounter++)
                {
                    rectCoordIndex = pDict_GigReelRectCoordIndices[activeGigId][gigReelSetCounter][reelCounter];
                    PhantomRect r = pCoords.GetRect(rectCoordIndex);
                    startClipRects.Add(r);
                    rectCoordIndex = pDict_GigReelRectCoordEndIndices[activeGigId][gigReelSetCounter][reelCounter];
                    endClipRects.Add(pCoords.GetRect(rectCoordIndex));
                    nextGigReelSet.GetReel(reelCounter).SetClipRect(r.Clone());
                }

                // Only gig 1 slides its reelsets from their start to their end clip rects. Each
                // mover's handle is kept so it can be started after the loop.
                if (activeGigId == 1)
                {
                    ReelsetMover newMover = new ReelsetMover(nextGigReelSet, startClipRects, endClipRects);
                    pList_MoverHandles.Add(pSixGigMoverList.AddMover(newMover));
                }

                if (!bInstaSpinsEnabled)
                {
                    // Sets each reelset's multiplier tile, its looping background and its
                    // position. For gig 1, the background also moves to its end position over 1000
                    // ms as the intro fades out.
                    pDict_GigReelsetMultiplierValues[activeGigId][reelsetId].SetCurrentTile(GigGetTileIndexForMultiplier(multipliers[gigReelSetCounter]));
                    pDict_GigReelsetMultiplierBackgrounds[activeGigId][reelsetId].GetAEComp().SetLoopFlag(true);
                    pDict_GigReelsetMultiplierBackgrounds[activeGigId][reelsetId].SetMidPosition(pCoords.GetMidPoint(pDict_GigIdsToGigMultiplierCoordIndices[activeGigId][gigReelSetCounter]));
                    if (activeGigId == 1)
                    {
                        gigTransIn.QueueFade(actionTime + introDuration, 1.0f, 0.0f, 0.0f);
                        pDict_GigReelsetMultiplierBackgrounds[activeGigId][reelsetId].QueueMove(actionTime + introDuration, pDict_GigReelsetMultiplierBackgrounds[activeGigId][reelsetId].GetMidPosition(), pCoords.GetMidPoint(pDict_GigIdsToGigMultiplierEndCoordIndices[activeGigId][gigReelSetCounter]), 1000);
                    }

                    pDict_GigReelsetMultiplierBackgrounds[activeGigId][reelsetId].GetAEComp().SetEndFrame(pDict_MultiplierLoopingEndFrame[activeGigId]);
                    pDict_GigReelsetMultiplierBackgrounds[activeGigId][reelsetId].QueueFade(actionTime + multiplierAppearTimes[gigReelSetCounter], 0.0f, 1.0f, 0.0f);
                    pDict_GigReelsetMultiplierBackgrounds[activeGigId][reelsetId].QueueStartAnimation(actionTime + multiplierAppearTimes[gigReelSetCounter]);
                }
            }

            // Movers start when the intro ends and run for 1000 ms, so the intro is lengthened by
            // 1000 ms. In insta mode they start now with a duration of 1.
            if (pList_MoverHandles.Count > 0)
            {
                for (int i = 0; i < pList_MoverHandles.Count; i++)
                {
                    if (bInstaSpinsEnabled)
                    {
                        pList_MoverHandles[i].Item.Start(PhantomUtil.PhantomGetTimeMS(), 1f);
                    }
                    else
                    {
                        pList_MoverHandles[i].Item.Start(actionTime + introDuration, 1000);
                    }
                }

                introDuration += 1000;
            }

            float delayUntilWLShows = introDuration;
            float paylineShowDuration = 1000;

            // Non-super gigs ring one bell per reelset, 240 ms apart, then flash each reelset's
            // payline for 1000 ms, 250 ms apart; the super gig flashes its single payline. Example
            // with introDuration 3000 and 4 reelsets: bells at 3000 to 3720, paylines at 3960 to
            // 4710, and delayUntilWLShows ends at 4960.
            if (activeGigId != 3)
            {
                for (gigReelSetCounter = 0; gigReelSetCounter < reelSetCount; gigReelSetCounter++)
                {
                    pSprite_Sounds.QueuePlaySound(actionTime + delayUntilWLShows, pAssetMap_PB.pSample_gig_multiplier_bell);
                    delayUntilWLShows += 240;
                }

                for (gigReelSetCounter = 0; gigReelSetCounter < reelSetCount; ++gigReelSetCounter)
                {
                    reelsetId = pDict_GigReelsetIds[activeGigId][gigReelSetCounter];
                    pDict_GigReelsetPaylines[activeGigId][reelsetId].QueueFade(actionTime + delayUntilWLShows, 0, 1, 0);
                    pDict_GigReelsetPaylines[activeGigId][reelsetId].QueueFade(actionTime + delayUntilWLShows + paylineShowDuration, 1, 0, 0);
                    delayUntilWLShows += 250;
                }
            }
            else
            {
                pSprite_SuperGigPayline.QueueFade(actionTime + delayUntilWLShows, 0, 1, 0);
                pSprite_SuperGigPayline.QueueFade(actionTime + delayUntilWLShows + paylineShowDuration, 1, 0, 0);
                delayUntilWLShows += 250;
            }

            // This sets introDuration to delayUntilWLShows plus paylineShowDuration; with the
            // example above, 5960.
            introDuration += delayUntilWLShows - introDuration + paylineShowDuration;

            // The help page is placed using the head of the spinning queue. For non-super gigs,
            // its fade-in time is added to the intro even when the fade itself is skipped because
            // m_bPauseBetweenFreeSpins is set.
            if (pDict_GigIdsToMovingHelpPageCoordIndices.ContainsKey(nCurrentGigId))
            {
                int coordIndex = pDict_GigIdsToMovingHelpPageCoordIndices[nCurrentGigId][pQueue_GigReelsetIdsSpinning.First()];
                pSprite_GigMovingHelpPage.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(coordIndex));
                if (nCurrentGigId != 3)
                {
                    if (!m_bPauseBetweenFreeSpins)
                    {
                        pSprite_GigMovingHelpPage.QueueFade(actionTime + introDuration, 0, 1, fMovingHelpPageFadeInDuration);
                    }
                    introDuration += fMovingHelpPageFadeInDuration;
                }
            }

            if (!bInstaSpinsEnabled)
            {
                // The dummy action marks the end of the intro; DoUpdateGigTransInBonus polls it.
                pSprite_BonusTimer.QueueDummyAction(actionTime + introDuration, 1);
            }
        }

        // Event Handler functions
        private void ShowDancingGirl()
        {
            // Runs from a HydraTime timer when the reelsets start. It shows the reelset overlay at
            // full opacity, hides the feature reel frame parts and disables the base-game info
            // text.
            pSprite_GigBackgroundReelsetOverlay.SetFadeLevel(1f);
            ShowFeatureReelFrameComponents(false, 0, true);
            pInfotext_BaseTextures.SetEnabled(false);
        }

        /// <summary>
        /// This and the next two helpers cast pSlotCelebrationManager with as. If it is another
        /// type, the cast gives null and the call throws NullReferenceException. This helper passes
        /// iFreeSpinWinOffset, which DoInitGigTransInBonus sets through SetFreeSpinWinScatterOffset
        /// before scheduling it.
        /// </summary>
        private void SetFreeSpinOffsetWhenIWantTo()
        {
            PlayboyDontStopThePartyCelebrations spsSlotCelebrationManager = pSlotCelebrationManager as PlayboyDontStopThePartyCelebrations;
            spsSlotCelebrationManager.SetTheFreeSpinOffsetByHand(iFreeSpinWinOffset);
        }

        private void SetAllowBigWinAnimation(bool bAllow)
        {
            PlayboyDontStopThePartyCelebrations spsSlotCelebrationManager = pSlotCelebrationManager as PlayboyDontStopThePartyCelebrations;
            spsSlotCelebrationManager.AllowBigWinAnimation(bAllow);
        }

        private void SetIncreaseCountupForGig(bool bAllow)
        {
            PlayboyDontStopThePartyCelebrations spsSlotCelebrationManager = pSlotCelebrationManager as PlayboyDontStopThePartyCelebrations;
            spsSlotCelebrationManager.IncreaseCountupForGig(bAllow);
        }

        /// <summary>
        /// Each gig reelset pays through its own multiplier, supplied by the delegate that
        /// DoGetMultiplierForGig builds.
        /// </summary>
        private void DoSetupGigMultiplierDelegate(HydraReelSet gigSet, int nMultiplier)
        {
            gigSet.AttachGetMultiplierForPayoutDelegate(DoGetMultiplierForGig(nMultiplier));
        }

        /// <summary>
        /// Called while the intro plays. It stays in the intro until every action queued on
        /// pSprite_BonusTimer has finished, then moves to payout.
        /// </summary>
        private void DoUpdateGigTransInBonus()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Fills the AE layer tables that DoInitGigTransInBonus uses, keyed by gig id. Because it
        /// uses Dictionary.Add, it can run only once.
        /// </summary>
        private void DoSetupLayersForGig()
        {
            int[][] saSymbolLayers = new int[5][];
            for (int i = 0; i < 5; i++)
            {
                saSymbolLayers[i] = new int[5];
            }

            // Layers fall by one per row and by four per reel, from 21 at reel 0 row 1 down to 2
            // at reel 4 row 4: 21 - 4 * reel - (row - 1). For example, reel 2 row 3 gives 11.
            // Index 0 of each row array stays 0.
            saSymbolLayers[0][1] = 21;
            saSymbolLayers[0][2] = 20;
            saSymbolLayers[0][3] = 19;
            saSymbolLayers[0][4] = 18;
            saSymbolLayers[1][1] = 17;
            saSymbolLayers[1][2] = 16;
            saSymbolLayers[1][3] = 15;
            saSymbolLayers[1][4] = 14;
            saSymbolLayers[2][1] = 13;
            saSymbolLayers[2][2] = 12;
            saSymbolLayers[2][3] = 11;
            saSymbolLayers[2][4] = 10;
            saSymbolLayers[3][1] = 9;
            saSymbolLayers[3][2] = 8;
            saSymbolLayers[3][3] = 7;
            saSymbolLayers[3][4] = 6;
            saSymbolLayers[4][1] = 5;
            saSymbolLayers[4][2] = 4;
            saSymbolLayers[4][3] = 3;
            saSymbolLayers[4][4] = 2;
            pDict_GigIntroSymbolLayers.Add(0, saSymbolLayers);
            // Multiplier layer counts per gig are 4, 6, 9 and 1. These match the pick counts the
            // cheat window accepts for gigs 0 to 2 and the single multiplier the super gig cheat
            // sets.
            int[] saMultiplierLayers = new int[] { 11, 10, 9, 8 };
            pDict_GigIntroMultiplierLayers.Add(0, saMultiplierLayers);
            saMultiplierLayers = new int[] { 23, 22, 21, 20, 19, 18 };
            pDict_GigIntroMultiplierLayers.Add(1, saMultiplierLayers);
            saMultiplierLayers = new int[] { 26, 25, 24, 23, 22, 21, 20, 19, 18 };
            pDict_GigIntroMultiplierLayers.Add(2, saMultiplierLayers);
            saMultiplierLayers = new int[] { 2 };
            pDict_GigIntroMultiplierLayers.Add(3, saMultiplierLayers);
            // Only gig 1 has set layers. The other gigs get null entries, so the lookup in
            // DoInitGigTransInBonus still finds a key.
            int[] gigSetLayers = new int[] { 17, 15, 13, 11, 9, 7 };
            pDict_GigIntroSetLayers.Add(1, gigSetLayers);
            pDict_GigIntroSetLayers.Add(0, null);
            pDict_GigIntroSetLayers.Add(2, null);
            pDict_GigIntroSetLayers.Add(3, null);
        }

        /// <summary>
        /// Draws the gig intro, tally, payline, multiplier and help sprites in call order. The
        /// landing sprites and several other sprites updated in DoUpdateGigSprites are not drawn
        /// here.
        /// </summary>
        private void DoDrawGigSprites()
        {
            foreach (int key in pDict_GigIntroSprites.Keys)
            {
                pDict_GigIntroSprites[key].Draw();
            }

            pSprite_GigSymbolTrans.Draw();
            pSprite_GigIntroConfetti.Draw();
            pSprite_SuperGigMiniReelPayCycleOutline.Draw();

            foreach (int key in pDict_GigReelsetTallySprites.Keys)
            {
                foreach (int key2 in pDict_GigReelsetTallySprites[key].Keys)
                {
                    pDict_GigReelsetTallySprites[key][key2].Draw();
                }
            }

            foreach (int key in pDict_GigReelsetTallyTexts.Keys)
            {
                foreach (int key2 in pDict_GigReelsetTallyTexts[key].Keys)
                {
                    pDict_GigReelsetTallyTexts[key][key2].Draw();
                }
            }

            foreach (int key in pDict_GigReelsetPaylines.Keys)
            {
                foreach (int key2 in pDict_GigReelsetPaylines[key].Keys)
                {
                    pDict_GigReelsetPaylines[key][key2].Draw();
                }
            }

            foreach (int key in pDict_GigReelsetMultiplierBackgrounds.Keys)
            {
                foreach (int key2 in pDict_GigReelsetMultiplierBackgrounds[key].Keys)
                {
                    pDict_GigReelsetMultiplierBackgrounds[key][key2].Draw();
                }
            }

            pSprite_GigMovingHelpPage.Draw();
            pSprite_GigHelpPage_LargeHighlight.Draw();
            pSprite_GigHelpPage_SmallHighlight.Draw();
        }

        /// <summary>
        /// Adds a pickem cheat window with 2x, 3x and 4x buttons, followed by Not Yet, Clear and
        /// Super Gig. Button 3 starts disabled, and AddMultiplier enables it once the picks make a
        /// valid gig.
        /// </summary>
        private void DoInitGigCheats()
        {
            string[] multipliers = { "2x", "3x", "4x" };
            pCheatWindow.AddPickemCheatWindow();
            for (int i = 0; i < multipliers.Length; i++)
            {
                pCheatWindow.AddPickemCheatButton(multipliers[i], AddMultiplier, 0, false);
            }

            pCheatWindow.AddPickemCheatButton("Not Yet", StartGig, -1, true);
            pCheatWindow.AddPickemCheatButton("Clear", ClearMults, -1, true);
            pCheatWindow.AddPickemCheatButton("Super Gig", StartSuperGig, -1, true);
            pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, false);
        }

        /// <summary>
        /// The multiplier is eventID + 2, so event 0 gives 2x. Picks are taken only on window 0
        /// while no cheat gig is pending (nCheatGigId is -1), and at most 9 are kept.
        /// </summary>
        private void AddMultiplier(ButtonEvent e)
        {
            string buttonName;
            int eventID = e.eventID;
            int myMultiplier = eventID + 2;

            if (pCheatWindow.GetActiveWindow() == 0 && nCheatGigId == -1)
            {
                buttonName = e.controlName;
                int count = pList_CheatMultipliers.Count;
                if (count < 9)
                {
                    pList_CheatMultipliers.Add(myMultiplier);
                    pCheatWindow.AddPickemPickedText(buttonName);
                }

                count = pList_CheatMultipliers.Count;
                // Button 3 is enabled and named for 4, 6 or 9 picks, matching gigs 0, 1 and 2. Any
                // other count disables it and labels it Nope.
                switch (count)
                {
                    case 4:
                        pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, true);
                        pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "4 Gig");
                        break;

                    case 6:
                        pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, true);
                        pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "6 Gig");
                        break;

                    case 9:
                        pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, true);
                        pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "9 Gig");
                        break;

                    default:
                        pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, false);
                        pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "Nope");
                        break;
                }
            }
        }

        /// <summary>
        /// Maps the pick count to a cheat gig id (4 to 0, 6 to 1, 9 to 2), forces the base reels to
        /// the gig stops and replays the bet. Any other count leaves nCheatGigId unchanged.
        /// </summary>
        private void StartGig(ButtonEvent e)
        {
            pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, false);
            pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "Not Yet");
            pCheatWindow.HidePickemCheatMenu();
            DoSetStopsToGig();
            switch (pList_CheatMultipliers.Count)
            {
                case 4:
                    nCheatGigId = 0;
                    break;

                case 6:
                    nCheatGigId = 1;
                    break;

                case 9:
                    nCheatGigId = 2;
                    break;
            }

            FireAction(SlotActions.PLAY_REPEAT_BET);
        }

        /// <summary>
        /// Replaces the picks with a single 3 and requests gig 3 directly, without needing button
        /// 3.
        /// </summary>
        private void StartSuperGig(ButtonEvent e)
        {
            pList_CheatMultipliers.Clear();
            pList_CheatMultipliers.Add(3);
            pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, false);
            pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "Not Yet");
            pCheatWindow.HidePickemCheatMenu();
            DoSetStopsToGig();
            nCheatGigId = 3;
            FireAction(SlotActions.PLAY_REPEAT_BET);
        }

        /// <summary>
        /// Acts only on window 0. e is never read, which lets DoResetAllGigCheats pass null.
        /// </summary>
        private void ClearMults(ButtonEvent e)
        {
            if (pCheatWindow.GetActiveWindow() == 0)
            {
                pCheatWindow.RemovePickemPickedText();
                pList_CheatMultipliers.Clear();
                pCheatWindow.ResetTextOnWindow(0);
                pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, false);
                pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "Not Yet");
            }
        }

        /// <summary>
        /// Forces fixed stops on reelset 0, both through SetReelPosition and through the cheat
        /// arrays. Arrays exist for only five reels, so reelset 0 must have no more than five.
        /// </summary>
        private void DoSetStopsToGig()
        {
            int[][] saReelPositions = new int[5][];
            saReelPositions[0] = new int[1];
            saReelPositions[1] = new int[1];
            saReelPositions[2] = new int[1];
            saReelPositions[3] = new int[1];
            saReelPositions[4] = new int[1];
            HydraReelSet pHReelSet = pListReelSets.At(0);
            saReelPositions[0][0] = 0;
            saReelPositions[1][0] = 176;
            saReelPositions[2][0] = 10;
            saReelPositions[3][0] = 156;
            saReelPositions[4][0] = 0;
            for (int i = 0; i < pHReelSet.GetNumberOfReels(); i++)
            {
                pHReelSet.GetReel(i).SetReelPosition(saReelPositions[i][0]);
            }

            pHReelSet.CheatAllReels(saReelPositions);
            pHReelSet.SetReelsToCheat();
        }

        /// <summary>
        /// Resets the picks and button 3 but leaves nCheatGigId as it is.
        /// </summary>
        private void DoResetAllGigCheats()
        {
            ClearMults(null);
        }

        /// <summary>
        /// 501 is the gig free-spin bonus queued in DoAddGigBonusToQueue; 502 also counts as a gig
        /// in play.
        /// </summary>
        private bool DoIsGigCurrentlyBeingPlayed()
        {
            int iActiveUID = GetCurrentBonusID();
            return iActiveUID == 501 || iActiveUID == 502;
        }

        private bool DoAreThereAnyGigSpinsLeft()
        {
            return m_iNumberOfFreeSpins > 0;
        }

        /// <summary>
        /// During a gig, only the reelset at the head of pQueue_GigReelsetIdsSpinning is checked,
        /// and an inactive one counts as not spinning. Outside a gig, the base behaviour applies.
        /// The queue must not be empty while a gig bonus is current.
        /// </summary>
        protected override bool AreAnyReelsSpinning()
        {
            if (DoIsGigCurrentlyBeingPlayed())
            {
                int active_gig_reelset_id = GetFirstSpinningGigReelSetId();
                HydraReelSet pReelSet = pListReelSets.At(active_gig_reelset_id);
                return pReelSet.GetIsActive() ? pReelSet.AnyReelIsSpinning() : false;
            }
            else
            {
                return base.AreAnyReelsSpinning();
            }
        }

        private int GetFirstSpinningGigReelSetId()
        {
            return pQueue_GigReelsetIdsSpinning.First();
        }

        /// <summary>
        /// After each gig payout, queues bonus 505 behind whatever is already in theQueue.
        /// </summary>
        private void DoGigAddPostPayBonuses(PhantomArrayList<BonusInformation> theQueue)
        {
            if (DoIsGigCurrentlyBeingPlayed())
            {
                DoAddDeactivateFirstGigReelsetBonusToQueue(theQueue);
            }
        }

        /// <summary>
        /// Queues bonus 506 as a plain BONUS task with no trigger or transition delay.
        /// </summary>
        private void DoAddGigTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation transOut = new BonusInformation();
            transOut.fTimeToShowTriggered = 0f;
            transOut.fTimeToTransitionOutOf = 0f;
            transOut.iUniqueID = 506;
            transOut.eTaskType = BonusRoundTasks.BONUS;
            AddBonusToQueue(transOut, theQueue);
        }

        private void DoAddDeactivateFirstGigReelsetBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation deactivateFirstReelset = new BonusInformation();
            deactivateFirstReelset.iUniqueID = 505;
            deactivateFirstReelset.eTaskType = BonusRoundTasks.BONUS;
            deactivateFirstReelset.fTimeToShowTriggered = 0f;
            deactivateFirstReelset.fTimeToTransitionOutOf = 0f;
            AddBonusToQueue(deactivateFirstReelset, theQueue);
        }
    }
}
