/*
 * Runs the feature substates that turn symbols into wilds, draws the game's extra sprite layers
 * around the base reel rendering, builds a developer cheat window that forces reel stops and wild
 * placements, and builds and drives the smaller gig reel sets. Each Enter step queues work on a
 * timer sprite (pSprite_BonusTimer or pSprite_ExplodingWildTimer), and the matching Update step
 * polls ActionsComplete on it before switching substate or checking payouts. Four cheat flags are
 * shared by the toggle handlers and read by the Get...PositionsFromMath and ShouldPerform...
 * methods before they fall back to pplWildPositions.prizes. Gig reel sets are appended to
 * pListReelSets, and each landed gig reel triggers the stop of the next one.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty {
    using RENNOTIA;
    using RENNOTIA.Foundation.Slot.Hydra.Velranex;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public partial class PlayboyDontStopThePartySlotGame : HydraReelSlotGame {
        #region Update/Render Functions
        /// <summary>
        /// Only reels that have an entry in pDict_MrWorldWildReelCoverSpritesIn are changed, and on
        /// each of them only rows 1 to 4 of the main reel set are rewritten. When insta-spins are
        /// off, a dummy action that starts one second after startTime is queued on
        /// pSprite_BonusTimer; UpdateMrWorldWildChangeSymbolToWildState waits on that timer before
        /// it leaves the substate. With insta-spins on nothing is queued, so that Update step waits
        /// only on whatever the timer already holds.
        /// </summary>
        private void EnterMrWorldWildChangeSymbolsToWildState(float startTime) {
            this.pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();

            for (int reel = 4; reel >= 0; --reel) {
                if (this.pDict_MrWorldWildReelCoverSpritesIn.ContainsKey(reel)) {
                    for (int row = 1; row < 5; ++row) {
                        HydraReelSet mainReel = this.pListReelSets.At(MAIN_REEL_SET_INDEX);
                        HydraSymbol symbol = mainReel.GetHydraSymbolImage(reel, row);
                        // Any symbol on a covered reel that is not one of the three mapped base
                        // symbols gets NONE from GetSymbolToChangeTo and is set to that type.
                        int symbolToChangeTo = this.GetSymbolToChangeTo(symbol.GetIndex());

                        mainReel.SetSymbolType(reel, row, symbolToChangeTo);
                    }
                }
            }

            if (!this.bInstaSpinsEnabled) {
                this.pSprite_BonusTimer.QueueDummyAction(startTime + 1000f, 1.0f);
            }
        }

        /// <summary>
        /// Called repeatedly while in this substate, and does nothing until every action queued on
        /// pSprite_BonusTimer in the Enter step has finished.
        /// </summary>
        private void UpdateMrWorldWildChangeSymbolToWildState() {
            if (this.pSprite_BonusTimer.ActionsComplete()) {
                this.SwitchToSubstate((int)BASESTATE_BASE_WHEEL.END);
            }
        }

        /// <summary>
        /// The payout check runs only after the covered reels have been rewritten, so the payout
        /// sees the wild symbols.
        /// </summary>
        private void ExitMrWorldWildChangeSymbolToWildState(float startTime) {
            CheckPayoutStatus();
        }

        /// <summary>
        /// Maps each base symbol to its free-spin wild form, for example PINK_BUNNY to
        /// PINK_BUNNY_WILD; every other index gives PlayboySymbolsBase.NONE. Both the reel-cover
        /// wild path and the bunny wild path use this table, so a new wild symbol must be added
        /// here for both.
        /// </summary>
        private int GetSymbolToChangeTo(int currentSymbol) {
            switch (currentSymbol) {
                case (int)PlayboySymbolsBase.PINK_BUNNY:
                    return (int)PlayboySymbolsFreeSpin.PINK_BUNNY_WILD;
                case (int)PlayboySymbolsBase.ORANGE_CAT:
                    return (int)PlayboySymbolsFreeSpin.ORANGE_CAT_WILD;
                case (int)PlayboySymbolsBase.BLUE_MONKEY:
                    return (int)PlayboySymbolsFreeSpin.BLUE_MONKEY_WILD;
                default:
                    return (int)PlayboySymbolsBase.NONE;
            }
        }

        /// <summary>
        /// Does nothing with insta-spins on. Otherwise it plays the Miss and Hit exploding-wild
        /// compositions together: Miss shows every bunny layer except the landed wild positions,
        /// and Hit shows only those positions. The exploding-wild timer is then armed for the Hit
        /// animation's duration so UpdateWildBunnyFreeCreateAnimation knows when the effect is
        /// over.
        /// </summary>
        private void EnterWildBunnyFreeCreateAnimation(float startTime) {
            if (!this.bInstaSpinsEnabled) {
                int loop;

                // Every Miss layer is enabled before the frame is reset, so a Miss layer left
                // disabled by an earlier run does not stay hidden.
                for (loop = 0; loop < MAX_NUM_FG_WILD_BUNNIES; ++loop) {
                    this.pSprite_FG_ExplodingWildsMiss.GetAEComp().SetLayerDisabled(loop, false);
                }

                this.pSprite_FG_ExplodingWildsMiss.GetAEComp().SetCurrentFrame(0); // reset animation to work ok during cheating
                this.pSprite_FG_ExplodingWildsMiss.SetFadeLevel(1.0f);

                // wait unit fall animation is almost done and up next is the proper frame
                startTime += 250f;

                // Miss and Hit both start at the same shifted time, so the chosen positions switch
                // from the Miss art to the Hit art in sync.
                this.pSprite_FG_ExplodingWildsMiss.QueueStartAnimation(startTime);

                this.pSprite_FG_ExplodingWildsMiss.SetFadeLevel(1.0f);

                // Resets the two compositions to the all-miss state; the next loop then flips only
                // the landed positions over to Hit.
                for (loop = 0; loop < MAX_NUM_FG_WILD_BUNNIES; ++loop) {
                    this.pSprite_FG_ExplodingWildsHit.GetAEComp().SetLayerDisabled(loop, true);
                    this.pSprite_FG_ExplodingWildsMiss.GetAEComp().SetLayerDisabled(loop, false);
                }

                // wildBunnyPositions must hold at least nTotalNumberOfWildsAdded entries, or the
                // index goes out of range.
                for (loop = 0; loop < this.nTotalNumberOfWildsAdded; ++loop) {
                    int nAnimationSymbolLayerIndex = 0;
                    nAnimationSymbolLayerIndex = this.wildBunnyPositions[loop].reel;
                    // Layers are laid out five per row with rows counted from 1, so reel 2 on row
                    // 3 gives layer 2 + (3 - 1) * 5 = 12.
                    nAnimationSymbolLayerIndex += (this.wildBunnyPositions[loop].row - 1) * 5;

                    // make sure the correct symbol is shown
                    this.pSprite_FG_ExplodingWildsHit.GetAEComp().SetLayerDisabled(nAnimationSymbolLayerIndex, false);
                    this.pSprite_FG_ExplodingWildsMiss.GetAEComp().SetLayerDisabled(nAnimationSymbolLayerIndex, true);
                }

                this.pSprite_FG_ExplodingWildsHit.SetFadeLevel(1.0f);
                this.pSprite_FG_ExplodingWildsHit.QueueStartAnimation(startTime);
                // The timer's length is read from the Hit composition data, so changing that
                // animation's length changes how long the substate waits.
                this.pSprite_ExplodingWildTimer.QueueDummyAction(startTime,
                    this.pAssetMap_PB.pAEComp_FeatureAnimations_ExplodingWildsHit_AECompData.GetAnimationDuration());
            }
        }

        /// <summary>
        /// When the Hit timer runs out it moves to the change-symbols substate, fades the Hit
        /// sprite out over 500 ms and re-arms the same exploding-wild timer for another Hit
        /// duration; UpdateWildBunnyFreeChangeSymbolToWild polls that second wait. It then steps
        /// the free-spin frame colour and redraws the feature reel frame with it.
        /// </summary>
        private void UpdateWildBunnyFreeCreateAnimation() {
            if (this.pSprite_ExplodingWildTimer.ActionsComplete()) {
                float startTime = PhantomUtil.PhantomGetTimeMS();

                this.SwitchToSubstate((int)FREESPIN_SUBSTATE_ENUM.FREE_SPIN_P3_CHANGE_SYMBOLS_TO_WILD);

                if (!this.bInstaSpinsEnabled) {
                    this.pSprite_FG_ExplodingWildsHit.QueueFade(startTime, 1.0f, 0.0f, 500f);
                    this.pSprite_ExplodingWildTimer.QueueDummyAction(startTime,
                        this.pAssetMap_PB.pAEComp_FeatureAnimations_ExplodingWildsHit_AECompData.GetAnimationDuration());
                }

                // The selector is incremented before the test, so 4 becomes 5 and is reset to
                // GOLD; any value that reaches 5 or more wraps the same way.
                if ((++this.fgBackgroundColorSelector) >= 5) {
                    this.fgBackgroundColorSelector = (int)PlayboyReelFrameColors.GOLD;
                }

                this.ShowFeatureReelFrameComponents(false, this.fgBackgroundColorSelector, false);
            }
        }

        private void ExitWildBunnyFreeCreateAnimation(float startTime) {
        }

        /// <summary>
        /// Reads from the reel set at index 1 and rewrites each added wild position straight away;
        /// only the sounds are spread out in time. Two glass sounds are always queued at startTime
        /// and startTime + 500. With animations on, each wild adds two more and moves startTime on
        /// by 650 ms, so with three wilds starting at t the loop queues sounds at t, t+500, t+650,
        /// t+1150, t+1300 and t+1800.
        /// </summary>
        private void EnterWildBunnyFreeChangeSymbolToWild(float startTime) {
            HydraReelSet mainReel = this.pListReelSets.At(1);

            this.dummySoundSprite.QueueFadeInSound(startTime, 10.0f, this.pAssetMap_PB.pSample_Glass_breaks_land_tic, false, 100);
            this.dummySoundSprite.QueueFadeInSound(startTime + 500, 10.0f, this.pAssetMap_PB.pSample_Glass_breaks_land_tic, false, 100);
            for (int i = 0; i < this.nTotalNumberOfWildsAdded; ++i) {
                HydraSymbol symbol = mainReel.GetHydraSymbolImage(this.wildBunnyPositions[i].reel, this.wildBunnyPositions[i].row);
                int symbolToChangeTo = this.GetSymbolToChangeTo(symbol.GetIndex());

                mainReel.SetSymbolType(this.wildBunnyPositions[i].reel, this.wildBunnyPositions[i].row, symbolToChangeTo);

                if (!this.bInstaSpinsEnabled) {
                    this.dummySoundSprite.QueueFadeInSound(startTime, 10.0f, this.pAssetMap_PB.pSample_Glass_breaks_land_tic, false, 100);

                    startTime += 500;

                    this.dummySoundSprite.QueueFadeInSound(startTime, 10.0f, this.pAssetMap_PB.pSample_Glass_breaks_land_tic, false, 100);

                    startTime += 150;
                }
            }
        }

        /// <summary>
        /// Waits on the exploding-wild timer armed by UpdateWildBunnyFreeCreateAnimation, then
        /// hands the converted reels to CheckPayoutStatus; it switches no substate itself.
        /// </summary>
        private void UpdateWildBunnyFreeChangeSymbolToWild() {
            if (this.pSprite_ExplodingWildTimer.ActionsComplete()) {
                this.CheckPayoutStatus();
            }
        }

        private void ExitWildBunnyFreeChangeSymbolToWild(float startTime) {
        }
        #endregion

        #region Render Functions
        /// <summary>
        /// The dancing movie is drawn before the base pre-symbol layer, and the info text and
        /// reel-frame fill after it, so moving a call changes which art is drawn first.
        /// </summary>
        public override void RenderPreSymbolLayer() {
            this.pSprite_GIGDancingMovie.Draw();
            base.RenderPreSymbolLayer();
            this.pInfotext_BaseTextures.Draw();
            this.pSprite_GigReelFrameFill.Draw();
        }

        /// <summary>
        /// Symbol attach backgrounds and free-spin win boxes are drawn before the base symbols, so
        /// they are drawn beneath the symbols.
        /// </summary>
        public override void RenderSymbolsLayer() {
            foreach (PhantomSprite pSprite in this.pSprites_SymbolAttachBackground) {
                pSprite.Draw();
            }

            foreach (PhantomSprite pSprite in this.pSprites_FGWinBoxesOverlays) {
                pSprite.Draw();
            }

            base.RenderSymbolsLayer();
        }

        /// <summary>
        /// The base overlay is drawn first and the feature sprites follow in a fixed order that
        /// ends with the bonus transition-out sprite, so that sprite is drawn after every other
        /// overlay here.
        /// </summary>
        public override void RenderGameOverlay() {
            base.RenderGameOverlay();

            this.pSprite_SuperGigPayline.Draw();

            foreach (PhantomSprite pSprite in this.pSprites_SuperGigExplodeParticles) {
                pSprite.Draw();
            }

            foreach (PhantomSprite pSprite in this.pSprites_SuperGigReelLockedParticles) {
                pSprite.Draw();
            }

            foreach (PhantomSprite pSprite in this.pSprites_SuperGigReelLocked) {
                pSprite.Draw();
            }

            this.pSprite_SuperGigMaxMultiplierReached.Draw();
            this.pSprite_FGReelCover.Draw();
            this.tallyScreenEnter.Draw();
            this.tallyParticle.Draw();
            this.tallyFontSprite.Draw();

            this.pSprite_FG_ExplodingWildsMiss.Draw();
            this.pSprite_FG_ExplodingWildsHit.Draw();

            this.pSprite_Retrigger.Draw();
            this.pSprite_RetriggerParticle.Draw();

            this.pSprite_PinkBunnyDrop.Draw();
            this.pSprite_PinkBunnyEnter.Draw();

            foreach (PhantomSprite pSprite in this.pSprites_WildBunnyEndless) {
                pSprite.Draw();
            }

            foreach (PhantomSprite pSprite in this.pSprites_WildBunnyLand) {
                pSprite.Draw();
            }

            foreach (PhantomSprite pSprite in this.pSprites_WalkingWildSprites) {
                pSprite.Draw();
            }

            // Both reel-cover dictionaries are drawn in full, the in-sprites before the
            // out-sprites.
            foreach (int reel in this.pDict_MrWorldWildReelCoverSpritesIn.Keys) {
                this.pDict_MrWorldWildReelCoverSpritesIn[reel].Draw();
            }

            foreach (int reel in this.pDict_MrWorldWildReelCoverSpritesOut.Keys) {
                this.pDict_MrWorldWildReelCoverSpritesOut[reel].Draw();
            }

            this.pSprite_WorldWild_Walk.Draw();

            foreach (PhantomSprite pSprite in this.pSprites_IceBlast) {
                pSprite.Draw();
            }

            this.pSprite_BonusTransOut.Draw();
        }

        /// <summary>
        /// The bonus round has no separate art path; it reuses RenderGameLayers.
        /// </summary>
        public override void RenderBonusRound() {
            this.RenderGameLayers();
        }

        /// <summary>
        /// Symbol overlays are drawn after the base overlay layer, and the payline font is drawn
        /// last so it lands on the landing, anticipation and gig sprites.
        /// </summary>
        public override void RenderSymbolOverlayLayer() {
            base.RenderSymbolOverlayLayer();
            this.pSprite_GigBackgroundReelsetOverlay.Draw();

            this.pSprite_BonusLandingAnimation.Draw();
            this.pSprite_BonusFGLandingAnimation.Draw();

            foreach (PhantomSprite pSprite in this.pSprites_GigLandingAnimation) {
                pSprite.Draw();
            }

            foreach (int reel in this.pDict_GigLandingSprites.Keys) {
                this.pDict_GigLandingSprites[reel].Draw();
            }

            foreach (int reel in this.pDict_SymbolAnimationOverlays.Keys) {
                foreach (PhantomSprite pSprite in this.pDict_SymbolAnimationOverlays[reel]) {
                    pSprite.Draw();
                }
            }

            this.pSprite_Anticipation.Draw();
            this.DoDrawGigSprites();
            this.pSprite_PaylineFont.Draw();
        }
        #endregion

        #region Cheats
        /// <summary>
        /// Builds the cheat window, sets the reel-stop font on every reel set in pListReelSets, and
        /// registers the custom cheat buttons. Toggle cheats keep the button index and colour their
        /// text from the current flag, so a rebuilt window shows any cheat that is still on. It
        /// finishes with a preset free-spin stop table and the gig cheats.
        /// </summary>
        protected override void InitCheatWindow() {
            this.pCheatWindow = new HydraCheatWindow(this.assetMap_HydraBase, this.pListReelSets);
            this.pCheatWindow.ActivatePauseFreeSpinsCheat(new HydraPhantomButton.HandleButtonEvent(this.HandleFreeSpinsPausedToggle));
            for (int cnt = 0; cnt < this.pListReelSets.Size(); ++cnt) {
                this.pListReelSets[cnt].SetReelStopFont(this.assetMap_HydraBase.pFont_BaseText);
            }
            
            this.pCheatWindow.AddCustomCheat("Increment Lines", new HydraPhantomButton.HandleButtonEvent(TriggerIncrementLines));
            this.pCheatWindow.AddCustomCheat("Decrement Lines", new HydraPhantomButton.HandleButtonEvent(TriggerDecrementLines));
            this.pCheatWindow.AddCustomCheat("Clear Overlays", new HydraPhantomButton.HandleButtonEvent(ClearAnimationOverlays));
            this.pCheatWindow.AddCustomCheat("Max Scatter Pay", new HydraPhantomButton.HandleButtonEvent(MaxScatterSymbols));
            this.pCheatWindow.AddCustomCheat("Bunny Wild Covers Bonus", new HydraPhantomButton.HandleButtonEvent(WildBunnyCoversBonus));
            // GetLastCustomButtonIndex reads the button added most recently, so each index has to
            // be taken right after its AddCustomCheat call and before the next one.
            iWildBunnyBonusCoversBonusSymbolsCheatId = this.pCheatWindow.GetLastCustomButtonIndex();
            this.pCheatWindow.SetCheatTextColor(this.iWildBunnyBonusCoversBonusSymbolsCheatId, bWildBunnyCheatCoversBonus);
            this.pCheatWindow.AddCustomCheat("Bunny Wild Random", new HydraPhantomButton.HandleButtonEvent(RandomWildBunny));
            iWildBunnyBonusCheatId = this.pCheatWindow.GetLastCustomButtonIndex();
            this.pCheatWindow.SetCheatTextColor(this.iWildBunnyBonusCheatId, bWildBunnyCheat);
            this.pCheatWindow.AddCustomCheat("Mr WorldWild Covers Bonus", new HydraPhantomButton.HandleButtonEvent(MrWorldWildCoversBonus));
            iMrWorldWildBonusCoversBonusSymbolsCheatId = this.pCheatWindow.GetLastCustomButtonIndex();
            this.pCheatWindow.SetCheatTextColor(this.iMrWorldWildBonusCoversBonusSymbolsCheatId, bMrWorldWildCheatCoversBonus);
            this.pCheatWindow.AddCustomCheat("Mr WorldWild Random", new HydraPhantomButton.HandleButtonEvent(RandomMrWorldWild));
            iMrWorldWildBonusCheatId = this.pCheatWindow.GetLastCustomButtonIndex();
            this.pCheatWindow.SetCheatTextColor(this.iMrWorldWildBonusCheatId, bMrWorldWildCheat);
            this.pCheatWindow.AddCustomCheat("Mr WorldWild Reel 1", new HydraPhantomButton.HandleButtonEvent(RandomMrWorldWildReelOne));
            iMrWorldWildReelOneCheatId = this.pCheatWindow.GetLastCustomButtonIndex();
            this.pCheatWindow.SetCheatTextColor(this.iMrWorldWildReelOneCheatId, bMrWorldWildCheatReelOne);
            this.pCheatWindow.AddCustomCheat("Kill Free Spins", new HydraPhantomButton.HandleButtonEvent(KillFreeSpins), true);
            // Only set 0, reels 0 to 4, first entry are filled in; every other entry keeps the
            // value CreateActiveReelStops gave it.
            int[][][] paiReelStops = HydraUtil.CreateActiveReelStops(2, 5);
            paiReelStops[0][0][0] = 126; // sets wheel
            paiReelStops[0][1][0] = 15;
            paiReelStops[0][2][0] = 7;
            paiReelStops[0][3][0] = 21;
            paiReelStops[0][4][0] = 15;
            this.pCheatWindow.ActivateFreeSpinCheat(paiReelStops);

            this.DoInitGigCheats();
        }

        /// <summary>
        /// Does nothing if the set is inactive. Otherwise every reel of the set is rewritten: the
        /// target reel gets iReelStripIndex and each other reel is written back at its current
        /// position. Because of that, calls for different reels build on each other, which is how
        /// MaxScatterSymbols sets five reels one call at a time.
        /// </summary>
        private void CheatIndividualReel(HydraReelSet pSet, int iReelStripIndex, int iReel) {
            if (pSet.GetIsActive()) {
                for (int nReel = 0; nReel < pSet.GetNumberOfReels(); ++nReel) {
                    int iReelNum = iReel == nReel ? iReelStripIndex : pSet.GetReel(nReel).GetReelPosition();
                    pSet.GetReel(nReel).SetReelPosition(iReelNum);
                    pSet.CheatReel(nReel, iReelNum);
                }
                // SetReelsToCheat runs once, after every reel has been given its position and
                // cheat value.
                pSet.SetReelsToCheat();
            }
        }

        /// <summary>
        /// Toggles the bunny-covers-bonus cheat. Turning it on forces main-set reels 1 to 3 to
        /// fixed stops, the same ones MrWorldWildCoversBonus uses, and then calls the handler of
        /// each other cheat that is on. Since that flag is already set, each of those calls takes
        /// its own else branch and turns that cheat off, so at most one of the four wild cheats
        /// stays on. Turning it off only clears this flag.
        /// </summary>
        private void WildBunnyCoversBonus(ButtonEvent e) {
            if (!bWildBunnyCheatCoversBonus) {
                HydraReelSet pSet = this.pListReelSets.At(MAIN_REEL_SET_INDEX);
                CheatIndividualReel(pSet, 9, (int)SUBREEL_NUMERIC.REEL_1);
                CheatIndividualReel(pSet, 169, (int)SUBREEL_NUMERIC.REEL_2);
                CheatIndividualReel(pSet, 2, (int)SUBREEL_NUMERIC.REEL_3);
                bWildBunnyCheatCoversBonus = true;
                if (bWildBunnyCheat) {
                    RandomWildBunny(e);
                }
                if (bMrWorldWildCheat) {
                    RandomMrWorldWild(e);
                }
                if (bMrWorldWildCheatCoversBonus) {
                    MrWorldWildCoversBonus(e);
                }
                if (bMrWorldWildCheatReelOne) {
                    RandomMrWorldWildReelOne(e);
                }
            } else { // let it randomly land now
                bWildBunnyCheatCoversBonus = false;
            }
            this.pCheatWindow.SetCheatTextColor(this.iWildBunnyBonusCoversBonusSymbolsCheatId, bWildBunnyCheatCoversBonus);
        }

        /// <summary>
        /// Same toggle pattern as WildBunnyCoversBonus but with no forced reel stops: turning it on
        /// switches off any other wild cheat that is on by calling its handler, and
        /// GetWildBunnyPositionsFromMath then makes random bunny positions.
        /// </summary>
        private void RandomWildBunny(ButtonEvent e) {
            if (!bWildBunnyCheat) {
                bWildBunnyCheat = true;
                if (bWildBunnyCheatCoversBonus) {
                    WildBunnyCoversBonus(e);
                }
                if (bMrWorldWildCheat) {
                    RandomMrWorldWild(e);
                }
                if (bMrWorldWildCheatCoversBonus) {
                    MrWorldWildCoversBonus(e);
                }
                if (bMrWorldWildCheatReelOne) {
                    RandomMrWorldWildReelOne(e);
                }
            } else { // let it randomly land now
                bWildBunnyCheat = false;
            }
            this.pCheatWindow.SetCheatTextColor(this.iWildBunnyBonusCheatId, bWildBunnyCheat);
        }

        /// <summary>
        /// Turning this on forces the same three main-set stops as the bunny covers-bonus cheat and
        /// switches off any other wild cheat that is on. No handler recurses forever, because each
        /// one it calls finds its own flag set and only clears it.
        /// </summary>
        private void MrWorldWildCoversBonus(ButtonEvent e) {
            if (!bMrWorldWildCheatCoversBonus) {
                HydraReelSet pSet = this.pListReelSets.At(MAIN_REEL_SET_INDEX);
                CheatIndividualReel(pSet, 9, (int)SUBREEL_NUMERIC.REEL_1);
                CheatIndividualReel(pSet, 169, (int)SUBREEL_NUMERIC.REEL_2);
                CheatIndividualReel(pSet, 2, (int)SUBREEL_NUMERIC.REEL_3);
                bMrWorldWildCheatCoversBonus = true;
                if (bMrWorldWildCheatReelOne) {
                    RandomMrWorldWildReelOne(e);
                }
                if (bMrWorldWildCheat) {
                    RandomMrWorldWild(e);
                }
                if (bWildBunnyCheat) {
                    RandomWildBunny(e);
                }
                if (bWildBunnyCheatCoversBonus) {
                    WildBunnyCoversBonus(e);
                }
            } else { // let it randomly land now
                bMrWorldWildCheatCoversBonus = false;
            }
            this.pCheatWindow.SetCheatTextColor(this.iMrWorldWildBonusCoversBonusSymbolsCheatId, bMrWorldWildCheatCoversBonus);
        }

        /// <summary>
        /// With this flag on, GetMrWorldWildPositionsFromMath picks two to four distinct random
        /// reels; turning it on clears the other wild cheats in the same way as the other toggles.
        /// </summary>
        private void RandomMrWorldWild(ButtonEvent e) {
            if (!bMrWorldWildCheat) {
                bMrWorldWildCheat = true;
                if (bMrWorldWildCheatCoversBonus) {
                    MrWorldWildCoversBonus(e);
                }
                if (bMrWorldWildCheatReelOne) {
                    RandomMrWorldWildReelOne(e);
                }
                if (bWildBunnyCheat) {
                    RandomWildBunny(e);
                }
                if (bWildBunnyCheatCoversBonus) {
                    WildBunnyCoversBonus(e);
                }
            } else { // let it randomly land now
                bMrWorldWildCheat = false;
            }
            this.pCheatWindow.SetCheatTextColor(this.iMrWorldWildBonusCheatId, bMrWorldWildCheat);
        }

        /// <summary>
        /// With this flag on, the reel-cover wild always takes the WHEEL reel plus one to three
        /// more random reels; turning it on clears the other wild cheats.
        /// </summary>
        private void RandomMrWorldWildReelOne(ButtonEvent e) {
            if (!bMrWorldWildCheatReelOne) {
                bMrWorldWildCheatReelOne = true;
                if (bMrWorldWildCheat) {
                    RandomMrWorldWild(e);
                }
                if (bMrWorldWildCheatCoversBonus) {
                    MrWorldWildCoversBonus(e);
                }
                if (bWildBunnyCheat) {
                    RandomWildBunny(e);
                }
                if (bWildBunnyCheatCoversBonus) {
                    WildBunnyCoversBonus(e);
                }
            } else { // let it randomly land now
                bMrWorldWildCheatReelOne = false;
            }
            this.pCheatWindow.SetCheatTextColor(this.iMrWorldWildReelOneCheatId, bMrWorldWildCheatReelOne);
        }

        /// <summary>
        /// Five calls, each fixing one main-set reel; since CheatIndividualReel keeps the other
        /// reels where they are, all five stops hold at the end. It sets no flag or button colour,
        /// so it is a one-shot cheat.
        /// </summary>
        private void MaxScatterSymbols(ButtonEvent e) {
            HydraReelSet pSet = this.pListReelSets.At(MAIN_REEL_SET_INDEX);
            CheatIndividualReel(pSet, 4, (int)SUBREEL_NUMERIC.REEL_1);       // reel 1 scatter for pays
            CheatIndividualReel(pSet, 155, (int)SUBREEL_NUMERIC.REEL_2);
            CheatIndividualReel(pSet, 4, (int)SUBREEL_NUMERIC.REEL_3);           // reel 3 scatter
            CheatIndividualReel(pSet, 109, (int)SUBREEL_NUMERIC.REEL_4);
            CheatIndividualReel(pSet, 10, (int)SUBREEL_NUMERIC.REEL_5);           // reel 5 scatter for pays
        }

        /// <summary>
        /// Outside free spins it does nothing; during free spins it sets the free-spin count to 1.
        /// </summary>
        private void KillFreeSpins(ButtonEvent e) {
            if (this.m_bDoingFreeSpins) {
                this.SetNumberOfFreeSpins(1);
            }
        }

        /// <summary>
        /// Anticipation and symbol-overlay sprites are both hidden and stopped, win boxes are only
        /// faded out, and symbol particles are only stopped, which leaves their fade level as it
        /// was.
        /// </summary>
        protected void ClearAnimationOverlays(ButtonEvent e) {
            // get rid of anticipation
            foreach (PhantomSprite anticipSprite in this.pSprites_SymbolAttachBackground) {
                anticipSprite.SetFadeLevel(0.0f);
                anticipSprite.StopAnimation();
            }
            foreach (PhantomSprite winBox in this.pSprites_FGWinBoxesOverlays) {
                winBox.SetFadeLevel(0.0f);
            }
            // stop regular animations
            foreach (int reel in this.pDict_SymbolAnimationOverlays.Keys) {
                foreach (PhantomSprite sprite in this.pDict_SymbolAnimationOverlays[reel]) {
                    sprite.SetFadeLevel(0.0f);
                    sprite.StopAnimation();
                }
            }
            // stop symbol particles
            foreach (int symbolIndex in this.pDict_SymbolAnimationParticles.Keys) {
                foreach (int reel in this.pDict_SymbolAnimationParticles[symbolIndex].Keys) {
                    foreach (PhantomSprite sprite in this.pDict_SymbolAnimationParticles[symbolIndex][reel]) {
                        sprite.StopAnimation();
                    }
                }
            }
        }

        /// <summary>
        /// The covers-bonus cheat wins over the random cheat, and if neither is on the math
        /// result's prize list is returned as it is. The covers-bonus case always returns the same
        /// four cells: WHEEL, SUBWHEEL_1 and SUBWHEEL_2 on ROW_2, plus SUBWHEEL_2 on ROW_3.
        /// </summary>
        private List<TypedSymbolPosition> GetWildBunnyPositionsFromMath() {
            List<TypedSymbolPosition> wildPositions = new List<TypedSymbolPosition>();
            if (this.bWildBunnyCheatCoversBonus) {
                TypedSymbolPosition tsp = new TypedSymbolPosition(-1, (int)PlayboyWheelReelStrips.WHEEL, (int)PlayboyReelRows.ROW_2);
                wildPositions.Add(tsp);
                tsp = new TypedSymbolPosition(-1, (int)PlayboyWheelReelStrips.SUBWHEEL_1, (int)PlayboyReelRows.ROW_2);
                wildPositions.Add(tsp);
                tsp = new TypedSymbolPosition(-1, (int)PlayboyWheelReelStrips.SUBWHEEL_2, (int)PlayboyReelRows.ROW_2);
                wildPositions.Add(tsp);
                tsp = new TypedSymbolPosition(-1, (int)PlayboyWheelReelStrips.SUBWHEEL_2, (int)PlayboyReelRows.ROW_3);
                wildPositions.Add(tsp);

                return wildPositions;
            } else if (this.bWildBunnyCheat) {
                // if min is inclusive, max is exclusive
                int nRandWilds = UnityEngine.Random.Range(4, 10);
                // Tracks the rows already used on each reel so the random placement never puts two
                // wilds in the same cell.
                Dictionary<int, List<int>> reelsToReelStops = new Dictionary<int, List<int>>();
                reelsToReelStops.Add((int)PlayboyWheelReelStrips.WHEEL, new List<int>());
                reelsToReelStops.Add((int)PlayboyWheelReelStrips.SUBWHEEL_1, new List<int>());
                reelsToReelStops.Add((int)PlayboyWheelReelStrips.SUBWHEEL_2, new List<int>());
                reelsToReelStops.Add((int)PlayboyWheelReelStrips.SUBWHEEL_3, new List<int>());
                reelsToReelStops.Add((int)PlayboyWheelReelStrips.SUBWHEEL_4, new List<int>());

                for (int loop = 0; loop < nRandWilds; ++loop) {
                    // The reel runs from WHEEL up to one below MAX, and the row from ROW_1 up to
                    // ROW_4, since ROW_5 is the exclusive upper bound.
                    int nRandReel = UnityEngine.Random.Range((int)PlayboyWheelReelStrips.WHEEL, (int)PlayboyWheelReelStrips.MAX);
                    int nRandReelPos = UnityEngine.Random.Range((int)PlayboyReelRows.ROW_1, (int)PlayboyReelRows.ROW_5);

                    // On a clash it steps the row, with ROW_4 wrapping to ROW_1. Once the reel's
                    // list has reached the count given by ROW_4, it steps to the next reel
                    // instead, with SUBWHEEL_4 wrapping back to WHEEL, and checks again.
                    while (reelsToReelStops[nRandReel].Contains(nRandReelPos)) {
                        if (reelsToReelStops[nRandReel].Count == (int)PlayboyReelRows.ROW_4) {
                            if (nRandReel == (int)PlayboyWheelReelStrips.SUBWHEEL_4) {
                                nRandReel = (int)PlayboyWheelReelStrips.WHEEL;
                            } else {
                                ++nRandReel;
                            }
                        } else {
                            if (nRandReelPos == (int)PlayboyReelRows.ROW_4) {
                                nRandReelPos = (int)PlayboyReelRows.ROW_1;
                            } else {
                                ++nRandReelPos;
                            }
                        }
                    }
                    reelsToReelStops[nRandReel].Add(nRandReelPos);

                    TypedSymbolPosition tsp = new TypedSymbolPosition(-1, nRandReel, nRandReelPos);
                    wildPositions.Add(tsp);
                }
                return wildPositions;
            }
            return this.pplWildPositions.prizes;
        }

        /// <summary>
        /// Three cheat modes are checked in order: covers-bonus, then random, then reel-one. If
        /// none is on, the prize list from the math result is returned. The random modes give -1 as
        /// the row for each entry, and no two entries share a reel.
        /// </summary>
        private List<TypedSymbolPosition> GetMrWorldWildPositionsFromMath() {
            List<TypedSymbolPosition> wildPositions = new List<TypedSymbolPosition>();
            if (this.bMrWorldWildCheatCoversBonus) {
                TypedSymbolPosition tsp = new TypedSymbolPosition(-1, (int)PlayboyWheelReelStrips.WHEEL, (int)PlayboyReelRows.ROW_2);
                wildPositions.Add(tsp);
                tsp = new TypedSymbolPosition(-1, (int)PlayboyWheelReelStrips.SUBWHEEL_2, (int)PlayboyReelRows.ROW_2);
                wildPositions.Add(tsp);

                return wildPositions;
            } else if (this.bMrWorldWildCheat) {
                // Two to four reels, with the upper bound exclusive.
                int nRandWilds = UnityEngine.Random.Range(2, 5);
                List<int> reels = new List<int>();

                for (int loop = 0; loop < nRandWilds; ++loop) {
                    int nRandReel = UnityEngine.Random.Range((int)PlayboyWheelReelStrips.WHEEL, (int)PlayboyWheelReelStrips.MAX);

                    // A clash steps to the next reel, with SUBWHEEL_4 wrapping to WHEEL, until a
                    // reel not yet picked is found.
                    while (reels.Contains(nRandReel)) {
                        if (nRandReel == (int)PlayboyWheelReelStrips.SUBWHEEL_4) {
                            nRandReel = (int)PlayboyWheelReelStrips.WHEEL;
                        } else {
                            ++nRandReel;
                        }
                    }
                    reels.Add(nRandReel);

                    TypedSymbolPosition tsp = new TypedSymbolPosition(-1, nRandReel, -1);
                    wildPositions.Add(tsp);
                }
                return wildPositions;
            } else if (this.bMrWorldWildCheatReelOne) {
                // WHEEL is always the first entry in this mode, and it is put in the used list so
                // the random picks that follow never repeat it.
                TypedSymbolPosition tsp = new TypedSymbolPosition(-1, (int)PlayboyWheelReelStrips.WHEEL, -1);
                wildPositions.Add(tsp);

                // if min is inclusive, max is exclusive
                int nRandWilds = UnityEngine.Random.Range(1, 4);
                List<int> reels = new List<int>();

                reels.Add((int)PlayboyWheelReelStrips.WHEEL);
                for (int loop = 0; loop < nRandWilds; ++loop) {
                    // Draws start from SUBWHEEL_1; a clash that wraps from SUBWHEEL_4 to WHEEL
                    // finds WHEEL taken and steps on to SUBWHEEL_1.
                    int nRandReel = UnityEngine.Random.Range((int)PlayboyWheelReelStrips.SUBWHEEL_1, (int)PlayboyWheelReelStrips.MAX);

                    while (reels.Contains(nRandReel)) {
                        if (nRandReel == (int)PlayboyWheelReelStrips.SUBWHEEL_4) {
                            nRandReel = (int)PlayboyWheelReelStrips.WHEEL;
                        } else {
                            ++nRandReel;
                        }
                    }
                    reels.Add(nRandReel);

                    tsp = new TypedSymbolPosition(-1, nRandReel, -1);
                    wildPositions.Add(tsp);
                }
                return wildPositions;
            }
            return this.pplWildPositions.prizes;
        }

        /// <summary>
        /// Returns true when either bunny cheat is on, or when the math prize list is not empty and
        /// its first entry has the pink-bunny wild type. Only the first prize's type is checked.
        /// </summary>
        private bool ShouldPerformWildBunnyAction() {
            if (this.bWildBunnyCheat || this.bWildBunnyCheatCoversBonus || ((this.pplWildPositions.prizes.Count > 0)
                && (this.pplWildPositions.prizes[0].iType == (int)WILD_TYPES.WILD_PINK_BUNNY))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The cheats apply in any state, but the math-driven path counts only outside free spins
        /// and, as with the bunny check, looks only at the first prize's type.
        /// </summary>
        private bool ShouldPerformMrWorldWildAction() {
            if (this.bMrWorldWildCheat || this.bMrWorldWildCheatCoversBonus || this.bMrWorldWildCheatReelOne || (
                (!this.m_bDoingFreeSpins) && (this.pplWildPositions.prizes.Count > 0)
                && (this.pplWildPositions.prizes[0].iType == (int)WILD_TYPES.WILD_MR_WORLDWIDE))) {
                return true;
            }
            return false;
        }
        #endregion

        #region Gigs
        /// <summary>
        /// Builds one gig reel set and appends it to pListReelSets. DoHandleGigReelLandedEvent
        /// finds a set with pListReelSets.At(reelSetID), so nSetId must equal the index the set
        /// gets in the list. The first SUPER_GIG set built gets an animated reel-back sprite; every
        /// other set, including any later SUPER_GIG set, needs an entry in pDict_ReelFrameTextures
        /// for its gig id.
        /// </summary>
        private void DoGigInitReelset(int nGigId, int nSetIndex, int nSetId, long betPerLine,
            HydraSymbol[] symbols, int[][] paylineShapes, PhantomColor[] paylineColors, int[][] reelProbs) {
            PlayboyDontStopThePartyGigReelSet pNewGigReelSet = new PlayboyDontStopThePartyGigReelSet();
            pNewGigReelSet.AttachHandleReelLandedEventDelegate(this.DoHandleGigReelLandedEvent);
            pNewGigReelSet.SetReelSetID(nSetId);
            pNewGigReelSet.AttachPaylineShapes(paylineShapes);
            pNewGigReelSet.AttachPaylineColors(paylineColors);
            pNewGigReelSet.SetBetPerLine(this.m_iBetPerLine);
            pNewGigReelSet.SetPaylinesBetCount(1);
            // The reel count comes from the first payline shape, while the reels built below come
            // from reelProbs, so paylineShapes must not be empty and the two counts should agree.
            pNewGigReelSet.SetNumberOfReels(paylineShapes[0].Length);
            pNewGigReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(null, null));

            // bSuperGigBigReelHasBeenInitialized is set here and not cleared anywhere in this
            // code, so only one super gig set gets the animated background.
            if ((nGigId == (int)PlayboyGigIds.GIG_SUPER_GIG) && (!bSuperGigBigReelHasBeenInitialized)) {
                PhantomSprite backgroundSprite = new PhantomSprite();
                backgroundSprite.CreateFromAnimatingTileMap(this.pAssetMap_PB.pAEComp_GIGLayout_SuperGigSetReelBack_AECompData);

                pNewGigReelSet.AttachReelFrameSprite(backgroundSprite);
                bSuperGigBigReelHasBeenInitialized = true;
            } else {
                pNewGigReelSet.AttachReelFrameTexture(this.pAssetMap_PB.pDict_ReelFrameTextures[nGigId]);
            }

            pNewGigReelSet.SetReelStopFont(this.assetMap_HydraBase.pFont_BaseText);
            pNewGigReelSet.EvaluatePayoutsInMathModel = true;
            pNewGigReelSet.SetMathModel(this.mathModel as PlayboyDontStopThePartyMathModel);

            int nNumGigReels = reelProbs.Length;
            for (int nReelIndex = 0; nReelIndex < nNumGigReels; ++nReelIndex) {
                // Each reel's screen rect is looked up by gig id, then set index, then reel index,
                // so the coordinate table needs an entry for every reel of every set built.
                int iCoordIndex = this.pDict_GigReelRectCoordIndices[nGigId][nSetIndex][nReelIndex];
                PhantomRect reelRect = this.pAssetMap_PB.pCoords.GetRect(iCoordIndex);
                HydraSlotReelMechanical pNewReel = new HydraSlotReelMechanical(nReelIndex, symbols,
                    reelProbs[nReelIndex], 5, reelRect);
                pNewReel.RandYOffsetForReel = 0;
                pNewReel.bBounceDisabled = true;
                pNewReel.SetUseDirectSymbolSizeOption(true);
                pNewReel.SetReelStopSound(pAssetMap_PB.pSample_spinstop);
                pNewReel.SetDoesAdjustReelStops(true);
                pNewReel.SetAlwaysAdjustReelWhenStopping(true);
                pNewGigReelSet.Add(pNewReel);
            }

            // The set starts inactive and invisible with its reels randomized;
            // DoActivateGigReelset turns it on later.
            pNewGigReelSet.SetIsActive(false);
            pNewGigReelSet.SetIsVisible(false);
            pNewGigReelSet.SetDoBroadcastLineInfo(false);
            pNewGigReelSet.RandomizeReels();
            pNewGigReelSet.Init();
            this.pListReelSets.Add(pNewGigReelSet);
        }

        /// <summary>
        /// The analytics reel-stop set is pushed and the reel count recorded under the set's id
        /// before the set adds its own reel and subreel counts.
        /// </summary>
        private void DoAddAnalyticsToReelSet(HydraReelSet gigSet) {
            this.slotAnalytics.PushNewReelStopSet();
            this.slotAnalytics.InitReelCountAtSetID(gigSet.GetReelSetID(), gigSet.GetNumberOfReels());
            gigSet.InitReelAndSubreelCountForAnalytics(this.slotAnalytics);
        }

        /// <summary>
        /// The activator is kept in reelsetActivators. Without insta-spins it fires from a
        /// HydraTime timer after _fTimeToAppear; with insta-spins the set is activated at once.
        /// </summary>
        private void DoActivateGigReelset(HydraReelSet gigSet, float _fTimeToAppear) {
            ReelsetActivator activator = new ReelsetActivator(gigSet, true);
            this.reelsetActivators.Add(activator);
            if (!bInstaSpinsEnabled) {
                HydraTime.StartTimer(bInstaSpinsEnabled ? 1f : _fTimeToAppear, false, -1, activator.ActivateReelset);
            } else {
                activator.ActivateReelset();
            }
        }

        /// <summary>
        /// Called for each gig reel that lands. If the landed reel shows HUNDRED_PERCENT on ROW_3,
        /// the super gig set listed under reelID + 1 is moved to fixed stops and shown, and with
        /// animations on, the lock and particle sprites for that reel are faded in and started.
        /// Whether or not that happens, the next reel is then told to stop after fGigReelStopDelay,
        /// so each reel's landing is what stops the next one.
        /// </summary>
        private void DoHandleGigReelLandedEvent(int reelSetID, int reelID) {
            HydraReelSet gigSet = this.pListReelSets.At(reelSetID);
            int nextReel = reelID + 1;
            // For a five-reel set, reel 4 landing makes nextReel 5, which equals the reel count,
            // so nothing more is stopped.
            bool bLastReel = nextReel == gigSet.GetNumberOfReels();
            HydraSymbol bottomSymbol = gigSet.GetHydraSymbolImage(reelID, (int)HydraGigReelSet.REEL_ROW.ROW_3);
            float currentTime = PhantomUtil.PhantomGetTimeMS();

            if (bottomSymbol.GetIndex() == (int)PlayboySymbolsGigs.HUNDRED_PERCENT) {
                int nSetId = this.pDict_GigReelsetIds[(int)PlayboyGigIds.GIG_SUPER_GIG][reelID + 1];
                HydraReelSet secondarySet = this.pListReelSets.At(nSetId);
                secondarySet.GetReel((int)SUBREEL_NUMERIC.REEL_1).SetReelPosition(6);
                secondarySet.GetReel((int)SUBREEL_NUMERIC.REEL_2).SetReelPosition(10);
                secondarySet.GetReel((int)SUBREEL_NUMERIC.REEL_3).SetReelPosition(4);
                secondarySet.SetIsVisible(true);

                if (!bInstaSpinsEnabled) {
                    this.pSprites_SuperGigReelLocked[reelID].QueueFade(currentTime, 0.0f, 1.0f, 0.0f);
                    this.pSprites_SuperGigReelLocked[reelID].QueueStartAnimation(currentTime);

                    this.pSprites_SuperGigReelLockedParticles[reelID].QueueFade(currentTime, 0.0f, 1.0f, 0.0f);
                    this.pSprites_SuperGigReelLockedParticles[reelID].QueueStartAnimation(currentTime);

                    // The lock sprite is faded out at the end of its own animation, so it shows
                    // for one play; the particle sprite gets no fade-out here.
                    this.pSprites_SuperGigReelLocked[reelID].QueueFade(currentTime + this.pSprites_SuperGigReelLocked[reelID].
                        GetAnimatingTileMap().GetAnimationDuration(), 1.0f, 0.0f, 0.0f);
                }
            }

            if (!bLastReel) {
                // While the big super gig reel spins, one locked reel is skipped, but never the
                // last reel. For example, with five reels and reel 2 locked, reel 1 landing stops
                // reel 3; with reel 4 locked, reel 3 landing still stops reel 4, because 4 + 1
                // equals the count.
                if (bIsSuperGigBigReelSpinning && this.superGigReelsLocked.Contains(nextReel) && (nextReel + 1) != gigSet.GetNumberOfReels()) {
                    ++nextReel;
                }

                gigSet.StopReel(nextReel, fGigReelStopDelay);
            }
        }

        /// <summary>
        /// Returns a method group as the payout multiplier delegate; any value other than GIG_2X or
        /// GIG_3X, including an unexpected one, gets the 4x delegate.
        /// </summary>
        private HydraReelSet.DelegateGetMultiplierForPayout DoGetMultiplierForGig(int nMultiplier) {
            switch (nMultiplier) {
                case (int)PlayboyGigMultipliers.GIG_2X:
                    return this.DoGet2xMultiplierForGig;

                case (int)PlayboyGigMultipliers.GIG_3X:
                    return this.DoGet3XMultiplierForGig;

                default:
                    return this.DoGet4XMultiplierForGig;
            }
        }

        /*Logic for number of gig reelsets*/
        private int DoGetGigReelsetCountFromGigId(int _gigId) {
            // FOUR, SIX and NINE give 4, 6 and 9 sets, SUPER_GIG_MINI gives 3, and every other id,
            // the super gig included, gives 1.
            switch (_gigId) {
                case (int)PlayboyGigIds.GIG_FOUR_GIG:
                    return 4;
                case (int)PlayboyGigIds.GIG_SIX_GIG:
                    return 6;
                case (int)PlayboyGigIds.GIG_NINE_GIG:
                    return 9;
                case (int)PlayboyGigIds.GIG_SUPER_GIG_MINI:
                    return 3;
                default: // super gig
                    return 1;
            }
        }

        /*Logic for which gig reelsets to use*/
        private int DoGetGigReelsetEnumFromGigId(int _gigId) {
            // The three regular gigs use the BLUE frame entry, and every other id uses PINK.
            switch (_gigId) {
                case (int)PlayboyGigIds.GIG_FOUR_GIG:
                case (int)PlayboyGigIds.GIG_SIX_GIG:
                case (int)PlayboyGigIds.GIG_NINE_GIG:
                    return (int)PlayboyReelFrameColors.BLUE;
                default: // super gigs
                    return (int)PlayboyReelFrameColors.PINK;
            }
        }

        /*Logic for which symbols to use*/
        private HydraSymbol[] DoGetSymbolsFromGigId(int _gigId) {
            // The six and nine gigs share one symbol array, and any id not listed falls through to
            // the super gig symbols.
            switch (_gigId) {
                case (int)PlayboyGigIds.GIG_FOUR_GIG:
                    return this.pSymbolsFourGig;
                case (int)PlayboyGigIds.GIG_SIX_GIG:
                case (int)PlayboyGigIds.GIG_NINE_GIG:
                    return this.pSymbolsSixNineGig;
                case (int)PlayboyGigIds.GIG_SUPER_GIG_MINI:
                    return this.pSymbolsSuperGigMini;
                default: // super gigs
                    return this.pSymbolsSuperGig;
            }
        }

        /*2x*/
        private int DoGet2xMultiplierForGig() {
            // This and the 3x and 4x methods return fixed values and are picked by
            // DoGetMultiplierForGig.
            return (int)PlayboyGigMultipliers.GIG_2X;
        }

        /*3x*/
        private int DoGet3XMultiplierForGig() {
            return (int)PlayboyGigMultipliers.GIG_3X;
        }

        /*4x*/
        private int DoGet4XMultiplierForGig() {
            return (int)PlayboyGigMultipliers.GIG_4X;
        }

        private int DoGetMultiplierForSuperGig() {
            // Unlike the fixed 2x, 3x and 4x delegates, this reads nCurrentSuperGigMultiplier each
            // time it is called, so it returns whatever value the field holds when the payout is
            // evaluated.
            return this.nCurrentSuperGigMultiplier;
        }

        /*Initilize dictionaries in here*/
        private void DoSetupGigReelsetCountDictionary() {
            // Dictionary.Add throws on a key that is already there, so this must run once on a
            // dictionary freshly made by DoCreateGigDataStructures. SUPER_GIG_MINI has no entry
            // here, even though DoGetGigReelsetCountFromGigId handles it.
            this.pDict_GigIdsToGigSetCount.Add((int)PlayboyGigIds.GIG_FOUR_GIG, (int)PlayboyReelCount.FOUR);
            this.pDict_GigIdsToGigSetCount.Add((int)PlayboyGigIds.GIG_SIX_GIG, (int)PlayboyReelCount.SIX);
            this.pDict_GigIdsToGigSetCount.Add((int)PlayboyGigIds.GIG_NINE_GIG, (int)PlayboyReelCount.NINE);
            this.pDict_GigIdsToGigSetCount.Add((int)PlayboyGigIds.GIG_SUPER_GIG, (int)PlayboyReelCount.SUPER_GIG);
        }

        private void DoCreateGigDataStructures() {
            // Every gig lookup table is replaced with a new empty dictionary, which drops anything
            // stored before, so this has to run before any of them is filled, including
            // DoSetupGigReelsetCountDictionary.
            this.pDict_GigReelsetTallySprites = new Dictionary<int, Dictionary<int, PhantomSprite>>();
            this.pDict_GigReelsetMultiplierBackgrounds = new Dictionary<int, Dictionary<int, PhantomSprite>>();
            this.pDict_GigReelsetTallyTexts = new Dictionary<int, Dictionary<int, PhantomSprite>>();
            this.pDict_GigReelsetPaylines = new Dictionary<int, Dictionary<int, PhantomSprite>>();
            this.pDict_GigLandingSprites = new Dictionary<int, PhantomSprite>();
            this.pDict_MultiplierLoopingEndFrame = new Dictionary<int, int>();
            this.pDict_MultiplierEndFrame = new Dictionary<int, int>();
            this.pDict_GigIntroSprites = new Dictionary<int, PhantomSprite>();
            this.pDict_GigIntroSymbolLayers = new Dictionary<int, int[][]>();
            this.pDict_GigIntroMultiplierLayers = new Dictionary<int, int[]>();
            this.pDict_GigIntroSetLayers = new Dictionary<int, int[]>();
            this.pDict_GigIdsToGigSetCount = new Dictionary<int, int>();
            this.pDict_GigReelsetMultiplierValues = new Dictionary<int, Dictionary<int, PhantomSprite>>();
        }
        #endregion
    }
}
