/*
 * Builds the sprites, touch buttons and starting state for a five-reel slot game and its feature
 * screens: respins, teacup, card and teapot picks, reel wilds, free spins and idle animations.
 * Each override calls its base version first and then adds this game's objects. Positions are
 * fractions of a 1280x720 screen, and most sprites start at fade level 0 for later code to raise.
 * Each group of pick buttons sits in its own palette, created inactive and hidden, and sends
 * clicks to its own handler. The cheat palette's handler turns on one bonus flag at a time.
 */
namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
    public partial class AliceMadTeaPartySlotGame : OBDERELFiveReelSlotGame
    {
        #region Base Virtual Overrides
        /// <summary>
        /// Creates every sprite this game draws on top of the base set. Positions come either from
        /// normalised pixel coordinates or from SlotUtilityFunctions.GetSymbolMidPosition(reel,
        /// row, m_eSlotType), so overlays line up with reel cells. Every indexed array filled here
        /// must already exist and be long enough: for example, the respin logo arrays need 5
        /// entries, the teacup arrays 10 and the queen arrays 4. InitCaterpillarGraphics runs last,
        /// after all other sprites are built.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            int i;
            int k;
            int l;

            // Fills every symbol and reel slot with null first, so any symbol that gets no hit
            // animation below stays null rather than holding a sprite from an earlier call. Code
            // that reads this table must allow for nulls.
            for (i = 0; i < AMTP_SYMBOL_COUNT; i++)
            {
                pSprites_SymbolHitAnimations[i] = new PhantomSprite[m_iNumberOfReels];

                for (k = 0; k < m_iNumberOfReels; k++)
                {
                    pSprites_SymbolHitAnimations[i][k] = null;
                }
            }

            pSprite_WhiteBackdrop = new PhantomSprite(pTexture_WhiteBackdrop);
            pSprite_WhiteBackdrop.SetMidPosition(pPoint_BackdropLocation);
            pSprite_WhiteBackdrop.SetFadeLevel(0);

            #region Generics
            // Only symbols 0 and 12 get hit-animation sprites, one per reel, each starting at fade
            // 0. Index 12 requires AMTP_SYMBOL_COUNT to be at least 13. Each reel also gets a reel
            // overlay at fade 0.75, centred on that reel's row-2 cell.
            pSprites_ReelOverlays = new PhantomSprite[m_iNumberOfReels];
            for (k = 0; k < m_iNumberOfReels; k++)
            {
                pSprites_SymbolHitAnimations[12][k] = new PhantomSprite(pTileMaps_SymbolHitAnimations[12]);
                pSprites_SymbolHitAnimations[0][k] = new PhantomSprite(pTileMaps_SymbolHitAnimations[0]);
                pSprites_SymbolHitAnimations[12][k].SetFadeLevel(0.0f);
                pSprites_SymbolHitAnimations[0][k].SetFadeLevel(0.0f);

                pSprites_ReelOverlays[k] = new PhantomSprite(pTexture_ReelOverlay);
                pSprites_ReelOverlays[k].SetFadeLevel(0.75f);
                pSprites_ReelOverlays[k].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(k, 2, m_eSlotType));
            }

            pSprite_MobileMessageBar = new PhantomSprite(pTexture_MobileMessageBar);
            // 669.5/1280 ≈ 0.523 across and 497/720 ≈ 0.690 down. Unlike most sprites here, the
            // bar starts at full fade level 1.
            pSprite_MobileMessageBar.SetMidPositionXY(669.5f / 1280.0f, 497.0f / 720.0f);
            pSprite_MobileMessageBar.SetFadeLevel(1);

            pSprite_PayglassTop = new PhantomSprite(pTileMap_PayglassTop);
            pSprite_PayglassTop.SetCurrentTile(0);
            pSprite_PayglassTop.SetFadeLevel(1);
            pSprite_PayglassTop.SetMidPositionXY(0.5f, 162.0f / 720.0f);

            pSprite_PayglassBot = new PhantomSprite(pTileMap_PayglassBot);
            pSprite_PayglassBot.SetCurrentTile(0);
            pSprite_PayglassBot.SetFadeLevel(1);
            // 231/360 is the same as 462/720, so the bottom payglass sits 300 pixels below the top
            // one at 162/720.
            pSprite_PayglassBot.SetMidPositionXY(0.5f, 231.0f / 360.0f);

            // Three respin teapots sit 181 pixels (181/1280 ≈ 0.1414) apart, starting from the
            // centre of pRect_TopLeftTeapotRespin. Teapot 2 is therefore about 0.283 to the right
            // of teapot 0. InitButtons uses the same spacing, so each button's rectangle is
            // centred on its sprite.
            for (k = 0; k < 3; k++)
            {
                pSprites_RespinTeapots[k] = new PhantomSprite(pTileMaps_Teapots[k]);
                pSprites_RespinTeapots[k].SetMidPositionXY(
                    pRect_TopLeftTeapotRespin.Center().x + (k * (181.0f / 1280.0f)),
                    pRect_TopLeftTeapotRespin.Center().y);
                pSprites_RespinTeapots[k].SetFadeLevel(0.0f);
            }

            // The pick sign and its overlay share the mid position of reel 2, row 2, so the
            // overlay covers the sign exactly.
            pSprite_PickATeapot = new PhantomSprite(pTexture_PickATeapot);
            pSprite_PickATeapot.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(2, 2, m_eSlotType));
            pSprite_PickATeapot.SetFadeLevel(0.0f);

            pSprite_PickATeapotOverlay = new PhantomSprite(pTexture_PickAteapotOverlay);
            pSprite_PickATeapotOverlay.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(2, 2, m_eSlotType));
            pSprite_PickATeapotOverlay.SetFadeLevel(0.0f);

            pSprite_SuperMadRespinHeader = new PhantomSprite(pTileMap_SuperMadRespinHeader);
            pSprite_SuperMadRespinHeader.SetMidPositionXY(641.5f / 1280.0f, 121.5f / 720.0f);
            pSprite_SuperMadRespinHeader.SetFadeLevel(0.0f);

            // Respin logo sprites use fixed counts of 5 reels by 4 rows, not m_iNumberOfReels.
            // Every logo cell also gets an empty clip sprite and a highlight whose animation is
            // queued to start at the current time, so all highlights run in step from creation.
            for (k = 0; k < 5; k++)
            {
                pSprites_RespinLogoSymbols[k] = new PhantomSprite[4];
                pSprites_RespinClipRects[k] = new PhantomSprite[4];
                pSprites_RespinLogoHighlights[k] = new PhantomSprite[4];
                for (l = 0; l < 4; l++)
                {
                    pSprites_RespinClipRects[k][l] = new PhantomSprite();
                    pSprites_RespinLogoSymbols[k][l] = new PhantomSprite(pTexture_LogoSymbol);
                    pSprites_RespinLogoSymbols[k][l].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(k, l, m_eSlotType));
                    pSprites_RespinLogoSymbols[k][l].SetFadeLevel(0.0f);

                    pSprites_RespinLogoHighlights[k][l] = new PhantomSprite(pAnim_LogoHighlight);
                    pSprites_RespinLogoHighlights[k][l].QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                }
            }

            // The four purple overlays cover reels 1 to 4 (k + 1), centred on row 2. Each is
            // scaled 2.375 wide and 4.03125 tall from the overlay texture and drawn at fade 0.4.
            for (k = 0; k < 4; k++)
            {
                pSprites_PurpleReelOverlays[k] = new PhantomSprite(pTexture_PurpleReelOverlay);
                pSprites_PurpleReelOverlays[k].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(k + 1, 2, m_eSlotType));
                pSprites_PurpleReelOverlays[k].SetXScale(2.375f);
                pSprites_PurpleReelOverlays[k].SetYScale(4.03125f);
                pSprites_PurpleReelOverlays[k].SetFadeLevel(0.4f);
            }

            // The teapot glow gets no position here, so code that shows it must place it first.
            pSprite_TeapotGlow = new PhantomSprite(pTileMap_TeapotGlow);
            pSprite_TeapotGlow.SetFadeLevel(0.0f);

            // Respin pick options are centred at (489.5 + 181k)/1280, giving about 0.382, 0.524
            // and 0.665 for k = 0, 1 and 2. The CHEAT copies use the same tile map and spots but
            // fade 0.4.
            for (k = 0; k < 3; k++)
            {
                pSprites_RespinPickemOptions[k] = new PhantomSprite(pTileMap_RespinPickemOptions);
                pSprites_RespinPickemOptions[k].SetMidPosition(((489.5f + k * 181.0f) / 1280.0f), 123.5f / 720.0f);
                pSprites_RespinPickemOptions[k].SetFadeLevel(0.0f);

                pSprites_RespinPickemOptionsCHEAT[k] = new PhantomSprite(pTileMap_RespinPickemOptions);
                pSprites_RespinPickemOptionsCHEAT[k].SetMidPosition(((489.5f + k * 181.0f) / 1280.0f), 123.5f / 720.0f);
                pSprites_RespinPickemOptionsCHEAT[k].SetFadeLevel(0.4f);
            }

            // SMR_MAX_LOGOS_TO_THROW logo sprites are made up front, all at fade 0 and with no
            // position.
            for (k = 0; k < SMR_MAX_LOGOS_TO_THROW; k++)
            {
                pSprites_LogoSymbolsToThrow[k] = new PhantomSprite(pTexture_LogoSymbol);
                pSprites_LogoSymbolsToThrow[k].SetFadeLevel(0.0f);
            }
            #endregion

            #region MadHatter Sprites
            pSprite_MadHatterBackdrop = new PhantomSprite(pTexture_MadHatterBackdrop);
            pSprite_MadHatterBackdrop.SetMidPosition(pPoint_BackdropLocation);
            pSprite_MadHatterBackdrop.SetFadeLevel(0.0f);

            pSprite_MadHatterMan = new PhantomSprite(pTileMap_MadHatterMan);
            pSprite_MadHatterMan.SetMidPosition(257.0f / 1280.0f, 107.0f / 720.0f);
            pSprite_MadHatterMan.SetFadeLevel(0.0f);

            pSprite_MadHatterIntro = new PhantomSprite(pTileMap_MadHatterIntro);
            pSprite_MadHatterIntro.SetMidPosition(0.5f, 173.5f / 720.0f);
            pSprite_MadHatterIntro.SetFadeLevel(0.0f);

            pSprite_MadHatterTablecloth = new PhantomSprite(pTexture_MadHatterTablecloth);
            pSprite_MadHatterTablecloth.SetMidPosition(0.5f, 173.5f / 720.0f);
            pSprite_MadHatterTablecloth.SetFadeLevel(0.0f);

            for (k = 0; k < 10; k++)
            {
                // The teacup and prize sprites are made without a texture or position, so the
                // teacup bonus code has to give them their images before they can be drawn.
                pSprites_MadHatterTeacups[k] = new PhantomSprite();
                pSprites_MadHatterPrizes[k] = new PhantomSprite();
                pSprites_MadHatterPrizesGrey[k] = new PhantomSprite();
                pSprites_MadHatterPrizesCHEAT[k] = new PhantomSprite();
            }

            pSprite_MadHatterCupDisappearFX = new PhantomSprite(pTileMap_MadHatterCupDisappearFX);
            pSprite_MadHatterCupDisappearFX.SetFadeLevel(0.0f);

            for (k = 0; k < 3; k++)
            {
                pSprites_MadHatterMultiplier[k] = new PhantomSprite(pTileMaps_MadHatterMultipliers[k]);
                pSprites_MadHatterMultiplier[k].SetFadeLevel(0.0f);
            }

            // The three multiplier sprites share a y of 38.5/720 and sit at 505.5, 782.5 and
            // 1049.5 pixels across.
            pSprites_MadHatterMultiplier[0].SetMidPositionXY(505.5f / 1280.0f, 38.5f / 720.0f);
            pSprites_MadHatterMultiplier[1].SetMidPositionXY(782.5f / 1280.0f, 38.5f / 720.0f);
            pSprites_MadHatterMultiplier[2].SetMidPositionXY(1049.5f / 1280.0f, 38.5f / 720.0f);

            // Each pick number, in normal and grey fonts, sits 10 pixels below its teacup button
            // point. The text starts empty, so nothing shows until text is set.
            for (k = 0; k < 10; k++)
            {
                pSprites_MadHatterPickFont[k] = new PhantomSprite(string.Empty, pFont_MadHatter);
                pSprites_MadHatterPickFont[k].SetMidPositionXY(pPoints_MadHatterButtonCoords[k].x, pPoints_MadHatterButtonCoords[k].y + 10.0f / 720.0f);
                pSprites_MadHatterPickFont[k].SetFadeLevel(0.0f);

                pSprites_MadHatterPickFontGrey[k] = new PhantomSprite(string.Empty, pFont_MadHatterGrey);
                pSprites_MadHatterPickFontGrey[k].SetMidPositionXY(pPoints_MadHatterButtonCoords[k].x, pPoints_MadHatterButtonCoords[k].y + 10.0f / 720.0f);
                pSprites_MadHatterPickFontGrey[k].SetFadeLevel(0.0f);
            }

            pSprite_MadHatterPickATeacupSign = new PhantomSprite(pTexture_MadHatterPickATeacupSign);
            pSprite_MadHatterPickATeacupSign.SetMidPosition(0.5234375f, 0.5f);
            pSprite_MadHatterPickATeacupSign.SetFadeLevel(0.0f);

            pSprite_MadHatterPickATeacupSignHighlight = new PhantomSprite(pTexture_MadHatterPickATeacupSignHighlight);
            // The highlight copies the sign's mid position after the sign is placed, so the two
            // stay aligned even if the sign's coordinates change. The queen sign below works the
            // same way.
            pSprite_MadHatterPickATeacupSignHighlight.SetMidPosition(pSprite_MadHatterPickATeacupSign.GetMidPosition());
            pSprite_MadHatterPickATeacupSignHighlight.SetFadeLevel(0.0f);

            for (k = 0; k < 10; k++)
            {
                pSprites_MadHatterCupAppearFX[k] = new PhantomSprite(pTileMap_MadHatterCupAppearFX);
                pSprites_MadHatterCupAppearFX[k].SetFadeLevel(0.0f);
                pSprites_MadHatterCupAppearFX[k].SetMidPosition(pPoints_MadHatterButtonCoords[k]);
            }
            #endregion

            #region QueenSprites
            pSprite_QueenBackdrop = new PhantomSprite(pTexture_QueenBackdrop);
            pSprite_QueenBackdrop.SetMidPosition(pPoint_BackdropLocation);
            pSprite_QueenBackdrop.SetFadeLevel(0.0f);

            pSprite_QueenQueen = new PhantomSprite(pTileMap_QueenQueen);
            pSprite_QueenQueen.SetMidPositionXY(1024.5f / 1280.0f, 102.5f / 720.0f);
            pSprite_QueenQueen.SetFadeLevel(0.0f);

            // Each queen card sprite and its CHEAT copy use the same walk-and-turn tile map and
            // position, pPoints_QueenCardCoords[k]. The copy starts at fade 0.7 rather than 0.
            for (k = 0; k < 4; k++)
            {
                pSprites_QueenCards[k] = new PhantomSprite(pTileMap_QueenCardWalkTurn);
                pSprites_QueenCards[k].SetMidPosition(pPoints_QueenCardCoords[k]);
                pSprites_QueenCards[k].SetFadeLevel(0.0f);

                pSprites_QueenCardsCHEAT[k] = new PhantomSprite(pTileMap_QueenCardWalkTurn);
                pSprites_QueenCardsCHEAT[k].SetMidPosition(pPoints_QueenCardCoords[k]);
                pSprites_QueenCardsCHEAT[k].SetFadeLevel(0.7f);
            }

            pSprite_QueenPickACardSign = new PhantomSprite(pTexture_QueenPickACardSign);
            pSprite_QueenPickACardSign.SetMidPositionXY(0.5234375f, 0.5f);
            pSprite_QueenPickACardSign.SetFadeLevel(0.0f);

            pSprite_QueenPickACardSignHighlight = new PhantomSprite(pTexture_QueenPickACardSignHighlight);
            pSprite_QueenPickACardSignHighlight.SetMidPosition(pSprite_QueenPickACardSign.GetMidPosition());
            pSprite_QueenPickACardSignHighlight.SetFadeLevel(0.0f);

            for (k = 0; k < 4; k++)
            {
                pSprites_QueenFontGrey[k] = new PhantomSprite(string.Empty, pFont_QueenCardGrey);
                pSprites_QueenFontGrey[k].SetFadeLevel(0.0f);
                pSprites_QueenFontGrey[k].SetMidPosition(pPoints_QueenCardFontGreyCoords[k]);
            }

            // There is only one queen result font sprite, against four grey ones, and it has no
            // position here.
            pSprite_QueenFont = new PhantomSprite(string.Empty, pFont_QueenCard);
            pSprite_QueenFont.SetFadeLevel(0.0f);
            #endregion

            #region QueenReelWilds
            // Queen wild overlays cover a fixed 5 by 4 grid, one per cell. They are left at
            // whatever fade level the sprite constructor gives.
            for (k = 0; k < 5; k++)
            {
                pSprites_QueenWildOverlay[k] = new PhantomSprite[4];
                for (l = 0; l < 4; l++)
                {
                    pSprites_QueenWildOverlay[k][l] = new PhantomSprite(pTexture_QueenWildOverlay);
                    pSprites_QueenWildOverlay[k][l].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(k, l, m_eSlotType));
                }
            }
            #endregion

            #region Alice Sprites
            // One full-reel wild per reel, centred on that reel's row-2 cell.
            for (k = 0; k < m_iNumberOfReels; k++)
            {
                pSprites_AWFullReelWilds[k] = new PhantomSprite(pTileMap_AWFullReelWild);
                pSprites_AWFullReelWilds[k].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(k, 2, m_eSlotType));
                pSprites_AWFullReelWilds[k].SetFadeLevel(0.0f);
            }

            pSprite_AWAlice = new PhantomSprite(pTileMap_AWAlice);
            pSprite_AWAlice.SetMidPosition(pPoint_AliceMid);
            pSprite_AWAlice.SetFadeLevel(0.0f);

            pSprite_AWAliceDisappears = new PhantomSprite(pTileMap_AWAliceDisappears);
            pSprite_AWAliceDisappears.SetMidPosition(pPoint_AliceMid);
            pSprite_AWAliceDisappears.SetFadeLevel(0.0f);

            pSprite_AWBackdrop = new PhantomSprite(pTexture_AWBackdrop);
            pSprite_AWBackdrop.SetMidPosition(pPoint_BackdropLocation);
            pSprite_AWBackdrop.SetFadeLevel(0.0f);
            #endregion

            #region Cat Sprites
            pSprite_CatBackdrop = new PhantomSprite(pTexture_CatBackdrop);
            pSprite_CatBackdrop.SetMidPosition(pPoint_BackdropLocation);
            pSprite_CatBackdrop.SetFadeLevel(0.0f);

            pSprite_CatLicking = new PhantomSprite(pTileMap_CatLicking);
            pSprite_CatLicking.SetMidPositionXY(0.5f, 312.0f / 720.0f);
            pSprite_CatLicking.SetFadeLevel(0.0f);

            pSprite_CatShrug = new PhantomSprite(pTileMap_CatShrug);
            // 720 is an int literal here, but with a float numerator the division is still done in
            // floating point, giving about 0.164.
            pSprite_CatShrug.SetMidPositionXY(670.5f / 1280.0f, 118.0f / 720);
            pSprite_CatShrug.SetFadeLevel(0.0f);

            // The cat tail, like the teapot glow, has no position set here.
            pSprite_CatTail = new PhantomSprite(pTileMap_CatTail);
            pSprite_CatTail.SetFadeLevel(0.0f);

            // Cat wilds cover every reel by 4 rows, each moved 1 pixel (1/1280) right of its cell
            // centre. The copy returned by GetSymbolMidPosition is changed before it is passed on.
            for (k = 0; k < m_iNumberOfReels; k++)
            {
                pSprites_CatWilds[k] = new PhantomSprite[4];
                for (l = 0; l < 4; l++)
                {
                    PhantomPoint wildPos = SlotUtilityFunctions.GetSymbolMidPosition(k, l, m_eSlotType);
                    wildPos.x += 1.0f / 1280.0f;

                    pSprites_CatWilds[k][l] = new PhantomSprite(pTileMap_CatWild);
                    pSprites_CatWilds[k][l].SetMidPosition(wildPos);
                    pSprites_CatWilds[k][l].SetFadeLevel(0.0f);
                }
            }
            #endregion

            #region FreeSpins
            // The free-spin curtain starts at its off-screen point at double scale on both axes.
            // Free-spin code is expected to move it onto the screen.
            pSprite_FSCurtainIntro = new PhantomSprite(pTexture_Curtain);
            pSprite_FSCurtainIntro.SetMidPosition(pPoint_FSCurtainsOffScreen);
            pSprite_FSCurtainIntro.SetFadeLevel(0.0f);
            pSprite_FSCurtainIntro.SetXScale(2.0f);
            pSprite_FSCurtainIntro.SetYScale(2.0f);

            // Five free-spin teapots reuse the three teapot tile maps through k % 3: teapots 3 and
            // 4 get maps 0 and 1. Pick options are centred at (309.5 + 181k)/1280, from about
            // 0.242 for k = 0 to 1033.5/1280 ≈ 0.807 for k = 4. The CHEAT copies sit in the same
            // spots at fade 0.4.
            for (k = 0; k < 5; k++)
            {
                pSprites_FSTeapots[k] = new PhantomSprite(pTileMaps_Teapots[k % 3]);
                pSprites_FSTeapots[k].SetMidPositionXY(
                    pRect_TopLeftTeapotFree.Center().x + (k * (181.0f / 1280.0f)),
                    pRect_TopLeftTeapotFree.Center().y);
                pSprites_FSTeapots[k].SetFadeLevel(0.0f);

                pSprites_FSPickemOptions[k] = new PhantomSprite(pTileMap_FSPickemOptions);
                pSprites_FSPickemOptions[k].SetMidPosition(((309.5f + k * 181.0f) / 1280.0f), 123.5f / 720.0f);
                pSprites_FSPickemOptions[k].SetFadeLevel(0.0f);

                pSprites_FSPickemOptionsCHEAT[k] = new PhantomSprite(pTileMap_FSPickemOptions);
                pSprites_FSPickemOptionsCHEAT[k].SetMidPosition(((309.5f + k * 181.0f) / 1280.0f), 123.5f / 720.0f);
                pSprites_FSPickemOptionsCHEAT[k].SetFadeLevel(0.4f);
            }

            // These trigger and retrigger arrays are reallocated here with m_iNumberOfReels
            // entries, unlike the other arrays that are filled in place.
            pSprite_FSBonusSymbolTrigger = new PhantomSprite[m_iNumberOfReels];
            pSprite_FSBonusSymbolRetrigger = new PhantomSprite[m_iNumberOfReels];
            for (k = 0; k < m_iNumberOfReels; k++)
            {
                pSprite_FSBonusSymbolTrigger[k] = new PhantomSprite(pAnim_FSBonusSymbolTrigger);
                pSprite_FSBonusSymbolTrigger[k].SetFadeLevel(0.0f);

                pSprite_FSBonusSymbolRetrigger[k] = new PhantomSprite(pAnim_FSBonusSymbolRetrigger);
                pSprite_FSBonusSymbolRetrigger[k].SetFadeLevel(0.0f);
            }

            pSprite_FSCreditsWon = new PhantomSprite(pTexture_FSCreditsWon);
            pSprite_FSCreditsWon.SetMidPosition(pPoint_FSCreditsWonOffScreen);
            pSprite_FSCreditsWon.SetFadeLevel(0.0f);

            pSprite_FSTallyFrame = new PhantomSprite(pTexture_FSTallyFrame);
            pSprite_FSTallyFrame.SetMidPosition(pPoint_FSTallyFrameOffScreen);
            pSprite_FSTallyFrame.SetFadeLevel(0.0f);

            // The credits text sits at the tally frame's on-screen point while the frame starts
            // off-screen. Its width limit of 412/640 ≈ 0.644 equals 824 pixels of 1280.
            pSprite_FSCreditsWonFont = new PhantomSprite(string.Empty, pFont_FSCreditsWon);
            pSprite_FSCreditsWonFont.SetMidPosition(pPoint_FSTallyFrameOnScreen);
            pSprite_FSCreditsWonFont.SetDrawWithinWidth(412.0f / 640.0f);
            pSprite_FSCreditsWonFont.SetFadeLevel(0.0f);

            pSprite_FSSuitIsAlice = new PhantomSprite(pTileMap_FSSuitIsAlice);
            // 106/128 equals 1060/1280, about 0.828 across. pSprite_FSMultipliers below is centred
            // at the same point.
            pSprite_FSSuitIsAlice.SetMidPositionXY(106.0f / 128.0f, 111.5f / 720.0f);
            pSprite_FSSuitIsAlice.SetFadeLevel(0.0f);

            // The 2x multiplier reuses the free-spin pick-options tile map, pinned to tile 0.
            pSprite_FSMultiplier2x = new PhantomSprite(pTileMap_FSPickemOptions);
            pSprite_FSMultiplier2x.SetMidPositionXY(974.0f / 1280.0f, 111.5f / 720.0f);
            pSprite_FSMultiplier2x.SetCurrentTile(0);
            pSprite_FSMultiplier2x.SetFadeLevel(0.0f);

            pSprite_FSMultipliers = new PhantomSprite(pTileMap_FSPickemOptions);
            pSprite_FSMultipliers.SetMidPositionXY(106.0f / 128.0f, 111.5f / 720.0f);
            pSprite_FSMultipliers.SetFadeLevel(0.0f);

            pSprite_FSFreeSpinsAwarded = new PhantomSprite(pTexture_FSFreeSpinsAwarded);
            pSprite_FSFreeSpinsAwarded.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(2, 2, m_eSlotType));
            pSprite_FSFreeSpinsAwarded.SetFadeLevel(0.0f);
            #endregion

            #region IdleSprites
            // Idle sprites read pList_IdleCoords at indices 0, 1, 2, 4, 5, 7 and 8, so the list
            // needs at least nine entries. Alice's enter and turn animations share point 0, so one
            // can replace the other in place.
            pSprite_IdleAliceEnter = new PhantomSprite(pTileMap_IdleAliceEnter);
            pSprite_IdleAliceEnter.SetMidPosition(pList_IdleCoords[0]);
            pSprite_IdleAliceEnter.SetFadeLevel(0.0f);

            pSprite_IdleAliceTurn = new PhantomSprite(pTileMap_IdleAliceTurn);
            pSprite_IdleAliceTurn.SetMidPosition(pList_IdleCoords[0]);
            pSprite_IdleAliceTurn.SetFadeLevel(0.0f);

            pSprite_IdleCaterpillar = new PhantomSprite(pTileMap_IdleCaterpillar);
            pSprite_IdleCaterpillar.SetMidPosition(pList_IdleCoords[2]);
            pSprite_IdleCaterpillar.SetFadeLevel(0.0f);

            pSprite_IdleCaterpillarWalk = new PhantomSprite(pTileMap_IdleCaterpillarWalk);
            pSprite_IdleCaterpillarWalk.SetMidPosition(pList_IdleCoords[1]);
            pSprite_IdleCaterpillarWalk.SetFadeLevel(0.0f);

            pSprite_IdleCatHairBall = new PhantomSprite(pTileMap_IdleCatHairBall);
            pSprite_IdleCatHairBall.SetMidPosition(pList_IdleCoords[7]);
            pSprite_IdleCatHairBall.SetFadeLevel(0.0f);

            pSprite_IdleMadHatter = new PhantomSprite(pTileMap_IdleMadHatter);
            pSprite_IdleMadHatter.SetMidPosition(pList_IdleCoords[8]);
            pSprite_IdleMadHatter.SetFadeLevel(0.0f);

            pSprite_IdleQueenEat = new PhantomSprite(pTileMap_IdleQueenEat);
            pSprite_IdleQueenEat.SetMidPosition(pList_IdleCoords[5]);
            pSprite_IdleQueenEat.SetFadeLevel(0.0f);

            pSprite_IdleQueenEnter = new PhantomSprite(pTileMap_IdleQueenEnters);
            pSprite_IdleQueenEnter.SetMidPosition(pList_IdleCoords[4]);
            pSprite_IdleQueenEnter.SetFadeLevel(0.0f);
            #endregion

            InitCaterpillarGraphics();
        }

        /// <summary>
        /// Creates the four groups of pick buttons. Each group's palette is made inactive and
        /// hidden right after its buttons are added, while the buttons themselves are enabled and
        /// visible, so the palette alone decides when a group responds. Here width and height are
        /// only used to build the queen-card texture.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();

            int i;
            int width;
            int height;

            width = 1280;
            height = 720;

            #region Respin Teapots
            pPalette_RespinTeapots = new PhantomButtonPalette();

            // Button i's rectangle is pRect_TopLeftTeapotRespin moved right by i × 181/1280 with
            // the same size, matching the teapot sprites. The hit area is the same rectangle, and
            // every teapot reports to HandleRespinPick.
            for (i = 0; i < 3; i++)
            {
                PhantomRect rect = new PhantomRect(
                    pRect_TopLeftTeapotRespin.x + (i * (181.0f / 1280.0f)),
                    pRect_TopLeftTeapotRespin.y,
                    pRect_TopLeftTeapotRespin.w,
                    pRect_TopLeftTeapotRespin.h);

                PhantomRect hitRect = rect;
                pButtons_RespinTeapots[i] = new PhantomButton(hitRect, rect, null, null, null, null);
                pButtons_RespinTeapots[i].SetEnabled(true);
                pButtons_RespinTeapots[i].SetVisible(true);
                pButtons_RespinTeapots[i].buttonEventHandler = this.HandleRespinPick;
                pPalette_RespinTeapots.AddButton(pButtons_RespinTeapots[i], false);
            }

            pPalette_RespinTeapots.SetActive(false);
            pPalette_RespinTeapots.SetVisible(false);
            #endregion

            #region Teacup Buttons
            pPalette_MadHatterTeacups = new PhantomButtonPalette();

            // Ten teacup rectangles start 41.5 pixels (83 × 0.5) left of each button point, at the
            // point's y, and are 73 by 43 pixels. Clicks go to HandleMadHatterTeacupInput.
            for (i = 0; i < 10; i++)
            {
                PhantomRect rect = new PhantomRect(
                    pPoints_MadHatterButtonCoords[i].x - ((83.0f * 0.5f) / 1280.0f),
                    pPoints_MadHatterButtonCoords[i].y,
                    73.0f / 1280.0f,
                    43.0f / 720.0f);

                PhantomRect hitRect = rect;
                pButtons_MadHatterTeacups[i] = new PhantomButton(hitRect, rect, null, null, null, null);
                pButtons_MadHatterTeacups[i].SetEnabled(true);
                pButtons_MadHatterTeacups[i].SetVisible(true);
                pButtons_MadHatterTeacups[i].buttonEventHandler = this.HandleMadHatterTeacupInput;
                pPalette_MadHatterTeacups.AddButton(pButtons_MadHatterTeacups[i], false);
            }

            pPalette_MadHatterTeacups.SetActive(false);
            pPalette_MadHatterTeacups.SetVisible(false);
            #endregion

            #region Card Select Buttons
            pPalette_QueenCards = new PhantomButtonPalette();

            // One texture is built once and shared by all four card buttons, given as each
            // button's fourth texture argument. No other texture is passed to them.
            PhantomTexture neverShow = new PhantomTexture(jsonData, "Cards_31", width, height);

            for (i = 0; i < 4; i++)
            {
                // The draw rectangle is 745 by 178 pixels, centred on the card point. The click
                // area is a smaller 85 by 172 box, centred on the separate
                // pPoints_QueenCardTurnCoords point.
                PhantomRect rect = new PhantomRect(
                    pPoints_QueenCardCoords[i].x - ((745.0f * 0.5f) / 1280.0f),
                    pPoints_QueenCardCoords[i].y - ((178.0f * 0.5f) / 720.0f),
                    745.0f / 1280.0f,
                    178.0f / 720.0f);

                PhantomRect hitRect = PhantomUtil.CreateRectFromCenterCoord(
                    pPoints_QueenCardTurnCoords[i],
                    85.0f / 1280.0f,
                    172.0f / 720.0f);

                pButtons_QueenCards[i] = new PhantomButton(hitRect, rect, null, neverShow, null, null);
                pButtons_QueenCards[i].SetEnabled(true);
                pButtons_QueenCards[i].SetVisible(true);
                pButtons_QueenCards[i].buttonEventHandler = this.HandleQueenInput;
                pPalette_QueenCards.AddButton(pButtons_QueenCards[i], false);
            }

            pPalette_QueenCards.SetActive(false);
            pPalette_QueenCards.SetVisible(false);
            #endregion

            #region FreeSpin Buttons
            pPalette_FSTeapots = new PhantomButtonPalette();

            // Five free-spin teapot buttons use the same 181-pixel step from
            // pRect_TopLeftTeapotFree as the free-spin sprites, and all report to HandleFSPick.
            for (i = 0; i < 5; i++)
            {
                PhantomRect rect = new PhantomRect(
                    pRect_TopLeftTeapotFree.x + (i * (181.0f / 1280.0f)),
                    pRect_TopLeftTeapotFree.y,
                    pRect_TopLeftTeapotFree.w,
                    pRect_TopLeftTeapotFree.h);

                PhantomRect hitRect = rect;
                pButtons_FSTeapots[i] = new PhantomButton(hitRect, rect, null, null, null, null);
                pButtons_FSTeapots[i].SetEnabled(true);
                pButtons_FSTeapots[i].SetVisible(true);
                pButtons_FSTeapots[i].buttonEventHandler = this.HandleFSPick;
                pPalette_FSTeapots.AddButton(pButtons_FSTeapots[i], false);
            }

            pPalette_FSTeapots.SetActive(false);
            pPalette_FSTeapots.SetVisible(false);
            #endregion
        }

        /// <summary>
        /// After the base assets, builds the cheat buttons and then the payline renderer. The
        /// renderer is given the paylines texture made just before it, the two payboxes, the slot
        /// type and m_iNumberOfPaylines.
        /// </summary>
        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();

            InitCheatGraphics();

            pTexture_Alice30Paylines = new PhantomTexture(t2d_Alice30Paylines);
            paylineRenderer = new OBDERELPaylineRenderer(pTexture_Alice30Paylines, obderelInnerPaybox, obderelOuterPaybox, null, m_eSlotType, m_iNumberOfPaylines);
        }

        /// <summary>
        /// Builds six cheat buttons in a palette that starts inactive and hidden. Button i uses
        /// cheat texture i for its first three texture slots and a per-button disabled texture. The
        /// texture size given is 7680x4320, six times the 1280x720 used in InitButtons.
        /// </summary>
        public void InitCheatGraphics()
        {
            int i = 0;

            PhantomRect rect;
            PhantomRect hitRect;

            int width = 7680;
            int height = 4320;

            #region cheat buttons
            PhantomTexture[] cheats = new PhantomTexture[6];
            cheats[0] = new PhantomTexture(jsonData, "CheshireWild_11", width, height);
            cheats[1] = new PhantomTexture(jsonData, "AliceBonus_03", width, height);
            cheats[2] = new PhantomTexture(jsonData, "CatShrug_06", width, height);
            cheats[3] = new PhantomTexture(jsonData, "CaterpillarIdle_37", width, height);
            cheats[4] = new PhantomTexture(jsonData, "HatterBonusCharacter_01", width, height);
            cheats[5] = new PhantomTexture(jsonData, "QueenIdle_11", width, height);

            pPalette_CheatButtons = new PhantomButtonPalette();
            pPalette_CheatButtons.SetActive(false);
            pPalette_CheatButtons.SetVisible(false);

            for (i = 0; i < 6; i++)
            {
                // A new disabled-state texture is made on each pass, so each button has its own.
                PhantomTexture disabled = new PhantomTexture(jsonData, "Cake3_07", width, height);

                // These rectangles are fractions of 152 by 660. Buttons sit at x = 20/152 ≈ 0.132,
                // with y stepping 30/660 ≈ 0.045 per button, from 40/660 ≈ 0.061 for button 0 to
                // 190/660 ≈ 0.288 for button 5. Each is 4 by 20 units.
                rect = new PhantomRect(
                    20f / 152f,
                    (40.0f + (30 * i)) / 660.0f,
                    4.0f / 152.0f,
                    20.0f / 660.0f);

                hitRect = rect;
                pCheatButtons[i] = new PhantomButton(hitRect, rect, cheats[i], cheats[i], cheats[i], disabled);
                pCheatButtons[i].SetEnabled(true);
                pCheatButtons[i].SetVisible(true);
                pCheatButtons[i].buttonEventHandler = this.HandleCheatButtonEvent;
                pPalette_CheatButtons.AddButton(pCheatButtons[i], false);
            }

            // Button 0 starts disabled. This matches what HandleCheatButtonEvent leaves after
            // button 0 is clicked: the weight-table choice shows as selected.
            pCheatButtons[0].SetEnabled(false);
            #endregion
        }

        /// <summary>
        /// Works like a set of radio buttons. It clears all six bonus flags, then re-enables each
        /// button and checks whether it was clicked. A clicked button is disabled again and sets
        /// only its matching flag. For example, clicking button 3 leaves only
        /// bCaterpillarBonusEnabled true, with button 3 disabled and the rest enabled. If no button
        /// reports a click, every flag ends false.
        /// </summary>
        public void HandleCheatButtonEvent(ButtonEvent e)
        {
            int j = 0;

            bUseWeightTablesForBonus = false;
            bAliceBonusEnabled = false;
            bCatBonusEnabled = false;
            bCaterpillarBonusEnabled = false;
            bMadHatterBonusEnabled = false;
            bQueenBonusEnabled = false;

            for (j = 0; j < 6; j++)
            {
                pCheatButtons[j].SetEnabled(true);
                if (pCheatButtons[j].WasClicked())
                {
                    pCheatButtons[j].SetEnabled(false);
                    switch (j)
                    {
                        case 0:
                            bUseWeightTablesForBonus = true;
                            break;
                        case 1:
                            bAliceBonusEnabled = true;
                            break;
                        case 2:
                            bCatBonusEnabled = true;
                            break;
                        case 3:
                            bCaterpillarBonusEnabled = true;
                            break;
                        case 4:
                            bMadHatterBonusEnabled = true;
                            break;
                        case 5:
                            bQueenBonusEnabled = true;
                            break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs after assets are loaded. It resets the sub-game state, builds the per-reel
        /// trackers, sets the payline cycle rate and storyboard music, and nudges two base-class
        /// positions.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            int i;
            int j;
            m_eSubGameState = SlotSubGameState.NotInit;

            // Both tracker grids are m_iNumberOfReels by 4 rows, matching the 4-row cell grids
            // used for sprites, and every cell starts false.
            bSuperMadRespinPositionTrackers = new bool[m_iNumberOfReels][];
            bCatWildPositionTrackers = new bool[m_iNumberOfReels][];
            for (i = 0; i < m_iNumberOfReels; i++)
            {
                bSuperMadRespinPositionTrackers[i] = new bool[4];
                bCatWildPositionTrackers[i] = new bool[4];

                for (j = 0; j < 4; j++)
                {
                    bSuperMadRespinPositionTrackers[i][j] = false;
                    bCatWildPositionTrackers[i][j] = false;
                }
            }

            m_fPaylineCycleRate = 500.0f;

            // storyboardOn is cleared before StartStoryboardMusic is called, so that call runs
            // with the flag off.
            storyboardOn = false;
            StartStoryboardMusic();

            // Moves the five-of-a-kind animation point 50 pixels right and 35 pixels along y. Each
            // call adds the offset again, so calling this twice doubles the move.
            fiveOfAKindAnimCoord.x += 50.0f / 1280.0f;
            fiveOfAKindAnimCoord.y += 35.0f / 720.0f;

            // The coin spray's mid position is read, shifted by 42.5/720 in y and written back. As
            // with the point above, each call adds the shift again.
            PhantomPoint tempPoint = pCoinSpray.GetMidPosition();
            tempPoint.y += 42.5f / 720.0f;
            pCoinSpray.SetMidPosition(tempPoint);
        }

        #region Base Virtual Overrides
        /// <summary>
        /// After the base setup, builds the payline renderer, symbol pays, reels and reel
        /// probabilities in that order. SetSavedReels is called last, so all of these exist before
        /// it runs.
        /// </summary>
        public override void Init()
        {
            base.Init();

            InitPaylineRenderer();
            InitSymbolPays();
            InitReels();
            InitReelProbs();
            SetSavedReels();
        }
        #endregion

        #region Bonus Functions
        /// <summary>
        /// Left empty and without a call to base, so the base version's bonus coordinate setup does
        /// not run for this game.
        /// </summary>
        public override void InitBonusCoords()
        {
        }
        #endregion
    }
}
