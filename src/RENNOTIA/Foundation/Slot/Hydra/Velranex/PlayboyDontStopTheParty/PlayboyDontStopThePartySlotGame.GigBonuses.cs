/*
 * The gig rounds run as a chain of queued bonuses (503 to 508), each an init step that starts
 * sprites and sounds and an update step that waits on pSprite_BonusTimer and then calls
 * CheckPayoutStatus to go on. SpinActiveReels records in pList_GigReelsetIdsOfLastSpin which sets
 * actually spun, and the pay check and the tally read that list. pQueue_GigReelsetIdsSpinning is
 * shared by every step: its front set spins, 505 pops it, and 508 refills it with mini sets. With
 * insta spins, no timer waits are queued and moves and fades take no time. DoEndGig and
 * DoFullyDeactivateCurrentGigReelsets put every gig set, flag and sprite back to the no-gig state.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
    using UnityEngine;
    using System.Collections.Generic;

    /// <summary>
    /// The gig rounds between the intro (bonus 500) and the trans-out (506). A gig plays its reel
    /// sets one after another, one free spin each, in the order of pQueue_GigReelsetIdsSpinning:
    /// only the set at the front is active while it spins. After a paying spin its multiplier
    /// badge plays out (503) and its win is tallied on it (504); then it is put down and the
    /// moving help page goes over the next set (505). The Super Gig spins its big reel set
    /// instead: every 100% symbol landing on the payline row locks its reel, adds 100% to the
    /// Super Gig multiplier and uncovers that reel's mini reel set (507, substate 1240); once all
    /// reels are locked, or with one spin left, the gig goes over to the uncovered mini sets,
    /// which then spin together at the Super Gig multiplier (508, substate 1241).
    /// </summary>
    public partial class PlayboyDontStopThePartySlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// The base game reel set, whose cells the wild features change.
        /// </summary>
        private const int MAIN_REEL_SET_INDEX = 0;

        /// <summary>
        /// The Super Gig starts at the x2 its intro shows and can climb to x15, the highest
        /// multiplier tile it has.
        /// </summary>
        private const int SUPER_GIG_START_MULTIPLIER = 2;
        private const int SUPER_GIG_MAX_MULTIPLIER = 15;

        /// <summary>
        /// Durations in milliseconds, the unit PhantomGetTimeMS returns: the tally count-up, the
        /// wait after big reels lock, and the wait after switching to the mini sets.
        /// </summary>
        private const float GIG_TALLY_COUNTUP_DURATION = 1000.0f;
        private const float SUPER_GIG_LOCK_DURATION = 1000.0f;
        private const float SUPER_GIG_SWITCH_DURATION = 1000.0f;

        /// <summary>
        /// The gig reel sets that spun on the most recent gig spin.
        /// </summary>
        private List<int> pList_GigReelsetIdsOfLastSpin;
        /// <summary>
        /// 0 while the tally is counting up, 1 once it has finished and CheckPayoutStatus has been
        /// called, so that call happens once per tally.
        /// </summary>
        private int nGigTallySubstate;
        /// <summary>
        /// Set id whose tally text follows the accumulator as it counts up; -1 when no set paid on
        /// the last spin.
        /// </summary>
        private int nGigTallyTextSetId;
        /// <summary>
        /// Set by DoEndGig so the trans-out update ends the gig only once, at the transition's
        /// halfway point.
        /// </summary>
        private bool bGigEndedInTransOut;

        #region Set up

        /// <summary>
        /// Creates the gig containers and puts the Super Gig counters and flags at their start
        /// values before any assets load. The current gig starts as the Four Gig and the cheat gig
        /// id as -1. DoSetupGigMovingHelpPageCoordIndices fills the help page dictionary created
        /// here later, once the reel sets exist.
        /// </summary>
        private void DoGigInitPreAssetVariables()
        {
            DoCreateGigDataStructures();
            DoSetupGigReelsetCountDictionary();
            DoSetupGigCoordIndexDictionary();

            superGigReelsLocked = new List<int>();
            pDict_SuperGigTimerIdToMultiplierValue = new Dictionary<int, int>();
            pDict_GigIdsToMovingHelpPageCoordIndices = new Dictionary<int, Dictionary<int, int>>();
            pList_CheatMultipliers = new List<int>();
            pList_GigReelsetIdsOfLastSpin = new List<int>();
            pAccum_GigTally = new CreditAccumulator(null);

            nCheatGigId = -1;
            nCurrentGigId = (int)PlayboyGigIds.GIG_FOUR_GIG;
            nCurrentSuperGigMultiplier = SUPER_GIG_START_MULTIPLIER;
            nSuperGigMaxMultiplierValue = SUPER_GIG_MAX_MULTIPLIER;
            nSuperGigTimersUsed = 0;
            nSuperGigCurrentMiniReelPaying = 0;
            bIsSuperGigBigReelSpinning = false;
            bAreSuperGigMiniReelsSpinning = false;
            bSuperGigShouldSwitchToMiniReelSpinning = false;
            bSuperGigMaxMultiplierReached = false;
            bSuperGigBigReelHasBeenInitialized = false;

            // The gig paycodes, from the wild pays through the full-bar and bunny pays to any
            // symbol.
            nAllPaycodes = new int[] { PAYCODE_ONE_WILD, PAYCODE_TWO_WILD, PAYCODE_FULL_WILD, PAYCODE_FULL_THREE_BAR,
                PAYCODE_FULL_TWO_BAR, PAYCODE_FULL_ONE_BAR, PAYCODE_FULL_RED_BUNNY, PAYCODE_FULL_PURPLE_BUNNY,
                PAYCODE_ANY_BAR, PAYCODE_ANY_BUNNY, PAYCODE_ANY_SYMBOL };
        }

        /// <summary>
        /// The moving help page sits over the middle reel of the set it explains (at the set's end
        /// layout, where the Six Gig sets move to). Needs the gig reel sets, so runs after
        /// InitReelSets.
        /// </summary>
        private void DoSetupGigMovingHelpPageCoordIndices()
        {
            // Cleared first so a second call rebuilds the map instead of throwing on Add for a gig
            // id that is already there.
            pDict_GigIdsToMovingHelpPageCoordIndices.Clear();
            foreach (int nGigId in pDict_GigReelsetIds.Keys)
            {
                // A gig with no end-layout coordinates gets no help page positions, and
                // DoMoveGigHelpPageToReelset then returns 0 for its sets.
                if (!pDict_GigReelRectCoordEndIndices.ContainsKey(nGigId))
                {
                    continue;
                }

                int[][] nReelCoords = pDict_GigReelRectCoordEndIndices[nGigId];
                Dictionary<int, int> setToCoord = new Dictionary<int, int>();
                List<int> setIds = pDict_GigReelsetIds[nGigId];
                // Pairs sets and coordinate rows by position and stops at the shorter list, so a
                // set beyond the coordinate rows gets no help page position.
                for (int j = 0; j < setIds.Count && j < nReelCoords.Length; j++)
                {
                    // Takes the middle coordinate index by integer division: a row of 5 gives
                    // index 2, and a row of 4 also gives index 2.
                    setToCoord[setIds[j]] = nReelCoords[j][nReelCoords[j].Length / 2];
                }
                pDict_GigIdsToMovingHelpPageCoordIndices.Add(nGigId, setToCoord);
            }
        }

        #endregion

        #region Spinning

        /// <summary>
        /// During a gig only the set at the front of the queue spins (all the uncovered mini sets
        /// in the Super Gig's mini round); the other sets of the gig wait visible but inactive, so
        /// they neither spin nor pay.
        /// </summary>
        public override void SpinActiveReels()
        {
            // Outside a gig, or with nothing queued, the normal spin of every active set runs.
            if (!DoIsGigCurrentlyBeingPlayed() || pQueue_GigReelsetIdsSpinning.Size() == 0)
            {
                base.SpinActiveReels();
                return;
            }

            pList_GigReelsetIdsOfLastSpin.Clear();
            for (int i = 0; i < pQueue_GigReelsetIdsSpinning.Size(); i++)
            {
                int nSetId = pQueue_GigReelsetIdsSpinning.At(i);
                // Only the front set spins in a normal gig; while the Super Gig mini sets are
                // spinning, every queued set spins.
                bool bSpins = (i == 0) || bAreSuperGigMiniReelsSpinning;
                HydraReelSet pSet = pListReelSets.At(nSetId);
                pSet.SetIsActive(bSpins);
                // Sets that do not spin also stop broadcasting line info, so an idle set shows and
                // reports no lines from its old result.
                pSet.SetDoBroadcastLineInfo(bSpins);
                if (bSpins)
                {
                    pList_GigReelsetIdsOfLastSpin.Add(nSetId);
                }
            }

            // Sets are started only after every queued set has been switched on or off, so no set
            // spins while its active state is still stale.
            for (int i = 0; i < pList_GigReelsetIdsOfLastSpin.Count; i++)
            {
                HydraReelSet pSet = pListReelSets.At(pList_GigReelsetIdsOfLastSpin[i]);
                pSet.m_bInstaSpinsEnabled = bInstaSpinsEnabled;
                pSet.SpinAllReels(fFirstReelSpinDuration, mathModel);
            }

            // Runs once for the whole gig spin, after all spinning sets have been started.
            SetupPostSpinVariables();
        }

        /// <summary>
        /// True when any set that spun on the last gig spin has at least one winning line. It is
        /// false when the list is empty, for example after DoFullyDeactivateCurrentGigReelsets
        /// cleared it.
        /// </summary>
        private bool DoDidMostRecentGigSpinPay()
        {
            for (int i = 0; i < pList_GigReelsetIdsOfLastSpin.Count; i++)
            {
                if (pListReelSets.At(pList_GigReelsetIdsOfLastSpin[i]).GetCurrentWinningLines().Size() > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sums creditsWon over the set's current winning lines; a set with no winning lines gives
        /// 0.
        /// </summary>
        private long DoGetGigReelsetWin(int nSetId)
        {
            long lWin = 0;
            PhantomArrayList<WinningLineInfo> lines = pListReelSets.At(nSetId).GetCurrentWinningLines();
            for (int i = 0; i < lines.Size(); i++)
            {
                lWin += lines.At(i).creditsWon;
            }
            return lWin;
        }

        /// <summary>
        /// Tile of a multiplier on the current gig's multiplier tile map: 2x to 4x are tiles 0 to
        /// 2; on the Super Gig's map the tile is the multiplier itself.
        /// </summary>
        private int GigGetTileIndexForMultiplier(int nMultiplier)
        {
            // The Super Gig tile is the multiplier clamped to 0..15, so 20 shows tile 15 and -1
            // shows tile 0.
            if (nCurrentGigId == (int)PlayboyGigIds.GIG_SUPER_GIG)
            {
                return Mathf.Clamp(nMultiplier, 0, SUPER_GIG_MAX_MULTIPLIER);
            }
            // Other gigs shift the multiplier down by the 2x value and clamp the result to the
            // 2x..4x span, so a value past 4x still shows the 4x tile.
            return Mathf.Clamp(nMultiplier - (int)PlayboyGigMultipliers.GIG_2X, 0, (int)PlayboyGigMultipliers.GIG_4X - (int)PlayboyGigMultipliers.GIG_2X);
        }

        #endregion

        #region Bonus queue

        /// <summary>
        /// Queues a gig bonus under its unique id as a plain BONUS task with no triggered or
        /// transition-out time; the four helpers below only choose the id.
        /// </summary>
        private void DoAddGigBonusIdToQueue(PhantomArrayList<BonusInformation> theQueue, int nUniqueId)
        {
            BonusInformation info = new BonusInformation();
            info.iUniqueID = nUniqueId;
            info.eTaskType = BonusRoundTasks.BONUS;
            info.fTimeToShowTriggered = 0f;
            info.fTimeToTransitionOutOf = 0f;
            AddBonusToQueue(info, theQueue);
        }

        private void DoAddGigReelsetFadeMultiplierBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            DoAddGigBonusIdToQueue(theQueue, 503);
        }

        private void DoAddGigReelsetTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            DoAddGigBonusIdToQueue(theQueue, 504);
        }

        private void DoAddSuperGigPaylineEvaluatorBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            DoAddGigBonusIdToQueue(theQueue, 507);
        }

        private void DoAddSuperGigSwitchToMiniReelsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            DoAddGigBonusIdToQueue(theQueue, 508);
        }

        #endregion

        #region 503 - the multiplier badge of the set that spun plays out

        /// <summary>
        /// The badge of the front set, the one that just spun, leaves the screen. Under insta
        /// spins, or when the badge has no composition, it is hidden at once; otherwise it plays on
        /// from its loop end to its end frame and then fades out. The 1 ms default keeps the timer
        /// wait non-zero when there is no badge to play.
        /// </summary>
        private void DoInitGigFadeMultiplierBonus()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();
            float fDuration = 1.0f;

            if (pQueue_GigReelsetIdsSpinning.Size() > 0 && pDict_GigReelsetMultiplierBackgrounds.ContainsKey(nCurrentGigId))
            {
                int nSetId = pQueue_GigReelsetIdsSpinning.First();
                Dictionary<int, PhantomSprite> badges = pDict_GigReelsetMultiplierBackgrounds[nCurrentGigId];
                if (badges.ContainsKey(nSetId))
                {
                    PhantomSprite pBadge = badges[nSetId];
                    AnimatingAEComposition pComp = pBadge.GetAEComp();
                    if (bInstaSpinsEnabled || pComp == null)
                    {
                        pBadge.ClearActionsQueue();
                        pBadge.SetFadeLevel(0.0f);
                    }
                    else
                    {
                        // The badge loops up to its looping end frame; now it runs on to its end.
                        int nLoopEnd = pDict_MultiplierLoopingEndFrame[nCurrentGigId];
                        int nEnd = pDict_MultiplierEndFrame[nCurrentGigId];
                        pComp.SetLoopFlag(false);
                        pComp.SetEndFrame(nEnd);
                        // Play time of the remaining frames: for example 30 frames at 30 frames a
                        // second gives 1000 ms. Max with 1 keeps the wait at least 1 ms when the
                        // end frame is not past the loop end.
                        fDuration = Mathf.Max(1.0f, (nEnd - nLoopEnd) * 1000.0f / pComp.GetFrameRate());
                        // Fades from 1 to 0 at once, exactly when the play-out ends.
                        pBadge.QueueFade(fNow + fDuration, 1.0f, 0.0f, 0.0f);
                        pSprite_Sounds.QueuePlaySound(fNow, pAssetMap_PB.pSample_gig_multiplier_change);
                    }
                }
            }

            // With insta spins no timer action is queued, so the update goes on as soon as the
            // bonus timer reports its actions complete.
            if (!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueueDummyAction(fNow, fDuration);
            }
        }

        private void DoUpdateGigFadeMultiplierBonus()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        #endregion

        #region 504 - the win of the spin is tallied on its set

        /// <summary>
        /// Resets the tally state, then shows the tally sprite and text of every set from the last
        /// spin that won. The first such set gets the count-up through pAccum_GigTally, starting
        /// from zero. If the current gig has no tally sprites, nGigTallyTextSetId stays -1 and the
        /// update finishes at once.
        /// </summary>
        private void GigInitGigTallyBonus()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();
            nGigTallySubstate = 0;
            nGigTallyTextSetId = -1;
            pAccum_GigTally.Reset();

            if (!pDict_GigReelsetTallySprites.ContainsKey(nCurrentGigId))
            {
                return;
            }

            Dictionary<int, PhantomSprite> tallies = pDict_GigReelsetTallySprites[nCurrentGigId];
            Dictionary<int, PhantomSprite> texts = pDict_GigReelsetTallyTexts[nCurrentGigId];
            for (int i = 0; i < pList_GigReelsetIdsOfLastSpin.Count; i++)
            {
                int nSetId = pList_GigReelsetIdsOfLastSpin[i];
                long lWin = DoGetGigReelsetWin(nSetId);
                // Sets that won nothing, or have no tally sprite, are left hidden.
                if (lWin <= 0 || !tallies.ContainsKey(nSetId))
                {
                    continue;
                }

                tallies[nSetId].ClearActionsQueue();
                tallies[nSetId].QueueFade(fNow, 0.0f, 1.0f, 0.0f);
                tallies[nSetId].QueueStartAnimation(fNow);
                texts[nSetId].SetFadeLevel(1.0f);

                // The first paying set counts its win up; any other (mini sets) shows its win at
                // once.
                if (nGigTallyTextSetId == -1)
                {
                    nGigTallyTextSetId = nSetId;
                    texts[nSetId].SetText(HydraUtil.GetMoneyStringFromPennies(0L, true, m_iBetPerLine >= 100L, false, 1));
                    // With insta spins the whole win is added with no count-up time.
                    pAccum_GigTally.Add(lWin, bInstaSpinsEnabled ? 0.0f : GIG_TALLY_COUNTUP_DURATION, fNow);
                }
                else
                {
                    texts[nSetId].SetText(HydraUtil.GetMoneyStringFromPennies(lWin, true, m_iBetPerLine >= 100L, false, 1));
                }
            }

            // The roll-up loop plays only when something is counting up and insta spins are off.
            if (nGigTallyTextSetId != -1 && !bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueueFadeInSound(fNow, 10f, pAssetMap_PB.pSample_Gig_rollup_loop, true);
            }
        }

        /// <summary>
        /// Called every frame of bonus 504. It copies the accumulator's current value into the
        /// counting text until the count-up ends, and after that keeps showing the final value.
        /// </summary>
        private void GigUpdateGigOneReelsetTallyBonus()
        {
            if (nGigTallyTextSetId != -1)
            {
                pDict_GigReelsetTallyTexts[nCurrentGigId][nGigTallyTextSetId].SetText(HydraUtil.GetMoneyStringFromPennies(pAccum_GigTally.GetCurrentValue(), true, m_iBetPerLine >= 100L, false, 1));
            }

            if (nGigTallySubstate == 0)
            {
                // A mouse-button release skips the count-up by awarding what is left at once.
                if (pAccum_GigTally.IsAdjusting() && PhantomUtil.IsMouseButtonUp())
                {
                    pAccum_GigTally.AwardRemainingCredits();
                }

                // Runs once: substate 1 stops this block from firing again on later frames.
                if (!pAccum_GigTally.IsAdjusting())
                {
                    nGigTallySubstate = 1;
                    if (nGigTallyTextSetId != -1 && !bInstaSpinsEnabled)
                    {
                        float fNow = PhantomUtil.PhantomGetTimeMS();
                        // The loop fades out over 50 ms as the snap sound plays.
                        pSprite_Sounds.QueueFadeOutSound(fNow, 50f, pAssetMap_PB.pSample_Gig_rollup_loop, false);
                        pSprite_Sounds.QueuePlaySound(fNow, pAssetMap_PB.pSample_snap_Gig);
                    }
                    CheckPayoutStatus();
                }
            }
        }

        #endregion

        #region 505 - the set that spun is put down, the help page moves on

        /// <summary>
        /// Puts down the set that just spun and moves the help page over the next queued set,
        /// waiting as long as the move takes. After the last set it fades the page out instead.
        /// While the Super Gig mini sets spin, nothing is popped, so they stay queued together
        /// until the gig ends.
        /// </summary>
        private void DoInitDeactivateNextGigSetBonus()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();
            float fDuration = 1.0f;

            // The mini sets of the Super Gig spin together to the end of the gig.
            if (!bAreSuperGigMiniReelsSpinning && pQueue_GigReelsetIdsSpinning.Size() > 0)
            {
                HydraReelSet pDoneSet = pListReelSets.At(pQueue_GigReelsetIdsSpinning.PopFront());
                pDoneSet.SetIsActive(false);
                pDoneSet.SetDoBroadcastLineInfo(false);

                if (pQueue_GigReelsetIdsSpinning.Size() > 0)
                {
                    // The wait is the help page move time, at least 1 ms; a set with no help page
                    // position moves nothing and keeps the 1 ms.
                    fDuration = Mathf.Max(fDuration, DoMoveGigHelpPageToReelset(pQueue_GigReelsetIdsSpinning.First(), fNow));
                }
                else
                {
                    // Fades the help page from 1 to 0 over fMovingHelpPageFadeInDuration, or at
                    // once under insta spins.
                    pSprite_GigMovingHelpPage.QueueFade(fNow, 1.0f, 0.0f, bInstaSpinsEnabled ? 0.0f : fMovingHelpPageFadeInDuration);
                }
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueueDummyAction(fNow, fDuration);
            }
        }

        private void DoUpdateDeactivateNextGigSetBonus()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Moves the help page over the given set at fMovingHelpPageSpeed screens a second and
        /// returns how long that takes (ms).
        /// </summary>
        private float DoMoveGigHelpPageToReelset(int nSetId, float fStartTime)
        {
            // A set with no help page position leaves the page where it is and costs no time.
            if (!pDict_GigIdsToMovingHelpPageCoordIndices.ContainsKey(nCurrentGigId) ||
                !pDict_GigIdsToMovingHelpPageCoordIndices[nCurrentGigId].ContainsKey(nSetId))
            {
                return 0.0f;
            }

            PhantomPoint pTarget = pAssetMap_PB.pCoords.GetMidPoint(pDict_GigIdsToMovingHelpPageCoordIndices[nCurrentGigId][nSetId]);
            if (bInstaSpinsEnabled)
            {
                pSprite_GigMovingHelpPage.SetMidPosition(pTarget);
                return 0.0f;
            }

            PhantomPoint pStart = pSprite_GigMovingHelpPage.GetMidPosition();
            float fDx = pTarget.x - pStart.x;
            float fDy = pTarget.y - pStart.y;
            // Straight-line distance over speed, in ms: a 3 by 4 offset is 5 units, and at 10
            // units a second that takes 500 ms.
            float fDuration = Mathf.Sqrt(fDx * fDx + fDy * fDy) / fMovingHelpPageSpeed * 1000.0f;
            pSprite_GigMovingHelpPage.QueueMove(fStartTime, pStart, pTarget, fDuration);
            return fDuration;
        }

        #endregion

        #region 506 - out of the gig

        /// <summary>
        /// Plays the trans-out animation and queues two waits: the reel change at half its length
        /// and the end of the bonus at its full length. Under insta spins the gig ends at once and
        /// nothing is queued.
        /// </summary>
        private void GigInitTransOutBonus()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();
            bGigEndedInTransOut = false;

            if (bInstaSpinsEnabled)
            {
                DoEndGig();
                return;
            }

            float fAnimationTime = pSprite_BonusTransOut.GetAEComp().GetAnimationDuration();
            pSprite_BonusTransOut.GetAnimatingTileMap().SetCurrentFrame(0);
            pSprite_BonusTransOut.SetFadeLevel(1.0f);
            pSprite_BonusTransOut.QueueStartAnimation(fNow);
            // Hides the transition in one step as its animation finishes.
            pSprite_BonusTransOut.QueueFade(fNow + fAnimationTime, 1.0f, 0.0f, 0.0f);
            // The reels change behind the transition at its halfway point.
            pSprite_FGReelShowTimer.QueueDummyAction(fNow, fAnimationTime / 2f);
            pSprite_BonusTimer.QueueDummyAction(fNow, fAnimationTime);
        }

        private void GigUpdateTransOutBonus()
        {
            // The clip rects are set again on every frame of the transition.
            DoSetRelativeClipRectsForOutro();
            // Ends the gig once, at the halfway wait, behind the transition.
            if (!bGigEndedInTransOut && pSprite_FGReelShowTimer.ActionsComplete())
            {
                DoEndGig();
            }

            if (pSprite_BonusTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Puts the reel sets the gig intro switched back as they were (its gig sets off, the
        /// covered main set on) and clears the gig away.
        /// </summary>
        private void DoEndGig()
        {
            bGigEndedInTransOut = true;
            // Read before DoFullyDeactivateCurrentGigReelsets clears the activators, so the frame
            // and overlay are reset only when a gig intro switched sets.
            bool bGigWasPlayed = reelsetActivators.Count > 0;
            // Restores from last to first, so when two activators touched the same set, the state
            // saved by the first one is what remains.
            for (int i = reelsetActivators.Count - 1; i >= 0; i--)
            {
                reelsetActivators[i].RestoreReelset();
            }

            DoFullyDeactivateCurrentGigReelsets();
            if (bGigWasPlayed)
            {
                pSprite_GigBackgroundReelsetOverlay.SetFadeLevel(0.0f);
                ShowFeatureReelFrameComponents(true, 0, true);
            }
        }

        /// <summary>
        /// Each character layer of the transition is clipped to its own size at its first frame.
        /// </summary>
        private void DoSetRelativeClipRectsForOutro()
        {
            AnimatingAEComposition pComp = pSprite_BonusTransOut.GetAEComp();
            // The highest layer clipped is 23, so compositions with 23 layers or fewer are left
            // unclipped.
            if (pComp == null || pComp.GetLayerCount() <= 23)
            {
                return;
            }

            pComp.GetLayer(0).SetAnchorClipRect(pRect_TrioClipRect);
            pComp.GetLayer(6).SetAnchorClipRect(pRect_PitbullSiverRect);
            pComp.GetLayer(10).SetAnchorClipRect(pRect_TranStairsRect);
            pComp.GetLayer(14).SetAnchorClipRect(pRect_TranBunny);
            pComp.GetLayer(19).SetAnchorClipRect(pRect_TranBull);
            pComp.GetLayer(23).SetAnchorClipRect(pRect_TranBunnySilver);
        }

        /// <summary>
        /// Every gig reel set off and unlocked, the gig sprites hidden, the Super Gig back to its
        /// start: the state of a game no gig has touched.
        /// </summary>
        private void DoFullyDeactivateCurrentGigReelsets()
        {
            // Goes over every gig's sets, not only the current gig's, so no set of any gig stays
            // enabled or locked.
            foreach (int nGigId in pDict_GigReelsetIds.Keys)
            {
                foreach (int nSetId in pDict_GigReelsetIds[nGigId])
                {
                    HydraReelSet pSet = pListReelSets.At(nSetId);
                    SetReelsetEnabled(pSet, false);
                    for (int reel = 0; reel < pSet.GetNumberOfReels(); reel++)
                    {
                        pSet.GetReel(reel).SetReelLocked(false);
                    }
                }
            }

            // Emptying the queue also makes SpinActiveReels go back to the normal spin, since
            // DoIsGigCurrentlyBeingPlayed is checked together with an empty queue.
            pQueue_GigReelsetIdsSpinning.Clear();
            pList_GigReelsetIdsOfLastSpin.Clear();
            reelsetActivators.Clear();
            superGigReelsLocked.Clear();
            pDict_SuperGigTimerIdToMultiplierValue.Clear();
            nSuperGigTimersUsed = 0;
            nSuperGigCurrentMiniReelPaying = 0;
            nCurrentSuperGigMultiplier = SUPER_GIG_START_MULTIPLIER;
            bIsSuperGigBigReelSpinning = false;
            bAreSuperGigMiniReelsSpinning = false;
            bSuperGigShouldSwitchToMiniReelSpinning = false;
            bSuperGigMaxMultiplierReached = false;

            PlayboyDontStopThePartyCelebrations pCelebrations = pSlotCelebrationManager as PlayboyDontStopThePartyCelebrations;
            if (pCelebrations != null)
            {
                // Informs the celebration manager, when it is the Playboy one, with false as the
                // gig flag.
                pCelebrations.IncreaseCountupForGig(false);
            }

            DoHideGigSprites(pDict_GigReelsetTallySprites);
            DoHideGigSprites(pDict_GigReelsetTallyTexts);
            DoHideGigSprites(pDict_GigReelsetPaylines);
            DoHideGigSprites(pDict_GigReelsetMultiplierBackgrounds);
            DoHideGigSprites(pDict_GigIntroSprites);
            DoHideGigSprite(pSprite_GigSymbolTrans);
            DoHideGigSprite(pSprite_GigMovingHelpPage);
            DoHideGigSprite(pSprite_GigHelpPage_LargeHighlight);
            DoHideGigSprite(pSprite_GigHelpPage_SmallHighlight);
            DoHideGigSprite(pSprite_GigReelFrameFill);
            DoHideGigSprite(pSprite_SuperGigPayline);
            DoHideGigSprite(pSprite_SuperGigMaxMultiplierReached);
            DoHideGigSprite(pSprite_SuperGigMiniReelPayCycleOutline);
            DoHideGigSprites(pSprites_SuperGigReelLocked);
            DoHideGigSprites(pSprites_SuperGigReelLockedParticles);
            DoHideGigSprites(pSprites_SuperGigExplodeParticles);
        }

        /// <summary>
        /// Null-safe: clears queued actions, stops any animation and hides the sprite, so no queued
        /// fade can bring it back.
        /// </summary>
        private void DoHideGigSprite(PhantomSprite pSprite)
        {
            if (pSprite == null)
            {
                return;
            }
            pSprite.ClearActionsQueue();
            pSprite.StopAnimation();
            pSprite.SetFadeLevel(0.0f);
        }

        private void DoHideGigSprites(PhantomSprite[] pSprites)
        {
            if (pSprites == null)
            {
                return;
            }
            for (int i = 0; i < pSprites.Length; i++)
            {
                DoHideGigSprite(pSprites[i]);
            }
        }

        /// <summary>
        /// Hides every sprite in a per-set dictionary; the nested overload below applies this to
        /// each gig's dictionary.
        /// </summary>
        private void DoHideGigSprites(Dictionary<int, PhantomSprite> pSprites)
        {
            if (pSprites == null)
            {
                return;
            }
            foreach (int key in pSprites.Keys)
            {
                DoHideGigSprite(pSprites[key]);
            }
        }

        private void DoHideGigSprites(Dictionary<int, Dictionary<int, PhantomSprite>> pSprites)
        {
            if (pSprites == null)
            {
                return;
            }
            foreach (int key in pSprites.Keys)
            {
                DoHideGigSprites(pSprites[key]);
            }
        }

        #endregion

        #region 507 - Super Gig big reel: 100% symbols lock their reels (substate 1240)

        /// <summary>
        /// Bonus 507 does its work in substate 1240; its update runs whatever update function is
        /// registered for the current substate.
        /// </summary>
        private void InitSuperGigPaylineEvaluatorBonus()
        {
            SwitchToSubstate(1240);
        }

        private void UpdateSuperGigPaylineEvaluatorBonus()
        {
            if (bonusUpdateFuncs.ContainsKey(nCurrentSubstate))
            {
                bonusUpdateFuncs[nCurrentSubstate]();
            }
        }

        /// <summary>
        /// Scans the big set's payline row (row 3) for 100% symbols on reels not yet locked. Each
        /// one locks its reel, adds one step to the Super Gig multiplier (up to the max), and plays
        /// particles and a sound there. The multiplier tile is then updated, and the max sprite is
        /// shown the first time the max is reached. The wait is SUPER_GIG_LOCK_DURATION when
        /// something locked and 1 ms otherwise.
        /// </summary>
        private void EnterSuperGigNudgeAndLockReelsState(float startTime)
        {
            // The big set is the first id in the Super Gig's list; the mini sets follow it.
            int nBigSetId = pDict_GigReelsetIds[(int)PlayboyGigIds.GIG_SUPER_GIG][0];
            HydraReelSet pBigSet = pListReelSets.At(nBigSetId);
            int nNewlyLocked = 0;

            for (int reel = 0; reel < pBigSet.GetNumberOfReels(); reel++)
            {
                // Already-locked reels are skipped, so a 100% that stays under a locked reel adds
                // nothing again.
                if (superGigReelsLocked.Contains(reel) ||
                    pBigSet.GetSymbolImageIndex(reel, (int)HydraGigReelSet.REEL_ROW.ROW_3) != (int)PlayboySymbolsGigs.HUNDRED_PERCENT)
                {
                    continue;
                }

                superGigReelsLocked.Add(reel);
                pBigSet.GetReel(reel).SetReelLocked(true);
                ++nNewlyLocked;

                // Every 100% adds 100% of the bet's line wins, up to the highest multiplier.
                if (nCurrentSuperGigMultiplier < nSuperGigMaxMultiplierValue)
                {
                    ++nCurrentSuperGigMultiplier;
                }

                // Particles are placed only for reels that have a particle sprite.
                if (!bInstaSpinsEnabled && reel < pSprites_SuperGigExplodeParticles.Length)
                {
                    PhantomSprite pParticle = pSprites_SuperGigExplodeParticles[reel];
                    pParticle.SetMidPosition(pBigSet.GetSymbolMidPosition(reel, (int)HydraGigReelSet.REEL_ROW.ROW_3));
                    pParticle.SetFadeLevel(1.0f);
                    pParticle.QueueStartAnimation(startTime);
                    pSprite_Sounds.QueuePlaySound(startTime, pAssetMap_PB.pSample_gig_multiplier_change);
                }
            }

            if (pDict_GigReelsetMultiplierValues.ContainsKey(nCurrentGigId) && pDict_GigReelsetMultiplierValues[nCurrentGigId].ContainsKey(nBigSetId))
            {
                pDict_GigReelsetMultiplierValues[nCurrentGigId][nBigSetId].SetCurrentTile(GigGetTileIndexForMultiplier(nCurrentSuperGigMultiplier));
            }

            // Once set, the flag keeps the max-reached animation from playing again on later
            // spins.
            if (!bSuperGigMaxMultiplierReached && nCurrentSuperGigMultiplier >= nSuperGigMaxMultiplierValue)
            {
                bSuperGigMaxMultiplierReached = true;
                if (!bInstaSpinsEnabled)
                {
                    pSprite_SuperGigMaxMultiplierReached.QueueFade(startTime, 0.0f, 1.0f, 0.0f);
                    pSprite_SuperGigMaxMultiplierReached.QueueStartAnimation(startTime);
                }
            }

            // The mini reels take over once every big reel is locked, or for the last spin.
            bSuperGigShouldSwitchToMiniReelSpinning = superGigReelsLocked.Count >= pBigSet.GetNumberOfReels() || m_iNumberOfFreeSpins <= 1;

            if (!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueueDummyAction(startTime, nNewlyLocked > 0 ? SUPER_GIG_LOCK_DURATION : 1.0f);
            }
        }

        /// <summary>
        /// When the wait ends, the substate goes to END, whose exit step calls CheckPayoutStatus to
        /// go on to the next bonus.
        /// </summary>
        private void UpdateSuperGigNudgeAndLockReelsState()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToSubstate((int)BASESTATE_BASE_WHEEL.END);
            }
        }

        private void ExitSuperGigNudgeAndLockReelsState(float startTime)
        {
            CheckPayoutStatus();
        }

        #endregion

        #region 508 - Super Gig: over to the mini reels (substate 1241)

        /// <summary>
        /// Without a pending switch, bonus 508 only waits 1 ms (nothing under insta spins), and its
        /// update then calls CheckPayoutStatus when the current substate has no update function.
        /// </summary>
        private void InitSuperGigSwitchToMiniReelsInitBonus()
        {
            if (bSuperGigShouldSwitchToMiniReelSpinning)
            {
                SwitchToSubstate(1241);
            }
            else if (!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1.0f);
            }
        }

        private void UpdateSuperGigSwitchToMiniReelsBonus()
        {
            if (bonusUpdateFuncs.ContainsKey(nCurrentSubstate))
            {
                bonusUpdateFuncs[nCurrentSubstate]();
            }
            else if (pSprite_BonusTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// The big set is put down and the mini sets of the locked reels (the first one when no
        /// reel locked) spin from now on, together, at the Super Gig multiplier.
        /// </summary>
        private void EnterSuperGigSwitchToMiniReelsState(float startTime)
        {
            // The big set stops spinning and its reels are unlocked. Each locked reel maps to the
            // mini set at index reel + 1 in the Super Gig list, and those sets are enabled and
            // queued to spin together. Their payouts take their multiplier from
            // DoGetMultiplierForSuperGig. When no reel was locked, the mini set of reel 0 is used.
            List<int> superGigSetIds = pDict_GigReelsetIds[(int)PlayboyGigIds.GIG_SUPER_GIG];
            HydraReelSet pBigSet = pListReelSets.At(superGigSetIds[0]);
            pBigSet.SetIsActive(false);
            pBigSet.SetDoBroadcastLineInfo(false);
            for (int reel = 0; reel < pBigSet.GetNumberOfReels(); reel++)
            {
                pBigSet.GetReel(reel).SetReelLocked(false);
            }

            bIsSuperGigBigReelSpinning = false;
            bAreSuperGigMiniReelsSpinning = true;
            bSuperGigShouldSwitchToMiniReelSpinning = false;
            nSuperGigCurrentMiniReelPaying = 0;

            // Sorted, so the mini sets are queued from left to right: locked reels {3, 1} give [1,
            // 3], which queues list entries 2 and 4.
            List<int> miniReels = new List<int>(superGigReelsLocked);
            miniReels.Sort();
            if (miniReels.Count == 0)
            {
                miniReels.Add(0);
            }

            pQueue_GigReelsetIdsSpinning.Clear();
            for (int i = 0; i < miniReels.Count; i++)
            {
                // A reel index with no matching mini set in the list is skipped.
                if (miniReels[i] + 1 >= superGigSetIds.Count)
                {
                    continue;
                }

                HydraReelSet pMiniSet = pListReelSets.At(superGigSetIds[miniReels[i] + 1]);
                SetReelsetEnabled(pMiniSet, true);
                pMiniSet.AttachGetMultiplierForPayoutDelegate(DoGetMultiplierForSuperGig);
                pQueue_GigReelsetIdsSpinning.PushBack(pMiniSet.GetReelSetID());
            }

            if (pQueue_GigReelsetIdsSpinning.Size() > 0)
            {
                // The move time is not waited on; the fixed SUPER_GIG_SWITCH_DURATION wait below
                // covers the switch.
                DoMoveGigHelpPageToReelset(pQueue_GigReelsetIdsSpinning.First(), startTime);
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueueDummyAction(startTime, SUPER_GIG_SWITCH_DURATION);
            }
        }

        private void UpdateSuperGigSwitchToMiniReelsState()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToSubstate((int)BASESTATE_BASE_WHEEL.END);
            }
        }

        private void ExitSuperGigSwitchToMiniReelsState(float startTime)
        {
            CheckPayoutStatus();
        }

        #endregion

        #region Cheats

        /// <summary>
        /// Cheat buttons that fire the bet one more or one fewer payline action.
        /// </summary>
        private void TriggerIncrementLines(ButtonEvent e)
        {
            FireAction(SlotActions.BET_ONE_PAYLINE);
        }

        private void TriggerDecrementLines(ButtonEvent e)
        {
            FireAction(SlotActions.BET_ONE_LESS_PAYLINE);
        }

        #endregion
    }
}
