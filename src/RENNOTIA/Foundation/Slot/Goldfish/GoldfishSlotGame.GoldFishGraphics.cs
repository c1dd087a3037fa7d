/*
 * Builds, advances and draws the sprites of two fish bonus rounds of the slot game, and queues the
 * timed animations of the purple fish round. InitGoldFishBonusGraphics must run before
 * UpdateGoldFishGraphics or either render method, because those call Update and Draw on the
 * sprites it creates. Every sprite it creates starts at fade level zero, and the pick-button
 * palette starts inactive and hidden, so other code has to fade them in or switch the palette on.
 * Each render call first advances the sprites through UpdateGoldFishGraphics, then draws its own
 * subset. The purple fish methods queue moves, fades and sounds against the current millisecond
 * clock; InitPurpleFishBonus picks the win and a digit order that the two number methods then
 * animate.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
    public partial class GoldfishSlotGame : OBDERELFiveReelSlotGame
    {
        void InitGoldFishBonusGraphics()
        {
            // Every texture and tilemap in this method uses this size, except the shared bubble
            // glow, which is built at 1380 by 820.
            int iW = 1280;      // Resolution for backgrounds, overlays and text.
            int iH = 720;

            // The array is reallocated on every call, so any stored prize values from an earlier
            // call are dropped.
            iGoldFish_StoredPrizeValues = new int[5];
            for(int i = 0; i < 5; i++)
            {
                iGoldFish_StoredPrizeValues[i] = -1;
            }

            pTilemap_GoldFish_Enters = new PhantomTileMap(jsonData,"GoldFishEnters_",iW,iH,1f,1f);
            pSprite_GoldFish_Enters = new PhantomSprite(pTilemap_GoldFish_Enters);
            pSprite_GoldFish_Enters.SetFadeLevel(0.0f);
            pSprite_GoldFish_Enters.SetMidPosition(pPoint_GoldFish_OffScreen);

            pTilemap_GoldFish_Idle = new PhantomTileMap(jsonData, "GoldFishIdleLoop_", iW,iH,1f,1f);
            // Unlike the enter and celebration sprites, the idle sprite wraps an AnimatingTileMap
            // built over the idle tilemap, passing that tilemap twice, rather than the tilemap
            // itself.
            pAnimTilemap_GoldFish_Idle = new AnimatingTileMap(pTilemap_GoldFish_Idle, pTilemap_GoldFish_Idle, 0, 0, 19, 16.0f);
            pSprite_GoldFish_Idle = new PhantomSprite(pAnimTilemap_GoldFish_Idle);
            pSprite_GoldFish_Idle.SetFadeLevel(0.0f);
            pSprite_GoldFish_Idle.SetMidPosition(pPoint_GoldFish_Idle);

            pTilemap_GoldFish_Celeb = new PhantomTileMap(jsonData, "GoldFishAfterPickCelebration_",iW,iH);
            pSprite_GoldFish_Celeb = new PhantomSprite(pTilemap_GoldFish_Celeb);
            pSprite_GoldFish_Celeb.SetFadeLevel(0.0f);
            pSprite_GoldFish_Celeb.SetMidPosition(pPoint_GoldFish_Mid);

            pTilemap_GoldFish_PopMyBubbles = new PhantomTileMap(jsonData, "GreenBubblePop_", iW,iH);
            // The celebration tilemap is shared by the celebration sprite and all five
            // multiplier-awarded sprites, and the bubble-pop tilemap by the five pop sprites and
            // the multiplier bubble; each sprite still gets its own position and fade calls.
            for(int i = 0; i < 5; ++i)
            {
                pSprite_GoldFish_MultiplierAwarded[i] = new PhantomSprite(pTilemap_GoldFish_Celeb);
                pSprite_GoldFish_MultiplierAwarded[i].SetMidPosition(pPoint_GoldFish_Mid);
                pSprite_GoldFish_MultiplierAwarded[i].SetFadeLevel(0.0f);

                // Pop sprites get no position here, unlike every other positioned sprite in this
                // loop.
                pSprite_GoldFish_PopMyBubbles[i] = new PhantomSprite(pTilemap_GoldFish_PopMyBubbles);
                pSprite_GoldFish_PopMyBubbles[i].SetFadeLevel(0.0f);
            }
            pSprite_GoldFish_MultiBubble = new PhantomSprite(pTilemap_GoldFish_PopMyBubbles);
            pSprite_GoldFish_MultiBubble.SetMidPosition(pPoint_GoldFish_MultiBubble);
            pSprite_GoldFish_MultiBubble.SetFadeLevel(0.0f);

            // Index i of both free-spin arrays pairs a colour texture with its grey one, in the
            // order 5, 8, 10, 15 and 20 by texture name, so callers must index both arrays the
            // same way.
            pSprite_GoldFish_MyFreeSpins[0] = new PhantomSprite(new PhantomTexture(jsonData,"5FreeSpins",iW,iH));
            pSprite_GoldFish_MyFreeSpinsGrey[0] = new PhantomSprite(new PhantomTexture(jsonData,"5FreeSpinsGray",iW,iH));

            pSprite_GoldFish_MyFreeSpins[1] = new PhantomSprite(new PhantomTexture(jsonData,"8FreeSpins",iW,iH));
            pSprite_GoldFish_MyFreeSpinsGrey[1] = new PhantomSprite(new PhantomTexture(jsonData,"8FreeSpinsGray",iW,iH));

            pSprite_GoldFish_MyFreeSpins[2] = new PhantomSprite(new PhantomTexture(jsonData,"10FreeSpins",iW,iH));
            pSprite_GoldFish_MyFreeSpinsGrey[2] = new PhantomSprite(new PhantomTexture(jsonData,"10FreeSpinsGray",iW,iH));

            pSprite_GoldFish_MyFreeSpins[3] = new PhantomSprite(new PhantomTexture(jsonData,"15FreeSpins",iW,iH));
            pSprite_GoldFish_MyFreeSpinsGrey[3] = new PhantomSprite(new PhantomTexture(jsonData,"15FreeSpinsGray",iW,iH));

            pSprite_GoldFish_MyFreeSpins[4] = new PhantomSprite(new PhantomTexture(jsonData,"20FreeSpins",iW,iH));
            pSprite_GoldFish_MyFreeSpinsGrey[4] = new PhantomSprite(new PhantomTexture(jsonData,"20FreeSpinsGray",iW,iH));
            for(int i = 0; i < 5; ++i)
            {
                pSprite_GoldFish_MyFreeSpins[i].SetFadeLevel(0.0f);
                pSprite_GoldFish_MyFreeSpinsGrey[i].SetFadeLevel(0.0f);
            }
            // The dummy sprite is built on the raw idle tilemap, not on the animating map the idle
            // sprite uses.
            pSprite_GoldFish_Dummy = new PhantomSprite(pTilemap_GoldFish_Idle);
            pSprite_GoldFish_Dummy.SetFadeLevel(0.0f);

            pSprite_GoldFish_WinsMultiByText = new PhantomSprite(new PhantomTexture(jsonData,"WinsMultipliedByOverlay",iW,iH));
            pSprite_GoldFish_WinsMultiByText.SetMidPosition(pPoint_GoldFish_WinsMultiByOverlay);
            pSprite_GoldFish_WinsMultiByText.SetFadeLevel(0.0f);

            // Overlay indexes 0 to 4 hold the 2X, 3X, 5X, 7X and 10X textures, all centred on the
            // multiplier bubble point, so any two faded in at once overlap.
            pSprite_GoldFish_Overlay[0] = new PhantomSprite(new PhantomTexture(jsonData, "2X",iW,iH));
            pSprite_GoldFish_Overlay[1] = new PhantomSprite(new PhantomTexture(jsonData, "3X",iW,iH));
            pSprite_GoldFish_Overlay[2] = new PhantomSprite(new PhantomTexture(jsonData, "5X",iW,iH));
            pSprite_GoldFish_Overlay[3] = new PhantomSprite(new PhantomTexture(jsonData, "7X",iW,iH));
            pSprite_GoldFish_Overlay[4] = new PhantomSprite(new PhantomTexture(jsonData, "10X",iW,iH));
            pSprite_GoldFish_Overlay[0].SetMidPosition(pPoint_GoldFish_MultiBubble);
            pSprite_GoldFish_Overlay[1].SetMidPosition(pPoint_GoldFish_MultiBubble);
            pSprite_GoldFish_Overlay[2].SetMidPosition(pPoint_GoldFish_MultiBubble);
            pSprite_GoldFish_Overlay[3].SetMidPosition(pPoint_GoldFish_MultiBubble);
            pSprite_GoldFish_Overlay[4].SetMidPosition(pPoint_GoldFish_MultiBubble);
            pSprite_GoldFish_Overlay[0].SetFadeLevel(0.0f);
            pSprite_GoldFish_Overlay[1].SetFadeLevel(0.0f);
            pSprite_GoldFish_Overlay[2].SetFadeLevel(0.0f);
            pSprite_GoldFish_Overlay[3].SetFadeLevel(0.0f);
            pSprite_GoldFish_Overlay[4].SetFadeLevel(0.0f);

            pPalette_GoldFish = new PhantomButtonPalette();
            pTexture_StaticBubbleGlow = new PhantomTexture(jsonData, "GoldAndRedBubbleGlowForFading", 1380, 820);

            for(int i=0; i<5; ++i)
            {
                // Buttons 0 to 4 take shared bonus rectangles 20 to 24, and the same rectangle is
                // passed for both rectangle arguments, so they are equal for each button.
                PhantomRect WinningRect = pList_SharedBonusCoords[20+i];
                PhantomRect BlackRect = pList_SharedBonusCoords[20+i];
                pButtons_Gold_Pickem[i] = new PhantomButton(BlackRect, WinningRect, (PhantomTexture)null, pTexture_StaticBubbleGlow, (PhantomTexture)null, (PhantomTexture)null);
                pButtons_Gold_Pickem[i].SetEnabled(true);
                pButtons_Gold_Pickem[i].SetVisible(true);
                // Every button reports to HandleGoldFishPick, but the palette is updated and drawn
                // only in RenderGoldFishBonus when the bonus ID is 2.
                pButtons_Gold_Pickem[i].buttonEventHandler = HandleGoldFishPick;
                pPalette_GoldFish.AddButton(pButtons_Gold_Pickem[i], false);
            }

            // Although each button is enabled and visible, the palette is left inactive and
            // hidden, so the picks stay unusable until other code activates and shows it.
            pPalette_GoldFish.SetFlashesForPrompt(true, 400);
            pPalette_GoldFish.SetActive(false);
            pPalette_GoldFish.SetVisible(false);
        }

        /// <summary>
        /// Advances every gold fish sprite, plus the purple credits animation and tally text, by
        /// one Update; both render methods call it, so each render call advances them once.
        /// </summary>
        public void UpdateGoldFishGraphics()
        {
            pSprite_GoldFish_Enters.Update();
            pSprite_GoldFish_Idle.Update();
            pSprite_GoldFish_Celeb.Update();
            for(int i = 0; i < 5; ++i)
            {
                pSprite_GoldFish_MultiplierAwarded[i].Update();
                pSprite_GoldFish_PopMyBubbles[i].Update();
            }
            pSprite_GoldFish_MultiBubble.Update();

            for(int i = 0; i < 5; ++i)
            {
                pSprite_GoldFish_MyFreeSpins[i].Update();
                pSprite_GoldFish_MyFreeSpinsGrey[i].Update();
                pSprite_GoldFish_Overlay[i].Update();
            }
            pSprite_GoldFish_Dummy.Update();
            pSprite_GoldFish_WinsMultiByText.Update();

            pSpr_PurpleCreditsAnim.Update();
            pSpr_PurpleTallyText.Update();
        }
        /// <summary>
        /// Draw is called on the text, bubble and all ten multiplier sprites whatever their fade
        /// levels, so which multiplier shows depends on the fades set elsewhere.
        /// </summary>
        void RenderGoldFishMultiplierOverlay()
        {
            UpdateGoldFishGraphics();
            pSprite_GoldFish_WinsMultiByText.Draw();
            pSprite_GoldFish_MultiBubble.Draw();
            for(int i=0; i<5; i++)
            {
                pSprite_GoldFish_MultiplierAwarded[i].Draw();
                pSprite_GoldFish_Overlay[i].Draw();
            }
        }

        public void RenderGoldFishBonus()
        {
            // Draw calls run in a fixed order: fish animations, bubble pops, free-spin choices,
            // the pick palette, then the purple credits and tally.
            UpdateGoldFishGraphics();
            pSprite_GoldFish_Enters.Draw();
            pSprite_GoldFish_Idle.Draw();
            pSprite_GoldFish_Celeb.Draw();
            for(int i = 0; i < 5; ++i)
            {
                pSprite_GoldFish_PopMyBubbles[i].Draw();
            }

            for(int i = 0; i < 5; ++i)
            {
                pSprite_GoldFish_MyFreeSpins[i].Draw();
                // Both the colour and the grey version of each free-spin choice are drawn on each
                // call; their fade levels decide what appears.
                pSprite_GoldFish_MyFreeSpinsGrey[i].Draw();
            }

            // For any bonus ID other than 2 the palette is neither updated nor drawn here, so its
            // buttons cannot flash or respond through this path.
            if(GetCurrentBonusID() == 2)
            {
                pPalette_GoldFish.Update();
                pPalette_GoldFish.Draw(null);
            }

            pSpr_PurpleCreditsAnim.Draw();
            pSpr_PurpleTallyText.Draw();
        }

        public void InitPurpleFishBonus()
        {
            // All queued actions below are timed in milliseconds from this single timestamp.
            float fStart = PhantomUtil.PhantomGetTimeMS();
            // The fish is parked off screen before the bonus ID check, so this happens whatever
            // the ID is.
            pSpr_PurpleFishEnters.SetMidPosition(pPoint_PurpleFishOffScreen);

            // Nothing else happens unless GetCurrentBonusID returns 9.
            if(GetCurrentBonusID() == 9)
            {
                iPurpleWin = mathModel.GetPurpleFishBonusValue(true);
                // The bonus win is the purple fish value times the bet per line, e.g. a value of
                // 45 at 2 per line gives 90.
                m_i64BonusWinAmount = iPurpleWin * m_iBetPerLine;

                // With insta spins the whole animation is skipped and the payout check runs at
                // once; the digit sprites then get no text or scale from this method.
                if(bInstaSpinsEnabled)
                {
                    CheckPayoutStatus();
                }
                else
                {
                    pSpr_PurpleFishEnters.SetFadeLevel(1.0f);
                    // The fish moves from off screen to its landing point over 500 ms while its
                    // tilemap animation is queued from the same start.
                    pSpr_PurpleFishEnters.QueueMove(fStart, pPoint_PurpleFishOffScreen, pPoint_PurpleFishLanding, 500);
                    pSpr_PurpleFishEnters.QueueTileMapAnimation(fStart, 0, 26, 12.0f);

                    // Bubbles drop from the landing point 333.33 ms after the start, a third of a
                    // second in.
                    AnimateDropBubbles(fStart+333.33334F, pPoint_PurpleFishLanding);

                    pSpr_PurpleFishEnters.QueueDummyAction(fStart, 333.33334F);
                    pSpr_PurpleFishEnters.QueuePlaySound(fStart, pSample_FishDive);

                    // pSample_TimpRoll is stopped before the intro plays, so the two samples do
                    // not overlap.
                    pSample_TimpRoll.Stop();
                    pSample_PurpleFishIntro.Play();

                    // The fish music is queued on a different sprite and starts when the intro
                    // ends, using the intro's sample length as the offset.
                    pSpr_PurpleFishToTally.QueuePlaySound(fStart+pSample_PurpleFishIntro.GetSampleLength(), pSample_PurpleFishMusic, true);

                    // iRandomizerIndex starts as 0, 1, 2, and the loop below swaps each entry with
                    // one at a random index from Range(0, 3), which yields 0, 1 or 2, so the array
                    // stays a permutation of the three digit positions. Example: y = 2, 2, 0 turns
                    // 0,1,2 into 2,1,0, then 2,0,1, then 1,0,2.
                    for(int i = 0; i < 3; ++i)
                    {
                        iRandomizerIndex[i] = i;
                    }

                    for(int i = 0; i < 3; ++i)
                    {
                        int x = iRandomizerIndex[i];
                        int y = UnityEngine.Random.Range(0, 3);
                        iRandomizerIndex[i] = iRandomizerIndex[y];
                        iRandomizerIndex[y] = x;
                    }

                    // D3 pads to at least three digits, e.g. 45 becomes "045"; sprite i shows the
                    // character at position iRandomizerIndex[i], so with order 1,0,2 the sprites
                    // show 4, 0 and 5. Only the first three characters are ever read.
                    string sCurrentWin0 = iPurpleWin.ToString("D3");
                    for(int i = 0; i < 3; ++i)
                    {
                        pSpr_PurpleFishNum[i].SetText(sCurrentWin0.Substring(iRandomizerIndex[i], 1));
                        pSpr_PurpleFishNum[i].SetScale(0.01F);
                    }
                }
            }
        }

        PhantomPoint AveragePoint(PhantomPoint firstPoint, PhantomPoint secondPoint)
        {
            // Midpoint of the two points, e.g. (0.2, 0.4) and (0.6, 0.8) give (0.4, 0.6); the
            // second-number moves use it to aim between two end points.
            PhantomPoint averagePoint = new PhantomPoint((firstPoint.x + secondPoint.x) / 2f, (firstPoint.y + secondPoint.y) / 2f);
            return averagePoint;
        }

        PhantomPoint AddPoint(PhantomPoint firstPoint, PhantomPoint secondPoint)
        {
            // Component-wise sum, e.g. (0.1, 0.2) plus (0.3, 0.1) gives (0.4, 0.3).
            PhantomPoint addedPoint = new PhantomPoint(firstPoint.x + secondPoint.x, firstPoint.y + secondPoint.y);
            return addedPoint;
        }

        void InitializeAndMoveFirstPurpleNum()
        {
            // Replaces the entering fish with the number-blow animation, then sends digit 0 and
            // its dummy up to the second point and on to end point 0. From now: blow at 0 ms, rise
            // from 750 to 1250 ms, descent from 1300 to 2050 ms.
            float fStart = PhantomUtil.PhantomGetTimeMS();
            m_iPurpleBonusSubGameState = 4;
            pSpr_PurpleFishEnters.SetFadeLevel(0.0f);
            pSpr_PurpleFishNumberBlow.SetFadeLevel(1.0f);
            pSpr_PurpleFishNumberBlow.QueueTileMapAnimation(fStart, 0, 52, 12.0f);

            fStart += 750;
            // The digit fades in over 50 ms as it starts to rise; its dummy follows the same path
            // with no fade queued.
            pSpr_PurpleFishNum[0].QueueFade(fStart, 0.0f, 1.0f, 50);
            pSpr_PurpleFishNum[0].QueueMove(fStart, pPoint_PurpleFishNumStart, pPoint_PurpleFishSecondPoint, 500);
            pSpr_PurpleFishDummyNumber[0].QueueMove(fStart, pPoint_PurpleFishNumStart, pPoint_PurpleFishSecondPoint, 500);
            pSpr_PurpleFishNum[0].QueuePlaySound(fStart, pSample_PurpleFishBubbleAppear[0]);
            pSpr_PurpleFishNum[0].QueuePlaySound(fStart, pSample_CymRoll);
            // The rise start time is recorded in fPurpleNumYScaleTime[0]; nothing in this method
            // reads it.
            fPurpleNumYScaleTime[0] = fStart;

            // The descent starts 550 ms later, 50 ms after the 500 ms rise ends.
            fStart += 550;
            pSpr_PurpleFishNum[0].QueueMove(fStart, pPoint_PurpleFishSecondPoint, pPoint_NumEnd[0], 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.5f, 0.0f);
            pSpr_PurpleFishDummyNumber[0].QueueMove(fStart, pPoint_PurpleFishSecondPoint, pPoint_NumEnd[0], 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.5f, 0.0f);
        }

        void InitializeAndMoveSecondPurpleNum()
        {
            float fStart = PhantomUtil.PhantomGetTimeMS();

            // The test picks one of two mirror images. When it holds, dummy 0 swings to a negative
            // x offset and heads for the midpoint of end points 0 and 1, while digit 1 and dummy 1
            // swing to a positive x offset and head for the midpoint of end points 0 and 2. The
            // else branch flips the x offsets and swaps the two targets.
            if(iRandomizerIndex[0] == 0 || iRandomizerIndex[1] == 2)
            {
                // Timeline in both branches: rise from 750 to 1250 ms, descent from 1300 ms,
                // dimming of both dummies at 1850 ms while the 750 ms descent runs until 2050 ms,
                // brightening at 2150 ms, split at 2300 ms, and converging at 2950 ms, 100 ms
                // before the 750 ms split moves end.
                fStart += 750;
                pSpr_PurpleFishNum[1].QueueMove(fStart, pPoint_PurpleFishNumStart, pPoint_PurpleFishSecondPoint, 500);

                fStart += 550;
                // Digit 1 ends this descent with 0.04 added to the y of end point 0 (0.03 in the
                // other branch), and uses curve argument 0.875 where digit 0 used 0.5.
                pSpr_PurpleFishNum[1].QueueMove(fStart, pPoint_PurpleFishSecondPoint, new PhantomPoint(pPoint_NumEnd[0].x, pPoint_NumEnd[0].y + 0.04F), 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.875f, 0.0f);

                fStart += 550;
                pSpr_PurpleFishDummyNumber[1].QueueFade(fStart, 1.0F, 0.5F, 300);
                pSpr_PurpleFishDummyNumber[0].QueueFade(fStart, 1.0F, 0.5F, 300);

                fStart += 300;
                // Both dummies return from 0.5 to full fade, dummy 1 in 150 ms and dummy 0 in 300
                // ms.
                pSpr_PurpleFishDummyNumber[1].QueueFade(fStart, 0.5F, 1.0F, 150);
                pSpr_PurpleFishDummyNumber[0].QueueFade(fStart, 0.5F, 1.0F, 300);

                fStart += 150;
                pSpr_PurpleFishDummyNumber[0].QueueMove(fStart, pPoint_NumEnd[0], new PhantomPoint(pPoint_NumEnd[0].x -0.025F, pPoint_NumEnd[0].y -0.05F), 750, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 0.75f, 0.0f);
                pSpr_PurpleFishNum[1].QueueMove(fStart, new PhantomPoint(pPoint_NumEnd[0].x, pPoint_NumEnd[0].y + 0.04F), new PhantomPoint(pPoint_NumEnd[0].x + 0.025F, pPoint_NumEnd[0].y + 0.15F), 750, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 0.75f, 0.0f);

                fStart += 650;
                pSpr_PurpleFishDummyNumber[0].QueueMove(fStart, new PhantomPoint(pPoint_NumEnd[0].x -0.025F, pPoint_NumEnd[0].y -0.05F), AveragePoint(pPoint_NumEnd[0], pPoint_NumEnd[1]), 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.75f, 0.0f);
                pSpr_PurpleFishNum[1].QueueMove(fStart, new PhantomPoint(pPoint_NumEnd[0].x + 0.025F, pPoint_NumEnd[0].y + 0.15F), AveragePoint(pPoint_NumEnd[0], pPoint_NumEnd[2]), 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.75f, 0.0f);
                // Dummy 1 gets no earlier move in this method, so its first queued move starts at
                // the split point.
                pSpr_PurpleFishDummyNumber[1].QueueMove(fStart, new PhantomPoint(pPoint_NumEnd[0].x + 0.025F, pPoint_NumEnd[0].y + 0.15F), AveragePoint(pPoint_NumEnd[0], pPoint_NumEnd[2]), 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.75f, 0.0f);
            }
            else
            {
                // Same timings as the first branch, with the x offsets mirrored and a 0.03 y lift
                // on the descent.
                fStart += 750;
                pSpr_PurpleFishNum[1].QueueMove(fStart, pPoint_PurpleFishNumStart, pPoint_PurpleFishSecondPoint, 500);

                fStart += 550;
                pSpr_PurpleFishNum[1].QueueMove(fStart, pPoint_PurpleFishSecondPoint, new PhantomPoint(pPoint_NumEnd[0].x, pPoint_NumEnd[0].y + 0.03F), 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.875f, 0.0f);

                fStart += 550;
                pSpr_PurpleFishDummyNumber[1].QueueFade(fStart, 1.0F, 0.5F, 300);
                pSpr_PurpleFishDummyNumber[0].QueueFade(fStart, 1.0F, 0.5F, 300);

                fStart += 300;
                pSpr_PurpleFishDummyNumber[1].QueueFade(fStart, 0.5F, 1.0F, 150);
                pSpr_PurpleFishDummyNumber[0].QueueFade(fStart, 0.5F, 1.0F, 300);

                fStart += 150;
                pSpr_PurpleFishDummyNumber[0].QueueMove(fStart, pPoint_NumEnd[0], new PhantomPoint(pPoint_NumEnd[0].x + 0.025F, pPoint_NumEnd[0].y -0.05F), 750, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 0.75f, 0.0f);
                pSpr_PurpleFishNum[1].QueueMove(fStart, new PhantomPoint(pPoint_NumEnd[0].x, pPoint_NumEnd[0].y + 0.03F), new PhantomPoint(pPoint_NumEnd[0].x -0.025F, pPoint_NumEnd[0].y  + 0.15F), 750, PhantomSpriteInterpolationCurveTypes.EXPONENTIAL, 0.75f, 0.0f);

                fStart += 650;
                // With the targets swapped, dummy 0 ends between end points 0 and 2, and digit 1
                // and dummy 1 end between end points 0 and 1.
                pSpr_PurpleFishDummyNumber[0].QueueMove(fStart, new PhantomPoint(pPoint_NumEnd[0].x + 0.025F, pPoint_NumEnd[0].y -0.05F), AveragePoint(pPoint_NumEnd[0], pPoint_NumEnd[2]), 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.75f, 0.0f);
                pSpr_PurpleFishNum[1].QueueMove(fStart, new PhantomPoint(pPoint_NumEnd[0].x - 0.025F, pPoint_NumEnd[0].y  + 0.15F), AveragePoint(pPoint_NumEnd[0], pPoint_NumEnd[1]), 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.75f, 0.0f);
                pSpr_PurpleFishDummyNumber[1].QueueMove(fStart, new PhantomPoint(pPoint_NumEnd[0].x - 0.025F, pPoint_NumEnd[0].y  + 0.15F), AveragePoint(pPoint_NumEnd[0], pPoint_NumEnd[1]), 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.75f, 0.0f);
            }
        }
    }
}
