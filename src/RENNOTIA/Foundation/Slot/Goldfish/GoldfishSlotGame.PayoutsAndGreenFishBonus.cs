/*
 * Computes the Goldfish game's special payouts, runs the green fish pick-a-bubble bonus, and
 * builds the blue fish bonus art and sounds. DoPaylinePayouts sends each evaluation to the
 * super-scatter pays, the gold free-spin consolation or the base payline pays. Each of these
 * builds WinningLineInfo entries, adds them and broadcasts them as scatter-pay events. The green
 * fish bonus starts in InitGreenFishBonus and waits in sub-state 6 for HandleGreenFishPick.
 * UpdateGreenFishBonus then steps it through sub-states 7 to 10, pacing each step on pSprTimer's
 * queued dummy actions. m_i64BonusWinAmount collects the bonus win across these steps and is
 * written into the last bonus stack entry at the end; saved winning lines are then reloaded so the
 * bonus line cycles with them.
 */
using System;
using System.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
    public partial class GoldfishSlotGame : OBDERELFiveReelSlotGame
    {

        #region Game Type Specific Graphics Init Code

        #region BLUE_FISH SECTION

        /// <summary>
        /// Builds the blue fish bonus sprites, text sprites and sounds. Every texture and tile map
        /// is cut from jsonData against a 1280x720 reference size, and positions are given as
        /// screen fractions.
        /// </summary>
        private void InitBlueFishBonusGraphics()
        {
            int width = 1280;
            int height = 720;
            pTileMap_BlueFishEnters = new PhantomTileMap(jsonData, "BlueFishAnim_", width, height);
            // The entry animation runs tiles 0 to 91 at 16 frames per second. It starts fully
            // faded, so it stays hidden until a fade is queued on it.
            pSprite_BlueFishEnters = new PhantomSprite(new AnimatingTileMap(pTileMap_BlueFishEnters, pTileMap_BlueFishEnters,
                0, 0, 91, 16.0f,
                true, 0.0f, 65 , 65 ));
            pSprite_BlueFishEnters.SetMidPositionXY(.5f, .45f);
            pSprite_BlueFishEnters.SetFadeLevel(0.0f);

            pTileMap_SuperScaterSpin = new PhantomTileMap(jsonData, "SuperScatterSpin_", width, height);
            pSprite_SuperScaterSpin = new PhantomSprite(pTileMap_SuperScaterSpin);
            pSprite_SuperScaterSpin.SetMidPositionXY(.5f, .4378788f);

            pTileMap_BonusCredits = new PhantomTileMap(jsonData, "BonusCredits_", width, height);
            pSprite_BonusCredits = new PhantomSprite(pTileMap_BonusCredits);
            // The vertical position is shifted by mobileYPixelOffset divided by 660, the same
            // scaling used for the credits text and the green fish positions.
            pSprite_BonusCredits.SetMidPositionXY(.5f, .5f + mobileYPixelOffset / 660);

            pTexture_Awarded = new PhantomTexture(jsonData, "Awarded", width, height);
            pSprite_Awarded = new PhantomSprite(pTexture_Awarded);
            pSprite_Awarded.SetMidPositionXY(.4993421f, .6159091f);
            pSprite_Awarded.SetFadeLevel(0.0f);

            pTexture_BonusComplete = new PhantomTexture(jsonData, "BonusComplete", width, height);
            pSprite_BonusComplete = new PhantomSprite(pTexture_BonusComplete);
            pSprite_BonusComplete.SetMidPositionXY(0.5f, 0.5f);

            pSprite_CreditsWon = new PhantomSprite(string.Empty, pFontBowlDigits);
            pSprite_CreditsWon.SetMidPositionXY(.5f, .45f + mobileYPixelOffset / 660.0f);
            // The credits-won text starts empty and is held to a drawing width of 0.35 of the
            // screen.
            pSprite_CreditsWon.SetDrawWithinWidth(.35f);


            //NOTE: Text for number of freespins is an actual text object here and not a png.
            pSprite_NumberOfSpins = new PhantomSprite(string.Empty, pFontBowlDigits);
            pSprite_NumberOfSpins.SetMidPositionXY(.5f, .25833333f);
            pSprite_NumberOfSpins.SetFadeLevel(0.0f);

            pTexture_Spin = new PhantomTexture(jsonData, "Spin", width, height);
            pSprite_Spin = new PhantomSprite(pTexture_Spin);
            pSprite_Spin.SetMidPositionXY(.5f, .50151515f);
            pSprite_Spin.SetFadeLevel(0.0f);

            pTexture_Spins = new PhantomTexture(jsonData, "Spins", width, height);
            pSprite_Spins = new PhantomSprite(pTexture_Spins);
            pSprite_Spins.SetMidPositionXY(.5f, .50151515f);
            pSprite_Spins.SetFadeLevel(0.0f);
            pTexture_SuperScatterTop = new PhantomTexture(jsonData, "superscattertop", width, height);
            pSprite_SuperScatterTop = new PhantomSprite(pTexture_SuperScatterTop);
            pSprite_SuperScatterTop.SetMidPositionXY(.5f, .07575758f);
            // Starts hidden even though RenderFreeSpinReelPlate draws it on every call.
            pSprite_SuperScatterTop.SetVisible(false);

            pSprBlueFishTimer = new PhantomSprite(string.Empty, pFontCreditMeter);

            pSprBlueFishFadeoutTimer = new PhantomSprite(string.Empty, pFontCreditMeter);

            pSprBlueFishPalleteTimer = new PhantomSprite(string.Empty, pFontCreditMeter);

            pTextMultiplier = new PhantomText(pFontCreditMeter);

            pSprite_TextMultiplier = new PhantomSprite(string.Empty, pFontCreditMeter);
            pSprite_TextMultiplier.SetMidPositionXY(.906f, .81f);

            // All eight sample slots are created before any is loaded, so pSampleSpinMusic needs
            // room for at least eight entries; slot i gets the reel sound named on its line below.
            for (int index = 0; index < 8; index++)
                pSampleSpinMusic[index] = new PhantomSample();
            pSampleSpinMusic[0].LoadSound(bundle, "reel02");
            pSampleSpinMusic[1].LoadSound(bundle, "reel04");
            pSampleSpinMusic[2].LoadSound(bundle, "reel05");
            pSampleSpinMusic[3].LoadSound(bundle, "reel06");
            pSampleSpinMusic[4].LoadSound(bundle, "reel07");
            pSampleSpinMusic[5].LoadSound(bundle, "reel08");
            pSampleSpinMusic[6].LoadSound(bundle, "reel09");
            pSampleSpinMusic[7].LoadSound(bundle, "reel10");
            pSampleSalsaIntro = new PhantomSample();
            pSampleSalsaIntro.LoadSound(bundle, "SALSA_INTRO");

            pSampleSalsaLoop = new PhantomSample();
            pSampleSalsaLoop.LoadSound(bundle, "SALSA_LOOP");

            pSampleSuperScatterSpinSound = new PhantomSample();
            pSampleSuperScatterSpinSound.LoadSound(bundle, "SUPER_SCATTER_SPIN");

        }
        /// <summary>
        /// Draws the blue fish overlays in a fixed order, so later sprites such as the credits-won
        /// text are drawn after the earlier ones.
        /// </summary>
        public void RenderBlueFishBonus()
        {
            pSprite_BlueFishEnters.Draw();
            pSprite_SuperScaterSpin.Draw();
            pSprite_NumberOfSpins.Draw();
            pSprite_Awarded.Draw();
            pSprite_BonusCredits.Draw();
            pSprite_Spin.Draw();
            pSprite_Spins.Draw();
            pSprite_CreditsWon.Draw();
        }
        /// <summary>
        /// Unlike RenderBlueFishBonus, this updates each sprite before drawing it, so queued
        /// actions on the super-scatter banner and the multiplier text advance here.
        /// </summary>
        public void RenderFreeSpinReelPlate()
        {
            pSprite_SuperScatterTop.Update();
            pSprite_SuperScatterTop.Draw();
            pSprite_TextMultiplier.Update();
            pSprite_TextMultiplier.Draw();
        }
        #endregion

        #region BlueFish Bonus State Related Code

        /// <summary>
        /// Picks one payout scheme per evaluation. The blue super-scatter bonus comes first, then
        /// gold free spins, which needs both flags set. Only when neither applies does the base
        /// payline evaluation run.
        /// </summary>
        public override void DoPaylinePayouts()
        {
            if (GetCurrentBonusID() == GOLDFISH_BONUS_BLUE_SUPERSCATTER)
            {
                SetSuperScatterPayout();
            }
            else if (m_bDoingFreeSpins && bGoldFreeSpins)
            {
                SetGoldConsolationPayout();
            }
            else
            {
                base.DoPaylinePayouts();
            }

        }
        /// <summary>
        /// Pays the scatter symbol wherever it lands. The count is clamped to 0 through 5 before
        /// the pay table lookup. The result is multiplied by the total bet and the payline
        /// multiplier for index -1, then by GetMultiplierForPayout and m_iPowerMultiplier. Example:
        /// a table value of 2 at a total bet of 50, with every multiplier at 1, gives 100 credits.
        /// </summary>
        public override void SetScatterPayout()
        {
            WinningLineInfo winningLine = new WinningLineInfo();
            // Counts the visible scatters across all reels.
            int count = this.GetTotalNumberOfSymbolsOnReels(this.GetScatterSymbol());
            if (count < 0)
            {
                count = 0;
            }
            else if (count > 5)
            {
                count = 5;
            }
            long scatterPayout = this.GetSymbolPayout(this.GetScatterSymbol(), count) * this.GetTotalBetAmount(false);

            scatterPayout *= GetMultiplierForPayline(-1);

            // Nothing is added or broadcast when the pay is zero, so a spin with too few scatters
            // leaves the winning lines as they were.
            if (scatterPayout > 0)
            {
                winningLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                winningLine.paylineIndex = -1;
                // The pay is multiplied again here, so creditsWon includes the payline, payout and
                // power multipliers.
                winningLine.creditsWon = scatterPayout * this.GetMultiplierForPayout() * m_iPowerMultiplier;
                winningLine.winningSymbolCount = count;
                winningLine.ClearWinningSymbols();
                winningLine.AddWinningSymbol(this.GetScatterSymbol());

                winningLine.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);

                for (int reel = 0; reel < m_iNumberOfReels; reel++)
                {
                    // Rows are numbered from 1 to the row count here, not from 0. Every visible
                    // scatter is marked for highlighting.
                    for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++)
                    {
                        if (this.GetSymbolImageIndex(reel, row) == this.GetScatterSymbol())
                        {
                            winningLine.AddSymbolOfInterest(reel, row);
                        }
                    }
                }
                winningLine.text = GetScatterPaidText(winningLine.creditsWon);

                this.AddWinningLine(winningLine);

                // The broadcast carries the clamped count and the final credits, and is sent after
                // the line has been added.
                SlotEventDispatcher.Broadcast(new SlotEventScatterPay(count, m_bDoingFreeSpins, winningLine.creditsWon));
            }
        }

        /// <summary>
        /// Runs the normal payline evaluation first so its result can be checked. If the gold free
        /// spin paid less than 1 credit and fewer than 3 bonus symbols show, the base lines are
        /// dropped and replaced by one consolation line. bGoldGotConsolation records the outcome
        /// and is set to false on every other call.
        /// </summary>
        public void SetGoldConsolationPayout()
        {
            base.DoPaylinePayouts();
            // The bonus-symbol check keeps the consolation from replacing a spin that lands 3 or
            // more bonus symbols.
            if (m_bDoingFreeSpins && bGoldFreeSpins && this.GetTotalWinAmount() < 1 && this.GetTotalNumberOfSymbolsOnReels(this.GetBonusSymbol()) < 3)
            {
                // Clearing removes the base lines, which paid under 1 credit, so only the
                // consolation line remains.
                this.ClearWinningLines();
                WinningLineInfo winningLine = new WinningLineInfo();
                winningLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                winningLine.paylineIndex = -1;
                winningLine.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
                // The consolation is counted in bet-per-line units: for example,
                // iGoldFishConsolationPrize of 5 at 20 per line pays 100.
                winningLine.creditsWon = GetGoldFishConsolationPrize();
                winningLine.winningSymbolCount = 0;
                winningLine.ClearWinningSymbols();
                winningLine.text = "Consolation Prize: " + PhantomSlotUtil.GetCreditsString(winningLine.creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100L, m_iBetPerLine);
                this.AddWinningLine(winningLine);
                // A symbol count of 0 marks this event as the consolation rather than a scatter
                // hit.
                SlotEventDispatcher.Broadcast(new SlotEventScatterPay(0, m_bDoingFreeSpins, winningLine.creditsWon));

                bGoldGotConsolation = true;
            }
            else
            {
                bGoldGotConsolation = false;
            }
        }

        /// <summary>
        /// Pays every symbol index from 0 to 9 as a scatter during the blue super-scatter bonus.
        /// For each index on the reels, it counts how many reels carry that symbol, with wilds
        /// allowed to stand in. That reel count is looked up in the pay table and multiplied by bet
        /// per line. Each paying index becomes its own line, so several symbols can pay on one
        /// spin. If none pays and fewer than 3 bonus symbols show, a blue fish consolation line is
        /// added instead.
        /// </summary>
        public void SetSuperScatterPayout()
        {
            bool paylinePaid = false;
            int pCol;
            int matchingReels = 0;
            long symbolPayout;

            // reel here is the symbol index being tested, not a reel position; paylineColumn and
            // winningReel walk the actual reels.
            for (int reel = 0; reel < 10; reel++)
            {
                WinningLineInfo winningLine = new WinningLineInfo();
                matchingReels = 0;
                // A symbol absent from every reel is skipped without a line.
                if (this.GetTotalNumberOfSymbolsOnReels(reel) == 0)
                {
                    // no matching symbols for this symbol, continue on
                    continue;
                }
                else
                {
                    // there are matching symbols in at least 1 payline, so 
                    // count total matching symbols and find payout.
                    for (int paylineColumn = 0; paylineColumn < m_iNumberOfReels; paylineColumn++)
                    {
                        // Passing true lets a reel count when it holds the symbol or a wild,
                        // unlike the wild-excluding call below. Example: the symbol on reels 0 and
                        // 2 with a wild on reel 1 gives matchingReels of 3.
                        if (this.GetNumberOfSymbolsOnReel(paylineColumn, reel, true) > 0)
                        {
                            matchingReels++;
                        }
                    }
                    // This uses bet per line, whereas SetScatterPayout uses the total bet.
                    symbolPayout = this.GetSymbolPayout(reel, matchingReels) * m_iBetPerLine;
                    if (symbolPayout > 0)
                    {
                        paylinePaid = true;
                        winningLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                        winningLine.paylineIndex = -1;
                        winningLine.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
                        winningLine.creditsWon = symbolPayout * this.GetMultiplierForPayout() * m_iPowerMultiplier;
                        winningLine.winningSymbolCount = matchingReels;
                        winningLine.ClearWinningSymbols();
                        winningLine.AddWinningSymbol(reel);
                        // Highlighting prefers the real symbol on each reel. A reel without it but
                        // with a wild has its wilds highlighted instead, so reels that matched
                        // only through a wild still light up.
                        for (int winningReel = 0; winningReel < m_iNumberOfReels; winningReel++)
                        {
                            if (this.GetNumberOfSymbolsOnReel(winningReel, reel, false) > 0) //Doesn't count wild as one  of the Symbol.
                            {
                                for (pCol = 1; pCol <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); pCol++)
                                {
                                    if (this.GetSymbolImageIndex(winningReel, pCol) == reel)
                                    {
                                        winningLine.AddSymbolOfInterest(winningReel, pCol);
                                    }
                                }
                            }
                            else if (this.GetNumberOfSymbolsOnReel(winningReel, this.GetWildSymbol(), true) > 0)
                            {
                                for (pCol = 1; pCol <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); pCol++)
                                {
                                    if (this.GetSymbolImageIndex(winningReel, pCol) == this.GetWildSymbol())
                                    {
                                        winningLine.AddSymbolOfInterest(winningReel, pCol);
                                    }
                                }
                            }
                        }
                        winningLine.text = "Scatter Pay " + PhantomSlotUtil.GetCreditsString(winningLine.creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100L, m_iBetPerLine);
                        this.AddWinningLine(winningLine);
                        SlotEventDispatcher.Broadcast(new SlotEventScatterPay(matchingReels, m_bDoingFreeSpins, winningLine.creditsWon));
                    }
                }
            }
            // paylinePaid stays false only when no symbol index produced a positive payout.
            if (!paylinePaid && (this.GetTotalNumberOfSymbolsOnReels(this.GetBonusSymbol()) < 3))
            {
                WinningLineInfo winningLine = new WinningLineInfo();
                winningLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                winningLine.paylineIndex = -1;
                winningLine.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
                winningLine.creditsWon = GetBlueFishConsolationPrize();
                winningLine.winningSymbolCount = 0;
                winningLine.ClearWinningSymbols();
                winningLine.text = "Consolation Prize: " + PhantomSlotUtil.GetCreditsString(winningLine.creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100L, m_iBetPerLine);
                this.AddWinningLine(winningLine);
                SlotEventDispatcher.Broadcast(new SlotEventScatterPay(matchingReels, m_bDoingFreeSpins, winningLine.creditsWon));
            }
        }

        /// <summary>
        /// Scales iGoldFishConsolationPrize by bet per line and casts the product to long.
        /// </summary>
        private long GetGoldFishConsolationPrize()
        {
            return (long)(iGoldFishConsolationPrize * m_iBetPerLine);
        }

        /// <summary>
        /// Same scaling for the blue fish consolation amount.
        /// </summary>
        private long GetBlueFishConsolationPrize()
        {
            return (long)(iBlueFishConsolationPrize * m_iBetPerLine);
        }

        /// <summary>
        /// Returns true only when the payline's symbol matches symbolType on every reel, checked
        /// left to right from reel 0. The loop stops at the first mismatch, and a negative
        /// paylineIndex stops it at once. Example: on five reels, matches on reels 0 to 3 and a
        /// miss on reel 4 give a count of 4 and false.
        /// </summary>
        public bool DoesPaylineContainMaxWinningSymbolsOfType(int symbolType, int paylineIndex)
        {
            int pCol;

            int winningSymbolCount = 0;
            for (pCol = 0; pCol < m_iNumberOfReels; pCol++)
            {
                // GetRowForReel gives the row that this payline shape crosses on each reel.
                if (paylineIndex >= 0 && GetSymbolImageIndex(pCol, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(pCol)) == symbolType)
                {
                    winningSymbolCount++;
                }
                else
                {
                    break;
                }
            }

            return winningSymbolCount == m_iNumberOfReels;
        }

        #endregion

        #region GreenFish Bonus State Related Code

        #region Input

        /// <summary>
        /// Handles the bubble pick and acts only in sub-state 6, which it moves to 7. It first
        /// places the award-all sprites over whichever of the nine bubbles holds the award-all
        /// value. It then finds the clicked bubble (in insta-spin mode, the bubble whose index
        /// equals e.eventID) and records its index. A normal prize is scaled and added to
        /// m_i64BonusWinAmount at once; for award-all, the total is added later in sub-state 7 of
        /// UpdateGreenFishBonus.
        /// </summary>
        public void HandleGreenFishPick(ButtonEvent e)
        {
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            // warpTime is the length of the pop animation at 16 frames per second. With idle frame
            // 3 and end frame 20 from InitGreenFishBonusCoords it is 18 frames, or 1125 ms, and
            // pSprTimer waits this long before sub-state 7 goes on.
            float warpTime = (iGreenFishBubblePopEndFrame - iGreenFishBubblePopIdleFrame + 1) * 1000.0f / 16.0f;

            int n = 0;

            long c = 0;
            if (m_iGreenBonusSubGameState == 6)
            {
                // The state moves on before the button search, so it becomes 7 on this call even
                // if no bubble matches.
                m_iGreenBonusSubGameState = 7;

                for (n = 0; n < 9; n++)
                {
                    if (mathModel.GetGreenFishBonusPrizeValueAt(n) == mathModel.GetGreenFishBonusAwardAll())
                    {
                        // Bubble coordinates start at entry 8 of pList_SharedBonusCoords, so
                        // bubble n uses entry 8 + n.
                        pSpr_GreenFishAwardAll.SetMidPosition(pList_SharedBonusCoords[8 + n].Center());
                        pSpr_GreenFishAwardAllGray.SetMidPosition(pList_SharedBonusCoords[8 + n].Center());

                    }

                }

                for (n = 0; n < 9; n++)
                {
                    if (pButton_GreenFishButton[n].WasClicked() || (bInstaSpinsEnabled && e.eventID == n))
                    {
                        iIndexHoldingSelectedPrize = n;
                        c = mathModel.GetGreenFishBonusPrizeValueAt(n);

                        if (!bInstaSpinsEnabled)
                        {
                            pSpr_GreenFishBubblePop[n].QueueTileMapAnimation(currentTime, iGreenFishBubblePopIdleFrame, iGreenFishBubblePopEndFrame, 16.0f);
                            pSprTimer.QueueDummyAction(currentTime, warpTime);

                            // The pop sound plays 9 frames into the animation, 562.5 ms at 16
                            // frames per second.
                            int noOfFramesTillBubbleAppears = 9;

                            float msWhenBubbleAppears = noOfFramesTillBubbleAppears * 1000.0f / 16.0f;
                            pSpr_GreenFishBubblePop[n].QueuePlaySound(currentTime + (float)msWhenBubbleAppears, pSample_BubblePop);
                        }
                        if (c != mathModel.GetGreenFishBonusAwardAll())
                        {
                            // Prize values are stored in bet-per-line units: for example, 4 at 25
                            // per line adds 100 to the bonus win.
                            c = c * m_iBetPerLine;
                            this.m_i64BonusWinAmount += c;

                            if (!bInstaSpinsEnabled)
                            {
                                pSpr_GreenFishAwardFont[n].SetText(PhantomSlotUtil.GetCreditsString(c, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100L, m_iBetPerLine));
                                pSpr_GreenFishAwardFont[n].SetScale(0.0f);
                                // The prize text fades and scales in over 150 ms, starting halfway
                                // through the pop, which is 562.5 ms with the default frames.
                                pSpr_GreenFishAwardFont[n].QueueFade(currentTime + warpTime / 2.0f, 0.0f, 1.0f, 150.0f);
                                pSpr_GreenFishAwardFont[n].QueueScale(currentTime + warpTime / 2.0f, 0.0f, 1.0f, 150.0f);
                            }
                        }
                        else if (!bInstaSpinsEnabled)
                        {
                            pSpr_GreenFishAwardAll.SetScale(0.0f);
                            // The award-all graphic starts fading in 150 ms before the pop ends,
                            // so it is fully shown when the animation finishes.
                            pSpr_GreenFishAwardAll.QueueFade(currentTime + warpTime - 150.0f, 0.0f, 1.0f, 150.0f);
                            pSpr_GreenFishAwardAll.QueueScale(currentTime + warpTime - 150.0f, 0.0f, 1.0f, 150.0f);
                        }

                        if (!bInstaSpinsEnabled)
                        {
                            pSprPickABubble.QueueFade(currentTime, 1.0f, 0.0f, 250.0f);
                            // pPalette_GreenFishGame, switched on when sub-state 6 begins, is
                            // switched off and hidden once a bubble is chosen.
                            pPalette_GreenFishGame.SetActive(false);
                            pPalette_GreenFishGame.SetVisible(false);
                        }
                        // Only the first matching bubble is taken.
                        break;
                    }
                }
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Starts the green fish bonus. It shuffles the nine prizes and, in cheat builds outside
        /// insta-spin mode, then calls InitGreenFishBonusPrizeValues. It then enters sub-state 4.
        /// With animation, it queues the entry sequence on pSpr_GreenFishEnters, and
        /// UpdateGreenFishBonus waits for those actions before going on. In insta-spin mode it
        /// jumps straight to sub-state 6 and picks a random bubble.
        /// </summary>
        private void InitGreenFishBonus()
        {
            float currentTime = PhantomUtil.PhantomGetTimeMS();
            mathModel.ShuffleGreenFishPrizeValues();

            if (PhantomGame.CONFIG_IsCheatingEnabled && !bInstaSpinsEnabled)
            {
                mathModel.InitGreenFishBonusPrizeValues();
            }

            m_iGreenBonusSubGameState = 4;

            float frameRate = 16.0f;

            if (!bInstaSpinsEnabled)
            {
                pSpr_GreenFishEnters.SetFadeLevel(1.0f);
                pSpr_GreenFishEnters.SetCurrentTile(0);
                // Entry tiles 0 to 52 play at 16 frames per second; the timings below are counted
                // in frames at this same rate.
                pSpr_GreenFishEnters.QueueTileMapAnimation(currentTime, 0, 52, frameRate);
                pSpr_GreenFishEnters.QueueFadeOutSound(currentTime, 0.0f, pSample_TimpRoll, false);
                pSpr_GreenFishEnters.QueuePlaySound(currentTime, pSample_FishDive);

                int noOfFramesTillBubbleTriggered = 4;

                // Bubbles drop 4 frames in, 250 ms after the start.
                float msWhenBubbleAppears = noOfFramesTillBubbleTriggered * 1000.0f / frameRate;

                AnimateDropBubbles(currentTime + msWhenBubbleAppears, pList_SharedBonusCoords[2].Center());

                int keyFrameWhenEnterIntroStarts = 10;

                // The intro sound starts 10 frames in, at 625 ms. The looping music follows 1724
                // ms later, 2349 ms after the start.
                float msWhenIntroStarts = keyFrameWhenEnterIntroStarts * 1000.0f / frameRate;

                //Play the intro.
                currentTime = currentTime + msWhenIntroStarts;

                pSpr_GreenFishEnters.QueuePlaySound(currentTime, pSample_RedGreenIntro);

                currentTime = currentTime + 1724.0f;

                pSpr_GreenFishEnters.QueuePlaySound(currentTime, pSample_RedGreenMusic, true);

            }
            else
            {

                ButtonEvent eventBtn = new ButtonEvent();
                // Range with int arguments excludes the upper bound, so eventID is 0 through 8,
                // one of the nine bubbles.
                eventBtn.eventID = UnityEngine.Random.Range(0, 9);

                // Sub-state 6 is set first because HandleGreenFishPick does nothing in any other
                // state.
                m_iGreenBonusSubGameState = 6;

                HandleGreenFishPick(eventBtn);
            }
        }
        #endregion

        #region update 
        /// <summary>
        /// Advances every green fish sprite once per frame so their queued fades, moves and
        /// animations go forward; UpdateGreenFishBonus calls it before checking any state.
        /// </summary>
        private void UpdateGreenFishBonusSprites()
        {

            pPalette_GreenFishGame.Update();

            pSpr_GreenFishEnters.Update();
            pSpr_GreenFishIdles.Update();
            pSpr_GreenFishBonusCreditsAwarded.Update();
            pSpr_GreenFishBonusCreditsFont.Update();
            pSpr_GreenFishAwardAll.Update();
            pSpr_GreenFishAwardAllGray.Update();

            for (int l = 0; l < 9; l++)
            {
                pSpr_GreenFishBubblePop[l].Update();
                pSpr_GreenFishAwardFont[l].Update();
                pSpr_GreenFishAwardFontGray[l].Update();

            }

        }

        #endregion 

        #region Graphics and Timing

        /// <summary>
        /// Brings the nine bubbles in one after another. Each pass draws a new random gap of 25 to
        /// 75 ms and, after the first bubble, adds it to fTime, so fade-in times add up. Each
        /// bubble's animation to the idle frame is delayed further by t times that gap. Example:
        /// with 50 ms gaps, bubble 2 appears at fTime+100 and starts animating at fTime+200.
        /// </summary>
        private void AnimateGreenFishBubblesComingIntoFishBowl(float fTime)
        {
            {
                for (int t = 0; t < 9; t++)
                {
                    float randomnessBetweenTheBubbles = UnityEngine.Random.Range(25.0f, 75.0f);

                    if (t != 0)
                    {
                        fTime = fTime + randomnessBetweenTheBubbles;
                    }


                    pSpr_GreenFishBubblePop[t].SetFadeLevel(0.0f);
                    pSpr_GreenFishBubblePop[t].SetCurrentTile(0);

                    // A zero-duration fade shows the bubble at once at that time.
                    pSpr_GreenFishBubblePop[t].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                    pSpr_GreenFishBubblePop[t].QueueTileMapAnimation(fTime + (t * randomnessBetweenTheBubbles), iGreenFishBubblePopStartFrame, iGreenFishBubblePopIdleFrame, 16.0f);

                }
            }
        }


        /// <summary>
        /// Only hides the idle fish; the other bonus sprites are faded out during the sub-state
        /// steps.
        /// </summary>
        private void ResetGreenFishBonusGraphics()
        {
            pSpr_GreenFishIdles.SetFadeLevel(0.0f);
        }

        /// <summary>
        /// Plays the credits-awarded animation (tiles 0 to 11) with the cymbal roll at fTime and
        /// fades the bonus music out over 3000 ms. The total bonus win text is shown 750 ms later.
        /// It reads m_i64BonusWinAmount, so it must run after all prizes, award-all included, have
        /// been added.
        /// </summary>
        private void AnimateGreenFishAward(float fTime)
        {
            pSpr_GreenFishBonusCreditsAwarded.SetFadeLevel(0.0f);
            pSpr_GreenFishBonusCreditsAwarded.SetCurrentTile(0);

            pSpr_GreenFishBonusCreditsAwarded.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
            pSpr_GreenFishBonusCreditsAwarded.QueueTileMapAnimation(fTime, 0, 11, 16.0f);
            pSpr_GreenFishBonusCreditsAwarded.QueuePlaySound(fTime, pSample_CymRoll);

            pSpr_GreenFishIdles.QueueFadeOutSound(fTime, 3000.0f, pSample_RedGreenMusic, false);

            float msForSoundToStart = 750.0f;
            fTime += (msForSoundToStart);

            pSpr_GreenFishBonusCreditsFont.SetText(PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100L, m_iBetPerLine));
            pSpr_GreenFishBonusCreditsFont.SetFadeLevel(0.0f);
            pSpr_GreenFishBonusCreditsFont.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
        }

        /// <summary>
        /// Moves the pick-a-bubble sprite to pPoint, brings it to full level with a zero-length
        /// fade from its current level, and plays tiles 0 to 9.
        /// </summary>
        private void AnimatePickABubbleGraphic(float fTime, PhantomPoint pPoint)
        {
            pSprPickABubble.SetCurrentTile(0);
            pSprPickABubble.QueueFadeFromCurrent(fTime, 1.0f, 0.0f);
            pSprPickABubble.SetMidPosition(pPoint);
            pSprPickABubble.QueueTileMapAnimation(fTime, 0, 9, 16.0f);
        }

        #endregion


        #region Main Update

        /// <summary>
        /// Steps the green fish bonus once per frame. Each sub-state waits for queued actions to
        /// finish, the entry animation in 4 and pSprTimer otherwise, then moves on. Sub-state 4
        /// shows the idle fish and bubbles, 5 enables picking, and 6 waits for HandleGreenFishPick.
        /// Then 7 reveals the other bubbles, 8 fades them and shows the award, 9 moves the bowl off
        /// screen, and 10 pays out and returns to 0.
        /// </summary>
        private void UpdateGreenFishBonus()
        {
            UpdateGreenFishBonusSprites();

            float currentTime = PhantomUtil.PhantomGetTimeMS();

            if (m_iGreenBonusSubGameState == 4)
            {
                if (pSpr_GreenFishEnters.ActionsComplete())
                {
                    m_iGreenBonusSubGameState = 5;

                    if (!bInstaSpinsEnabled)
                    {
                        pSpr_GreenFishEnters.SetFadeLevel(0.0f);
                        pSpr_GreenFishIdles.SetFadeLevel(1.0f);
                        pSpr_GreenFishIdles.SetMidPosition(pPoint_GreenFishStartIdlePosition);
                        pSpr_GreenFishIdles.QueueStartAnimation(currentTime);
                        // Pick the bubbles animation.
                        AnimatePickABubbleGraphic(currentTime, pList_SharedBonusCoords[5].Center());
                        AnimateGreenFishBubblesComingIntoFishBowl(currentTime);

                        // The 2000 ms timer gives the bubbles time to arrive before picks are
                        // allowed.
                        pSprTimer.QueueDummyAction(currentTime, 2000.0f);
                    }
                }
            }
            else if (m_iGreenBonusSubGameState == 5)
            {
                if (pSprTimer.ActionsComplete())
                {
                    m_iGreenBonusSubGameState = 6;
                    pPalette_GreenFishGame.SetActive(true);
                    pPalette_GreenFishGame.SetVisible(true);
                    pPalette_GreenFishGame.Update();
                }
            }
            else if (m_iGreenBonusSubGameState == 7)
            {
                if (pSprTimer.ActionsComplete())
                {
                    m_iGreenBonusSubGameState = 8;
                    // Despite its name, this holds the prize value of the picked bubble, which
                    // decides whether the other bubbles pay.
                    int iIndexOfLastSelection = mathModel.GetGreenFishBonusPrizeValueAt(iIndexHoldingSelectedPrize);

                    for (int a = 0; a < 9; a++)
                    {
                        int prizeValueAtIndex = mathModel.GetGreenFishBonusPrizeValueAt(a);

                        if (a != iIndexHoldingSelectedPrize)
                        {
                            if (prizeValueAtIndex != mathModel.GetGreenFishBonusAwardAll())
                            {
                                // Only an award-all pick pays the other bubbles, each adding its
                                // own value times bet per line.
                                if (iIndexOfLastSelection == mathModel.GetGreenFishBonusAwardAll())
                                {
                                    m_i64BonusWinAmount += (prizeValueAtIndex * m_iBetPerLine);

                                    if (!bInstaSpinsEnabled)
                                    {

                                        // The picked bubble already popped in HandleGreenFishPick;
                                        // each remaining paying bubble pops the same way, with the
                                        // pop sound 562.5 ms in.
                                        pSpr_GreenFishBubblePop[a].QueueTileMapAnimation(currentTime, iGreenFishBubblePopIdleFrame, iGreenFishBubblePopEndFrame, 16.0f);

                                        int noOfFramesTillBubbleAppears = 9;

                                        float msWhenBubbleAppears = noOfFramesTillBubbleAppears * 1000.0f / 16.0f;

                                        pSpr_GreenFishBubblePop[a].QueuePlaySound(currentTime + (float)msWhenBubbleAppears, pSample_BubblePop);

                                        float warpTime = (iGreenFishBubblePopEndFrame - iGreenFishBubblePopIdleFrame + 1) * 1000.0f / 16.0f;

                                        pSprTimer.QueueDummyAction(currentTime, warpTime);

                                        pSpr_GreenFishAwardFont[a].SetText(PhantomSlotUtil.GetCreditsString(prizeValueAtIndex * m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100L, m_iBetPerLine));
                                        pSpr_GreenFishAwardFont[a].SetScale(0.0f);
                                        pSpr_GreenFishAwardFont[a].QueueFade(currentTime + warpTime / 2.0f, 0.0f, 1.0f, 150.0f);
                                        pSpr_GreenFishAwardFont[a].QueueScale(currentTime + warpTime / 2.0f, 0.0f, 1.0f, 150.0f);

                                        // Each further award-all reveal starts 500 ms after the
                                        // previous one, and timers queued later use this advanced
                                        // time.
                                        currentTime += 500.0f;
                                    }
                                }
                                else if (!bInstaSpinsEnabled)
                                {
                                    // Without award-all, the unpicked prizes are shown in gray all
                                    // at once and nothing is added.
                                    pSpr_GreenFishAwardFontGray[a].SetText(PhantomSlotUtil.GetCreditsString(prizeValueAtIndex * m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100L, m_iBetPerLine));
                                    pSpr_GreenFishAwardFontGray[a].SetScale(0.0f);
                                    pSpr_GreenFishAwardFontGray[a].QueueFade(currentTime, 0.0f, 1.0f, 150.0f);
                                    pSpr_GreenFishAwardFontGray[a].QueueScale(currentTime, 0.0f, 1.0f, 150.0f);
                                }
                            }
                            else
                            {
                                // An award-all bubble that was not chosen is shown in gray; if the
                                // pick itself was award-all, it is skipped.
                                if (iIndexOfLastSelection == mathModel.GetGreenFishBonusAwardAll())
                                {
                                    continue;
                                }
                                if (!bInstaSpinsEnabled)
                                {
                                    pSpr_GreenFishAwardAllGray.SetScale(0.0f);
                                    pSpr_GreenFishAwardAllGray.QueueFade(currentTime, 0.0f, 1.0f, 150.0f);
                                    pSpr_GreenFishAwardAllGray.QueueScale(currentTime, 0.0f, 1.0f, 150.0f);
                                }
                            }
                        }
                    }

                    if (!bInstaSpinsEnabled)
                    {
                        // The 3000 ms pause keeps the revealed prizes on screen before sub-state 8
                        // fades them.
                        pSprTimer.QueueDummyAction(currentTime, 3000.0f);
                    }
                    else
                    {
                        // In insta-spin mode the bonus ends here, skipping sub-states 8 to 10, and
                        // CheckPayoutStatus runs without the payline cycling of sub-state 10.
                        m_iGreenBonusSubGameState = 0;

                        ResetGreenFishBonusGraphics();
                        ResetInfoTexts();

                        CheckPayoutStatus();
                        return;
                    }
                }
            }
            else if (m_iGreenBonusSubGameState == 8)
            {
                if (pSprTimer.ActionsComplete())
                {
                    m_iGreenBonusSubGameState = 9;
                    for (int c = 0; c < 9; c++)
                    {
                        // All prize graphics fade out over 250 ms, and the award animation starts
                        // once that fade is done.
                        pSpr_GreenFishBubblePop[c].QueueFadeFromCurrent(currentTime, 0.0f, 250.0f);
                        pSpr_GreenFishAwardFont[c].QueueFadeFromCurrent(currentTime, 0.0f, 250.0f);
                        pSpr_GreenFishAwardFontGray[c].QueueFadeFromCurrent(currentTime, 0.0f, 250.0f);
                    }
                    pSpr_GreenFishAwardAll.QueueFadeFromCurrent(currentTime, 0.0f, 250.0f);
                    pSpr_GreenFishAwardAllGray.QueueFadeFromCurrent(currentTime, 0.0f, 250.0f);

                    currentTime += 250.0f;

                    AnimateGreenFishAward(currentTime);

                    // The 2000 ms timer keeps the award on screen before sub-state 9.
                    pSprTimer.QueueDummyAction(currentTime, 2000.0f);
                }
            }
            else if (m_iGreenBonusSubGameState == 9)
            {
                if (pSprTimer.ActionsComplete())
                {
                    m_iGreenBonusSubGameState = 10;

                    pSpr_GreenFishBonusCreditsFont.SetFadeLevel(0.0f);
                    pSpr_GreenFishBonusCreditsAwarded.SetFadeLevel(0.0f);
                    pSpr_GreenFishBonusCreditsAwarded.SetCurrentTile(0);

                    // The idle fish slides from the centre to x = -0.5 over 1000 ms, starting at
                    // the same time as MoveFishBowlOffScreen.
                    MoveFishBowlOffScreen(currentTime);

                    pSpr_GreenFishIdles.QueueMove(currentTime, pPoint_GreenFishStartIdlePosition, pPoint_GreenFishOffScreenIdlePosition, 1000.0f);

                    pSprTimer.QueueDummyAction(currentTime, 1000.0f);
                }
            }
            else if (m_iGreenBonusSubGameState == 10)
            {
                if (pSprTimer.ActionsComplete())
                {
                    m_iGreenBonusSubGameState = 0;

                    ResetGreenFishBonusGraphics();
                    ResetInfoTexts();

                    // The bonus total is written into the line of the last m_CurrentBonusStack
                    // entry before CheckPayoutStatus runs, and that same line is then added to the
                    // cycling paylines.
                    m_CurrentBonusStack.Last().line.creditsWon = this.m_i64BonusWinAmount;
                    WinningLineInfo lastPayline = m_CurrentBonusStack.Last().line;

                    CheckPayoutStatus();

                    //cycle one more time, but with the bonus win amount as the last win..
                    if (!bInstaSpinsEnabled)
                    {
                        SetPaylinesToCycle(lastPayline);
                    }
                }
            }
        }



        #endregion

        #region SavingWinLines
        /// <summary>
        /// Appends the current winning lines to the base-game or free-spin saved list, chosen by
        /// m_bDoingFreeSpins. The list grows rather than being replaced, so repeated calls add up.
        /// </summary>
        public void SaveWinningLines()
        {
            int index2 = 0;
            for (index2 = 0; index2 < this.currentWinningLines.Size(); index2++)
            {
                if (!this.m_bDoingFreeSpins)
                {
                    this.pListSavedWinningLines.Add(this.currentWinningLines[index2]);
                }
                else
                {
                    this.pListFSSavedWinningLines.Add(this.currentWinningLines[index2]);
                }

            }
        }

        /// <summary>
        /// Adds one line to the same list that SaveWinningLines would choose.
        /// </summary>
        private void AddLineToSavedLines(WinningLineInfo newLine)
        {

            if (!this.m_bDoingFreeSpins)
            {
                this.pListSavedWinningLines.Add(newLine);
            }
            else
            {
                this.pListFSSavedWinningLines.Add(newLine);
            }
        }

        /// <summary>
        /// Replaces the current winning lines with the saved list that matches the free-spin flag
        /// and restarts cycling at index 0. The flag must match the one used when saving, or the
        /// other list is loaded.
        /// </summary>
        public void LoadSavedWinningLines()
        {
            int index2 = 0;
            this.currentWinningLines.Clear();
            this.m_iCurrentWinningLineIndex = 0;
            if (!this.m_bDoingFreeSpins)
            {
                for (index2 = 0; index2 < this.pListSavedWinningLines.Size(); index2++)
                {
                    this.currentWinningLines.Add(this.pListSavedWinningLines[index2]);
                }
            }
            else
            {
                for (index2 = 0; index2 < this.pListFSSavedWinningLines.Size(); index2++)
                {
                    this.currentWinningLines.Add(this.pListFSSavedWinningLines[index2]);
                }
            }
        }

        #endregion

        #region payline Related Code


        /// <summary>
        /// Switches the game to showing payouts with the saved lines plus the bonus line added
        /// last; does nothing in insta-spin mode.
        /// </summary>
        private void SetPaylinesToCycle(WinningLineInfo bonusPayline)
        {
            if (!bInstaSpinsEnabled)
            {
                this.m_eGameState = GameStates.SHOWING_PAYOUTS;
                LoadSavedWinningLines();
                this.currentWinningLines.Add(bonusPayline);
            }

        }
        #endregion

        #region Part of Update


        /// <summary>
        /// Hides the bonus-triggered banner at once and, with animation, fades the info text chosen
        /// by iInfoTextSpriteTracker back in over 250 ms.
        /// </summary>
        private void ResetInfoTexts()
        {
            float currentTime = PhantomUtil.PhantomGetTimeMS();

            pSprFishBonusTriggeredBanner.SetFadeLevel(0.0f);

            if (!bInstaSpinsEnabled)
                pSprInfoTexts[iInfoTextSpriteTracker].QueueFade(currentTime, 0.0f, 1.0f, 250.0f);


        }

        #endregion
        #region Green Fish Bonus Animation Init

        /// <summary>
        /// Sets the green fish positions and bubble frames. The off-screen point differs only in x,
        /// so the move in sub-state 9 is purely sideways. Bubble frames 0 to 3 are the arrival and
        /// 3 to 20 the pop, which gives the 1125 ms warpTime.
        /// </summary>
        private void InitGreenFishBonusCoords()
        {
            pPoint_GreenFishStartIdlePosition = new PhantomPoint(0.5f, 0.5f + mobileYPixelOffset / 660.0f);
            pPoint_GreenFishOffScreenIdlePosition = new PhantomPoint(-0.5f, 0.5f + mobileYPixelOffset / 660.0f);
            pPoint_GreenFishEntersPosition = new PhantomPoint(0.5f, 0.5f + mobileYPixelOffset / 660.0f);

            iGreenFishBubblePopStartFrame = 0;
            iGreenFishBubblePopIdleFrame = 3;
            iGreenFishBubblePopEndFrame = 20;

        }

        private void InitGreenFishBonusTextures()
        {
            int width = 1280;
            int height = 720;

            pTexture_StaticBubbleGlow = new PhantomTexture(jsonData, "BubbleGlowForFading", width, height);
            pTexture_AwardAll = new PhantomTexture(jsonData, "awardall", width, height);
            pTexture_AwardAllGray = new PhantomTexture(jsonData, "awardallgrey", width, height);

        }

        private void InitGreenFishBonusTileMaps()
        {
            int width = 1280;
            int height = 720;
            pTileMap_GreenFishEnters = new PhantomTileMap(jsonData, "GreenFishEnters_", width, height);
            pTileMap_GreenFishIdles = new PhantomTileMap(jsonData, "GreenFishIdleLoop_", width, height);
            pTileMap_GreenFishBubblePop = new PhantomTileMap(jsonData, "GreenBubblePop_", width, height);
            // Uses the same BonusCredits_ prefix as the blue fish bonus credits tile map.
            pTileMap_GreenFishBonusCreditsAwarded = new PhantomTileMap(jsonData, "BonusCredits_", width, height);
        }

        private void InitGreenFishBonusAnimatingTileMaps()
        {
            // The idle loop plays tiles 0 to 10 at 16 frames per second.
            pAnimTileMap_GreenFishIdles = new AnimatingTileMap(pTileMap_GreenFishIdles, pTileMap_GreenFishIdles, 0, 0, 10, 16.0f);

        }

        #endregion

        #endregion

        #endregion
    }
}
