/*
 * Builds every image, frame sequence, button, animation wrapper and text setting the game draws.
 * Each image is looked up by name in jsonData and sized against a 1280 by 720 sprite sheet. Each
 * override calls its base version first, then stores what it builds in fields of the class.
 * InitAnimatingTileMaps reads tileMapSymbols, pTileMap_LogoHighlight and
 * pTileMap_FSBonusSymbolTrigger, so InitPhantomTileMaps must run before it. InitPhantomTexts needs
 * pFont_Message to be set already. Symbol index n means the same symbol in tileMapSymbols,
 * pTileMaps_SymbolHitAnimations and animatingSymbols.
 */
namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
    public partial class AliceMadTeaPartySlotGame : OBDERELFiveReelSlotGame
    {
        /// <summary>
        /// Calls the base setup first, then loads single-image textures by sheet entry name. Fields
        /// set by the base can be replaced here.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            // These textures are grabbed from a sprite sheet.
            int textureWidth = 1280;
            int textureHeight = 720;

            PhantomPoint reelPlatePoint = new PhantomPoint();
            reelPlatePoint.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
            reelPlatePoint.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

            reelPlateDrawable = new PhantomTexture(jsonData, "Reelplate", textureWidth, textureHeight);
            freeSpinReelPlateDrawable = new PhantomTexture(jsonData, "ReelplateFS", textureWidth, textureHeight);

            // All twelve payglass fields load the same "HelpBackground" entry. Each call to new
            // creates a separate PhantomTexture object, so the twelve fields never point to one
            // shared object.
            payglass1Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);
            payglass2Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);
            payglass3Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);
            payglass4Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);
            payglass5Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);
            payglass6Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);
            payglass7Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);
            payglass8Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);
            payglass9Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);
            payglass10Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);
            payglass11Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);
            payglass12Drawable = new PhantomTexture(jsonData, "HelpBackground", textureWidth, textureHeight);

            // Payglass Drawing Information.
            paychartDrawRect   = new PhantomRect(0.125f, (1.0f / 60.0f), 0.75f, (50.0f / 60.0f));

            // oz, pa and pc are the rects for the previous, return and next buttons built below.
            // They sit side by side with small equal gaps. oz ends at 0.70625 + 0.06171875 =
            // 0.76796875, just before pa starts at 0.76875. pa ends at 0.8078125, just before pc
            // starts at 0.80859375. Each gap is 0.00078125. oz and pc share one size, and pa is
            // narrower and taller.
            oz = new PhantomRect(0.70625f, 0.75416666f, 0.06171875f, 0.079166666f);
            pa = new PhantomRect(0.76875f, 0.74444443f, 0.03906250f, 0.098611110f);
            pc = new PhantomRect(0.80859375f, 0.75416666f, 0.06171875f, 0.079166666f);

            // The previous and next textures stay null and are passed as null into their
            // PhantomButton objects. Only the return button gets images from the sheet.
            pTexturePreviousDraw = null;
            pTexturePreviousMO = null;
            pTextureNextDraw = null;
            pTextureNextMO = null;
            // The return button's normal and mouse-over textures load the same "HelpButtons" entry
            // as two separate objects.
            pTextureReturnDraw = new PhantomTexture(jsonData, "HelpButtons", textureWidth, textureHeight);
            pTextureReturnMO = new PhantomTexture(jsonData, "HelpButtons", textureWidth, textureHeight);

            // Each button receives its rect twice, its draw texture twice, then its mouse-over
            // texture and a null last argument. The buttons must be built after the rects and
            // textures above, or they would capture unset values.
            pButtonPrevious = new PhantomButton(oz, oz, pTexturePreviousDraw, pTexturePreviousDraw, pTexturePreviousMO, null);
            pButtonNext = new PhantomButton(pc, pc, pTextureNextDraw, pTextureNextDraw, pTextureNextMO, null);
            pButtonReturn = new PhantomButton(pa, pa, pTextureReturnDraw, pTextureReturnDraw, pTextureReturnMO, null);

            // Field names and sheet keys do not always match, as with pTexture_WhiteBackdrop
            // loading "BonusBackgroundFade". When looking for an image, go by the key string.
            pTexture_WhiteBackdrop = new PhantomTexture(jsonData, "BonusBackgroundFade", textureWidth, textureHeight);
            pTexture_ReelOverlay = new PhantomTexture(jsonData, "ReelOverlay", textureWidth, textureHeight);
            pTexture_PickATeapot = new PhantomTexture(jsonData, "PickATeapot", textureWidth, textureHeight);
            pTexture_PickAteapotOverlay = new PhantomTexture(jsonData, "PickATeapotOverlay", textureWidth, textureHeight);
            pTexture_PurpleReelOverlay = new PhantomTexture(jsonData, "DarkenReels", textureWidth, textureHeight);
            // "LogoSymbol" is loaded here as a single texture and again in InitPhantomTileMaps as
            // tileMapSymbols[1].
            pTexture_LogoSymbol = new PhantomTexture(jsonData, "LogoSymbol", textureWidth, textureHeight);
            pTexture_MobileMessageBar = new PhantomTexture(jsonData, "MobileMessageBar", textureWidth, textureHeight);
            pTexture_MadHatterBackdrop = new PhantomTexture(jsonData, "MadHatterBackground", textureWidth, textureHeight);
            // These keys name single frames of sequences loaded whole in InitPhantomTileMaps.
            // Frame 23 of "HatterBonusIntro_", frame 15 of "HatterBonusRabbit_" and frame 10 of
            // "HatterBonusDiamond_" become still textures.
            pTexture_MadHatterTablecloth = new PhantomTexture(jsonData, "HatterBonusIntro_23", textureWidth, textureHeight);
            pTexture_MadHatterKeepPicking = new PhantomTexture(jsonData, "KeepPicking", textureWidth, textureHeight);
            pTexture_MadHatterCupcakeGrey = new PhantomTexture(jsonData, "CakeGrey", textureWidth, textureHeight);
            pTexture_MadHatterRabbitGrey = new PhantomTexture(jsonData, "HatterBonusRabbit_15", textureWidth, textureHeight);
            pTexture_MadHatterDiamondGrey = new PhantomTexture(jsonData, "HatterBonusDiamond_10", textureWidth, textureHeight);
            pTexture_MadHatterPickATeacupSign = new PhantomTexture(jsonData, "PickATeacup", textureWidth, textureHeight);
            pTexture_MadHatterPickATeacupSignHighlight = new PhantomTexture(jsonData, "PickATeacupOverlay", textureWidth, textureHeight);
            pTexture_QueenBackdrop = new PhantomTexture(jsonData, "QueenofHeartsBackground", textureWidth, textureHeight);
            pTexture_QueenPickACardSign = new PhantomTexture(jsonData, "PickACard", textureWidth, textureHeight);
            pTexture_QueenPickACardSignHighlight = new PhantomTexture(jsonData, "PickACardOverlay", textureWidth, textureHeight);
            pTexture_QueenWildOverlay = new PhantomTexture(jsonData, "WildCrown", textureWidth, textureHeight);
            pTexture_AWBackdrop = new PhantomTexture(jsonData, "AliceBonusBackground", textureWidth, textureHeight);
            pTexture_CatBackdrop = new PhantomTexture(jsonData, "CheshireCatBackground", textureWidth, textureHeight);
            pTexture_FSCreditsWon = new PhantomTexture(jsonData, "CreditsWon", textureWidth, textureHeight);
            pTexture_FSTallyFrame = new PhantomTexture(jsonData, "TallyFrame", textureWidth, textureHeight);
            pTexture_FSFreeSpinsAwarded = new PhantomTexture(jsonData, "FreeSpinsAwarded", textureWidth, textureHeight);
            pTexture_Curtain = new PhantomTexture(jsonData, "Curtain_01", textureWidth, textureHeight);
        }

        /// <summary>
        /// Calls the base setup first, then loads frame sequences. The constructor takes either one
        /// name string, such as a prefix ending in an underscore, or an explicit array that lists
        /// every frame name in order.
        /// </summary>
        public override void InitPhantomTileMaps()
        {
            base.InitPhantomTileMaps();

            int textureWidth = 1280;
            int textureHeight = 720;

            // Create the symbol animations.
            tileMapSymbols[0] = new PhantomTileMap(jsonData, "WildSymbol", textureWidth, textureHeight);
            // The index is the symbol id: 0 is the wild, 12 is the bonus, and 1 through 11 are the
            // others in this order. InitAnimatingTileMaps wraps each index into the same slot of
            // animatingSymbols.
            tileMapSymbols[1] = new PhantomTileMap(jsonData, "LogoSymbol", textureWidth, textureHeight);
            tileMapSymbols[2] = new PhantomTileMap(jsonData, "AliceSymbol", textureWidth, textureHeight);
            tileMapSymbols[3] = new PhantomTileMap(jsonData, "HatterSymbol", textureWidth, textureHeight);
            tileMapSymbols[4] = new PhantomTileMap(jsonData, "RabbitSymbol", textureWidth, textureHeight);
            tileMapSymbols[5] = new PhantomTileMap(jsonData, "BottleSymbol", textureWidth, textureHeight);
            tileMapSymbols[6] = new PhantomTileMap(jsonData, "TeapotSymbol", textureWidth, textureHeight);
            tileMapSymbols[7] = new PhantomTileMap(jsonData, "CakeSymbol", textureWidth, textureHeight);
            tileMapSymbols[8] = new PhantomTileMap(jsonData, "SpadeSymbol", textureWidth, textureHeight);
            tileMapSymbols[9] = new PhantomTileMap(jsonData, "HeartSymbol", textureWidth, textureHeight);
            tileMapSymbols[10] = new PhantomTileMap(jsonData, "ClubSymbol", textureWidth, textureHeight);
            tileMapSymbols[11] = new PhantomTileMap(jsonData, "DiamondSymbol", textureWidth, textureHeight);
            tileMapSymbols[12] = new PhantomTileMap(jsonData, "BonusSymbol", textureWidth, textureHeight);

            // Create the hit overlays.
            for (int i = 0; i < AMTP_SYMBOL_COUNT; i++)
            {
                // Every slot is cleared first, and only slots 0 and 12 are filled below. Any other
                // symbol id therefore reads null from this array. Because slot 12 is written,
                // AMTP_SYMBOL_COUNT must be at least 13, or that write and the later ones throw.
                pTileMaps_SymbolHitAnimations[i] = null;
            }

            pTileMaps_SymbolHitAnimations[0] = new PhantomTileMap(jsonData, "WildOverlay", textureWidth, textureHeight);
            pTileMaps_SymbolHitAnimations[12] = new PhantomTileMap(jsonData, "BonusOverlay", textureWidth, textureHeight);

            // Payglasses.
            pTileMap_PayglassTop = new PhantomTileMap(jsonData, "HelpPageTop_", textureWidth, textureHeight);
            pTileMap_PayglassBot = new PhantomTileMap(jsonData, "HelpPageBottom_", textureWidth, textureHeight);

            // Bonus teapots.
            pTileMaps_Teapots[0] = new PhantomTileMap(jsonData, "TeapotGold_", textureWidth, textureHeight);
            pTileMaps_Teapots[1] = new PhantomTileMap(jsonData, "TeapotRed_", textureWidth, textureHeight);
            pTileMaps_Teapots[2] = new PhantomTileMap(jsonData, "TeapotBlue_", textureWidth, textureHeight);

            // Super Mad respin header
            pTileMap_SuperMadRespinHeader = new PhantomTileMap(jsonData, "SuperMadRespin", textureWidth, textureHeight);

            // The 22-name list plays the glow forward and then backward. Indices 0 to 10 get
            // ReelGlow_1 to ReelGlow_11.
            int counter = 0;
            string[] logoHighlights = new string[22];
            for (counter = 0; counter < 11; counter++)
            {
                logoHighlights[counter] = "ReelGlow_" + (counter + 1);
            }
            // backCounter starts at 10, so index 11 gets ReelGlow_11 again. Each later index steps
            // down until index 21 gets ReelGlow_1. Frame 11 appears twice in the middle, and frame
            // 1 appears at both ends.
            int backCounter = 10;
            for (counter = 11; counter < 22; counter++)
            {
                logoHighlights[counter] = "ReelGlow_" + (backCounter + 1);
                backCounter--;
            }
            pTileMap_LogoHighlight = new PhantomTileMap(jsonData, logoHighlights, textureWidth, textureHeight, 1.0f, 1.0f);

            // Bonus symbol highlight.
            pTileMap_TeapotGlow = new PhantomTileMap(jsonData, "Glow_", textureWidth, textureHeight);
            pTileMap_RespinPickemOptions = new PhantomTileMap(jsonData, "RespinPicks_", textureWidth, textureHeight, 1.0f, 1.0f);

            // Mad hatter bonus tilemaps.
            pTileMap_MadHatterMan = new PhantomTileMap(jsonData, "HatterBonusCharacter_", textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_MadHatterIntro = new PhantomTileMap(jsonData, "HatterBonusIntro_", textureWidth, textureHeight, 1.0f, 1.0f);

            // Teacups.
            for (counter = 0; counter < 4; counter++)
            {
                // Builds the keys Cup1_ to Cup4_ for slots 0 to 3. The teacup array needs at least
                // four slots.
                pTileMaps_MadHatterTeacups[counter] = new PhantomTileMap(jsonData, "Cup" + (counter + 1) + "_", textureWidth, textureHeight, 1.0f, 1.0f);
            }

            pTileMap_MadHatterDiamond = new PhantomTileMap(jsonData, "HatterBonusDiamond_", textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_MadHatterRabbit = new PhantomTileMap(jsonData, "HatterBonusRabbit_", textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_MadHatterCupDisappearFX = new PhantomTileMap(jsonData, "CupDisappearFX_", textureWidth, textureHeight, 1.0f, 1.0f);

            // Holds seven cakes of 26 frames each, 182 names in all. Each cake lists frames 01 to
            // 08, then 03 to 08 twice more, then 09 to 14, so frames 03 to 08 play three times.
            // Cake n starts at index 26 × (n − 1). For example, Cake3_01 is at index 52.
            string[] cupCakeSet = new string[]
            {
                "Cake1_01", "Cake1_02", "Cake1_03", "Cake1_04", "Cake1_05",
                "Cake1_06", "Cake1_07", "Cake1_08", "Cake1_03", "Cake1_04",
                "Cake1_05", "Cake1_06", "Cake1_07", "Cake1_08", "Cake1_03",
                "Cake1_04", "Cake1_05", "Cake1_06", "Cake1_07", "Cake1_08",
                "Cake1_09", "Cake1_10", "Cake1_11", "Cake1_12", "Cake1_13",
                "Cake1_14", "Cake2_01", "Cake2_02", "Cake2_03", "Cake2_04",
                "Cake2_05", "Cake2_06", "Cake2_07", "Cake2_08", "Cake2_03",
                "Cake2_04", "Cake2_05", "Cake2_06", "Cake2_07", "Cake2_08",
                "Cake2_03", "Cake2_04", "Cake2_05", "Cake2_06", "Cake2_07",
                "Cake2_08", "Cake2_09", "Cake2_10", "Cake2_11", "Cake2_12",
                "Cake2_13", "Cake2_14", "Cake3_01", "Cake3_02", "Cake3_03",
                "Cake3_04", "Cake3_05", "Cake3_06", "Cake3_07", "Cake3_08",
                "Cake3_03", "Cake3_04", "Cake3_05", "Cake3_06", "Cake3_07",
                "Cake3_08", "Cake3_03", "Cake3_04", "Cake3_05", "Cake3_06",
                "Cake3_07", "Cake3_08", "Cake3_09", "Cake3_10", "Cake3_11",
                "Cake3_12", "Cake3_13", "Cake3_14", "Cake4_01", "Cake4_02",
                "Cake4_03", "Cake4_04", "Cake4_05", "Cake4_06", "Cake4_07",
                "Cake4_08", "Cake4_03", "Cake4_04", "Cake4_05", "Cake4_06",
                "Cake4_07", "Cake4_08", "Cake4_03", "Cake4_04", "Cake4_05",
                "Cake4_06", "Cake4_07", "Cake4_08", "Cake4_09", "Cake4_10",
                "Cake4_11", "Cake4_12", "Cake4_13", "Cake4_14", "Cake5_01",
                "Cake5_02", "Cake5_03", "Cake5_04", "Cake5_05", "Cake5_06",
                "Cake5_07", "Cake5_08", "Cake5_03", "Cake5_04", "Cake5_05",
                "Cake5_06", "Cake5_07", "Cake5_08", "Cake5_03", "Cake5_04",
                "Cake5_05", "Cake5_06", "Cake5_07", "Cake5_08", "Cake5_09",
                "Cake5_10", "Cake5_11", "Cake5_12", "Cake5_13", "Cake5_14",
                "Cake6_01", "Cake6_02", "Cake6_03", "Cake6_04", "Cake6_05",
                "Cake6_06", "Cake6_07", "Cake6_08", "Cake6_03", "Cake6_04",
                "Cake6_05", "Cake6_06", "Cake6_07", "Cake6_08", "Cake6_03",
                "Cake6_04", "Cake6_05", "Cake6_06", "Cake6_07", "Cake6_08",
                "Cake6_09", "Cake6_10", "Cake6_11", "Cake6_12", "Cake6_13",
                "Cake6_14", "Cake7_01", "Cake7_02", "Cake7_03", "Cake7_04",
                "Cake7_05", "Cake7_06", "Cake7_07", "Cake7_08", "Cake7_03",
                "Cake7_04", "Cake7_05", "Cake7_06", "Cake7_07", "Cake7_08",
                "Cake7_03", "Cake7_04", "Cake7_05", "Cake7_06", "Cake7_07",
                "Cake7_08", "Cake7_09", "Cake7_10", "Cake7_11", "Cake7_12",
                "Cake7_13", "Cake7_14"
            };
            pTileMap_MadHatterCupcakes = new PhantomTileMap(jsonData, cupCakeSet, textureWidth, textureHeight, 1.0f, 1.0f);
            // Slots 0, 1 and 2 load the sequences keyed 3x, 5x and 10x.
            pTileMaps_MadHatterMultipliers[0] = new PhantomTileMap(jsonData, "HatterMultiplier3x_",  textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMaps_MadHatterMultipliers[1] = new PhantomTileMap(jsonData, "HatterMultiplier5x_",  textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMaps_MadHatterMultipliers[2] = new PhantomTileMap(jsonData, "HatterMultiplier10x_",  textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_MadHatterCupAppearFX = new PhantomTileMap(jsonData, "CupAppearFX_",  textureWidth, textureHeight);


            // Queen of hearts bonus tilemaps.
            string[] qohTiles = new string[20];
            // Builds QueenEnters_01 through QueenEnters_20, with a leading zero below 10. Counter
            // 8 gives number 9 and "QueenEnters_09", and counter 9 gives "QueenEnters_10".
            // pTileMap_IdleQueenEnters below loads the same prefix through the single-name
            // overload instead of this explicit list.
            for (counter = 0; counter < 20; counter++)
            {
                int number = counter + 1;
                if (number < 10)
                {
                    qohTiles[counter] = "QueenEnters_0" + number;
                }
                else
                {
                    qohTiles[counter] = "QueenEnters_" + number;
                }
            }
            pTileMap_QueenQueen = new PhantomTileMap(jsonData, qohTiles, textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_QueenCardWalkTurn = new PhantomTileMap(jsonData, "Cards_", textureWidth, textureHeight, 1.0f, 1.0f);

            // Alice bonus tilemaps.
            pTileMap_AWFullReelWild = new PhantomTileMap(jsonData, "AliceWildHit_", textureWidth, textureHeight);
            pTileMap_AWAlice = new PhantomTileMap(jsonData, "AliceBonus_", textureWidth, textureHeight);
            pTileMap_AWAliceDisappears = new PhantomTileMap(jsonData, "AliceExit_", textureWidth, textureHeight);

            // Cheshire cat bonus tilemaps.
            pTileMap_CatLicking = new PhantomTileMap(jsonData, "CatLicking_", textureWidth, textureHeight);
            pTileMap_CatShrug = new PhantomTileMap(jsonData, "CatShrug_", textureWidth, textureHeight);
            pTileMap_CatTail = new PhantomTileMap(jsonData, "CatTail_", textureWidth, textureHeight);
            pTileMap_CatWild = new PhantomTileMap(jsonData, "CheshireWild_", textureWidth, textureHeight);

            // Free Spin bonus tilemaps.
            pTileMap_FSPickemOptions = new PhantomTileMap(jsonData, "FreeSpinPicks_", textureWidth, textureHeight, 1.0f, 1.0f);
            // This one tile map feeds both the trigger and the retrigger animations built in
            // InitAnimatingTileMaps.
            pTileMap_FSBonusSymbolTrigger = new PhantomTileMap(jsonData, "BonusSymbolHit_", textureWidth, textureHeight);
            pTileMap_FSSuitIsAlice = new PhantomTileMap(jsonData, "SuitIsAlice_", textureWidth, textureHeight);

            // Idle tilemaps.
            pTileMap_IdleAliceEnter = new PhantomTileMap(jsonData, "AliceIdleEnter_", textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_IdleAliceTurn = new PhantomTileMap(jsonData, "AliceIdleTurnAndBlink_", textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_IdleCaterpillar = new PhantomTileMap(jsonData, "CaterpillarIdle_", textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_IdleCaterpillarWalk = new PhantomTileMap(jsonData, "CaterpillarIdleWalk_", textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_IdleCatHairBall = new PhantomTileMap(jsonData, "CatIdleHairball_", textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_IdleMadHatter = new PhantomTileMap(jsonData, "HatterIdle_", textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_IdleQueenEat = new PhantomTileMap(jsonData, "QueenIdle_", textureWidth, textureHeight, 1.0f, 1.0f);
            pTileMap_IdleQueenEnters = new PhantomTileMap(jsonData, "QueenEnters_", textureWidth, textureHeight, 1.0f, 1.0f);
        }

        /// <summary>
        /// Reads tile maps set by InitPhantomTileMaps, so it must run after that method, or it
        /// wraps null maps. It allocates a new array of AMTP_SYMBOL_COUNT slots, which replaces any
        /// array the base set.
        /// </summary>
        public override void InitAnimatingTileMaps()
        {
            base.InitAnimatingTileMaps();

            animatingSymbols = new AnimatingTileMap[AMTP_SYMBOL_COUNT];

            // Each symbol wraps the tileMapSymbols entry with the same index, with null as the
            // second map and identical trailing numbers. Indices 0 to 12 are filled, and any slot
            // beyond 12 stays null.
            animatingSymbols[0] = new AnimatingTileMap(tileMapSymbols[0], null, 0, 0, 0, 16);
            animatingSymbols[1] = new AnimatingTileMap(tileMapSymbols[1], null, 0, 0, 0, 16);
            animatingSymbols[2] = new AnimatingTileMap(tileMapSymbols[2], null, 0, 0, 0, 16);
            animatingSymbols[3] = new AnimatingTileMap(tileMapSymbols[3], null, 0, 0, 0, 16);
            animatingSymbols[4] = new AnimatingTileMap(tileMapSymbols[4], null, 0, 0, 0, 16);
            animatingSymbols[5] = new AnimatingTileMap(tileMapSymbols[5], null, 0, 0, 0, 16);
            animatingSymbols[6] = new AnimatingTileMap(tileMapSymbols[6], null, 0, 0, 0, 16);
            animatingSymbols[7] = new AnimatingTileMap(tileMapSymbols[7], null, 0, 0, 0, 16);
            animatingSymbols[8] = new AnimatingTileMap(tileMapSymbols[8], null, 0, 0, 0, 16);
            animatingSymbols[9] = new AnimatingTileMap(tileMapSymbols[9], null, 0, 0, 0, 16);
            animatingSymbols[10] = new AnimatingTileMap(tileMapSymbols[10], null, 0, 0, 0, 16);
            animatingSymbols[11] = new AnimatingTileMap(tileMapSymbols[11], null, 0, 0, 0, 16);
            animatingSymbols[12] = new AnimatingTileMap(tileMapSymbols[12], null, 0, 0, 0, 16);

            // Create the highlight tilemap.
            pAnim_LogoHighlight = new AnimatingTileMap(pTileMap_LogoHighlight, pTileMap_LogoHighlight, 0, 0, 20, 16);

            // Trigger and retrigger are separate AnimatingTileMap objects built from identical
            // arguments over one shared tile map. Whatever state an AnimatingTileMap holds is kept
            // apart for each of them.
            pAnim_FSBonusSymbolTrigger = new AnimatingTileMap(pTileMap_FSBonusSymbolTrigger, pTileMap_FSBonusSymbolTrigger, 0, 0, 16, 16, true, 0, 16, 0);
            pAnim_FSBonusSymbolRetrigger = new AnimatingTileMap(pTileMap_FSBonusSymbolTrigger, pTileMap_FSBonusSymbolTrigger, 0, 0, 16, 16, true, 0, 16, 0);
        }

        /// <summary>
        /// Adds nothing beyond the base class.
        /// </summary>
        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
        }

        /// <summary>
        /// The base text setup runs first, so the font, alignment and anchor set here override
        /// whatever the base gave this text. pFont_Message must already be set when this runs.
        /// </summary>
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();

            obderelMessageCenterText.SetFont(pFont_Message);
            obderelMessageCenterText.SetMiddleAligned();
            obderelMessageCenterText.SetAnchorPosition(0.52304685f, 0.69027776f);
        }
    }
}
