/*
 * Builds a five-reel, four-row variant of the slot game on top of HydraGPlusSlotGame. It registers
 * this layout's art and sound maps, defines 43 normalized screen rectangles and positions the
 * overlay sprites from them. It also fills the dashboard and celebration manager and runs timed
 * overlay sequences for free spins, retriggers, five-of-a-kind wins and the end-of-bonus tally.
 * Each Init method queues timed fade, scale, animation and sound actions on sprites. The matching
 * Update method waits until a sprite's queue reports ActionsComplete and then calls
 * CheckPayoutStatus to move on. RenderGameOverlay must update those sprites every frame, or no
 * queue ever finishes.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
    public abstract class HydraGPlusFiveByFourSlotGame : HydraGPlusSlotGame
    {
        /// <summary>
        /// Art map for this layout. InitializeAssetMaps creates it, and nearly every sprite,
        /// dashboard button and celebration tile map reads from it, so it must exist before
        /// InitPhantomSprites, InitDashboard and InitCelebrations run.
        /// </summary>
        protected HydraGPlusFiveByFourAssetMap assetMap_GPlusFiveByFour;
        /// <summary>
        /// Sound map for this layout, which holds the super and mega big-win samples, the
        /// anticipation samples indexed by bonus-symbol count, and the trigger samples indexed by
        /// reel.
        /// </summary>
        protected HydraGPlusFiveByFourSoundAssetMap assetMap_GPlusFiveByFourSounds;

        // top-level sprites
        protected PhantomSprite pSprite_ClickToContinue;
        /// <summary>
        /// Everything from here through pSprite_FreeSpinNumber is created with fade level 0 in
        /// InitPhantomSprites, so it stays invisible until a queued fade raises it.
        /// </summary>
        protected PhantomSprite pSprite_TallyPanel;
        protected PhantomSprite pSprite_TallyText;
        protected PhantomSprite pSprite_Retrigger;
        protected PhantomSprite pSprite_FiveOfAKindSingular;
        protected PhantomSprite pSprite_FiveOfAKindPlural;
        protected PhantomSprite pSprite_FiveOfAKindNumber;
        protected PhantomSprite pSprite_FreeSpinsWords;
        protected PhantomSprite pSprite_AwardedWord;
        protected PhantomSprite pSprite_FreeSpinNumber;
        /// <summary>
        /// Layout rectangles in normalized screen fractions (x, y, width, height), filled by
        /// InitCoords. Indices 12 to 16 are the reel columns, 0 to 11 are dashboard parts and 24 to
        /// 32 are overlay anchors.
        /// </summary>
        protected PhantomRect[] pRects_GPlusFiveByFourCoords = new PhantomRect[43];
        /// <summary>
        /// Never drawn; only queued dummy actions go on it, so it works as a timer that holds the
        /// click-to-start state machine until its queue completes.
        /// </summary>
        protected PhantomSprite pSprite_ClickToContinueDummy = new PhantomSprite();
        /// <summary>
        /// Timer sprite whose queued dummy action marks the end of the five-of-a-kind display,
        /// which UpdateFiveOfAKind waits for.
        /// </summary>
        protected PhantomSprite pSprite_FiveOfAKindDummy = new PhantomSprite();
        /// <summary>
        /// Carries only the queued play and stop actions for the five-of-a-kind sound, so
        /// DoFiveOfKindClickThrough can cancel them without touching the visible sprites.
        /// </summary>
        protected PhantomSprite pSprite_FiveOfAKindSoundTimer = new PhantomSprite();
        /// <summary>
        /// First and last tile-map frames of the free-spin count animation, set by
        /// ShowFreeSpinsAwardedText. ResetSpinBasedVariables sets both to -1, and
        /// UpdateFSClickToContinue only loops the animation when the end frame is not -1.
        /// </summary>
        protected int iFSNumStartFrame;
        protected int iFSNumEndFrame;

        // BIG WIN SPECIFIC
        public static bool CONFIG_BigWinsUseAnimations = false;

        // CLICK TO START
        protected int m_eHydraGPlusFiveByFourSubGameState; //  0==initial, 1==waiting for click to start, 2==got click to start, 3==complete
        /// <summary>
        /// Protected and empty, since the class is abstract and concrete games supply the rest.
        /// </summary>
        protected HydraGPlusFiveByFourSlotGame()
        {
        }
        /// <summary>
        /// Fixes the reel grid at 5 reels by 4 rows before any assets load, after the base class
        /// has set its own defaults.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            iNumberOfReels = 5;
            iNumberOfRows = 4;
        }
        /// <summary>
        /// The base maps are created first, then this layout's art and sound maps, both told
        /// whether slimmed assets are in use. Adding them to assetMapManager is what puts them into
        /// the shared asset handling.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            assetMap_GPlusFiveByFour = new HydraGPlusFiveByFourAssetMap(atlas);
            assetMap_GPlusFiveByFour.SetUsesSlimAssets(HydraReelSlotGame.CONFIG_UsingSlimmedAssets);
            assetMap_GPlusFiveByFourSounds = new HydraGPlusFiveByFourSoundAssetMap(atlas, HydraReelSlotGame.CONFIG_UsingSlimmedAssets);
            assetMapManager.Add(assetMap_GPlusFiveByFour);
            assetMapManager.Add(assetMap_GPlusFiveByFourSounds);
        }
        /// <summary>
        /// Every overlay sprite is created invisible and centred on one of the coordinate rects, so
        /// InitCoords must already have filled pRects_GPlusFiveByFourCoords. The free-spin number
        /// and the "free spins" words share the centre of rect 31.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            // The click-to-continue sprite gets a Clone of the animated tile map rather than the
            // map itself.
            this.pSprite_ClickToContinue = new PhantomSprite(assetMap_GPlusFiveByFour.pAnimTileMap_ClickToStart.Clone());
            this.pSprite_ClickToContinue.SetFadeLevel(0.0f);
            this.pSprite_ClickToContinue.SetMidPosition(pRects_GPlusFiveByFourCoords[30].Center());
            this.pSprite_FiveOfAKindSingular = new PhantomSprite(assetMap_GPlusFiveByFour.pAnimTileMap_FiveOfAKindSingle);
            this.pSprite_FiveOfAKindSingular.SetFadeLevel(0.0f);
            this.pSprite_FiveOfAKindSingular.SetMidPosition(pRects_GPlusFiveByFourCoords[26].Center());
            this.pSprite_FiveOfAKindPlural = new PhantomSprite(assetMap_GPlusFiveByFour.pAnimTileMap_FiveOfAKindPlural);
            this.pSprite_FiveOfAKindPlural.SetFadeLevel(0.0f);
            this.pSprite_FiveOfAKindPlural.SetMidPosition(pRects_GPlusFiveByFourCoords[27].Center());
            this.pSprite_FiveOfAKindNumber = new PhantomSprite(assetMap_GPlusFiveByFour.pTileMap_FiveOfAKindNumbers);
            this.pSprite_FiveOfAKindNumber.SetFadeLevel(0.0f);
            this.pSprite_FiveOfAKindNumber.SetMidPosition(pRects_GPlusFiveByFourCoords[28].Center());
            this.pSprite_TallyPanel = new PhantomSprite(assetMap_GPlusFiveByFour.pTileMap_CreditsWon);
            this.pSprite_TallyPanel.SetFadeLevel(0.0f);
            this.pSprite_TallyPanel.SetMidPosition(pRects_GPlusFiveByFourCoords[24].Center());
            this.pSprite_TallyText = new PhantomSprite(string.Empty, this.assetMap_GPlus.pFont_GPlus5x4BigWinPanelFont);
            this.pSprite_TallyText.SetFadeLevel(0.0f);
            this.pSprite_TallyText.SetMidPosition(pRects_GPlusFiveByFourCoords[25].Center());
            // Limits the tally text to the width of rect 25 (0.314 of the screen) so large credit
            // strings stay inside the panel.
            this.pSprite_TallyText.SetDrawWithinWidth(pRects_GPlusFiveByFourCoords[25].w);
            this.pSprite_FreeSpinsWords = new PhantomSprite(assetMap_GPlusFiveByFour.pAnimTileMap_FreeSpinsText);
            this.pSprite_FreeSpinsWords.SetFadeLevel(0.0f);
            this.pSprite_FreeSpinsWords.SetMidPosition(pRects_GPlusFiveByFourCoords[31].Center());
            this.pSprite_AwardedWord = new PhantomSprite(assetMap_GPlusFiveByFour.pAnimTileMap_AwardedText);
            this.pSprite_AwardedWord.SetFadeLevel(0.0f);
            this.pSprite_AwardedWord.SetMidPosition(pRects_GPlusFiveByFourCoords[32].Center());
            this.pSprite_FreeSpinNumber = new PhantomSprite(assetMap_GPlusFiveByFour.pTileMap_FreeSpinNumbers);
            this.pSprite_FreeSpinNumber.SetFadeLevel(0.0f);
            this.pSprite_FreeSpinNumber.SetMidPosition(pRects_GPlusFiveByFourCoords[31].Center());
            this.pSprite_Retrigger = new PhantomSprite(this.assetMap_GPlusFiveByFour.pAnimTileMap_Retrigger);
            this.pSprite_Retrigger.SetFadeLevel(0.0f);
            this.pSprite_Retrigger.SetMidPosition(pRects_GPlusFiveByFourCoords[29].Center());
        }
        /// <summary>
        /// Each rect is (x, y, width, height) in fractions of the screen. For example, rect 1
        /// starts at 0.215625 + 0.0703125 + 0.003515625 = 0.289453125, just right of rect 0 with a
        /// small gap.
        /// </summary>
        protected override void InitCoords()
        {
            base.InitCoords();
            pRects_GPlusFiveByFourCoords[0] = new PhantomRect(0.215625f, 0.716666651f, 0.07031250f, 0.125f);
            pRects_GPlusFiveByFourCoords[1] = new PhantomRect((0.215625f + 0.07031250f) + 0.003515625f, 0.716666651f, 0.06875000f, 0.125f);
            pRects_GPlusFiveByFourCoords[2] = new PhantomRect(0.502343761f, 0.768055558f, 0.028125f, 0.07361111f);
            pRects_GPlusFiveByFourCoords[3] = new PhantomRect(0.589843750f, 0.768055558f, 0.0273437500f, 0.07361111f);
            pRects_GPlusFiveByFourCoords[4] = new PhantomRect(0.622656226f, 0.716666651f, 0.16015625f, 0.125f);
            pRects_GPlusFiveByFourCoords[5] = new PhantomRect(0.692187488f, 0.823611140f, 0.02109375f, 0.015277778f);
            pRects_GPlusFiveByFourCoords[6] = new PhantomRect(0.292968750f, 0.752777755f, 0.06093750f, 0.05277778f);
            pRects_GPlusFiveByFourCoords[7] = new PhantomRect(0.21953125f, 0.725000024f, 0.13515624f, 0.09583333f);
            pRects_GPlusFiveByFourCoords[8] = new PhantomRect(0.36562500f, 0.723611116f, 0.24765626f, 0.036111113f);
            pRects_GPlusFiveByFourCoords[9] = new PhantomRect(0.36562500f, 0.779166639f, 0.12890625f, 0.044444446f);
            pRects_GPlusFiveByFourCoords[10] = new PhantomRect(0.536718726f, 0.779166639f, 0.04765625f, 0.044444446f);
            pRects_GPlusFiveByFourCoords[11] = new PhantomRect(0.625781238f, 0.725000024f, 0.153906256f, 0.09583333f);
            // Reel columns 12 to 16 step by 0.1125 in x (0.21953125, 0.33203125, ...) and are each
            // 0.1109375 wide, which leaves a 0.0015625 gap between reels. All share the same top
            // and height.
            pRects_GPlusFiveByFourCoords[12] = new PhantomRect(0.21953125f, 0.0333333351f, 0.11093750f + 0.00f, 0.64444447f);
            pRects_GPlusFiveByFourCoords[13] = new PhantomRect(0.33203125f, 0.0333333351f, 0.11093750f + 0.00f, 0.64444447f);
            pRects_GPlusFiveByFourCoords[14] = new PhantomRect(0.44453126f, 0.0333333351f, 0.11093750f + 0.00f, 0.64444447f);
            pRects_GPlusFiveByFourCoords[15] = new PhantomRect(0.557031274f, 0.0333333351f, 0.11093750f + 0.00f, 0.64444447f);
            pRects_GPlusFiveByFourCoords[16] = new PhantomRect(0.66953125f, 0.0333333351f, 0.11093750f + 0.00f, 0.64444447f);
            pRects_GPlusFiveByFourCoords[17] = new PhantomRect(0.21953125f, 0.0333333351f, 0.11093750f, 0.161111116f);
            pRects_GPlusFiveByFourCoords[18] = new PhantomRect(0.14140625f, 0.0166666675f, 0.70312500f, 0.3472222f);
            pRects_GPlusFiveByFourCoords[19] = new PhantomRect(0.31328124f, 0.0666666701f, 0.371093748f, 0.09583333f);
            pRects_GPlusFiveByFourCoords[20] = new PhantomRect(0.125000000f, 0.0166666675f, 0.742187500f, 0.48750f);
            pRects_GPlusFiveByFourCoords[21] = new PhantomRect(0.285937488f, 0.1333333351f, 0.426562488f, 0.11111111f);
            pRects_GPlusFiveByFourCoords[22] = new PhantomRect(0.12500000f, 0.0166666675f, 0.75f, 0.37222221f);
            pRects_GPlusFiveByFourCoords[23] = new PhantomRect(0.294531256f, 0.0666666701f, 0.408593744f, 0.12222222f);
            pRects_GPlusFiveByFourCoords[24] = new PhantomRect(0.125000000f, 0.0166666675f, 0.75f, 0.3472222f);
            pRects_GPlusFiveByFourCoords[25] = new PhantomRect(0.342187494f, 0.145833328f, 0.314062506f, 0.138888896f);
            pRects_GPlusFiveByFourCoords[26] = new PhantomRect(0.26406250f, 0.0500000007f, 0.46875f, 0.138888896f);
            pRects_GPlusFiveByFourCoords[27] = new PhantomRect(0.26406250f, 0.20694445f, 0.46875f, 0.138888896f);
            pRects_GPlusFiveByFourCoords[28] = new PhantomRect(0.45156250f, 0.0333333351f, 0.09765625f, 0.1736111f);
            pRects_GPlusFiveByFourCoords[29] = new PhantomRect(0.19921875f, 0.044444446f, 0.61328125f, 0.14305556f);
            pRects_GPlusFiveByFourCoords[30] = new PhantomRect(0.24296875f, 0.3888889f, 0.51484376f, 0.15138888f);
            pRects_GPlusFiveByFourCoords[31] = new PhantomRect(0.169531256f, 0.059722222f, 0.66015625f, 0.15277778f);
            pRects_GPlusFiveByFourCoords[32] = new PhantomRect(0.27656250f, 0.2125f, 0.44765624f, 0.15277778f);
            pRects_GPlusFiveByFourCoords[33] = new PhantomRect(0.22265625f, 0.559722245f, 0.5546875f, 0.0944444463f);
            pRects_GPlusFiveByFourCoords[34] = new PhantomRect(0.24296875f, 0.50555557f, 0.51484376f, 0.15138888f);
            pRects_GPlusFiveByFourCoords[35] = new PhantomRect(0.3796875f, 0.31666666f, 0.24218750f, 0.18055555f);
            pRects_GPlusFiveByFourCoords[36] = new PhantomRect(0.3796875f, 0.0833333358f, 0.303125f, 0.20000000f);
            pRects_GPlusFiveByFourCoords[37] = new PhantomRect(0.31875f, 0.07777778f, 0.0875000f, 0.115277775f);
            pRects_GPlusFiveByFourCoords[38] = new PhantomRect(0.125f, 0.0166666675f, 0.75f, 0.8333333f);
            pRects_GPlusFiveByFourCoords[39] = new PhantomRect(0.336718738f, 0.772222221f, 0.327343762f, 0.06111111f);
            pRects_GPlusFiveByFourCoords[40] = new PhantomRect(0.442968756f, 0.78055555f, 0.1148437500f, 0.034722224f);
            pRects_GPlusFiveByFourCoords[41] = new PhantomRect(0.6171875f, 0.781944454f, 0.0375000f, 0.030555556f);
            pRects_GPlusFiveByFourCoords[42] = new PhantomRect(0.346093744f, 0.781944454f, 0.0375000f, 0.030555556f);
        }
        /// <summary>
        /// Keeps the base reel-set setup and then points that set's dashboard message at rect 8, so
        /// every reel set of this layout shows messages in the same strip.
        /// </summary>
        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
            pListReelSets[iSetID].SetDashboardMessageRect(pRects_GPlusFiveByFourCoords[8]);
        }
        /// <summary>
        /// Meters and buttons are only added when the in-game dashboard is configured. The first
        /// argument selects which dashboard gets the item, so dashboards 0 and 1 each get their own
        /// meters for rects 9 and 10, and only dashboard 1 gets the win meter in rect 7.
        /// </summary>
        protected override void InitDashboard()
        {
            base.InitDashboard();
            if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
            {
                pDashboard.ActivateMeter(0, 0, this.assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByFourCoords[10]);
                pDashboard.ActivateMeter(0, 2, this.assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByFourCoords[9]);
                pDashboard.ActivateButton(0, 7, assetMap_GPlusFiveByFour.pTexture_DecreaseBetPerLine, pRects_GPlusFiveByFourCoords[2], pRects_GPlusFiveByFourCoords[2].Center());
                pDashboard.ActivateButton(0, 6, assetMap_GPlusFiveByFour.pTexture_IncreaseBetPerLine, pRects_GPlusFiveByFourCoords[3], pRects_GPlusFiveByFourCoords[3].Center());
                pDashboard.ActivateButton(0, 2, assetMap_GPlusFiveByFour.pTexture_MenuButton, pRects_GPlusFiveByFourCoords[0], pRects_GPlusFiveByFourCoords[0].Center());
                pDashboard.ActivateButton(0, 3, assetMap_GPlusFiveByFour.pTexture_DenomButton, pRects_GPlusFiveByFourCoords[1], pRects_GPlusFiveByFourCoords[1].Center());
                pDashboard.ActivateMeter(1, 3, this.assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByFourCoords[10]);
                pDashboard.ActivateMeter(1, 2, this.assetMap_GPlus.pFont_GPlusCreditsBetFont, pRects_GPlusFiveByFourCoords[9]);
                pDashboard.ActivateMeter(1, 4, this.assetMap_GPlus.pFont_GPlus5x4WinMeterFont, pRects_GPlusFiveByFourCoords[7]);
                // Applies the shared press, hover and release samples to every button activated
                // above, so it must come after the ActivateButton calls.
                pDashboard.SetAllButtonSounds(assetMap_HydraBase.pSample_SlotButtonPress, assetMap_HydraBase.pSample_MouseOver, assetMap_HydraBase.pSample_SlotButtonRelease);
            }
        }
        /// <summary>
        /// Rebuilds the list with eight empty rects first so that the indexed assignments below
        /// stay in range. Entries 0 to 2 are the panel areas for celebration levels 1 to 3, 3 and 4
        /// are the win meter area, and 5 to 7 are the count-up areas for the same three levels.
        /// </summary>
        protected override void InitCelebrationCoords()
        {
            base.InitCelebrationCoords();
            pList_HydraCelebrationCoords = new PhantomArrayList<PhantomRect>();
            for (int i = 0; i < 8; i++)
            {
                pList_HydraCelebrationCoords.Add(new PhantomRect(0, 0, 0, 0));
            }
            pList_HydraCelebrationCoords[3] = new PhantomRect(0.62578124f, 0.725f, 0.15390626f, 0.09583333f);
            pList_HydraCelebrationCoords[4] = new PhantomRect(0.62578124f, 0.725f, 0.15390626f, 0.09583333f);
            pList_HydraCelebrationCoords[0] = new PhantomRect(0.14140625f, 0.0166666675f, 0.70312500f, 0.3472222f);
            pList_HydraCelebrationCoords[1] = new PhantomRect(0.125000000f, 0.0166666675f, 0.742187500f, 0.48750f);
            pList_HydraCelebrationCoords[2] = new PhantomRect(0.125000000f, 0.0166666675f, 0.75f, 0.37222221f);
            pList_HydraCelebrationCoords[5] = new PhantomRect(0.313281238f, 0.0555555559f, 0.371093748f, 0.09583333f);
            pList_HydraCelebrationCoords[6] = new PhantomRect(0.285937488f, 0.12222222f, 0.426562488f, 0.11111111f);
            pList_HydraCelebrationCoords[7] = new PhantomRect(0.294531256f, 0.0555555559f, 0.408593744f, 0.12222222f);
        }
        /// <summary>
        /// Replaces the base manager with the five-by-four celebration manager, then registers a
        /// panel, a count-up area and a coin-spray particle system for each of levels 1, 2 and 3.
        /// Level 3 uses an animating tile map, while levels 1 and 2 use static ones. The animation
        /// flag is read from the static CONFIG_BigWinsUseAnimations at this moment, so setting it
        /// later has no effect on this manager.
        /// </summary>
        public override void InitCelebrations()
        {
            base.InitCelebrations();
            this.pSlotCelebrationManager = new HydraGPlusFiveByFourSlotCelebrations(m_bShowAsCash);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).SetBigWinsUseAnimations(HydraGPlusFiveByFourSlotGame.CONFIG_BigWinsUseAnimations);
            this.pSlotCelebrationManager.InitCelebrationCountupFont(this.assetMap_GPlus.pFont_GPlus5x4BigWinPanelFont, pList_HydraCelebrationCoords[5]);
            this.pSlotCelebrationManager.InitWinFonts(this.assetMap_GPlus.pFont_GPlus5x4WinMeterFont, this.assetMap_GPlus.pFont_GPlus5x4WinMeterFont, pList_HydraCelebrationCoords[3], pList_HydraCelebrationCoords[3]);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).AddMainAreaTileMap(assetMap_GPlusFiveByFour.pTileMap_BigWin, 1, pList_HydraCelebrationCoords[0]);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).AddMainAreaTileMap(assetMap_GPlusFiveByFour.pTileMap_SuperBigWin, 2, pList_HydraCelebrationCoords[1]);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).AddMainAreaAnimatingTileMap(assetMap_GPlusFiveByFour.pAnimTileMap_MegaBigWin, 3, pList_HydraCelebrationCoords[2]);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).AddMainAreaCelebrationCountup(1, pList_HydraCelebrationCoords[5]);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).AddMainAreaCelebrationCountup(2, pList_HydraCelebrationCoords[6]);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).AddMainAreaCelebrationCountup(3, pList_HydraCelebrationCoords[7]);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).AddMainParticleSystem(this.assetMap_GPlus.pParticle_CoinSpray, 1);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).AddMainParticleSystem(this.assetMap_GPlus.pParticle_CoinSpray, 2);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).AddMainParticleSystem(this.assetMap_GPlus.pParticle_CoinSpray, 3);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).SetBigWinSounds(assetMap_GPlusSounds.pSample_GPLUSBigWin, assetMap_GPlusFiveByFourSounds.pSample_SuperBigWin, assetMap_GPlusFiveByFourSounds.pSample_MegaBigWin);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).SetBangups(assetMap_GPlusSounds.pSample_BangUps);
            (this.pSlotCelebrationManager as HydraGPlusFiveByFourSlotCelebrations).SetStingers(assetMap_GPlusSounds.pSample_Stingers);
        }
        // CLICK TO START
        protected override void InitFSClickToContinue()
        {
            // The time is taken before the base call so the black-box fade is scheduled from when
            // this state was entered.
            float fTime = PhantomUtil.PhantomGetTimeMS();
            base.InitFSClickToContinue();
            // Resets the click-to-start state machine so UpdateFSClickToContinue starts from
            // DoClickToStartInitial.
            this.m_eHydraGPlusFiveByFourSubGameState = 0;
            if (!bInstaSpinsEnabled)
            {
                // Raises the reel-area black box from 0 to 0.4 with zero duration, dimming the
                // reels at once behind the free-spins message.
                this.pSprite_BlackBox.QueueFade(fTime, 0f, 0.4f, 0f);
            }
        }
        /// <summary>
        /// Runs every frame while the game waits for the player to start free spins. Each state
        /// change happens only after the dummy timer's queue completes, so the 500 ms intro and
        /// outro play out before the next step. In order: show the message (0 to 1), wait for a
        /// mouse-up or insta spins (1 to 2), hide the prompt (2 to 3), then reset to 0 and
        /// CheckPayoutStatus. With insta spins on, nothing is queued on the dummy.
        /// </summary>
        protected override void UpdateFSClickToContinue()
        {
            // Loops the free-spin count animation once its intro has played, but only with full
            // assets. With slimmed assets the start and end frames are equal, so there is nothing
            // to loop. An end frame of -1 means ShowFreeSpinsAwardedText has not run since the
            // last reset.
            if (iFSNumEndFrame != -1 && !HydraReelSlotGame.CONFIG_UsingSlimmedAssets)
            {
                if (this.pSprite_FreeSpinNumber.ActionsComplete() && !bInstaSpinsEnabled)
                {
                    // Replays from five frames after the start, so the intro frames are skipped on
                    // repeats. For 10 spins with full assets, the first pass plays frames 30 to 44
                    // and later passes play 35 to 44.
                    this.pSprite_FreeSpinNumber.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), this.iFSNumStartFrame + 5, this.iFSNumEndFrame, 16f);
                }
            }

            if (pSprite_ClickToContinueDummy.ActionsComplete())
            {
                if (this.m_eHydraGPlusFiveByFourSubGameState == 0)
                {
                    this.DoClickToStartInitial();
                    this.m_eHydraGPlusFiveByFourSubGameState = 1;
                }
                else
                    if (this.m_eHydraGPlusFiveByFourSubGameState == 1)
                {
                    if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                    {
                        this.DoClickToStartMouseButtonUp();
                        this.m_eHydraGPlusFiveByFourSubGameState = 2;
                    }
                }
                else
                        if (this.m_eHydraGPlusFiveByFourSubGameState == 2)
                {
                    this.DoClickToStartClicked();
                    this.m_eHydraGPlusFiveByFourSubGameState = 3;
                }
                else
                            if (this.m_eHydraGPlusFiveByFourSubGameState == 3)
                {
                    this.m_eHydraGPlusFiveByFourSubGameState = 0;
                    this.CheckPayoutStatus();
                }
            }
        }
        /// <summary>
        /// With insta spins off, the retrigger banner fades in over 150 ms while its animation
        /// starts, then begins fading out 1700 ms later. UpdateFSRetrigger moves on only when that
        /// whole queue has finished.
        /// </summary>
        protected override void InitFSRetrigger()
        {
            base.InitFSRetrigger();
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                pSprite_Retrigger.QueueFade(fTime, 0.0f, 1.0f, 150f);
                pSprite_Retrigger.QueueStartAnimation(fTime);
                fTime += 1700.0f;
                pSprite_Retrigger.QueueFade(fTime, 1.0f, 0.0f, 150f);
            }
        }
        /// <summary>
        /// Holds in the retrigger state until the banner's queued actions report complete.
        /// </summary>
        protected override void UpdateFSRetrigger()
        {
            if (pSprite_Retrigger.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }
        /// <summary>
        /// Picks the plural banner when more than one payline has five of a kind, otherwise the
        /// singular one. Without slimmed assets, the banner appears at once and the transition
        /// sound restarts at +1250 ms. With slimmed assets, the banner fades in over about 417 ms,
        /// fades out at +833 ms and fades back in at +1250 ms, where the sound restarts. Either way
        /// the dummy timer completes at +2500 ms, which UpdateFiveOfAKind waits for.
        /// </summary>
        protected override void InitFiveOfAKind()
        {
            base.InitFiveOfAKind();
            int iNumberOfFiveOfAKindPaylines = GetNumberOfFiveOfAKindPaylines();
            float fTime = PhantomUtil.PhantomGetTimeMS();
            PhantomSprite pMainSprite = (iNumberOfFiveOfAKindPaylines > 1) ? pSprite_FiveOfAKindPlural : pSprite_FiveOfAKindSingular;
            if (HydraReelSlotGame.CONFIG_UsingSlimmedAssets)
                pMainSprite.QueueFade(fTime, 0.0f, 1.0f, 416.66666f);
            else
                pMainSprite.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
            pMainSprite.QueueStartAnimation(fTime);
            pSprite_FiveOfAKindSoundTimer.QueuePlaySound(fTime, this.assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);
            // The count graphic is only shown for 2 to 10 paylines. Frame index is count minus
            // one, so 3 paylines shows frame 2, scaled up from 0 over 250 ms.
            if ((iNumberOfFiveOfAKindPaylines > 1) && (iNumberOfFiveOfAKindPaylines < 11))
            {
                int iFrameFiveOfAKindNumber = Mathf.Min(iNumberOfFiveOfAKindPaylines, 10);
                pSprite_FiveOfAKindNumber.QueueTileMapAnimation(fTime, iFrameFiveOfAKindNumber - 1, iFrameFiveOfAKindNumber - 1, 16.0f);
                pSprite_FiveOfAKindNumber.QueueScale(fTime, 0.0f, 1.0f, 250.0f);
                pSprite_FiveOfAKindNumber.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
            }
            if (HydraReelSlotGame.CONFIG_UsingSlimmedAssets)
            {
                float fInBetween = 416.66666f;
                fTime += 833.3333f;
                pMainSprite.QueueFade(fTime, 1.0f, 0.0f, fInBetween);
                fTime += fInBetween;
                pMainSprite.QueueFade(fTime, 0.0f, 1.0f, fInBetween);
            }
            else
            {
                fTime += 1250.0f;
            }
            // The sound is stopped and then played again at the same moment so it restarts from
            // the beginning rather than overlapping.
            pSprite_FiveOfAKindSoundTimer.QueueStopSound(fTime, this.assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);
            pSprite_FiveOfAKindSoundTimer.QueuePlaySound(fTime, this.assetMap_GPlusSounds.pSample_GPLUSSymbolTransition);
            fTime += 1250.0f;
            pSprite_FiveOfAKindDummy.QueueDummyAction(fTime, 1.0f);
        }
        /// <summary>
        /// Once the five-of-a-kind timer completes, clears the banner's remaining queued actions
        /// and fades it and any count graphic out. The fade takes about 417 ms with slimmed assets
        /// and is instant otherwise. It then calls CheckPayoutStatus without waiting for those
        /// fades.
        /// </summary>
        protected override void UpdateFiveOfAKind()
        {
            base.UpdateFiveOfAKind();
            if (pSprite_FiveOfAKindDummy.ActionsComplete())
            {
                int iNumberOfFiveOfAKindPaylines = GetNumberOfFiveOfAKindPaylines();
                float fTime = PhantomUtil.PhantomGetTimeMS();
                // Recomputes the payline count to choose the same banner that InitFiveOfAKind
                // showed.
                PhantomSprite pMainSprite = (iNumberOfFiveOfAKindPaylines > 1) ? pSprite_FiveOfAKindPlural : pSprite_FiveOfAKindSingular;
                pMainSprite.ClearActionsQueue();
                if (HydraReelSlotGame.CONFIG_UsingSlimmedAssets)
                    pMainSprite.QueueFade(fTime, 1.0f, 0.0f, 416.66666f);
                else
                    pMainSprite.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
                if ((iNumberOfFiveOfAKindPaylines > 1) && (iNumberOfFiveOfAKindPaylines < 11))
                {
                    if (HydraReelSlotGame.CONFIG_UsingSlimmedAssets)
                    {
                        pSprite_FiveOfAKindNumber.QueueFade(fTime, 1.0f, 0.0f, 416.66666f);
                        pSprite_FiveOfAKindNumber.QueueScale(fTime, 1.0f, 0.0f, 416.66666f);
                    }
                    else
                    {
                        pSprite_FiveOfAKindNumber.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
                        pSprite_FiveOfAKindNumber.QueueScale(fTime, 1.0f, 0.0f, 0.0f);
                    }
                }
                CheckPayoutStatus();
            }
        }
        /// <summary>
        /// Cancels every queued five-of-a-kind action, including the sound timer so no pending
        /// replay fires. It hides all three sprites at once and fades the transition sound out over
        /// 150 ms. ResetSpinBasedVariables also calls this, so each spin starts with the overlay
        /// hidden.
        /// </summary>
        protected override void DoFiveOfKindClickThrough()
        {
            base.DoFiveOfKindClickThrough();
            pSprite_FiveOfAKindSoundTimer.ClearActionsQueue();
            pSprite_FiveOfAKindNumber.ClearActionsQueue();
            pSprite_FiveOfAKindPlural.ClearActionsQueue();
            pSprite_FiveOfAKindSingular.ClearActionsQueue();
            pSprite_FiveOfAKindNumber.SetFadeLevel(0.0f);
            pSprite_FiveOfAKindPlural.SetFadeLevel(0.0f);
            pSprite_FiveOfAKindSingular.SetFadeLevel(0.0f);
            this.assetMap_GPlusSounds.pSample_GPLUSSymbolTransition.SetFadeOut(150.0f);
        }
        // TALLY ANIM
        protected override void UpdateFSTallyBonus()
        {
            // Holds in the tally state until the tally panel's queue finishes, then lets
            // CheckPayoutStatus pick the next state.
            base.UpdateFSTallyBonus();
            if (pSprite_TallyPanel.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }
        /// <summary>
        /// With full assets, the panel fades in over 250 ms while playing frames 0 to 9, and the
        /// credit text appears at +750 ms. The text is cleared 2500 ms later (+3250), frames 9 to
        /// 11 play, and both fade out from +3437.5 ms. With slimmed assets there is no frame
        /// animation, so the text appears at once and the fade-out starts at +2500 ms.
        /// </summary>
        protected override void InitFSTallyBonus()
        {
            base.InitFSTallyBonus();
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                pSprite_TallyPanel.QueueFade(fTime, 0.0f, 1.0f, 250f);
                pSprite_TallyText.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                if (!HydraReelSlotGame.CONFIG_UsingSlimmedAssets)
                {
                    pSprite_TallyPanel.QueueTileMapAnimation(fTime, 0, 9, 16.0f);
                    fTime += 750.0f;
                }
                // The amount is the celebration manager's current value, formatted for the active
                // denomination and cash or credit mode. A bet per line below 100 is passed as a
                // separate flag to the formatter.
                pSprite_TallyText.QueueChangeText(fTime, PhantomSlotUtil.GetCreditsString(pSlotCelebrationManager.GetCurrentValue(), (SlotMachineDenominations) this.m_eCurrentDenomination, this.m_bShowAsCash, false, (this.m_iBetPerLine < 100L), this.m_iBetPerLine));
                fTime += 2500.0f;
                pSprite_TallyText.QueueChangeText(fTime, string.Empty);
                if (!HydraReelSlotGame.CONFIG_UsingSlimmedAssets)
                {
                    pSprite_TallyPanel.QueueTileMapAnimation(fTime, 9, 11, 16.0f);
                    fTime += 187.5f;
                }
                pSprite_TallyPanel.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
                pSprite_TallyText.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
            }
        }
        /// <summary>
        /// Shows the free-spins-awarded text, then grows the click-to-continue prompt from scale 0
        /// to 1 over 500 ms while fading it in. The dummy action at +500 ms keeps the state machine
        /// in state 1 until the prompt has finished appearing.
        /// </summary>
        protected virtual void DoClickToStartInitial()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            this.ShowFreeSpinsAwardedText(fTime);
            this.pSprite_ClickToContinue.ClearActionsQueue();
            if (!this.bInstaSpinsEnabled)
            {
                this.pSprite_ClickToContinue.QueueFadeFromCurrent(fTime, 1f, 250.0f);
                this.pSprite_ClickToContinue.QueueStartAnimation(fTime);
                this.pSprite_ClickToContinue.QueueScale(fTime, 0.0f, 1.0f, 500.0f);
                fTime += 500.0f;
                this.pSprite_ClickToContinueDummy.QueueDummyAction(fTime, 1.0f);
            }
        }
        /// <summary>
        /// Looks up the frame range for the awarded spin count and stores it in the fields
        /// UpdateFSClickToContinue uses for looping. With insta spins it only stores the frames and
        /// shows nothing.
        /// </summary>
        protected virtual void ShowFreeSpinsAwardedText(float fTime)
        {
            int iNumberOfFreeSpins = m_iNumberOfFreeSpins;
            this.iFSNumStartFrame = GetStartingFrameNumberForFreeSpinsNumber(iNumberOfFreeSpins);
            this.iFSNumEndFrame = GetEndingFrameNumberForFreeSpinsNumber(iNumberOfFreeSpins);
            if (!bInstaSpinsEnabled)
            {
                pSprite_FreeSpinNumber.QueueTileMapAnimation(fTime, this.iFSNumStartFrame, this.iFSNumEndFrame, 16f);
                pSprite_FreeSpinNumber.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                pSprite_FreeSpinsWords.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                pSprite_AwardedWord.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                pSprite_FreeSpinsWords.QueueStartAnimation(fTime);
                pSprite_AwardedWord.QueueStartAnimation(fTime);
            }
        }
        /// <summary>
        /// Fades the number and both words out over 250 ms, undoing ShowFreeSpinsAwardedText.
        /// </summary>
        protected virtual void FadeFreeSpinsAwardedText(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_FreeSpinNumber.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
                pSprite_FreeSpinsWords.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
                pSprite_AwardedWord.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
            }
        }
        /// <summary>
        /// Runs on the click (or at once under insta spins) so the awarded text starts fading while
        /// the prompt is still visible.
        /// </summary>
        protected virtual void DoClickToStartMouseButtonUp()
        {
            this.FadeFreeSpinsAwardedText(PhantomUtil.PhantomGetTimeMS());
        }
        /// <summary>
        /// Removes the black box at once and shrinks the prompt to nothing over 500 ms. Its
        /// animation stops and the dummy timer ends at the same +500 ms mark, so state 3 is reached
        /// only after the prompt has vanished.
        /// </summary>
        protected virtual void DoClickToStartClicked()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!this.bInstaSpinsEnabled)
            {
                this.pSprite_BlackBox.ClearActionsQueue();
                this.pSprite_BlackBox.SetFadeLevel(0f);
                this.pSprite_ClickToContinue.ClearActionsQueue();
                this.pSprite_ClickToContinue.QueueScale(fTime, 1.0f, 0.0f, 500.0f);
                fTime += 500.0f;
                this.pSprite_ClickToContinue.QueueStopAnimation(fTime);
                this.pSprite_ClickToContinueDummy.QueueDummyAction(fTime, 1.0f);
            }
        }
        /// <summary>
        /// Update is called on every overlay sprite here, so their action queues only advance while
        /// this overlay renders. Draw order sets the layering, with later sprites drawn on top. The
        /// black box is clipped to the reel area so it only dims the reels. The three timer sprites
        /// are updated but never drawn.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            DrawUtils.SetClipRect(GetRectForAllReels(GetAppropriateReelSet()));
            pSprite_BlackBox.Update();
            pSprite_BlackBox.Draw();
            DrawUtils.UnSetClipRect();
            this.pSprite_FiveOfAKindDummy.Update();
            this.pSprite_FiveOfAKindSoundTimer.Update();

            this.pSprite_FiveOfAKindSingular.Update();
            this.pSprite_FiveOfAKindSingular.Draw();
            this.pSprite_FiveOfAKindPlural.Update();
            this.pSprite_FiveOfAKindPlural.Draw();
            this.pSprite_FiveOfAKindNumber.Update();
            this.pSprite_FiveOfAKindNumber.Draw();

            this.pSprite_ClickToContinueDummy.Update();
            this.pSprite_ClickToContinue.Update();
            this.pSprite_ClickToContinue.Draw();

            this.pSprite_FreeSpinNumber.Update();
            this.pSprite_FreeSpinNumber.Draw();
            this.pSprite_FreeSpinsWords.Update();
            this.pSprite_FreeSpinsWords.Draw();
            this.pSprite_AwardedWord.Update();
            this.pSprite_AwardedWord.Draw();

            this.pSprite_TallyPanel.Update();
            this.pSprite_TallyPanel.Draw();
            this.pSprite_TallyText.Update();
            this.pSprite_TallyText.Draw();

            this.pSprite_Retrigger.Update();
            this.pSprite_Retrigger.Draw();
        }
        /// <summary>
        /// Clears any five-of-a-kind visuals left from the last spin. It re-arms the per-reel
        /// trigger sounds from bOkToPlayBaseBonusTrigSound and marks the free-spin frames as unset
        /// with -1.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            DoFiveOfKindClickThrough();
            bBaseTrigToggle = bOkToPlayBaseBonusTrigSound;
            iFSNumStartFrame = -1;
            iFSNumEndFrame = -1;
        }

        /// <summary>
        /// Anticipation effects in this layout are stretched 1.2 times vertically.
        /// </summary>
        protected override float GetAnticipationYScale()
        {
            return 1.2f;
        }

        /// <summary>
        /// Picks the anticipation sample by how many bonus symbols have landed, so the count must
        /// be at least 1. For example, two landed bonus symbols select element 1.
        /// </summary>
        protected override PhantomSample GetAnticipationSound()
        {
            return assetMap_GPlusFiveByFourSounds.pSample_Anticipations[iNumberOfBonusSymbolsLanded - 1];
        }
        /// <summary>
        /// Stops the base anticipation sounds and then every sample in this layout's anticipation
        /// array.
        /// </summary>
        protected override void StopAllAnticipationSounds()
        {
            base.StopAllAnticipationSounds();

            int i = 0;
            for (i = 0; i < assetMap_GPlusFiveByFourSounds.pSample_Anticipations.Length; i++)
                assetMap_GPlusFiveByFourSounds.pSample_Anticipations[i].Stop();
        }
        /// <summary>
        /// This and the three methods below give the same fixed 10 for every bonus and free-spin
        /// transition in this layout.
        /// </summary>
        protected override float GetTransitionOutOfBonusRoundDuration()
        {
            return 10.0f;
        }
        public override float GetTransitionIntoFreeSpinsFadeDuration()
        {
            return 10.0f;
        }
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 10.0f;
        }
        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return 10.0f;
        }
        /// <summary>
        /// Maps reels 0 to 4 to column rects 12 to 16, whatever the reel set ID. Any other reel
        /// index gets a full-screen rect (0, 0, 1, 1).
        /// </summary>
        protected override PhantomRect GetRectForReel(int iReelSetID, int iReelID)
        {
            switch (iReelID)
            {
                case (0):
                    return pRects_GPlusFiveByFourCoords[12];
                case (1):
                    return pRects_GPlusFiveByFourCoords[13];
                case (2):
                    return pRects_GPlusFiveByFourCoords[14];
                case (3):
                    return pRects_GPlusFiveByFourCoords[15];
                case (4):
                    return pRects_GPlusFiveByFourCoords[16];
                default:
                    return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
            }
        }
        /// <summary>
        /// Maps an awarded spin count to the first frame of its number graphic. With full assets
        /// each count has a 15-frame block (8 starts at 15, 10 at 30, 20 at 45, 50 at 60). With
        /// slimmed assets each count is a single frame (0 to 4). Counts other than 5, 8, 10, 20 and
        /// 50 fall back to frame 0.
        /// </summary>
        protected int GetStartingFrameNumberForFreeSpinsNumber(int iNumberOfFreeSpins)
        {
            switch (iNumberOfFreeSpins)
            {
                case (5):
                    return 0;
                case (8):
                    return HydraReelSlotGame.CONFIG_UsingSlimmedAssets ? 1 : 15;
                case (10):
                    return HydraReelSlotGame.CONFIG_UsingSlimmedAssets ? 2 : 30;
                case (20):
                    return HydraReelSlotGame.CONFIG_UsingSlimmedAssets ? 3 : 45;
                case (50):
                    return HydraReelSlotGame.CONFIG_UsingSlimmedAssets ? 4 : 60;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// With slimmed assets the range is one frame, so the end equals the start. With full
        /// assets the end is 14 frames on from the start, for example 20 spins plays frames 45 to
        /// 59.
        /// </summary>
        protected int GetEndingFrameNumberForFreeSpinsNumber(int iNumberOfFreeSpins)
        {
            if (HydraReelSlotGame.CONFIG_UsingSlimmedAssets)
                return GetStartingFrameNumberForFreeSpinsNumber(iNumberOfFreeSpins);

            int iStartingFrameNumber = GetStartingFrameNumberForFreeSpinsNumber(iNumberOfFreeSpins);

            if (!HydraReelSlotGame.CONFIG_UsingSlimmedAssets)
            {
                iStartingFrameNumber += 14;
            }

            return iStartingFrameNumber;
        }
        /// <summary>
        /// Resets the static big-win animation flag so a later game instance starts with it off
        /// unless it is set again.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            CONFIG_BigWinsUseAnimations = false;
        }
        /// <summary>
        /// While trigger sounds are armed for this spin, each landed reel holding a bonus symbol
        /// plays that reel's own trigger sample. The first landed reel without one disarms the
        /// sounds for the rest of the spin, so reels landing after it stay silent even if they hold
        /// bonus symbols. ResetSpinBasedVariables re-arms them.
        /// </summary>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            base.HandleReelLandedEvent(iSetID, iReelID);

            if (bOkToPlayBaseBonusTrigSound && bBaseTrigToggle)
            {
                if (GetNumberOfBonusSymbolsOnReel(GetAppropriateReelSet(), iReelID) > 0)
                    assetMap_GPlusFiveByFourSounds.pSample_Trigs[iReelID].Play();
                else
                    bBaseTrigToggle = false;
            }
        }

        /// <summary>
        /// Whether per-reel bonus trigger sounds may play at all. It is copied into bBaseTrigToggle
        /// at each spin reset.
        /// </summary>
        protected bool bOkToPlayBaseBonusTrigSound;
        /// <summary>
        /// Per-spin arming flag for trigger sounds. It is set from bOkToPlayBaseBonusTrigSound on
        /// reset and cleared by the first landed reel without a bonus symbol.
        /// </summary>
        private bool bBaseTrigToggle;
    }
}
