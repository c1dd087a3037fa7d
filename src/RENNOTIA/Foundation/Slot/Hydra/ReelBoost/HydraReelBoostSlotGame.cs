/*
 * Runs a six-reel, 192-line slot on top of HydraReelSlotGame, with a heat meter that fills as
 * winning lines are shown, a six-of-a-kind callout, and free spins played on a second, mirrored
 * reel set. The init overrides build assets, coordinates, sprites, both reel sets and the
 * celebration manager. Each spin then passes through HandleReelLandedEvent (staggered reel stops,
 * anticipation, counting of bonus reels) and the pre-pay and post-pay queue methods, which queue
 * bonus tasks by numeric ID. InitBonus and UpdateBonus route each ID to a paired Init/Update
 * method, and those methods finish a task by calling CheckPayoutStatus. The moves into and out of
 * free spins are multi-frame state machines keyed on m_eSubGameState and gated by timed actions
 * queued on pSprite_TransitionDummy, while pControlSprite_ReelScaling scales the whole reel area
 * through UpdateControlSprite.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost
{
    public class HydraReelBoostSlotGame : HydraReelSlotGame
    {
        #region Keyword Defines
        /// <summary>
        /// Sub-state for the free-spin transition bonuses. 200 is idle. InitTransInBonus sets 202,
        /// UpdateTransInBBonus steps 202 to 204 to 205 and back to 200, and InitTransOutBonus and
        /// UpdateTransOutBonus step 208 to 209 and back to 200. Each step waits for the actions
        /// queued on pSprite_TransitionDummy to finish, so this value and that sprite's queue have
        /// to be changed together.
        /// </summary>
        protected int m_eSubGameState = 200;
        #endregion

        #region Member Variables
        /// <summary>
        /// One glow sprite per reel index. DoReelAnticipation replaces an entry with a new
        /// animating sprite, StopReelAnticipation and StopAllAnticipations stop it, and
        /// RenderGameOverlay updates and draws all six every frame. Every entry must therefore stay
        /// non-null; InitPhantomSprites fills them.
        /// </summary>
        protected PhantomSprite[] pSprite_AnticipationFramesBase = new PhantomSprite[6];
        /// <summary>
        /// One sprite per heat-meter band, each showing its own tile of the heat-meter tile map.
        /// RenderReelPlateLayer clips sprite i to band rect i, so a band only shows as its rect
        /// grows.
        /// </summary>
        protected PhantomSprite[] pSprite_HeatMeters = new PhantomSprite[6];
        /// <summary>
        /// Count overlays for more than one six-of-a-kind line. Init6OAKBonus uses index 0 for two
        /// lines, 1 for three, 2 for four and 3 for any larger count.
        /// </summary>
        protected PhantomSprite[] pSprite_6OAKindCount = new PhantomSprite[4];
        /// <summary>
        /// Three single-character text sprites that together show a right-aligned three-character
        /// number; SetPayDetailsFont writes one character into each.
        /// </summary>
        protected PhantomSprite[] pSprite_PayDetailsFont = new PhantomSprite[3];
        /// <summary>
        /// Never drawn. InitHeatMeterBonus queues a fade from 0 to 1 on it, and in the timed fill
        /// UpdateHeatMeter reads its fade level as progress from 0 to 1 through the winning lines.
        /// </summary>
        protected PhantomSprite pSprite_HeatMeterDummyInterpolationCalculator = new PhantomSprite();

        /// <summary>
        /// Line index reached on the previous frame of the timed fill. Its difference to
        /// currentPaylineShown is the number of rows the meter grows this frame.
        /// </summary>
        protected int previousPaylineShown;
        protected int previousWinningSymbolCount;
        /// <summary>
        /// Winning lines counted per symbol count, indexed by count minus one, so a five-symbol
        /// line raises index 4. These totals are the numbers the pay-details display shows for a
        /// line.
        /// </summary>
        protected int[] iTotalPaylinesOfAKind = new int [6];
        /// <summary>
        /// Copy of iTotalPaylinesOfAKind. SavePaylinesOfAKind takes it when free spins begin and
        /// RestorePaylinesOfAKind writes it back when they end, so the base-game totals come back
        /// after the feature.
        /// </summary>
        protected int[] iSavedPaylinesOfAKind = new int[6];

        protected PhantomPoint pPoint_BigWinBackground;
        protected PhantomPoint pPoint_MenuOrig;
        protected PhantomPoint pPoint_PayDetailsGfxOrig;
        protected PhantomPoint pPoint_FSPayDetailsGfxOrig;
        protected PhantomPoint pPoint_TallyFrameOrig;
        protected PhantomPoint pPoint_CreditsWonTallyOrig;
        protected PhantomPoint pPoint_CreditsWonTextOrig;
        /// <summary>
        /// Positions of the three pay-details characters in the base game (pPoint_TiltedOrig) and
        /// in free spins (pPoint_FSTiltedOrig). UpdateControlSprite picks one set by
        /// m_bDoingFreeSpins.
        /// </summary>
        protected PhantomPoint[] pPoint_TiltedOrig = new PhantomPoint[3];
        protected PhantomPoint[] pPoint_FSTiltedOrig = new PhantomPoint[3];

        protected HydraPhantomButton pHydraButton_Menu;

        /// <summary>
        /// Lines the heat meter walks through. InitHeatMeterBonus fetches them from
        /// GetDummyPaylines and reverses them, and UpdateHeatMeter indexes them with
        /// currentPaylineShown.
        /// </summary>
        protected PhantomArrayList<WinningLineInfo> pList_CurrentWinningLinesFound;
        /// <summary>
        /// For each line in pList_CurrentWinningLinesFound, its 1-based position within the run of
        /// neighbouring lines that have the same symbol count. The timed fill shows this position
        /// in the pay-details display.
        /// </summary>
        protected PhantomArrayList<int> pList_nthOfAKindPayline = new PhantomArrayList<int>();

        /// <summary>
        /// Symbol count whose heat-shield sound is playing. The timed fill stops that sound before
        /// it starts the sound for a new count. It is -1 before the first fill.
        /// </summary>
        protected int iHeatMeterSoundTracker = -1;
        
        /// <summary>
        /// Set when a retrigger is queued on this spin. While it is set,
        /// AddPostPayBonusRoundsToQueue does not queue the exit transition even if no free spins
        /// are left. ResetSpinBasedVariables clears it.
        /// </summary>
        protected bool bHasRetriggered;
        /// <summary>
        /// Becomes true once the closing fade of a heat-meter fill has started. This makes the fade
        /// start only once, and a later frame with the payline timer done ends the bonus and clears
        /// the flag.
        /// </summary>
        protected bool bHasPaylineTimerStarted;
        /// <summary>
        /// True while the mirrored free-spin layout is shown. It changes at UpdateTransInBBonus
        /// state 204 and UpdateTransOutBonus state 208, which is not when m_bDoingFreeSpins
        /// changes. Code that checks one flag or the other therefore briefly disagrees during
        /// transitions.
        /// </summary>
        protected bool bReelsReversedForFreeSpins;

        /// <summary>
        /// Full base-game meter area at coordinate 28. Its height divided by m_iNumberOfPaylines is
        /// the height one winning line adds to the meter.
        /// </summary>
        protected PhantomRect heatMeterRect;
        /// <summary>
        /// One growing band per symbol count, at index count - 3. Each starts with zero height, its
        /// y at the y + h edge of the full area, and grows toward smaller y while that edge stays
        /// put.
        /// </summary>
        protected PhantomRect[] heatMeterRects = new PhantomRect[6];
        /// <summary>
        /// Base-game bands saved by InitTransInBonus and put back by UpdateTransOutBonus, so the
        /// meter shown before free spins reappears after them.
        /// </summary>
        protected PhantomRect[] storedHeatMeterRects = new PhantomRect[6];
        /// <summary>
        /// Free-spin counterparts of heatMeterRect and heatMeterRects, built from coordinate 54.
        /// They are used whenever m_bDoingFreeSpins is set.
        /// </summary>
        protected PhantomRect pRect_FSHeatMeterRect;
        protected PhantomRect[] pRect_FSHeatMeterRects = new PhantomRect[6];

        protected PhantomSprite pSprite_HeatMeterSparkle = new PhantomSprite();

        /// <summary>
        /// Timer sprite for the heat meter. Its dummy actions space out lines in the stepwise fill
        /// and hold back the end of both fills.
        /// </summary>
        protected PhantomSprite pSprite_PaylineTimer = new PhantomSprite();
        protected PhantomSprite pSprite_ReelFrame = new PhantomSprite();
        protected PhantomSprite pSprite_PanelMeter = new PhantomSprite();
        protected PhantomSprite pSprite_BetMeter = new PhantomSprite();
        protected PhantomSprite pSprite_CreditsMeter = new PhantomSprite();
        protected PhantomSprite pSprite_WinMeter = new PhantomSprite();
        protected PhantomSprite pSprite_PayDetailsGfx = new PhantomSprite();
        protected PhantomSprite pSprite_WhiteBox = new PhantomSprite();
        protected PhantomSprite pSprite_BigWinBackground = new PhantomSprite();
        protected PhantomSprite pSprite_6OAKindTimer = new PhantomSprite();
        protected PhantomSprite pSprite_6OAKind = new PhantomSprite();
        protected PhantomSprite pSprite_6OAKinds = new PhantomSprite();
        protected PhantomSprite pSprite_FSAwarded = new PhantomSprite();
        protected PhantomSprite pSprite_FSA_Text = new PhantomSprite();
        protected PhantomSprite pSprite_FSButton = new PhantomSprite();
        protected PhantomSprite pSprite_FSReelPlate = new PhantomSprite();
        protected PhantomSprite pSprite_TallyFrame = new PhantomSprite();
        protected PhantomSprite pSprite_CreditsWonTally = new PhantomSprite();
        protected PhantomSprite pSprite_CreditsWonText = new PhantomSprite();
        protected PhantomSprite pSprite_RetriggerFrame = new PhantomSprite();
        protected PhantomSprite pSprite_RetriggerText = new PhantomSprite();
        protected PhantomSprite pSprite_SpinRemaining = new PhantomSprite();
        protected PhantomSprite pSprite_SpinsRemaining = new PhantomSprite();
        protected PhantomSprite pSprite_SpinsRemainingFont = new PhantomSprite();
        /// <summary>
        /// Never drawn. TransitionDummy carries the dummy actions that gate the transition and
        /// retrigger state machines. DummyTimer is only updated, in RenderGameOverlay.
        /// </summary>
        protected PhantomSprite pSprite_TransitionDummy = new PhantomSprite();
        protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();

        /// <summary>
        /// Invisible control sprite whose animated scale, X scale and Y scale drive the reel area.
        /// UpdateControlSprite copies them into rt_ControlSprite, which every reel set uses for its
        /// symbols, and each payline renderer is built around this sprite.
        /// </summary>
        protected PhantomSprite pControlSprite_ReelScaling = new PhantomSprite();
        protected RenderTransform rt_ControlSprite = new RenderTransform();

        protected int currentPaylineShown;
        /// <summary>
        /// Free spins awarded on entry. It is kept so the pay-details display can show that number
        /// again on bonus lines and after leaving free spins.
        /// </summary>
        protected int iNumberOfFreeSpinsWonReminder;

        /// <summary>
        /// Current top edge of the stacked meter bands. Every line shown moves it toward smaller y
        /// by one row height, and every reset puts it back to the bands' starting y.
        /// </summary>
        protected float heatMeterY;
        protected float heatMeterH;
        /// <summary>
        /// Delay in milliseconds between lines of the same symbol count in the stepwise fill. A
        /// step up to a higher count waits 250 ms instead.
        /// </summary>
        protected float heatMeterTimePerLine = 26.0f;

        /// <summary>
        /// Row position per reel for each of the 192 base-game lines, built in InitPaylineRenderer.
        /// fsPaylines holds the same lines with the reel order reversed.
        /// </summary>
        protected int[][] paylines;
        protected int[][] fsPaylines;
        /// <summary>
        /// Indexed by winning symbol count. Entries 0 to 2 are black, 3 green, 4 yellow, 5 orange
        /// and 6 red.
        /// </summary>
        protected PhantomColor[] paylineColors;

        /// <summary>
        /// Number of landed reels that showed at least one bonus symbol on this spin, not the
        /// number of symbols. It drives anticipation, HasBonusTriggered and the number of free
        /// spins awarded.
        /// </summary>
        protected int iNumberOfBonusSymbolsLanded;

        protected HydraReelBoostAssetMap assetMap_ReelBoost;

        /// <summary>
        /// Chooses the base-game music track. It is created only when GetStoryboardSampleArray
        /// returns an array, with one index per sample.
        /// </summary>
        protected RandomWithoutRepeat pRandom_StoryboardMusicSelector;
        protected int iLastRandomReelSpinMusic;

        /// <summary>
        /// True selects the timed fill in UpdateHeatMeter and false the older fill that shows one
        /// line per timer tick. The cheat window flips it.
        /// </summary>
        protected bool bUsingNewHeatMeterFunctionality = true;
        #endregion

        #region Functions
        /// <summary>
        /// Fixes the game at 192 lines, all of them bet. The 250 ms cycle rate set here is replaced
        /// whenever GetPaylineCycleInterval runs.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            
            SetBasePaylineCycleRate(250.0f);

            m_iNumberOfPaylines = 192; 
            m_iPaylinesBetCount = 192;
            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;

            iLastRandomReelSpinMusic = -1;
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            // Players cannot change the number of lines, so the count stays at 192.
            bAllowLineChanging = false;

            if (GetStoryboardSampleArray() != null)
            {
                // The range runs from 0 to the sample array's length, and StartStoryboardMusic
                // uses the result directly as an index into that array.
                pRandom_StoryboardMusicSelector = new RandomWithoutRepeat(0, GetStoryboardSampleArray().Length);
            }
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            // The overrides below (InitCoords, InitPhantomSprites, InitButtons and the rest) read
            // assetMap_ReelBoost, which is created here and registered with assetMapManager.
            assetMap_ReelBoost = new HydraReelBoostAssetMap(atlas);
            assetMapManager.Add(assetMap_ReelBoost);
        }
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            pCheatWindow.AddCustomCheat("Toggle Heat Meter Status", ToggleHeatMeterFunctionality, true);
        }

        /// <summary>
        /// Flips between the timed and stepwise heat-meter fills and logs the new state to the
        /// Unity console. InitHeatMeterBonus and every UpdateHeatMeter call read the flag, so
        /// flipping it during a fill changes the mode from the next frame.
        /// </summary>
        void ToggleHeatMeterFunctionality(ButtonEvent e)
        {
            bUsingNewHeatMeterFunctionality = !bUsingNewHeatMeterFunctionality;
            
            if(bUsingNewHeatMeterFunctionality)
            {
                Debug.Log("Heat Meter Toggled On");
            }
            else
            {
                Debug.Log("Heat Meter Toggled Off");
            }
        }

        /// <summary>
        /// Caches the coordinate-loader points that later code repositions sprites from, and builds
        /// the empty heat-meter bands for both layouts.
        /// </summary>
        protected override void InitCoords()
        {
            base.InitCoords();

            pPoint_MenuOrig = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(27);
            pPoint_TallyFrameOrig = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(56);
            pPoint_CreditsWonTallyOrig = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(59);
            pPoint_CreditsWonTextOrig = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(60);

            // Character positions for the pay-details number: coordinates 65 to 67 in the base
            // game and 68 to 70 in free spins.
            pPoint_TiltedOrig[0] = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(65);
            pPoint_TiltedOrig[1] = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(66);
            pPoint_TiltedOrig[2] = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(67);

            pPoint_FSTiltedOrig[0] = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(68);
            pPoint_FSTiltedOrig[1] = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(69);
            pPoint_FSTiltedOrig[2] = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(70);

            pPoint_PayDetailsGfxOrig = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(9);
            pPoint_FSPayDetailsGfxOrig = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(53);
            
            pPoint_BigWinBackground = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(0);


            // Each band starts at the full area's y + h with zero height. Example: an area with y
            // 0.2 and h 0.5 gives a band at y 0.7 with height 0. UpdateHeatMeter lowers y and
            // raises h by the same amount, so y + h stays 0.7.
            for (int i = 0; i < 6; i++)
            {
                heatMeterRects[i] = new PhantomRect(
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).x,
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).y + assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).h,
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).w,
                    0.0f);

                pRect_FSHeatMeterRects[i] = new PhantomRect(
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).x,
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).y + assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).h,
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).w,
                    0.0f);
            }

            // Full areas kept so UpdateHeatMeter can compute row height from their h.
            heatMeterRect = assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28);
            pRect_FSHeatMeterRect = assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54);
            
            // All bands start at the same y, so the shared top edge starts there too.
            heatMeterY = heatMeterRects[0].y;
        }
        
        /// <summary>
        /// Creates every sprite this class draws. Most overlays start at fade level 0 and are faded
        /// in later by the bonus timelines.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            pSprite_ReelFrame.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_ReelFrame);
            pSprite_ReelFrame.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(8));
            pSprite_PanelMeter.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_PanelMeter);
            pSprite_PanelMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(18));
            pSprite_BetMeter.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_BetMeter);
            pSprite_BetMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(23));
            pSprite_CreditsMeter.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_CreditsMeter);
            pSprite_CreditsMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(22));
            pSprite_WinMeter.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_WinMeter);
            pSprite_WinMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(21));

            // All six meter sprites sit on the same point, each showing tile i. They start flipped
            // horizontally for the base layout; UpdateTransInBBonus removes the flip for free
            // spins and UpdateTransOutBonus puts it back.
            for (int i = 0; i < 6; i++)
            {
                pSprite_AnticipationFramesBase[i] = new PhantomSprite();
                pSprite_HeatMeters[i] = new PhantomSprite();
                pSprite_HeatMeters[i].CreateFromTileMap(assetMap_ReelBoost.pTileMap_HeatMeter);
                pSprite_HeatMeters[i].SetCurrentTile(i);
                pSprite_HeatMeters[i].SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(28));
                pSprite_HeatMeters[i].SetFadeLevel(1.0f);
                pSprite_HeatMeters[i].SetHorizontalFlip(true);
            }

            pSprite_HeatMeterSparkle.CreateFromTileMap(assetMap_ReelBoost.pTileMap_HeatMeterSparkle);
            pSprite_HeatMeterSparkle.SetFadeLevel(0.0f);

            pSprite_PayDetailsGfx.CreateFromTileMap(assetMap_ReelBoost.pTileMap_PayDetailsGfx);
            pSprite_PayDetailsGfx.SetMidPosition(pPoint_PayDetailsGfxOrig);
            pSprite_PayDetailsGfx.SetFadeLevel(1.0f);
            for (int i = 0; i < 3; i++)
            {
                pSprite_PayDetailsFont[i] = new PhantomSprite();
                pSprite_PayDetailsFont[i].CreateFromText(string.Empty, assetMap_ReelBoost.pFont_WhiteFontImpact22);
                pSprite_PayDetailsFont[i].SetMidPosition(pPoint_TiltedOrig[i]);
                pSprite_PayDetailsFont[i].SetScale(1.5f);
            }
            // Shows the line count, 192, in the default pay-details colour.
            // ResetSpinBasedVariables and UpdateTransInBBonus set the same text and colour again.
            SetPayDetailsFont(m_iNumberOfPaylines.ToString(), new PhantomColor(0.9764706f, 0.8784314f, 0.30980393f, 1.0f));

            pSprite_BigWinBackground.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_BigWinBackground);
            pSprite_BigWinBackground.SetMidPosition(pPoint_BigWinBackground);
            pSprite_BigWinBackground.SetFadeLevel(0.0f);
            pSprite_BigWinBackground.SetYScale(1.1f);
            // Text sprite with empty text, used only as the reel-scaling control. Its mid point is
            // coordinate 8, the reel frame point, and the scaling interpolations in
            // UpdateControlSprite and RenderReelPlateLayer use that point as the pivot.
            pControlSprite_ReelScaling.CreateFromText(string.Empty, assetMap_ReelBoost.pFont_WhiteFontImpact22);
            pControlSprite_ReelScaling.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(8));
            pSprite_6OAKind.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_6OAKind);
            pSprite_6OAKind.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(31));
            pSprite_6OAKind.SetFadeLevel(0.0f);
            pSprite_6OAKinds.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_6OAKinds);
            pSprite_6OAKinds.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(31));
            pSprite_6OAKinds.SetFadeLevel(0.0f);

            // All four count overlays start at coordinate 33; index 3 is moved to coordinate 32 a
            // few lines further down.
            for (int i = 0; i < 4; i++)
            {
                pSprite_6OAKindCount[i] = new PhantomSprite();
                pSprite_6OAKindCount[i].CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_6OAKindCount[i]);
                pSprite_6OAKindCount[i].SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(33));
                pSprite_6OAKindCount[i].SetFadeLevel(0.0f);
            }
            // White box scaled up 16 times about the big-win background point and hidden at first.
            // It is handed to the celebration manager for flashes and is also faded directly in
            // the free-spin transitions.
            pSprite_WhiteBox.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_whiteBox);
            pSprite_WhiteBox.SetFadeLevel(0.0f);
            pSprite_WhiteBox.SetMidPosition(pPoint_BigWinBackground);
            pSprite_WhiteBox.SetScale(16.0f);
            pSprite_6OAKindCount[3].SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(32));

            pSprite_FSAwarded.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_FSAwarded);
            pSprite_FSAwarded.SetFadeLevel(0.0f);
            pSprite_FSAwarded.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(57));
            pSprite_FSA_Text.CreateFromText(string.Empty, assetMap_ReelBoost.pFont_GoldFontImpact125); 
            pSprite_FSA_Text.SetFadeLevel(0.0f);
            // The free-spins-awarded number sits at coordinate 58 moved by a fixed y offset. The
            // retrigger number further down is placed the same way from coordinate 63.
            PhantomPoint tempFS = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(58);
            tempFS.y -= 0.034722224f;
            pSprite_FSA_Text.SetMidPosition(tempFS);
            pSprite_FSA_Text.SetScale(0.7f);
            pSprite_FSButton.CreateFromAnimatingTileMap(assetMap_ReelBoost.pAnimTilemap_FSButton.Clone());
            pSprite_FSButton.SetFadeLevel(0.0f);
            pSprite_FSButton.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(61));
            // Free-spin reel plate placed on the base class free-spin plate sprite's position,
            // with a 1.05 Y scale. It stays hidden until UpdateTransInBBonus fades it in.
            pSprite_FSReelPlate.CreateFromPhantomTexture(freeSpinReelPlateDrawable);
            pSprite_FSReelPlate.SetFadeLevel(0.0f);
            pSprite_FSReelPlate.SetYScale(1.05f);
            pSprite_FSReelPlate.SetMidPosition(spriteFreeSpinReelPlate.GetMidPosition());

            pSprite_TallyFrame.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_TallyFrame);
            pSprite_TallyFrame.SetMidPosition(pPoint_TallyFrameOrig);
            pSprite_TallyFrame.SetFadeLevel(0.0f);

            pSprite_CreditsWonTally.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_CreditsWonTally);
            pSprite_CreditsWonTally.SetMidPosition(pPoint_CreditsWonTallyOrig);
            pSprite_CreditsWonTally.SetFadeLevel(0.0f);
            pSprite_CreditsWonText.CreateFromText(string.Empty, assetMap_ReelBoost.pFont_YellowFontImpact90);
            pSprite_CreditsWonText.SetMidPosition(pPoint_CreditsWonTextOrig);
            pSprite_CreditsWonText.SetFadeLevel(0.0f);
            // The credits-won text is kept within a fixed drawing width.
            pSprite_CreditsWonText.SetDrawWithinWidth(0.1984375f);

            pSprite_RetriggerFrame.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_MoreSpinsAwarded);
            pSprite_RetriggerFrame.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(62));
            pSprite_RetriggerFrame.SetFadeLevel(0.0f);
            PhantomPoint temp = assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(63);
            temp.y -= 0.06944445f;
            pSprite_RetriggerText.CreateFromText(string.Empty, assetMap_ReelBoost.pFont_GoldFontImpact125);
            pSprite_RetriggerText.SetMidPosition(temp);
            pSprite_RetriggerText.SetFadeLevel(0.0f);

            pSprite_SpinRemaining.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_SpinRemaining);
            pSprite_SpinRemaining.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(40));
            pSprite_SpinRemaining.SetFadeLevel(0.0f);
            pSprite_SpinsRemaining.CreateFromPhantomTexture(assetMap_ReelBoost.pTexture_SpinsRemaining);
            pSprite_SpinsRemaining.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(40));
            pSprite_SpinsRemaining.SetFadeLevel(0.0f);
            pSprite_SpinsRemainingFont.CreateFromText(
                string.Empty,
                assetMap_ReelBoost.pFont_WhiteFontBlackStroke42);
            pSprite_SpinsRemainingFont.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(41));
            pSprite_SpinsRemainingFont.SetFadeLevel(0.0f);
        }

        /// <summary>
        /// The menu button uses one texture for all four states and sends presses to
        /// HandleInputEvent, which recognises it by control name. It is enabled and visible only in
        /// the in-game dashboard setup.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();

            PhantomRect rect = assetMap_ReelBoost.cl_ReelBoost.GetNewRect(27);

            pHydraButton_Menu = new HydraPhantomButton(
                 rect,
                 pPoint_MenuOrig,
                 assetMap_ReelBoost.GetPhantomTextureFromJSON("MenuButton_02"),
                assetMap_ReelBoost.GetPhantomTextureFromJSON("MenuButton_02"),
                 assetMap_ReelBoost.GetPhantomTextureFromJSON("MenuButton_02"),
                assetMap_ReelBoost.GetPhantomTextureFromJSON("MenuButton_02"));
            pHydraButton_Menu.buttonEventHandler = HandleInputEvent;
            pHydraButton_Menu.SetControlName("MenuButton");
            pHydraButton_Menu.SetEnabled(CONFIG_UsingInGameDashboard);
            pHydraButton_Menu.SetVisible(CONFIG_UsingInGameDashboard);

        }

        /// <summary>
        /// Builds all 192 line shapes and does not call the base version. The loops give 2
        /// first-reel rows x 3 second-reel rows x 4 third-reel rows x 2 values of end, and each
        /// inner step writes four lines. Example: row 1, col 2, start 3, end 1 writes
        /// {1,2,3,4,4,4}, {1,2,3,4,4,5}, {1,2,3,4,5,5} and {1,2,3,4,5,6}.
        /// </summary>
        public override void InitPaylineRenderer()
        {
            int count = 0;
            paylines = new int[192][];
            fsPaylines = new int[192][];
            // The highest value a line reaches at positions 0 to 5 is 2, 3, 4, 5, 6 and 7. This
            // matches the fourth argument InitReelSet passes to base-game reel i, which is i + 2.
            for (int row = 1; row <= 2; row++)
            {
                for (int col = 1; col <= 3; col++)
                {
                    for (int start = 1; start <= 4; start++)
                    {
                        for (int end = 0; end <= 1; end++)
                        {
                            paylines[count] = new int[] { row, col, start, start + end, start + end, start + end };
                            paylines[count + 1] = new int[] { row, col, start, start + end, start + end, start + end + 1 };
                            paylines[count + 2] = new int[] { row, col, start, start + end, start + end + 1, start + end + 1 };
                            paylines[count + 3] = new int[] { row, col, start, start + end, start + end + 1, start + end + 2 };
                            count += 4;
                        }
                    }
                }
            }

            // Free-spin shapes are the base shapes read back to front, matching the free-spin set,
            // whose reel i gets 7 - i. For example, {1,2,3,4,5,6} becomes {6,5,4,3,2,1}.
            for (int i = 0; i < 192; i++)
            {
                fsPaylines[i] = new int[6];
                for (int j = 0; j < 6; j++)
                {
                    fsPaylines[i][j] = paylines[i][5 - j];
                }
            }

            // Seven entries, so a symbol count of 6 is a valid index; only entries 3 to 6 have
            // colours.
            paylineColors = new PhantomColor[7];
            paylineColors[0] = new PhantomColor(0.0f, 0.0f, 0.0f, 1.0f);
            paylineColors[1] = new PhantomColor(0.0f, 0.0f, 0.0f, 1.0f);
            paylineColors[2] = new PhantomColor(0.0f, 0.0f, 0.0f, 1.0f);
            paylineColors[3] = new PhantomColor(0.0f, 1.0f, 0.0f, 1.0f);
            paylineColors[4] = new PhantomColor(1.0f, 1.0f, 0.0f, 1.0f);
            paylineColors[5] = new PhantomColor(1.0f, 0.49411765f, 0.0f, 1.0f);
            paylineColors[6] = new PhantomColor(1.0f, 0.0f, 0.0f, 1.0f);
        }

        /// <summary>
        /// Base-game winning lines cycle every 1500 ms and free-spin lines every 250 ms. Each call
        /// also sets the base rate, so the rate follows the current mode.
        /// </summary>
        public override float GetPaylineCycleInterval()
        {
            if (m_bDoingFreeSpins)
            {
                SetBasePaylineCycleRate(250.0f);
                return 250.0f;
            }
            else
            {
                SetBasePaylineCycleRate(1500.0f);
                return 1500.0f;
            }
        }


        /// <summary>
        /// Opens the paychart from the menu button, but not while the celebration manager is
        /// running a big win.
        /// </summary>
        protected void HandleInputEvent(ButtonEvent e)
        {
            if (e.controlName == "MenuButton")
            {
                if (!(pSlotCelebrationManager as HydraReelBoostSlotCelebrations).IsDoingBigWin())
                {
                    FireAction(SlotActions.SHOW_PAYCHART);
                }
            }
        }

        /// <summary>
        /// Replaces the first two base coordinate entries with this game's rects at coordinates 8
        /// and 34. Coordinate 8 also positions the reel frame, and coordinate 34 is also the main
        /// reel set's message rect.
        /// </summary>
        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();

            pList_HydraBaseCoords[0] = assetMap_ReelBoost.cl_ReelBoost.GetNewRect(8);
            pList_HydraBaseCoords[1] = assetMap_ReelBoost.cl_ReelBoost.GetNewRect(34);
        }

        /// <summary>
        /// In the in-game dashboard setup, turns on meters 2 and 3 on dashboards 0 and 1, each with
        /// abbreviated values.
        /// </summary>
        protected override void InitDashboard()
        {
            base.InitDashboard();

            if (CONFIG_UsingInGameDashboard)
            {
                pDashboard.ActivateMeter(0, 2, assetMap_ReelBoost.pFont_BlueFontImpact20, assetMap_ReelBoost.cl_ReelBoost.GetNewRect(24));
                pDashboard.ActivateMeter(0, 3, assetMap_ReelBoost.pFont_BlueFontImpact20, assetMap_ReelBoost.cl_ReelBoost.GetNewRect(25));
                pDashboard.SetMeterAbbreviates(0, 2, true);
                pDashboard.SetMeterAbbreviates(0, 3, true);

                pDashboard.ActivateMeter(1, 2, assetMap_ReelBoost.pFont_BlueFontImpact20, assetMap_ReelBoost.cl_ReelBoost.GetNewRect(44));
                pDashboard.ActivateMeter(1, 3, assetMap_ReelBoost.pFont_BlueFontImpact20, assetMap_ReelBoost.cl_ReelBoost.GetNewRect(42));
                pDashboard.SetMeterAbbreviates(1, 2, true);
                pDashboard.SetMeterAbbreviates(1, 3, true);
            }
        }

        /// <summary>
        /// Builds this game's paychart without calling the base version. Navigation button 0 goes
        /// back, 1 returns to the game and 2 goes forward, each with its rect, centre point and
        /// sound.
        /// </summary>
        public override void InitPaycharts()
        {
            m_pPaychartObject = new HydraPaychart();
            m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
            m_pPaychartObject.ActivateNavigationButton(0, assetMap_ReelBoost.pTexture_PaychartNavigationButtons_Previous, assetMap_ReelBoost.cl_ReelBoost.GetNewRect(72), assetMap_ReelBoost.cl_ReelBoost.GetNewRect(72).Center(), assetMap_HydraBase.pSample_helpPrevious);
            m_pPaychartObject.ActivateNavigationButton(1, assetMap_ReelBoost.pTexture_PaychartNavigationButtons_ReturnToGame, assetMap_ReelBoost.cl_ReelBoost.GetNewRect(73), assetMap_ReelBoost.cl_ReelBoost.GetNewRect(73).Center(), assetMap_HydraBase.pSample_helpReturnToGame);
            m_pPaychartObject.ActivateNavigationButton(2, assetMap_ReelBoost.pTexture_PaychartNavigationButtons_Next, assetMap_ReelBoost.cl_ReelBoost.GetNewRect(74), assetMap_ReelBoost.cl_ReelBoost.GetNewRect(74).Center(), assetMap_HydraBase.pSample_helpNext);
            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Replaces the base celebration manager with HydraReelBoostSlotCelebrations and gives
            // it this game's fonts, textures, sounds and sprites. Big-win levels 1 to 3 each get a
            // main texture and a particle system. The manager also receives
            // pSprite_BigWinBackground, pSprite_WhiteBox and pControlSprite_ReelScaling, so its
            // big-win effects move the same sprites the transitions here use.
            pSlotCelebrationManager = new HydraReelBoostSlotCelebrations(m_bShowAsCash);
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetCoordLoader(assetMap_ReelBoost.cl_ReelBoost);
            
            if (CONFIG_UsingInGameDashboard)
            {
                (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).InitWinFonts(
                    assetMap_ReelBoost.pFont_YellowFontImpact85,
                    assetMap_ReelBoost.pFont_YellowFontImpact85,
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(26),
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(43)
                    );
            }

            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).AddTallyMeter(assetMap_ReelBoost.pTileMap_BigWinMeter, assetMap_ReelBoost.pFont_YellowFontImpact90);
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).AddBigWinBorders(assetMap_ReelBoost.GetPhantomTextureFromJSON("BigWinBorderRight"), assetMap_ReelBoost.GetPhantomTextureFromJSON("BWBorderColorRight"));
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).AddMainTexture(assetMap_ReelBoost.GetPhantomTextureFromJSON("BigWin"), 1, assetMap_ReelBoost.cl_ReelBoost.GetNewRect(6));
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).AddMainTexture(assetMap_ReelBoost.GetPhantomTextureFromJSON("SuperBigWin"), 2, assetMap_ReelBoost.cl_ReelBoost.GetNewRect(6));
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).AddMainTexture(assetMap_ReelBoost.GetPhantomTextureFromJSON("MegaBigWin"), 3, assetMap_ReelBoost.cl_ReelBoost.GetNewRect(6));
            pSlotCelebrationManager.AddMainParticleSystem(assetMap_ReelBoost.pParticleStars, 1);
            pSlotCelebrationManager.AddMainParticleSystem(assetMap_ReelBoost.pParticleCoins, 2);
            pSlotCelebrationManager.AddMainParticleSystem(assetMap_ReelBoost.pParticleGems, 3);
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetBigWinBackgroundSprite(pSprite_BigWinBackground);
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetWhiteBoxForFlash(pSprite_WhiteBox);
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetBigWinBorderTexture(assetMap_ReelBoost.pTexture_BWBorderWhiteRight);
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetControlSpriteForScaling(pControlSprite_ReelScaling);
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetBigWinSounds(assetMap_ReelBoost.pSample_REVISEDBigWinwFX, assetMap_ReelBoost.pSample_REVISEDSuperWinwFX, assetMap_ReelBoost.pSample_REVISEDMegaWinwFX);
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetBangups(assetMap_ReelBoost.pSample_BangUps);
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetStingers(assetMap_ReelBoost.pSample_Stingers);
            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetFreeSpinMusicFadeInDuration(GetFreeSpinMusicFadeInDuration());

            // The free-spin music and bonus-end samples are set only when a subclass overrides the
            // hooks below to return one.
            if (GetFreeSpinMusicSample() != null)
                (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).InitFreeSpinSamples(GetFreeSpinMusicSample(), assetMap_ReelBoost.pSample_BangUps[1], null);

            if (GetBonusEndSample() != null)
                (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetBonusEndSample(GetBonusEndSample(), GetBonusEndSampleDuration());
        }

        /// <summary>
        /// Subclass hooks. By default there is no bonus-end sample (duration 0), no free-spin
        /// music, a 150 fade-in time, and the shared reel-stop sample for every base-game reel.
        /// </summary>
        protected virtual PhantomSample GetBonusEndSample()
        {
            return null;
        }

        protected virtual float GetBonusEndSampleDuration()
        {
            return 0.0f;
        }

        protected virtual PhantomSample GetFreeSpinMusicSample()
        {
            return null;
        }

        protected virtual float GetFreeSpinMusicFadeInDuration()
        {
            return 150.0f;
        }

        protected virtual PhantomSample GetReelStopSample(int iSetID, int iReelID)
        {
            return assetMap_HydraBase.pSample_reelstop;
        }

        /// <summary>
        /// Runs the base setup, then builds and adds a HydraReelBoostReelSet for iSetID. Set 0 gets
        /// the base layout; any other ID gets the free-spin layout with reel sizes and clip rects
        /// mirrored. Example: reel 1 gets 3 as its fourth argument on set 0 and 6 on the other set.
        /// </summary>
        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            int curReelSetListItem = 0;

            HydraReelSet currentSet = new HydraReelBoostReelSet();
            // Landing events for this set go to the handler returned for its ID, and payouts use
            // GetMultiplierForPayout.
            currentSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
            currentSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            currentSet.SetReelSetID(iSetID);
            currentSet.AttachPaylineShapes(paylines);
            currentSet.AttachPaylineColors(paylineColors);

            if (CONFIG_UsingInGameDashboard)
            {
                currentSet.SetMessageFont(assetMap_ReelBoost.pFont_YellowFontBlackStroke14);
            }

            currentSet.SetBetPerLine(betPerLine);
            currentSet.SetPaylinesBetCount(m_iPaylinesBetCount);

            HydraSlotReel currentReel;

            if (iSetID == 0)
            {
                currentSet.SetDashboardMessageRect(assetMap_ReelBoost.cl_ReelBoost.GetNewRect(34));

                for (curReelSetListItem = 0; curReelSetListItem < 6; curReelSetListItem++)
                {
                    // Base reels use GetReelStopSample, so subclasses can give each reel its own
                    // stop sound; free-spin reels below always use the shared sample.
                    currentReel = new HydraSlotReel(curReelSetListItem, symbols, reelProbs[curReelSetListItem], curReelSetListItem + 2, GetClipRectForReelOnSet(iSetID, curReelSetListItem));
                    currentReel.SetMinimumScalePosition(new PhantomPoint(0.5f, 0.432638898f));
                    currentReel.SetReelStopSound(GetReelStopSample(iSetID, curReelSetListItem));
                    currentSet.Add(currentReel);
                }
            }
            else
            {
                currentSet.SetDashboardMessageRect(assetMap_ReelBoost.cl_ReelBoost.GetNewRect(64));

                for (curReelSetListItem = 0; curReelSetListItem < 6; curReelSetListItem++)
                {
                    currentReel = new HydraSlotReel(curReelSetListItem, symbols, reelProbs[curReelSetListItem], 7 - curReelSetListItem, GetClipRectForReelOnSet(iSetID, curReelSetListItem));
                    currentReel.SetMinimumScalePosition(new PhantomPoint(0.5f, 0.432638898f));
                    currentReel.SetReelStopSound(assetMap_HydraBase.pSample_reelstop);
                    currentSet.Add(currentReel);
                }
            }

            // Every set shares rt_ControlSprite and gets a renderer tied to
            // pControlSprite_ReelScaling, so one control sprite scales the symbols and paylines of
            // both sets together.
            currentSet.SetRenderTransformForSymbols(rt_ControlSprite);
            HydraPaylineRenderer pRenderer = new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, null, pControlSprite_ReelScaling);

            pRenderer.SetPaylineThickness(12.0f);
            currentSet.AttachPaylineRenderer(pRenderer);

            // Only set 0 starts active, visible and broadcasting line info. The free-spin
            // transitions swap these flags between the two sets.
            if (iSetID == 1)
            {
                currentSet.SetIsActive(false);
                currentSet.SetIsVisible(false);
                currentSet.SetDoBroadcastLineInfo(false);
            }
            else
            {
                currentSet.SetIsActive(true);
                currentSet.SetIsVisible(true);
                currentSet.SetDoBroadcastLineInfo(true);
            }

            currentSet.Init();

            pListReelSets.Add(currentSet);
        }

        /// <summary>
        /// Last handler returned by GetHandlerFunctionForReelSet. For an ID other than 0 or 1 the
        /// method returns whatever this field already holds, which is null before the first call.
        /// </summary>
        public HydraReelSet.DelegateHandleReelLandedEvent handler;
        public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int iSetID)
        {
            switch (iSetID)
            {
            case 0:
                handler = HandleReelLandedEventForMainSet;
                break;
            case 1:
                handler = HandleReelLandedEventForFreeSet;
                break;
            }

            return handler;
        }

        /// <summary>
        /// Set 0 uses coordinates 11 to 16 for reels 0 to 5. Any other set uses 50 down to 45, so
        /// free-spin reel 0 gets the rect at coordinate 50. A reel ID outside 0 to 5 gets an empty
        /// rect.
        /// </summary>
        public PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID)
        {
            if (iSetID == 0)
            {
                switch (iReelID)
                {
                case 0:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(11);
                case 1:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(12);
                case 2:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(13);
                case 3:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(14);
                case 4:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(15);
                case 5:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(16);
                }
            }
            else
            {
                switch (iReelID)
                {
                case 0:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(50);
                case 1:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(49);
                case 2:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(48);
                case 3:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(47);
                case 4:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(46);
                case 5:
                    return assetMap_ReelBoost.cl_ReelBoost.GetNewRect(45);
                }
            }

            return new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
        }

        /// <summary>
        /// Counts bonus symbols in the visible rows of one reel; rows are numbered from 1.
        /// </summary>
        protected virtual int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
        {
            int iNumber = 0;

            for (int i = 1; i <= pListReelSets.At(iSetID).GetNumberOfVisibleRowsForReel(iReelID); ++i)
            {
                HydraSymbol sym = pListReelSets.At(iSetID).GetHydraSymbolImage(iReelID, i);

                if (sym.IsBonusSymbol())
                    ++iNumber;
            }

            return iNumber;
        }

        /// <summary>
        /// Counts bonus symbols over all reels of the set, following the adjacency rule below.
        /// </summary>
        protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iSetID)
        {
            int iNumber = 0;

            iNumber = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, pListReelSets.At(iSetID).GetNumberOfReels());

            return iNumber;
        }

        /// <summary>
        /// Adds up bonus symbols on reels 0 to iCurReelID - 1. With adjacent triggers on, it stops
        /// after the first reel where the running total no longer equals the number of reels
        /// checked, and that reel's symbols stay in the total. Per-reel counts 1,1,0 give 2, counts
        /// 1,0,1 give 1, and counts 1,2 give 3. With the default of false it is a plain sum.
        /// </summary>
        protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(int iSetID, int iCurReelID)
        {
            int iNumber = 0;

            for (int i = 0; i < iCurReelID; ++i)
            {
                iNumber += GetNumberOfBonusSymbolsOnReel(iSetID, i);

                if (GameDoesAdjacentBonusTriggers() &&
                    (i + 1) != iNumber)
                    break;
            }
            return iNumber;
        }

        /// <summary>
        /// Defaults to false. A subclass returning true makes bonus counting, anticipation and the
        /// bonus line need bonus symbols on consecutive reels starting at reel 0.
        /// </summary>
        protected virtual bool GameDoesAdjacentBonusTriggers()
        {
            return false;
        }

        /// <summary>
        /// If the landed reel shows any bonus symbol, the landing hook plays and the reel is
        /// counted once. From the second counted reel on, the next reel is anticipated; with
        /// adjacent triggers this happens only when the reel index + 1 equals the count. Example:
        /// bonus symbols on reels 0 and 1 make the count 2 after reel 1 lands, so reel 2 is
        /// anticipated.
        /// </summary>
        protected virtual void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID)
        {
            //Play the Sample if there's a Bonus!
            if(GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0)
            {
                PlayBonusLanding(iSetID, iReelID);
                ++iNumberOfBonusSymbolsLanded;
            }

            if (iNumberOfBonusSymbolsLanded > 1)
            {
                if (!GameDoesAdjacentBonusTriggers() || (iReelID + 1) == iNumberOfBonusSymbolsLanded)
                {
                    DoReelAnticipation(iSetID, iReelID + 1);
                }
            }
        }

        /// <summary>
        /// No anticipation with insta-spins, during a skill stop, for a reel past the last, or for
        /// the last reel during free spins. Otherwise the sound plays, a new glow animation starts
        /// over the reel's clip rect, and the reel is stopped again with the anticipation delay.
        /// </summary>
        protected virtual void DoReelAnticipation(int iSetID, int iReelID)
        {
            int iReelCount = pListReelSets.At(iSetID).GetNumberOfReels() - 1;

            if (bInstaSpinsEnabled ||
                m_bDoingSkillStop ||
                iReelID > iReelCount ||
                (m_bDoingFreeSpins && iReelID == iReelCount))
                return;

            float fNow = PhantomUtil.PhantomGetTimeMS();

            PlayAnticipationSound();
            // PlayAnticipationSound only plays while this flag is still false, so the sound starts
            // once for a run of anticipated reels and PostSpinCleanup clears the flag.
            m_bDoingAnticipation = true;

            // In free spins the glow index is mirrored: with six reels (iReelCount 5), reel 2 uses
            // glow animation 3.
            int effectId = m_bDoingFreeSpins == true ? iReelCount - iReelID : iReelID;

            pSprite_AnticipationFramesBase[iReelID] = new PhantomSprite();
            pSprite_AnticipationFramesBase[iReelID].CreateFromAnimatingTileMap(assetMap_ReelBoost.pAnimTilemap_GlowFrames[effectId].Clone());
            pSprite_AnticipationFramesBase[iReelID].SetMidPosition(pListReelSets.At(iSetID).GetClipRectForReel(iReelID).Center());
            pSprite_AnticipationFramesBase[iReelID].QueueStartAnimation(fNow);

            pListReelSets.At(iSetID).StopReel(iReelID, GetAnticipationStopDelay());
        }

        protected virtual float GetAnticipationStopDelay()
        {
            return 1000.0f;
        }

        protected virtual void PlayBonusLanding(int iSetID, int iReelID)
        {

        }

        /// <summary>
        /// Stops reels one after another. Each landing schedules the next reel 250 ms later. From
        /// reel 2 on, once AreAnyMorePaysPossible finds no line reaching the landed reel, the next
        /// reel stops without waiting.
        /// </summary>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            base.HandleReelLandedEvent(iSetID, iReelID);

            float fNextReelStopDelay = 250.0f;

            if (iReelID > 1 && !AreAnyMorePaysPossible(iSetID, iReelID))
            {
                fNextReelStopDelay = 0.0f;
            }

            if (m_bDoingAnticipation)
                StopReelAnticipation(iSetID, iReelID);

            // The last reel schedules nothing. When anticipation follows, DoReelAnticipation
            // issues its own StopReel for the same next reel with the anticipation delay.
            if (iReelID < (pListReelSets.At(iSetID).GetNumberOfReels() - 1))
                pListReelSets.At(iSetID).StopReel(iReelID + 1, fNextReelStopDelay);

            // Bonus counting runs only while the reels left, counting this one, plus the reels
            // already counted exceed 2 in the base game or 3 in free spins. Base example with six
            // reels: reel 3 with none counted gives 3 > 2 and is checked; reel 4 with none counted
            // gives 2 and is skipped; reel 4 with one counted gives 3 and is checked.
            if ((pListReelSets.At(iSetID).GetNumberOfReels() - iReelID) + iNumberOfBonusSymbolsLanded > (m_bDoingFreeSpins ? 3 : 2))
            {
                HandlePossibilityOfBonusSymbolLanding(iSetID, iReelID);
            }
        }

        /// <summary>
        /// Both per-set handlers pass straight on to HandleReelLandedEvent; overriding one changes
        /// landing behaviour for that reel set only.
        /// </summary>
        protected virtual void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
        {
            HandleReelLandedEvent(iSetID, iReelID);
        }

        protected virtual void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
        {
            HandleReelLandedEvent(iSetID, iReelID);
        }

        /// <summary>
        /// Hides and stops the glow of the reel that just landed. Nothing is done with insta-spins,
        /// where DoReelAnticipation creates no glow.
        /// </summary>
        protected virtual void StopReelAnticipation(int iSetID, int iReelID)
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            { 
                pSprite_AnticipationFramesBase[iReelID].ClearActionsQueue();
                pSprite_AnticipationFramesBase[iReelID].SetFadeLevel(0.0f);
                pSprite_AnticipationFramesBase[iReelID].QueueStopAnimation(fNow);
            } 
        }

        /// <summary>
        /// Gets the best-combination lines for the reels as they now stand and reports whether any
        /// spans more reels than iReelID. Example with iReelID 3: a four-symbol line (4 &gt; 3)
        /// keeps the 250 ms delay; if the longest line has three symbols, the next reels stop at
        /// once.
        /// </summary>
        protected virtual bool AreAnyMorePaysPossible(int iSetID, int iReelID)
        {
            HydraReelSet currentSet = pListReelSets.At(iSetID);
            PhantomArrayList<WinningLineInfo> pPaylinesForBestCombination = currentSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);

            for (int i = 0; i < pPaylinesForBestCombination.Size(); ++i)
            {
                WinningLineInfo pLineInfo = pPaylinesForBestCombination.At(i);

                if (pLineInfo.winningSymbolCount > iReelID)
                    return true;
            }

            return false;
        }

        protected virtual PhantomSample GetAnticipationSound()
        {
            return assetMap_ReelBoost.pSample_ANTICIPATION;
        }

        protected virtual void PlayAnticipationSound()
        {
            if (GetAnticipationSound() != null && !m_bDoingAnticipation)
                GetAnticipationSound().Play();
        }

        protected virtual void StopAnticipationSound()
        {
            if (GetAnticipationSound() != null)
                GetAnticipationSound().Stop();
        }

        /// <summary>
        /// Stops and hides all six glow sprites and the anticipation sound. PostSpinCleanup calls
        /// it when a spin ends with anticipation running.
        /// </summary>
        protected virtual void StopAllAnticipations()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();

            for (int iReelCounter = 0; iReelCounter < pSprite_AnticipationFramesBase.Length; ++iReelCounter)
            {
                pSprite_AnticipationFramesBase[iReelCounter].ClearActionsQueue();
                pSprite_AnticipationFramesBase[iReelCounter].QueueStopAnimation(fNow);
                pSprite_AnticipationFramesBase[iReelCounter].SetFadeLevel(0.0f);
            }

            StopAllAnticipationSounds();
        }

        protected virtual void StopAllAnticipationSounds()
        {
            StopAnticipationSound();
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            // Draw order, back to front: base plate, free-spin plate, big-win background, white
            // flash, reel frame, the six meter bands, the sparkle during the heat-meter bonus,
            // then the dashboard meters and menu button.
            pSprite_FSReelPlate.Update();
            pSprite_FSReelPlate.Draw();

            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).RenderBigWinBackgroundLayer();
            pSprite_WhiteBox.Update();
            pSprite_WhiteBox.Draw();

            pSprite_ReelFrame.Update();
            pSprite_ReelFrame.Draw();

            // Each band sprite's position comes from bReelsReversedForFreeSpins (meter point 54 or
            // 28), while its clip rect comes from m_bDoingFreeSpins. When the reels are scaled,
            // both the point and the rect are scaled about coordinate 8 by the control sprite's
            // global scale, so the meter shrinks with the reels.
            for(int i = 0; i < 6; i++)
            {
                PhantomPoint orig = assetMap_ReelBoost.cl_ReelBoost.GetMidPoint(8);
                PhantomPoint curMid;

                if (bReelsReversedForFreeSpins)
                    curMid = assetMap_ReelBoost.cl_ReelBoost.GetMidPoint(54);
                else
                    curMid = assetMap_ReelBoost.cl_ReelBoost.GetMidPoint(28);

                PhantomPoint orderTransform = curMid;
                PhantomRect rectTransform = heatMeterRects[i];

                if (m_bDoingFreeSpins)
                    rectTransform = pRect_FSHeatMeterRects[i];

                if (rt_ControlSprite.globalScale != 1.0f)
                {
                    orderTransform = PhantomUtil.InterpolatePointsGlobally(curMid, orig, rt_ControlSprite.globalScale);
                    if (!m_bDoingFreeSpins)
                        rectTransform = PhantomUtil.GetGlobalScaledRect(heatMeterRects[i], orig, rt_ControlSprite.globalScale);
                    else
                        rectTransform = PhantomUtil.GetGlobalScaledRect(pRect_FSHeatMeterRects[i], orig, rt_ControlSprite.globalScale);
                }

                pSprite_HeatMeters[i].SetMidPosition(orderTransform);
                pSprite_HeatMeters[i].SetScale(rt_ControlSprite.globalScale);

                // Clipping to the band's growing rect is what reveals the meter; a band with zero
                // height draws nothing.
                DrawUtils.SetClipRect(rectTransform);
                pSprite_HeatMeters[i].Update();
                pSprite_HeatMeters[i].Draw();
                DrawUtils.UnSetClipRect();
            }

            // The sparkle is drawn only while bonus 99, the heat-meter bonus that InitBonus sends
            // to InitHeatMeterBonus, is the current bonus.
            if (GetCurrentBonusID() == 99) //Heat Meter is Playing
            {
                pSprite_HeatMeterSparkle.Update();
                pSprite_HeatMeterSparkle.Draw();
            }

            if (CONFIG_UsingInGameDashboard)
            {
                pSprite_PanelMeter.Update();
                pSprite_PanelMeter.Draw();
                pSprite_BetMeter.Update();
                pSprite_BetMeter.Draw();
                pSprite_CreditsMeter.Update();
                pSprite_CreditsMeter.Draw();
                pSprite_WinMeter.Update();
                pSprite_WinMeter.Draw();
                pSprite_SpinRemaining.Update();
                pSprite_SpinRemaining.Draw();
                pSprite_SpinsRemaining.Update();
                pSprite_SpinsRemaining.Draw();
                pSprite_SpinsRemainingFont.Update();
                pSprite_SpinsRemainingFont.Draw();
                pHydraButton_Menu.Update();
                pHydraButton_Menu.Draw();
            }
        }

        public override void RenderDashboardInformationText()
        {
            base.RenderDashboardInformationText();

            pSprite_PayDetailsGfx.Update();
            pSprite_PayDetailsGfx.Draw();

            for(int i = 0; i < 3; i++)
            {
                pSprite_PayDetailsFont[i].Update();
                pSprite_PayDetailsFont[i].Draw();
            }
        }

        /// <summary>
        /// Updates the two timer sprites so their queued actions advance even though they are never
        /// drawn. It then draws the overlays above the reels: big-win foreground, glows,
        /// six-of-a-kind callouts, the free-spins-awarded panel, the tally and the retrigger panel.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            
            pSprite_TransitionDummy.Update();
            pSprite_DummyTimer.Update();

            (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).RenderBigWinForegroundLayer();

            for (int i = 0; i < 6; i++)
            {
                pSprite_AnticipationFramesBase[i].Update();
                pSprite_AnticipationFramesBase[i].Draw();
            }

            for (int i = 0; i < 4; i++)
            {
                pSprite_6OAKindCount[i].Update();
                pSprite_6OAKindCount[i].Draw();
            }

            pSprite_6OAKind.Update();
            pSprite_6OAKind.Draw();
            pSprite_6OAKinds.Update();
            pSprite_6OAKinds.Draw();
            pSprite_6OAKindTimer.Update();

            pSprite_FSAwarded.Update();
            pSprite_FSAwarded.Draw();
            pSprite_FSA_Text.Update();
            pSprite_FSA_Text.Draw();
            pSprite_FSButton.Update();
            pSprite_FSButton.Draw();

            pSprite_TallyFrame.Update();
            pSprite_TallyFrame.Draw();
            pSprite_CreditsWonTally.Update();
            pSprite_CreditsWonTally.Draw();
            pSprite_CreditsWonText.Update();
            pSprite_CreditsWonText.Draw();

            pSprite_RetriggerFrame.Update();
            pSprite_RetriggerFrame.Draw();
            pSprite_RetriggerText.Update();
            pSprite_RetriggerText.Draw();
        }

        /// <summary>
        /// Returns one list per reel set. Lists for inactive sets stay empty, and an active set's
        /// lines are ordered by symbol count from 3 to 6, keeping their original order within a
        /// count. Lines with any other count are left out. Example: counts [5,3,6,3] come back as
        /// [3,3,5,6].
        /// </summary>
        public override PhantomArrayList<PhantomArrayList<WinningLineInfo>> GetWinningPaylines()
        {
            PhantomArrayList<PhantomArrayList<WinningLineInfo>> pFullListOfWins = new PhantomArrayList<PhantomArrayList<WinningLineInfo>>();

            pFullListOfWins.Clear();
            int i;
            for (i = 0; i < pListReelSets.Size(); ++i)
            {
                pFullListOfWins.Add(new PhantomArrayList<WinningLineInfo>());

                if (pListReelSets.At(i).GetIsActive())
                {
                    PhantomArrayList<WinningLineInfo> pWinningLinesForSet = pListReelSets.At(i).GetCurrentWinningLines();
                    for (int j = 3; j <= 6; ++j)
                    {
                        for (int k = 0; k < pWinningLinesForSet.Size(); ++k)
                        {
                            if (pWinningLinesForSet.At(k).winningSymbolCount == j)
                            {
                                pFullListOfWins.At(i).Add(pWinningLinesForSet.At(k));
                            }
                        }
                    }
                }
            }

            return pFullListOfWins;
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            // Restores free-spin music volume, clears the bonus and retrigger counts, and empties
            // every meter band and per-count total.
            if (m_bDoingFreeSpins)
                (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetFreeSpinMusicVolume(100.0f);

            iNumberOfBonusSymbolsLanded = 0;

            bHasRetriggered = false;

            for (int i = 0; i < 6; i++)
            {
                heatMeterRects[i] = new PhantomRect(
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).x,
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).y + assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).h,
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).w,
                    0.0f);

                pRect_FSHeatMeterRects[i] = new PhantomRect(
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).x,
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).y + assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).h,
                    assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).w,
                    0.0f);

                iTotalPaylinesOfAKind[i] = 0;
            } 
            
            heatMeterY = heatMeterRects[0].y;

            // Hides the sparkle and resets the pay-details number and tile to the line count.
            pSprite_HeatMeterSparkle.ClearActionsQueue();
            pSprite_HeatMeterSparkle.SetFadeLevel(0.0f);
            currentPaylineShown = 0;

            SetPayDetailsFont(m_iNumberOfPaylines.ToString(), new PhantomColor(0.9764706f, 0.8784314f, 0.30980393f, 1.0f));
            pSprite_PayDetailsGfx.SetCurrentTile(0);
            // Free-spin counter: a count of 1 shows pSprite_SpinRemaining and 0 shows
            // pSprite_SpinsRemaining. Any other count leaves whichever graphic is current.
            if(m_bDoingFreeSpins)
            {
                pSprite_SpinsRemainingFont.SetText(m_iNumberOfFreeSpins.ToString());
                if (m_iNumberOfFreeSpins == 1)
                {
                    pSprite_SpinsRemaining.SetFadeLevel(0.0f);
                    pSprite_SpinRemaining.SetFadeLevel(1.0f);
                }
                else if(m_iNumberOfFreeSpins == 0)
                {
                    pSprite_SpinsRemaining.SetFadeLevel(1.0f);
                    pSprite_SpinRemaining.SetFadeLevel(0.0f);
                }
            }
        }

        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();

            if (m_bDoingAnticipation)
            {
                StopAllAnticipations();
                m_bDoingAnticipation = false;
            }
        }

        /// <summary>
        /// Builds the SPECIFIC_SYMBOLS line that marks bonus symbols on iSetIDToQuery. Without
        /// adjacent triggers every bonus symbol is marked. With them, a reel's symbols are marked
        /// only when the total from GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel
        /// for the reels before it equals the reel's index: per-reel counts 1,1,1 mark reels 0 to
        /// 2, and 1,0,1 mark only reel 0.
        /// </summary>
        protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            PhantomArrayList<HydraSymbol> pHydraSymbolList = new PhantomArrayList<HydraSymbol>();

            HydraSymbol pCurHydraSymbol = null;

            int iCurSetID = iSetIDToQuery;

            WinningLineInfo lineInfo = new WinningLineInfo();
            lineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            for (int curReel = 0; curReel < pListReelSets.At(iCurSetID).GetNumberOfReels(); ++curReel )
            {
                int bonusSymbolsLandedSoFar = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iCurSetID, curReel);

                for (int curRow = 1; curRow < pListReelSets.At(iCurSetID).GetNumberOfVisibleRowsForReel(curReel) + 1; ++curRow)
                {
                    pCurHydraSymbol = pListReelSets.At(iCurSetID).GetHydraSymbolImage(curReel, curRow);

                    if (pCurHydraSymbol.IsBonusSymbol())
                    {
                        if (!GameDoesAdjacentBonusTriggers() || bonusSymbolsLandedSoFar == curReel)
                        {
                            lineInfo.AddSymbolOfInterest(curReel, curRow);
                            lineInfo.SetWinningHydraSymbol(pCurHydraSymbol);
                            pHydraSymbolList.Add(pCurHydraSymbol);
                        }
                    }
                }
            }

            lineInfo.winningSymbolCount = pHydraSymbolList.Size();
            lineInfo.SetSymbolsInPayline(pHydraSymbolList);
            lineInfo.payboxColor = new PhantomColor(0.99215686f, 0.54901963f, 0.0f, 1.0f);

            // The line always goes onto pBonusInfo.line, but it is added to the reel set's winning
            // lines only when the bonus asks to show payline info.
            if (pBonusInfo.bNeedsToShowPaylineInfo)
                pListReelSets.At(iCurSetID).AddWinningLine(lineInfo);

            pBonusInfo.line = lineInfo;
        }

        /// <summary>
        /// Uses the per-reel landing count, while AddPrePayBonusRoundsToQueue decides the free-spin
        /// trigger from the bonus symbols now on the reels. The two counts can differ.
        /// </summary>
        protected virtual bool HasBonusTriggered()
        {
            return (iNumberOfBonusSymbolsLanded >= 3);
        }

        /// <summary>
        /// Queues bonus 95, handled by InitTransInBonus and UpdateTransInBonus. It shows trigger
        /// text and builds the bonus line on set 0 without adding it to the reel set.
        /// </summary>
        protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)  
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = true;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 95;
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            SetWinningLinesForBonus(bonusInfo, 0);

            bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInfo.iUniqueID);
            bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInfo.iUniqueID);

            AddBonusToQueue(bonusInfo, theQueue);
        }

        /// <summary>
        /// Queues bonus 100. Its Init is empty and UpdateTransInBBonus performs the swap to the
        /// free-spin reels.
        /// </summary>
        protected virtual void AddTransInBBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = true;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 100;
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            SetWinningLinesForBonus(bonusInfo, 0);

            bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInfo.iUniqueID);
            bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInfo.iUniqueID);

            AddBonusToQueue(bonusInfo, theQueue);
        }

        /// <summary>
        /// Queues bonus 94, the free spins, with the number of spins awarded and the bonus line
        /// drawn on the current reel set. Bonus 100 goes into this bonus's own task queue rather
        /// than theQueue.
        /// </summary>
        protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = true;
            bonusInfo.bNeedToShowTriggeredText = true;
            bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
            bonusInfo.iUniqueID = 94;
            bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInfo.iUniqueID);
            bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInfo.iUniqueID);
            bonusInfo.m_bUsePayoutTaskQueue = true;
            bonusInfo.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            SetWinningLinesForBonus(bonusInfo, GetAppropriateReelSet());
            AddTransInBBonusToQueue(bonusInfo.m_TaskQueue);

            AddBonusToQueue(bonusInfo, theQueue);
        }

        /// <summary>
        /// Queues bonus 97, the retrigger, with no bonus line.
        /// </summary>
        protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = true;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 97;
            bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInfo.iUniqueID);
            bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInfo.iUniqueID);
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            AddBonusToQueue(bonusInfo, theQueue);
        }

        /// <summary>
        /// Queues bonus 96, the exit from free spins, without trigger text.
        /// </summary>
        protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = false;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 96;
            bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInfo.iUniqueID);
            bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInfo.iUniqueID);
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            AddBonusToQueue(bonusInfo, theQueue);
        }

        /// <summary>
        /// Queues bonus 99, the heat meter, with no trigger time; it is left out with insta-spins.
        /// </summary>
        protected virtual void AddHeatMeterBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 99;
            bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInfo.iUniqueID);
            bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInfo.iUniqueID);
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = false;

            if (!bInstaSpinsEnabled)
            { 
                AddBonusToQueue(bonusInfo, theQueue);
            }
        }

        /// <summary>
        /// Queues bonus 98, the six-of-a-kind callout; it is left out with insta-spins.
        /// </summary>
        protected virtual void Add6OAKBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 98;
            bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInfo.iUniqueID);
            bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInfo.iUniqueID);
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = false;

            if (!bInstaSpinsEnabled)
            { 
                AddBonusToQueue(bonusInfo, theQueue);
            }
        }

        /// <summary>
        /// Order per spin: the heat meter first. The six-of-a-kind callout follows only at payout
        /// level 0, below the levels 1 to 3 that get big-win textures, and when HasBonusTriggered
        /// is false. Then, with at least three bonus symbols on the reels, the base game queues 95
        /// then 94, while free spins flag and queue a retrigger (97).
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            int paytype = (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).GetPayoutLevel(GetTotalBetAmount(true), GetDummyTotalWinAmount());

            AddHeatMeterBonusToQueue(theQueue);
            
            if((paytype == 0) &&  !HasBonusTriggered())
            {
                Add6OAKBonusToQueue(theQueue);
            }

            if (GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()) >= 3)
            {
                if (!m_bDoingFreeSpins)
                {
                    AddTransInBonusToQueue(theQueue);
                    AddFreeSpinsBonusToQueue(theQueue);
                }
                else
                {
                    bHasRetriggered = true;
                    AddRetriggerBonusToQueue(theQueue);
                }
            }
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);

            // The exit transition is queued after the last free spin unless this spin retriggered.
            if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
            {
                AddTransOutBonusToQueue(theQueue);
            }
        }

        /// <summary>
        /// Plays the bell when the trigger for bonus 95 (entry) or 97 (retrigger) is shown.
        /// </summary>
        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            if (GetCurrentBonusID() == 95)
            {
                assetMap_HydraBase.pSAmple_ZBELL_03a2.Play();
            }
            else if(GetCurrentBonusID() == 97)
            {
                assetMap_HydraBase.pSAmple_ZBELL_03a2.Play();
            }
        }

        /// <summary>
        /// Routes the current bonus ID to its Init method; 94 has none here.
        /// </summary>
        public override void InitBonus()
        {
            if (GetCurrentBonusID() == 95)
            {
                InitTransInBonus();
            }
            else if (GetCurrentBonusID() == 100)
            {
                InitTransInBBonus();
            }
            else if (GetCurrentBonusID() == 96)
            {
                InitTransOutBonus();
            }
            else if (GetCurrentBonusID() == 97)
            {
                InitRetriggerBonus();
            }
            else if (GetCurrentBonusID() == 99)
            {
                InitHeatMeterBonus();
            }
            else if (GetCurrentBonusID() == 98)
            {
                Init6OAKBonus();
            }
        }

        /// <summary>
        /// Prepares the heat-meter fill from the lines GetDummyPaylines returns for the current
        /// reels. With no lines, or a single line that is not a normal payline, the bonus ends at
        /// once. Otherwise wild symbols on each line start animating, and the payline timer and
        /// sparkle fade are queued 250 ms ahead.
        /// </summary>
        protected virtual void InitHeatMeterBonus()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();

            pList_CurrentWinningLinesFound = pListReelSets.At(GetAppropriateReelSet()).GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);

            if (pList_CurrentWinningLinesFound.Size() == 0)
            {
                CheckPayoutStatus();
                return;
            }
            else if (pList_CurrentWinningLinesFound.Size() == 1 && pList_CurrentWinningLinesFound.First().winningLineType != WinningLineTypes.NORMAL_PAYLINE)
            {
                CheckPayoutStatus();
                return;
            }
            else
            {
                int i;
                PhantomArrayList<WinningLineInfo> tempList = new PhantomArrayList<WinningLineInfo>();
                tempList.Clear();

                // Reversed copy: the meter walks the lines from the last one GetDummyPaylines
                // returned back to the first.
                for (i = (pList_CurrentWinningLinesFound.Size() - 1); i >= 0; i--)
                {
                    WinningLineInfo curLine = pList_CurrentWinningLinesFound.At(i);

                    tempList.Add(curLine);
                }

                pList_CurrentWinningLinesFound = tempList;

                // Timed-fill setup. The first line's symbol count picks the starting heat-shield
                // sound. The progress fade lasts (lines - 1) / 192 of 3000 ms: with 49 lines, 48 /
                // 192 = 0.25, so the fill takes 750 ms.
                if (bUsingNewHeatMeterFunctionality)
                {
                    pList_nthOfAKindPayline.Clear();
                    previousWinningSymbolCount = 0;
                    previousPaylineShown = 0;

                    WinningLineInfo firstLine = pList_CurrentWinningLinesFound.At(0);
                    PhantomSample currentSample = new PhantomSample();
                    switch (firstLine.winningSymbolCount)
                    {
                        case 3: currentSample = assetMap_ReelBoost.pSample_HEATSHIELD_GREEN; break;
                        case 4: currentSample = assetMap_ReelBoost.pSample_HEATSHIELD_YELLOW; break;
                        case 5: currentSample = assetMap_ReelBoost.pSample_HEATSHIELD_ORANGE; break;
                        case 6: currentSample = assetMap_ReelBoost.pSample_HEATSHIELD_RED; break;
                        default: break;
                    }
                    iHeatMeterSoundTracker = firstLine.winningSymbolCount;
                    currentSample.Play();
                    
                    float fTimeToWait = 3000.0f;
                    float fPower = (float)(pList_CurrentWinningLinesFound.Size() - 1) / (float)m_iNumberOfPaylines;
                    float fTimeToDo = fPower * fTimeToWait;
                    pSprite_HeatMeterDummyInterpolationCalculator.QueueFade(fNow, 0.0f, 1.0f, fTimeToDo);
                    heatMeterY = heatMeterRects[0].y;
                }

                PhantomArrayList<HydraSymbol> tempHydraSymbol = new PhantomArrayList<HydraSymbol>();
                int samePaylineCounter = 0;
                int prevPaylineType = 0;

                for (i = 0; i < pList_CurrentWinningLinesFound.Size(); ++i)
                {
                    tempHydraSymbol = pList_CurrentWinningLinesFound.At(i).GetSymbolsInPayline();
                    int symbolCount = pList_CurrentWinningLinesFound.At(i).winningSymbolCount;
					
                    for (int j = 0; j < symbolCount; j++)
                    {
                        if (tempHydraSymbol.At(j) != null)
                        {
                            if (tempHydraSymbol.At(j).SymbolIsWild())
                            {
                                tempHydraSymbol.At(j).StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                            }
                        }
                    }

                    // Records each line's position within its run of equal counts and adds it to
                    // the per-count totals. Counts [3,3,4,4,4] give positions [1,2,1,2,3], a total
                    // of 2 at index 2 and 3 at index 3.
                    if(bUsingNewHeatMeterFunctionality)
                    {
                        if (symbolCount != prevPaylineType)
                            samePaylineCounter = 0;
                        prevPaylineType = symbolCount;
                        iTotalPaylinesOfAKind[symbolCount - 1]++;
                        samePaylineCounter++;
                        pList_nthOfAKindPayline.Add(samePaylineCounter);
                    }
                }

                currentPaylineShown = 0;
                pSprite_PaylineTimer.QueueDummyAction(fNow, 250.0f);
                pSprite_HeatMeterSparkle.SetCurrentTile(0);
                pSprite_HeatMeterSparkle.QueueFade(fNow + 250.0f, 0.0f, 1.0f, 250.0f);
                bHasPaylineTimerStarted = false;
            }
        }

        /// <summary>
        /// Shows the callout only when the win is below big-win level: the single-line graphic for
        /// one six-symbol line, or the plural graphic plus a count overlay for more. Either way the
        /// graphics fade in over 250 ms, start fading out at 1000 ms, and a 1 ms dummy action at
        /// 1250 ms marks the end that Update6OAKBonus waits for.
        /// </summary>
        protected virtual void Init6OAKBonus()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();
            int i;
            int iSixOAKCount = 0;

            int paytype = (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).GetPayoutLevel(GetTotalBetAmount(true), GetDummyTotalWinAmount());

            if (paytype > 0)
            {
                CheckPayoutStatus();
                return;
            }

            pList_CurrentWinningLinesFound = pListReelSets.At(GetAppropriateReelSet()).GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);

            for (i = 0; i < pList_CurrentWinningLinesFound.Size() - 1; i++)
            {
                if (pList_CurrentWinningLinesFound.At(i).winningSymbolCount == 6)
                    iSixOAKCount++;
            }

            if (iSixOAKCount == 0)
            {
                CheckPayoutStatus();
                return;
            }
            else
            {
                pSprite_6OAKinds.QueuePlaySound(fNow, assetMap_ReelBoost.pSample_6_OF_A_KIND);

                if (iSixOAKCount > 1)
                {
                    pSprite_6OAKinds.QueueFade(fNow, 0.0f, 1.0f, 250.0f);
                    int iCountSpriteIndex = 3;

                    // Two, three or four lines pick overlays 0 to 2; any larger count keeps 3.
                    switch (iSixOAKCount)
                    {
                        case 2: iCountSpriteIndex = 0; break;
                        case 3: iCountSpriteIndex = 1; break;
                        case 4: iCountSpriteIndex = 2; break;
                        default: break;
                    }

                    pSprite_6OAKindCount[iCountSpriteIndex].QueueFade(fNow, 0.0f, 1.0f, 250.0f);
                    fNow += 1000.0f;
                    pSprite_6OAKinds.QueueFade(fNow, 1.0f, 0.0f, 250.0f);
                    pSprite_6OAKindCount[iCountSpriteIndex].QueueFade(fNow, 1.0f, 0.0f, 250.0f);
                    fNow += 250.0f;

                    pSprite_6OAKindTimer.QueueDummyAction(fNow, 1.0f);
                }
                else
                {
                    pSprite_6OAKind.QueueFade(fNow, 0.0f, 1.0f, 250.0f);
                    fNow += 1000.0f;
                    pSprite_6OAKind.QueueFade(fNow, 1.0f, 0.0f, 250.0f);
                    fNow += 250.0f;

                    pSprite_6OAKindTimer.QueueDummyAction(fNow, 1.0f);
                }
            }
        }

        /// <summary>
        /// Starts the move into free spins. It saves the base meter bands and per-count totals so
        /// they return afterwards, shows the number of spins awarded, and shrinks the reels to
        /// scale 0.55 over 1200 ms. It sets sub-state 202, which UpdateTransInBonus waits on and
        /// UpdateTransInBBonus carries on from.
        /// </summary>
        protected virtual void InitTransInBonus()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            { 
                PlayBonusIntroLoopSample();

                pListReelSets.At(0).EndPaylineCycle(false);

                for (int iRectCounter = 0; iRectCounter < 6; ++iRectCounter)
                    storedHeatMeterRects[iRectCounter] = heatMeterRects[iRectCounter];
            }

            // The reminder is taken outside the insta-spins check so later pay-details displays
            // have it in both modes.
            iNumberOfFreeSpinsWonReminder = GetNumberOfFreeSpinsAwarded();

            if (!bInstaSpinsEnabled) { 
            SetPayDetailsFont(GetNumberOfFreeSpinsAwarded().ToString(), new PhantomColor(0.16862746f, 0.8745098f, 1f, 1.0f));
            pSprite_PayDetailsGfx.SetCurrentTile(5);
            pSprite_FSAwarded.QueueFade(fNow, 0.0f, 1.0f, 250.0f);
            pSprite_SpinsRemainingFont.SetText(GetNumberOfFreeSpinsAwarded().ToString());
            pSprite_FSA_Text.SetText(GetNumberOfFreeSpinsAwarded().ToString());
            pSprite_FSA_Text.QueueFade(fNow, 0.0f, 1.0f, 250.0f);
            pSprite_FSButton.QueueFade(fNow, 0.0f, 1.0f, 250.0f);
            pSprite_FSButton.QueueStartAnimation(fNow);

            pControlSprite_ReelScaling.QueueScale(fNow, 1.0f, 0.55f, 1200.0f);
            fNow += 1200.0f;
            pSprite_TransitionDummy.QueueDummyAction(fNow, 1.0f);
            }
            // The win offset, broadcast switch, count save and sub-state change also run with
            // insta-spins.
            SetFreeSpinWinOffset();
            pListReelSets.At(0).SetDoBroadcastLineInfo(false);
            SavePaylinesOfAKind();
            
            m_eSubGameState = 202;
            
        }

        protected virtual void InitTransInBBonus() { }

        protected virtual void SavePaylinesOfAKind()
        {
            for (int counter = 0; counter < iSavedPaylinesOfAKind.Length; ++counter)
                iSavedPaylinesOfAKind[counter] = iTotalPaylinesOfAKind[counter];
        }

        protected virtual void RestorePaylinesOfAKind()
        {
            for (int counter = 0; counter < iSavedPaylinesOfAKind.Length; ++counter)
                iTotalPaylinesOfAKind[counter] = iSavedPaylinesOfAKind[counter];
        }

        protected virtual void PlayBonusIntroLoopSample()
        {

        }
        protected virtual void StopBonusIntroLoopSample()
        {
            
        }

        protected virtual void PlayBonusTallySample()
        {

        }

        /// <summary>
        /// Once the shrink has finished, waits for a mouse button release, or goes on at once with
        /// insta-spins, before ending bonus 95. The sub-state stays 202 for bonus 100.
        /// </summary>
        protected virtual void UpdateTransInBonus()
        {
            if (m_eSubGameState == 202 && pSprite_TransitionDummy.ActionsComplete())
            {
                if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                {
                    CheckPayoutStatus();
                }
            }
        }

        /// <summary>
        /// Three-step swap to the free-spin reels, one step each time the transition timeline
        /// finishes. At 202 it squeezes the reels to zero width over 600 ms and flashes white. At
        /// 204 it mirrors frame, meters and sparkle while the width is zero, swaps the active reel
        /// sets and widens back over 600 ms. At 205 it returns to 200 and ends the bonus.
        /// </summary>
        protected virtual void UpdateTransInBBonus()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();

            if (m_eSubGameState == 202 && pSprite_TransitionDummy.ActionsComplete())
            {
                StopBonusIntroLoopSample();
                
                if (!bInstaSpinsEnabled)
                { 
                    assetMap_ReelBoost.pSample_StartButton.Play();
                    pListReelSets.At(1).SetDoBroadcastLineInfo(true);

                    SetPayDetailsFont(m_iNumberOfPaylines.ToString(), new PhantomColor(0.9764706f, 0.8784314f, 0.30980393f, 1.0f));
                    pSprite_PayDetailsGfx.SetCurrentTile(0);

                    (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).StartFreeSpinMusic();
                    (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).SetFreeSpinMusicVolume(100.0f);

                    pSprite_FSAwarded.SetFadeLevel(0.0f);
                    pSprite_FSA_Text.SetText(string.Empty);
                    pSprite_FSA_Text.SetFadeLevel(0.0f);
                    pSprite_FSButton.SetFadeLevel(0.0f);
                    pSprite_FSButton.ClearActionsQueue();
                    pSprite_FSButton.QueueStopAnimation(fNow);

                    float fTimeToChange = 600.0f;
                    pControlSprite_ReelScaling.QueueXScale(fNow,
                        pControlSprite_ReelScaling.GetXScale(),
                        0.0f,
                        fTimeToChange);
                    // Zero-length fades hide pay details and meters at once while the reels are
                    // squeezed.
                    FadePayDetails(fNow, 1.0f, 0.0f, 0.0f);
                    FadeHeatMeters(fNow, 1.0f, 0.0f, 0.0f);
                    fNow += fTimeToChange;
                    
                    pSprite_WhiteBox.QueueFade(fNow, 0.0f, 1.0f, 150.0f);
                    pSprite_FSReelPlate.QueueFade(fNow, 0.0f, 1.0f, 1.0f);

                    // Moves the meter panels to their free-spin positions while the white flash
                    // covers the screen.
                    pSprite_PanelMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(36));
                    pSprite_BetMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(39));
                    pSprite_WinMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(37));
                    pSprite_CreditsMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(38));
                    pSprite_TransitionDummy.QueueDummyAction(fNow, 1.0f);
                }
                m_eSubGameState = 204;
            }
            else if (m_eSubGameState == 204 && pSprite_TransitionDummy.ActionsComplete())
            {
                // From here on, RenderReelPlateLayer places the bands at the free-spin meter point
                // and UpdateControlSprite mirrors the menu button's x.
                bReelsReversedForFreeSpins = true;
                pSprite_HeatMeterSparkle.SetHorizontalFlip(true);
                pSprite_ReelFrame.SetHorizontalFlip(true);
                pHydraButton_Menu.SetFadeLevel(0.0f);
                pHydraButton_Menu.SetEnabled(false);

                float fTimeToChange = 0.0f;

                if (!bInstaSpinsEnabled)
                {
                    pSprite_SpinsRemainingFont.QueueFade(fNow, 0.0f, 1.0f, 150.0f);
                    pSprite_SpinsRemaining.QueueFade(fNow, 0.0f, 1.0f, 150.0f);
                    pSprite_WhiteBox.QueueFade(fNow, 1.0f, 0.0f, 150.0f);
                    fNow += 150.0f;

                    for (int iMeterCounter = 0; iMeterCounter < 6; ++iMeterCounter)
                    {
                        // The heat-meter sprites lose the horizontal flip set in
                        // InitPhantomSprites, to match the mirrored layout.
                        pSprite_HeatMeters[iMeterCounter].SetHorizontalFlip(false);
                    }

                    fTimeToChange = 600.0f;
                    pControlSprite_ReelScaling.QueueXScale(fNow,
                        pControlSprite_ReelScaling.GetXScale(),
                        1.0f,
                        fTimeToChange);
                    pControlSprite_ReelScaling.QueueScale(fNow,
                        pControlSprite_ReelScaling.GetScale(),
                        1.0f,
                        fTimeToChange);
                }
                // Set 0 stops cycling and is hidden; set 1 gets random reels before it becomes
                // active and visible. This runs with insta-spins too.
                pListReelSets.At(0).EndPaylineCycle(false);
                pListReelSets.At(0).SetIsActive(false);
                pListReelSets.At(0).SetIsVisible(false);

                pListReelSets.At(1).RandomizeReels();
                pListReelSets.At(1).EndPaylineCycle(true);
                pListReelSets.At(1).SetIsActive(true);
                pListReelSets.At(1).SetIsVisible(true);

                if (!bInstaSpinsEnabled)
                {
                    fNow += fTimeToChange;
                    // Pay details and meters fade back in 100 ms after the reels have widened.
                    FadePayDetails(fNow + 100.0f, 0.0f, 1.0f, 0.0f);
                    FadeHeatMeters(fNow + 100.0f, 0.0f, 1.0f, 0.0f);
                    pSprite_TransitionDummy.QueueDummyAction(fNow, 1.0f);


                }

                m_eSubGameState = 205;
            }
            else if (m_eSubGameState == 205 && pSprite_TransitionDummy.ActionsComplete())
            {
                m_eSubGameState = 200;
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Queues the same fade on the three pay-details characters and the pay-details graphic.
        /// </summary>
        protected virtual void FadePayDetails(float fStartTime, float fStartFade, float fEndFade, float fDuration)
        {
            for (int i = 0; i < 3; ++i)
            {
                pSprite_PayDetailsFont[i].QueueFade(fStartTime, fStartFade, fEndFade, fDuration);
            }
            pSprite_PayDetailsGfx.QueueFade(fStartTime, fStartFade, fEndFade, fDuration);
        }

        /// <summary>
        /// Queues the same fade on all six meter band sprites.
        /// </summary>
        protected virtual void FadeHeatMeters(float fStartTime, float fStartFade, float fEndFade, float fDuration)
        {
            for (int i = 0; i < pSprite_HeatMeters.Length; ++i)
            {
                pSprite_HeatMeters[i].QueueFade(fStartTime, fStartFade, fEndFade, fDuration);
            }
        }

        /// <summary>
        /// Starts the exit from free spins: stops the free-spin music, ends line cycling and,
        /// unless insta-spins is on, plays the tally timeline below. It sets sub-state 208 in both
        /// modes.
        /// </summary>
        protected virtual void InitTransOutBonus()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();

            float fWaitTime = fNow;

            if (pSlotCelebrationManager != null)
            {
                (pSlotCelebrationManager as HydraReelBoostSlotCelebrations).StopFreeSpinMusic(100.0f);
            }

            EndPaylineCycling();

            

            if (!bInstaSpinsEnabled)
            { 
                // Tally text is the whole free-spin win, iFreeSpinWinOffset plus
                // m_i64FreeSpinWinAmount, formatted for the current denomination and credit
                // setting.
                pSprite_CreditsWonText.SetText(PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset + m_i64FreeSpinWinAmount, (SlotMachineDenominations)m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));

                // Timeline from now: the tally fades in over 250 ms. At 1500 ms the reels scale to
                // 0.65 over 1000 ms. At 2400 ms the text fades out, the width starts to squeeze
                // and the meters and pay details hide. The white flash runs from 2600 to 2800 ms,
                // and the dummy action at 2800 ms gates UpdateTransOutBonus.
                pControlSprite_ReelScaling.ClearActionsQueue();
                pSprite_TallyFrame.QueueFade(fNow, 0.0f, 1.0f, 250.0f);
                pSprite_CreditsWonTally.QueueFade(fNow, 0.0f, 1.0f, 250.0f);
                pSprite_CreditsWonText.QueueFade(fNow, 0.0f, 1.0f, 250.0f);
                fNow += 1500.0f;
                pControlSprite_ReelScaling.QueueScale(fNow, pControlSprite_ReelScaling.GetScale(), 0.65f, 1000.0f);
                fNow += 900.0f;
                pSprite_CreditsWonText.QueueFade(fNow, 1.0f, 0.0f, 125.0f);
                pControlSprite_ReelScaling.QueueXScale(fNow, pControlSprite_ReelScaling.GetScale(), 0.0f, 300.0f);
                FadeHeatMeters(fNow, 1.0f, 0.0f, 0.0f);
                FadePayDetails(fNow, 1.0f, 0.0f, 0.0f);
                fNow += 400.0f;

                fWaitTime = fNow;

                pSprite_WhiteBox.QueueFade(fNow - 200.0f, 0.0f, 1.0f, 200.0f);

                fNow += 1000.0f;
                
                pSprite_TransitionDummy.QueueDummyAction(fWaitTime, 1.0f);
            }

            pListReelSets.At(1).SetDoBroadcastLineInfo(false);
            pListReelSets.At(1).EndPaylineCycle(true);
            m_eSubGameState = 208;

            PlayBonusTallySample();
        }

        /// <summary>
        /// Base wait before leaving free-spin mode; UpdateTransitionOutOfFreeSpinMode uses 5 ms
        /// instead with insta-spins.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            if (bInstaSpinsEnabled)
            { 
                return 10.0f;
            }
            else { 
                return 1100.0f;
            }
        }

        /// <summary>
        /// At 208 it undoes the mirrored layout, restores the saved per-count totals and base
        /// bands, and shows the free spins won in pay details. It swaps back to reel set 0, returns
        /// the meter panels and broadcasts SlotEventFreeSpinsEnded with bonus ID 94. The reels
        /// scale back to 1 over 1000 ms and meters fade in at 1400 ms, while the 1 ms dummy action
        /// queued at the start gates 209, which returns to 200 and ends the bonus.
        /// </summary>
        protected virtual void UpdateTransOutBonus()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();

            if (m_eSubGameState == 208 && pSprite_TransitionDummy.ActionsComplete())
            {
                bReelsReversedForFreeSpins = false;
                pSprite_ReelFrame.SetHorizontalFlip(false);
                pSprite_HeatMeterSparkle.SetHorizontalFlip(false);

                // Restoring here brings back the base-game counts that SavePaylinesOfAKind took on
                // entry.
                RestorePaylinesOfAKind();

                SetPayDetailsFont(iNumberOfFreeSpinsWonReminder.ToString(), new PhantomColor(0.16862746f, 0.8745098f, 1f, 1.0f));
                if (!bInstaSpinsEnabled)
                {
                    FadePayDetails(fNow, 0.0f, 0.0f, 0.0f);
                }

                pSprite_PayDetailsGfx.SetCurrentTile(5);
                for (int iRectCounter = 0; iRectCounter < 6; ++iRectCounter)
                    heatMeterRects[iRectCounter] = storedHeatMeterRects[iRectCounter];

                pListReelSets.At(0).SetDoBroadcastLineInfo(true);
                if (!bInstaSpinsEnabled) { 
                pSprite_SpinsRemainingFont.QueueFade(fNow, 1.0f, 0.0f, 150.0f);
                pSprite_SpinsRemaining.QueueFade(fNow, 1.0f, 0.0f, 150.0f);

                for (int iMeterCounter = 0; iMeterCounter < 6; ++iMeterCounter)
                {
                    pSprite_HeatMeters[iMeterCounter].SetHorizontalFlip(true);
                }

                pHydraButton_Menu.SetFadeLevel(1.0f);
                pHydraButton_Menu.SetEnabled(CONFIG_UsingInGameDashboard);

                }
                pListReelSets.At(0).EndPaylineCycle(false);
                pListReelSets.At(0).SetIsActive(true);
                pListReelSets.At(0).SetIsVisible(true);

                pListReelSets.At(1).EndPaylineCycle(true);
                pListReelSets.At(1).SetIsActive(false);
                pListReelSets.At(1).SetIsVisible(false);

                // Meter panels go back to the base positions set in InitPhantomSprites.
                pSprite_PanelMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(18));
                pSprite_BetMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(23));
                pSprite_WinMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(21));
                pSprite_CreditsMeter.SetMidPosition(assetMap_ReelBoost.cl_ReelBoost.GetNewMidPoint(22));

                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, m_eCurrentDenomination, bDreamWorld, 94));

                pSprite_TallyFrame.SetFadeLevel(0.0f);
                pSprite_CreditsWonTally.SetFadeLevel(0.0f);
                pSprite_CreditsWonText.SetFadeLevel(0.0f);
                if (!bInstaSpinsEnabled) { 
                pSprite_WhiteBox.QueueFade(fNow, 1.0f, 0.0f, 200.0f);
                pSprite_FSReelPlate.SetFadeLevel(0.0f);
                pControlSprite_ReelScaling.ClearActionsQueue();
                pControlSprite_ReelScaling.QueueScale(fNow, pControlSprite_ReelScaling.GetScale(), 1.0f, 1000.0f);
                pControlSprite_ReelScaling.QueueXScale(fNow, pControlSprite_ReelScaling.GetXScale(), 1.0f, 1000.0f);
                pSprite_TransitionDummy.QueueDummyAction(fNow, 1.0f);
                fNow += 1400.0f;
                FadeHeatMeters(fNow, 0.0f, 1.0f, 0.0f);
                FadePayDetails(fNow, 0.0f, 1.0f, 0.0f);
                }

                m_eSubGameState = 209;
                
            }
            else if (m_eSubGameState == 209 && pSprite_TransitionDummy.ActionsComplete())
            {
                m_eSubGameState = 200;
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Adds the retrigger spins at once, also with insta-spins. Otherwise it shows the awarded
        /// count for 3000 ms and then fades out. UpdateRetriggerBonus ends the bonus when the dummy
        /// action queued at 3000 ms completes.
        /// </summary>
        protected virtual void InitRetriggerBonus()
        {
            float fNow = PhantomUtil.PhantomGetTimeMS();

            AdjustNumberOfFreeSpins(GetNumberOfRetriggerSpinsAwarded(), true);
            pSprite_RetriggerText.SetText(GetNumberOfRetriggerSpinsAwarded().ToString());

            if (!bInstaSpinsEnabled) { 
            pSprite_RetriggerFrame.QueueFade(fNow, 0.0f, 1.0f, 300.0f);
            pSprite_RetriggerText.QueueFade(fNow, 0.0f, 1.0f, 300.0f);
            fNow += 3000.0f;
            pSprite_RetriggerFrame.QueueFade(fNow, 1.0f, 0.0f, 300.0f);
            pSprite_RetriggerText.QueueFade(fNow, 1.0f, 0.0f, 300.0f);
            pSprite_TransitionDummy.QueueDummyAction(fNow, 1.0f);
            // Set after AdjustNumberOfFreeSpins, so the counter already includes the new spins.
            pSprite_SpinsRemainingFont.SetText(m_iNumberOfFreeSpins.ToString());
            }
        }

        protected virtual void UpdateRetriggerBonus()
        {
            if (pSprite_TransitionDummy.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// During any bonus the whole reel scene is drawn, so reels, meters and overlays stay
        /// visible.
        /// </summary>
        public override void RenderBonusRound()
        {
            base.RenderBonusRound();

            RenderReelStuff();
        }

        protected virtual void RenderReelStuff()
        {
            RenderReelPlateLayer();
            RenderDashboard();
            RenderGameLogoAndInfoBanners();
            RenderPreSymbolLayer();
            RenderSymbolsLayer();
            RenderSymbolOverlayLayer();
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();
            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderSkittles();
            RenderGameOverlay();
            RenderCelebrations();
            RenderChangeBetWarningInterface();
        }

        public override void UpdateGame()
        {
            base.UpdateGame();

            UpdateControlSprite();
        }

        /// <summary>
        /// Each frame, copies the control sprite's scales into rt_ControlSprite and applies them to
        /// the reel frame, menu button, pay-details sprites and tally sprites. Each of those is
        /// moved toward or away from the control sprite's mid point by the global scale.
        /// </summary>
        protected virtual void UpdateControlSprite()
        {
            float fReelPlateWidth = 1280.0f;

            if (pControlSprite_ReelScaling != null)
            {
                pControlSprite_ReelScaling.Update();
                rt_ControlSprite.xScale = pControlSprite_ReelScaling.GetXScale();
                rt_ControlSprite.yScale = pControlSprite_ReelScaling.GetYScale();
                rt_ControlSprite.globalScale = pControlSprite_ReelScaling.GetScale();
            }

            // Everything from here on reads pControlSprite_ReelScaling without the null check
            // above.
            pSprite_ReelFrame.SetXScale(pControlSprite_ReelScaling.GetXScale());
            pSprite_ReelFrame.SetYScale(pControlSprite_ReelScaling.GetYScale());
            pSprite_ReelFrame.SetScale(pControlSprite_ReelScaling.GetScale());

            pHydraButton_Menu.SetXScale(pControlSprite_ReelScaling.GetXScale());
            pHydraButton_Menu.SetYScale(pControlSprite_ReelScaling.GetYScale());
            pHydraButton_Menu.SetScale(pControlSprite_ReelScaling.GetScale());

            PhantomPoint newMenuMidPoint;
            // Extra horizontal shift while the width is squeezed: |xScale - 1| x scale x the
            // menu's x distance from the control mid point. Example: xScale 0.5, scale 1 and a
            // distance of 400 give 200; the base layout subtracts it, moving the menu toward the
            // mid point, and at xScale 1 it is 0.
            float xMenuDeltaMove = Mathf.Abs(pControlSprite_ReelScaling.GetXScale() - 1.0f) * pControlSprite_ReelScaling.GetScale() * (pPoint_MenuOrig.x - pControlSprite_ReelScaling.GetMidPosition().x);

            // In the mirrored layout the menu's x is first reflected as 1280 - x, and the shift is
            // added instead of subtracted.
            if (bReelsReversedForFreeSpins)
            {
                newMenuMidPoint = PhantomUtil.InterpolatePointsGlobally(new PhantomPoint(fReelPlateWidth - pPoint_MenuOrig.x, pPoint_MenuOrig.y), pControlSprite_ReelScaling.GetMidPosition(), rt_ControlSprite.globalScale);
                newMenuMidPoint.x += xMenuDeltaMove;
            }
            else
            {
                newMenuMidPoint = PhantomUtil.InterpolatePointsGlobally(pPoint_MenuOrig, pControlSprite_ReelScaling.GetMidPosition(), rt_ControlSprite.globalScale);
                newMenuMidPoint.x -= xMenuDeltaMove;
            }

            pHydraButton_Menu.SetMidPosition(newMenuMidPoint);

            // The characters' X and Y scales are multiplied by 1.5 so they keep the 1.5 scale from
            // InitPhantomSprites; base and free-spin layouts use different anchor points.
            if (!m_bDoingFreeSpins)
            {
                for (int i = 0; i < 3; ++i)
                {
                    pSprite_PayDetailsFont[i].SetXScale(pControlSprite_ReelScaling.GetXScale()*1.5f);
                    pSprite_PayDetailsFont[i].SetYScale(pControlSprite_ReelScaling.GetYScale()*1.5f);
                    pSprite_PayDetailsFont[i].SetScale(pControlSprite_ReelScaling.GetScale());
                    pSprite_PayDetailsFont[i].SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pPoint_TiltedOrig[i], pControlSprite_ReelScaling.GetMidPosition(), rt_ControlSprite.globalScale));
                }

                pSprite_PayDetailsGfx.SetXScale(pControlSprite_ReelScaling.GetXScale());
                pSprite_PayDetailsGfx.SetYScale(pControlSprite_ReelScaling.GetYScale());
                pSprite_PayDetailsGfx.SetScale(pControlSprite_ReelScaling.GetScale());
                pSprite_PayDetailsGfx.SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pPoint_PayDetailsGfxOrig, pControlSprite_ReelScaling.GetMidPosition(), rt_ControlSprite.globalScale));
            }
            else
            {
                for (int i = 0; i < 3; ++i)
                {
                    pSprite_PayDetailsFont[i].SetXScale(pControlSprite_ReelScaling.GetXScale() * 1.5f);
                    pSprite_PayDetailsFont[i].SetYScale(pControlSprite_ReelScaling.GetYScale() * 1.5f);
                    pSprite_PayDetailsFont[i].SetScale(pControlSprite_ReelScaling.GetScale());
                    pSprite_PayDetailsFont[i].SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pPoint_FSTiltedOrig[i], pControlSprite_ReelScaling.GetMidPosition(), rt_ControlSprite.globalScale));
                }

                pSprite_PayDetailsGfx.SetXScale(pControlSprite_ReelScaling.GetXScale());
                pSprite_PayDetailsGfx.SetYScale(pControlSprite_ReelScaling.GetYScale());
                pSprite_PayDetailsGfx.SetScale(pControlSprite_ReelScaling.GetScale());
                pSprite_PayDetailsGfx.SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pPoint_FSPayDetailsGfxOrig, pControlSprite_ReelScaling.GetMidPosition(), rt_ControlSprite.globalScale));
            }

            // The tally frame and credits-won sprites follow the reel scaling in both modes, so
            // the exit timeline's shrink moves them too.
            pSprite_TallyFrame.SetXScale(pControlSprite_ReelScaling.GetXScale());
            pSprite_TallyFrame.SetYScale(pControlSprite_ReelScaling.GetYScale());
            pSprite_TallyFrame.SetScale(pControlSprite_ReelScaling.GetScale());
            pSprite_TallyFrame.SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pPoint_TallyFrameOrig, pControlSprite_ReelScaling.GetMidPosition(), rt_ControlSprite.globalScale));

            pSprite_CreditsWonTally.SetXScale(pControlSprite_ReelScaling.GetXScale());
            pSprite_CreditsWonTally.SetYScale(pControlSprite_ReelScaling.GetYScale());
            pSprite_CreditsWonTally.SetScale(pControlSprite_ReelScaling.GetScale());
            pSprite_CreditsWonTally.SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pPoint_CreditsWonTallyOrig, pControlSprite_ReelScaling.GetMidPosition(), rt_ControlSprite.globalScale));

            pSprite_CreditsWonText.SetXScale(pControlSprite_ReelScaling.GetXScale());
            pSprite_CreditsWonText.SetYScale(pControlSprite_ReelScaling.GetYScale());
            pSprite_CreditsWonText.SetScale(pControlSprite_ReelScaling.GetScale());
            pSprite_CreditsWonText.SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pPoint_CreditsWonTextOrig, pControlSprite_ReelScaling.GetMidPosition(), rt_ControlSprite.globalScale));

            pSprite_ReelFrame.Update();
        }

        /// <summary>
        /// Routes the current bonus ID to its per-frame Update method; 94 has none here.
        /// </summary>
        public override void UpdateBonus()
        {
            if (GetCurrentBonusID() == 95)
            {
                UpdateTransInBonus();
            }
            else if (GetCurrentBonusID() == 100)
            {
                UpdateTransInBBonus();
            }
            else if (GetCurrentBonusID() == 96)
            {
                UpdateTransOutBonus();
            }
            else if (GetCurrentBonusID() == 97)
            {
                UpdateRetriggerBonus();
            }
            else if (GetCurrentBonusID() == 99)
            {
                UpdateHeatMeter();
            }
            else if (GetCurrentBonusID() == 98)
            {
                Update6OAKBonus();
            }
        }

        /// <summary>
        /// Advances the heat-meter bonus once per frame. A mouse press finishes the fill at once;
        /// otherwise the timed or stepwise fill runs. With insta-spins the bonus ends on the first
        /// frame.
        /// </summary>
        protected virtual void UpdateHeatMeter()
        {
            pSprite_HeatMeterDummyInterpolationCalculator.Update();

            int i;
            int iPreviousWinningSymbolCount = 0, iCounter = 0, iMeterRectsToChange = 0;
            // One winning line is 1/192 of the meter height. Example: an area 0.48 high gives
            // 0.0025 per line.
            float fRowHeight = heatMeterRect.h / m_iNumberOfPaylines;
            heatMeterH = fRowHeight;

            pSprite_PaylineTimer.Update();

            if (bInstaSpinsEnabled)
            {
                CheckPayoutStatus();
                return;
            }

            // Skip path: stops all heat-shield sounds, hides the sparkle, empties every band and
            // per-count total, then replays every line in one pass. For each line it draws the
            // payline, grows that count's band by one row and shows its running total, so the
            // meter ends up as after a full fill. Totals are cleared first because the timed mode
            // already counted them in InitHeatMeterBonus.
            if (PhantomUtil.IsMouseButtonDown())
            {
                assetMap_ReelBoost.pSample_HEATSHIELD_BLUE.Stop();
                assetMap_ReelBoost.pSample_HEATSHIELD_GREEN.Stop();
                assetMap_ReelBoost.pSample_HEATSHIELD_ORANGE.Stop();
                assetMap_ReelBoost.pSample_HEATSHIELD_RED.Stop();
                assetMap_ReelBoost.pSample_HEATSHIELD_YELLOW.Stop();

                pSprite_HeatMeterSparkle.SetFadeLevel(0.0f);

                for (i = 0; i < 6; ++i)
                {
                    heatMeterRects[i] = new PhantomRect(
                        assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).x,
                        assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).y + assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).h,
                        assetMap_ReelBoost.cl_ReelBoost.GetNewRect(28).w,
                        0.0f);

                    pRect_FSHeatMeterRects[i] = new PhantomRect(
                        assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).x,
                        assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).y + assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).h,
                        assetMap_ReelBoost.cl_ReelBoost.GetNewRect(54).w,
                        0.0f);

                    iTotalPaylinesOfAKind[i] = 0;
                }

                heatMeterY = heatMeterRects[0].y;

                currentPaylineShown = 0;

                while (currentPaylineShown < pList_CurrentWinningLinesFound.Size())
                {
                    if (pList_CurrentWinningLinesFound.At(currentPaylineShown).winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        iPreviousWinningSymbolCount = pList_CurrentWinningLinesFound.At(currentPaylineShown).winningSymbolCount;
                        iTotalPaylinesOfAKind[iPreviousWinningSymbolCount - 1]++;

                        if (currentPaylineShown > 0)
                        {
                            iCounter = pList_CurrentWinningLinesFound.At(currentPaylineShown - 1).winningSymbolCount;
                        }

                        pListReelSets.At(GetAppropriateReelSet()).CreatePayline(pList_CurrentWinningLinesFound.At(currentPaylineShown));

                        if (iPreviousWinningSymbolCount > iCounter && iCounter != 0)
                        {
                            if (!m_bDoingFreeSpins)
                                heatMeterRects[iPreviousWinningSymbolCount - 3].y = heatMeterY;
                            else
                                pRect_FSHeatMeterRects[iPreviousWinningSymbolCount - 3].y = heatMeterY;
                        }

                        // These timer actions are queued while skipping, but the bonus ends at the
                        // bottom of this branch.
                        if (currentPaylineShown < pList_CurrentWinningLinesFound.Size() - 1)
                        {
                            if (iPreviousWinningSymbolCount < pList_CurrentWinningLinesFound.At(currentPaylineShown + 1).winningSymbolCount)
                            {
                                pSprite_PaylineTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 250.0f);
                            }
                            else
                            {
                                pSprite_PaylineTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), heatMeterTimePerLine);
                            }
                        }

                        // Each line lifts the shared top by one row. The band for this count
                        // (index count - 3) takes the new top as its y and one more row of height,
                        // so bands for successive counts stack: a new band growing from zero ends
                        // with its y + h at the previous top.
                        heatMeterY -= fRowHeight;
                        if (!m_bDoingFreeSpins)
                        {
                            heatMeterRects[iPreviousWinningSymbolCount - 3].y = heatMeterY;
                            heatMeterRects[iPreviousWinningSymbolCount - 3].h += fRowHeight;
                        }
                        else
                        {
                            pRect_FSHeatMeterRects[iPreviousWinningSymbolCount - 3].y = heatMeterY;
                            pRect_FSHeatMeterRects[iPreviousWinningSymbolCount - 3].h += fRowHeight;
                        }

                        iMeterRectsToChange = 0;
                        switch (pList_CurrentWinningLinesFound.At(currentPaylineShown).winningSymbolCount)
                        {
                            case 3: iMeterRectsToChange = 1; break;
                            case 4: iMeterRectsToChange = 2; break;
                            case 5: iMeterRectsToChange = 3; break;
                            case 6: iMeterRectsToChange = 4; break;
                            default: break;
                        }

                        SetPayDetailsFont(iTotalPaylinesOfAKind[iPreviousWinningSymbolCount - 1].ToString(), GetPayDetailsColor(iPreviousWinningSymbolCount));
                        pSprite_PayDetailsGfx.SetCurrentTile(iMeterRectsToChange);
                    }

                    ++currentPaylineShown;
                }

                CheckPayoutStatus();
            }
            else if(bUsingNewHeatMeterFunctionality)
            {
                // Turns the fade progress into a line index. With 49 lines and progress 0.5 the
                // index is (int)(0.5 x 48) = 24, and since progress never passes 1 the index stays
                // within the list.
                HydraReelSet currentSet = pListReelSets.At(GetAppropriateReelSet());
                float fPower = pSprite_HeatMeterDummyInterpolationCalculator.GetFadeLevel();
                previousPaylineShown = currentPaylineShown;
                currentPaylineShown = (int)(fPower * (pList_CurrentWinningLinesFound.Size() - 1));
                // Row height is multiplied by the number of lines passed since the last frame: a
                // frame that jumps from 20 to 24 grows the meter by four rows at once, and a frame
                // with no progress multiplies by 0.
                fRowHeight *= currentPaylineShown - previousPaylineShown;

                if (currentPaylineShown < pList_CurrentWinningLinesFound.Size())
                {
                    
                    WinningLineInfo line = pList_CurrentWinningLinesFound.At(currentPaylineShown);
                    WinningLineInfo prevLine = pList_CurrentWinningLinesFound.At(previousPaylineShown);

                    if (line.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        iCounter = prevLine.winningSymbolCount;
                        iPreviousWinningSymbolCount = line.winningSymbolCount;

                        // Changes the looping sound when the count differs from the previous
                        // frame's line, or when that line was not a normal payline.
                        if ((iPreviousWinningSymbolCount != iCounter && iCounter != 0) || ((currentPaylineShown > 0 && prevLine.winningLineType != WinningLineTypes.NORMAL_PAYLINE)))
                        {
                            switch (iHeatMeterSoundTracker)
                            {
                                case 3: assetMap_ReelBoost.pSample_HEATSHIELD_GREEN.Stop(); break;
                                case 4: assetMap_ReelBoost.pSample_HEATSHIELD_YELLOW.Stop(); break;
                                case 5: assetMap_ReelBoost.pSample_HEATSHIELD_ORANGE.Stop(); break;
                                case 6: assetMap_ReelBoost.pSample_HEATSHIELD_RED.Stop(); break;
                                default: break;
                            }
                            switch (iPreviousWinningSymbolCount)
                            {
                                case 3: assetMap_ReelBoost.pSample_HEATSHIELD_GREEN.Play(); break;
                                case 4: assetMap_ReelBoost.pSample_HEATSHIELD_YELLOW.Play(); break;
                                case 5: assetMap_ReelBoost.pSample_HEATSHIELD_ORANGE.Play(); break;
                                case 6: assetMap_ReelBoost.pSample_HEATSHIELD_RED.Play(); break;
                                default: break;
                            }
                            iHeatMeterSoundTracker = iPreviousWinningSymbolCount;
                        }

                        // Band growth, payline drawing and the display update happen only on
                        // frames where the index moved.
                        if (previousPaylineShown != currentPaylineShown)
                        {
                            currentSet.CreatePayline(line);
                            heatMeterY -= fRowHeight;

                            // Sparkle tile is index / (192 / 40), that is index / 4.8, so index 24
                            // gives tile 5.
                            int iAlphaEffect = (int)(currentPaylineShown / (m_iNumberOfPaylines / 40.0f));
                            
                            pSprite_HeatMeterSparkle.SetCurrentTile(iAlphaEffect);

                            if (!m_bDoingFreeSpins)
                            {
                                pSprite_HeatMeterSparkle.SetMidPositionXY(heatMeterRects[0].Center().x, heatMeterY);
                                heatMeterRects[iPreviousWinningSymbolCount - 3].y = heatMeterY;
                                heatMeterRects[iPreviousWinningSymbolCount - 3].h += fRowHeight;
                            }
                            else
                            {
                                pSprite_HeatMeterSparkle.SetMidPositionXY(pRect_FSHeatMeterRects[0].Center().x, heatMeterY);
                                pRect_FSHeatMeterRects[iPreviousWinningSymbolCount - 3].y = heatMeterY;
                                pRect_FSHeatMeterRects[iPreviousWinningSymbolCount - 3].h += fRowHeight;
                            }
                            iMeterRectsToChange = 0;
                            switch (iPreviousWinningSymbolCount)
                            {
                                case 3: iMeterRectsToChange = 1; break;
                                case 4: iMeterRectsToChange = 2; break;
                                case 5: iMeterRectsToChange = 3; break;
                                case 6: iMeterRectsToChange = 4; break;
                                default: break;
                            }

                            // The timed fill shows the line's position within its run of equal
                            // counts rather than the running total.
                            SetPayDetailsFont(pList_nthOfAKindPayline.At(currentPaylineShown).ToString(), GetPayDetailsColor(iPreviousWinningSymbolCount));
                            pSprite_PayDetailsGfx.SetCurrentTile(iMeterRectsToChange);
                        }
                    }
                    else
                    {
                        iCounter = 1;
                    }
                }
                // Reaching the last line stops all heat-shield sounds and fades the sparkle, once.
                // The bonus ends on a later frame once the payline timer queued in
                // InitHeatMeterBonus has also finished.
                if (currentPaylineShown >= pList_CurrentWinningLinesFound.Size() - 1 && !bHasPaylineTimerStarted)
                {
                    assetMap_ReelBoost.pSample_HEATSHIELD_BLUE.Stop();
                    assetMap_ReelBoost.pSample_HEATSHIELD_GREEN.Stop();
                    assetMap_ReelBoost.pSample_HEATSHIELD_ORANGE.Stop();
                    assetMap_ReelBoost.pSample_HEATSHIELD_RED.Stop();
                    assetMap_ReelBoost.pSample_HEATSHIELD_YELLOW.Stop();
                    pSprite_HeatMeterSparkle.ClearActionsQueue();
                    pSprite_HeatMeterSparkle.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250.0f);
                    bHasPaylineTimerStarted = true;
                }
                if(bHasPaylineTimerStarted && pSprite_PaylineTimer.ActionsComplete())
                {
                    bHasPaylineTimerStarted = false;
                    CheckPayoutStatus();
                }
            }
            else if (pSprite_PaylineTimer.ActionsComplete())
            {
                // Stepwise mode: each time the payline timer finishes, one line is drawn. Its
                // heat-shield sound plays on the first line, when the count rises, or after a line
                // that is not a normal payline. The next tick waits 250 ms when the next line has
                // a higher count, or heatMeterTimePerLine otherwise.
                if (currentPaylineShown < pList_CurrentWinningLinesFound.Size())
                {
                    if (pList_CurrentWinningLinesFound.At(currentPaylineShown).winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        iPreviousWinningSymbolCount = pList_CurrentWinningLinesFound.At(currentPaylineShown).winningSymbolCount;
                        iTotalPaylinesOfAKind[iPreviousWinningSymbolCount - 1]++;

                        if (currentPaylineShown > 0)
                        {
                            iCounter = pList_CurrentWinningLinesFound.At(currentPaylineShown - 1).winningSymbolCount;
                        }
                        else
                        {
                            switch (iPreviousWinningSymbolCount)
                            {
                                case 3: assetMap_ReelBoost.pSample_HEATSHIELD_GREEN.Play(); break;
                                case 4: assetMap_ReelBoost.pSample_HEATSHIELD_YELLOW.Play(); break;
                                case 5: assetMap_ReelBoost.pSample_HEATSHIELD_ORANGE.Play(); break;
                                case 6: assetMap_ReelBoost.pSample_HEATSHIELD_RED.Play(); break;
                                default: break;
                            }
                        }

                        pListReelSets.At(GetAppropriateReelSet()).CreatePayline(pList_CurrentWinningLinesFound.At(currentPaylineShown));

                        // A rise in count, or following a line that is not a normal payline,
                        // starts the new count's sound and moves that band's y to the current top
                        // before it grows.
                        if ((iPreviousWinningSymbolCount > iCounter && iCounter != 0) || (currentPaylineShown > 0 && pList_CurrentWinningLinesFound.At(currentPaylineShown - 1).winningLineType != WinningLineTypes.NORMAL_PAYLINE))
                        {
                            switch (iPreviousWinningSymbolCount)
                            {
                                case 3: assetMap_ReelBoost.pSample_HEATSHIELD_GREEN.Play(); break;
                                case 4: assetMap_ReelBoost.pSample_HEATSHIELD_YELLOW.Play(); break;
                                case 5: assetMap_ReelBoost.pSample_HEATSHIELD_ORANGE.Play(); break;
                                case 6: assetMap_ReelBoost.pSample_HEATSHIELD_RED.Play(); break;
                                default: break;
                            }
                            if (!m_bDoingFreeSpins)
                                heatMeterRects[iPreviousWinningSymbolCount - 3].y = heatMeterY;
                            else
                                pRect_FSHeatMeterRects[iPreviousWinningSymbolCount - 3].y = heatMeterY;
                        }

                        if (currentPaylineShown < pList_CurrentWinningLinesFound.Size() - 1)
                        {
                            if (iPreviousWinningSymbolCount < pList_CurrentWinningLinesFound.At(currentPaylineShown + 1).winningSymbolCount)
                            {
                                pSprite_PaylineTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 250.0f);
                            }
                            else
                            {
                                pSprite_PaylineTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), heatMeterTimePerLine);
                            }
                        }

                        heatMeterY -= fRowHeight;

                        int iAlphaEffect = (int)(currentPaylineShown / (m_iNumberOfPaylines / 40.0f));
                        pSprite_HeatMeterSparkle.SetCurrentTile(iAlphaEffect);

                        if (!m_bDoingFreeSpins)
                        {
                            pSprite_HeatMeterSparkle.SetMidPositionXY(heatMeterRects[0].Center().x, heatMeterY);
                            heatMeterRects[iPreviousWinningSymbolCount - 3].y = heatMeterY;
                            heatMeterRects[iPreviousWinningSymbolCount - 3].h += fRowHeight;
                        }
                        else
                        {
                            pSprite_HeatMeterSparkle.SetMidPositionXY(pRect_FSHeatMeterRects[0].Center().x, heatMeterY);
                            pRect_FSHeatMeterRects[iPreviousWinningSymbolCount - 3].y = heatMeterY;
                            pRect_FSHeatMeterRects[iPreviousWinningSymbolCount - 3].h += fRowHeight;
                        }

                        iMeterRectsToChange = 0;
                        switch (iPreviousWinningSymbolCount)
                        {
                            case 3: iMeterRectsToChange = 1; break;
                            case 4: iMeterRectsToChange = 2; break;
                            case 5: iMeterRectsToChange = 3; break;
                            case 6: iMeterRectsToChange = 4; break;
                            default: break;
                        }

                        SetPayDetailsFont(iTotalPaylinesOfAKind[iPreviousWinningSymbolCount - 1].ToString(), GetPayDetailsColor(iPreviousWinningSymbolCount));
                        pSprite_PayDetailsGfx.SetCurrentTile(iMeterRectsToChange);
                    }
                    else
                    {
                        iCounter = 1;
                    }

                    ++currentPaylineShown;
                }
                else
                {
                    // After the last line, the first tick plays the end sound, fades the sparkle
                    // and queues a 100 ms wait. The tick after that clears the winning lines and
                    // ends the bonus.
                    if (!bHasPaylineTimerStarted)
                    {
                        assetMap_ReelBoost.pSample_HEATSHIELD_BLUE.Stop();
                        assetMap_ReelBoost.pSample_HEATSHIELD_GREEN.Stop();
                        assetMap_ReelBoost.pSample_HEATSHIELD_ORANGE.Stop();
                        assetMap_ReelBoost.pSample_HEATSHIELD_RED.Stop();
                        assetMap_ReelBoost.pSample_HEATSHIELD_YELLOW.Stop();
                        assetMap_ReelBoost.pSample_HEATSHIELD_END.Play();
                        pSprite_HeatMeterSparkle.ClearActionsQueue();
                        pSprite_HeatMeterSparkle.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250.0f);
                        bHasPaylineTimerStarted = true;
                        pSprite_PaylineTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 100.0f);
                    }
                    else
                    {
                        ClearWinningLines();
                        CheckPayoutStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Ends the callout once the dummy action queued by Init6OAKBonus completes; when
        /// Init6OAKBonus ended early, that queue has nothing left to wait for.
        /// </summary>
        protected virtual void Update6OAKBonus()
        {
            if (pSprite_6OAKindTimer.ActionsComplete())
                CheckPayoutStatus();
        }

        /// <summary>
        /// Total bet is 100 times the bet per line, whatever the 192 lines; a bet per line of 5
        /// gives 500. GetMaxTotalBetAmount uses the same factor with the maximum bet per line.
        /// </summary>
        public override long GetTotalBetAmount(bool includeFeatureBet)
        {
            long totalBet = 0;

            totalBet = 100L * m_iBetPerLine;

            return totalBet;
        }

        public override long GetMaxTotalBetAmount(bool includeFeatureBet)
        {
            long totalMaxBet = 0;

            totalMaxBet = 100L * GetMaxBetPerLine();

            return totalMaxBet;
        }

        /// <summary>
        /// Pads the text on the left to three characters and puts one character in each of the
        /// three sprites, so "7" becomes "  7". Longer text shows only its first three characters:
        /// "1234" shows "123". The colour is applied through a colour shift of zero length queued
        /// now.
        /// </summary>
        protected virtual void SetPayDetailsFont(string textInput, PhantomColor colorInput)
        {
            while (textInput.Length < 3)
            {
                textInput = " " + textInput;
            }
            
            for (int i = 0; i < 3; ++i)
            {
                pSprite_PayDetailsFont[i].SetText(textInput.Substring(i, 1));
                pSprite_PayDetailsFont[i].QueueColorShift(PhantomUtil.PhantomGetTimeMS(), colorInput, colorInput, 0.0f);
            }
        }

        /// <summary>
        /// Indexes paylineColors by symbol count, so only counts 0 to 6 are valid.
        /// </summary>
        protected virtual PhantomColor GetPayDetailsColor(int matchingSymbolCount)
        {
            return paylineColors[matchingSymbolCount];
        }

        /// <summary>
        /// How long trigger text shows: 0 for the heat meter (99), the callout (98) and bonus 100;
        /// 10 ms for 94, 97 and 96. Any other ID, such as 95, gets 3000 ms, or 10 ms with
        /// insta-spins.
        /// </summary>
        protected virtual float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
            switch (iBonusID)
            {
            case 99:
            case 100:
                return 0.0f;
            case 98:
                return 0.0f;
            case 94:
                return 10.0f;
            case 97:
                return 10.0f;
            case 96:
                return 10.0f;
            default:
                if (bInstaSpinsEnabled)
                {
                    return 10.0f;
                }
                else 
                {
                    return 3000.0f; 
                }
            }
        }

        /// <summary>
        /// Transition-out time is 10 ms for 94 and 100. Every other ID gets 3000 ms, or 10 ms with
        /// insta-spins.
        /// </summary>
        protected virtual float GetTimeToTransitionOutOfForBonus(int iBonusID)
        {
            switch (iBonusID)
            {
            case 94:
            case 100:
                return 10.0f;
            default:
                if (bInstaSpinsEnabled)
                {
                    return 10.0f;
                }
                else
                {
                    return 3000.0f;
                }

            }
        }

        /// <summary>
        /// Initial and retrigger spin counts come from mathModel, keyed by the number of reels that
        /// landed a bonus symbol.
        /// </summary>
        protected virtual int GetNumberOfFreeSpinsAwarded()
        {
            return mathModel.GetNumberOfInitialFreeSpins(iNumberOfBonusSymbolsLanded);
        }

        protected virtual int GetNumberOfRetriggerSpinsAwarded()
        {
            return mathModel.GetNumberOfRetriggerFreeSpins(iNumberOfBonusSymbolsLanded);
        }

        /// <summary>
        /// Free spins use reel set 1 and the base game set 0; most reel queries go through this.
        /// </summary>
        protected virtual int GetAppropriateReelSet()
        {
			if(m_bDoingFreeSpins)
			{
				return 1;
			}
			else
			{
				return 0;
			}
        }

        /// <summary>
        /// Returns the mid point of the first bonus symbol, scanning rows from 1, on the given reel
        /// of the current reel set, or a default point when the reel has none.
        /// </summary>
        protected virtual PhantomPoint GetBonusSymbolMidPositionForReelOnReelSet(int iSetID, int iReelID)
        {
            HydraReelSet currentReelSet = pListReelSets.At(GetAppropriateReelSet());

            for (int curRow = 1; curRow < currentReelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; ++curRow)
            {
                HydraSymbol curHydraSymbol = currentReelSet.GetHydraSymbolImage(iReelID, curRow);

                if (curHydraSymbol.IsBonusSymbol())
                    return curHydraSymbol.GetMidPosition();
            }

            return new PhantomPoint();
        }

        protected virtual PhantomSample[] GetStoryboardSampleArray()
        {
            return null;
        }

        /// <summary>
        /// In the base game only, picks the next track from pRandom_StoryboardMusicSelector and
        /// plays it. The selector exists only when the sample array was non-null in
        /// InitPostAssetVariables, so the index is set before the array is used.
        /// </summary>
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            base.StartStoryboardMusic(fFadeInTime);

            if (!m_bDoingFreeSpins)
            {
                if (pRandom_StoryboardMusicSelector != null)
                {
                    iLastRandomReelSpinMusic = pRandom_StoryboardMusicSelector.GetNextIndex();
                }

                if(GetStoryboardSampleArray() != null)
                { 
                    GetStoryboardSampleArray()[iLastRandomReelSpinMusic].Play();
                }
            }
        }

        /// <summary>
        /// With insta-spins neither the base stop nor the track fade runs. Otherwise the base-game
        /// track chosen at start is faded out over the given time.
        /// </summary>
        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            if (!bInstaSpinsEnabled)
            {
                base.StopStoryboardMusic(fFadeOutTime);

                if (!m_bDoingFreeSpins && GetStoryboardSampleArray() != null)
                    GetStoryboardSampleArray()[iLastRandomReelSpinMusic].SetFadeOut(fFadeOutTime);
            }
        }

        /// <summary>
        /// Waits GetTransitionOutOfFreeSpinModeDuration since m_fStateUpdateTimer, or 5 ms with
        /// insta-spins. Then it leaves free-spin mode: clears the flag, updates the free-spin
        /// stats, clears lines, recalibrates normal spins and resets the celebration win amount
        /// before CheckPayoutStatus.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float timer = GetTransitionOutOfFreeSpinModeDuration();

            if (bInstaSpinsEnabled)
            { 
                timer = 5.0f;
            }

            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > timer)
            {
                m_bDoingFreeSpins = false;
                AdjustFreeSpinStats();
                ClearWinningLines();
                CalibrateNormalSpins();
                pSlotCelebrationManager.ResetWinAmount();
                m_bPaidOutThisSpin = false;
                CheckPayoutStatus();
            }
        }
        #endregion

        #region Classes
        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();

            // The winning-line listener is added and removed in matching pairs with the base
            // listeners.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowNewWinningLine);
        }
        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowNewWinningLine);
        }

        /// <summary>
        /// Keeps the pay-details display matched to the line now being shown: the per-count total
        /// and tiles 1 to 4 for 3 to 6 symbols. A SPECIFIC_SYMBOLS line, such as the bonus line, is
        /// then overwritten with the free spins won and tile 5.
        /// </summary>
        protected virtual void HandleShowNewWinningLine (SlotEvent e)
        {
            SlotEventShowWinningLine eventCast = e as SlotEventShowWinningLine;
            int iTileSetToDraw = 0;
            int matchingSymbolCount;
            WinningLineInfo lineInfo;

            PhantomArrayList<WinningLineInfo> winningLineList = eventCast.winningLines;
            int currentShowingIndex = eventCast.currentShowingIndex;
            if (currentShowingIndex < winningLineList.Size())
            {
                lineInfo = winningLineList.At(currentShowingIndex);
                matchingSymbolCount = lineInfo.winningSymbolCount;

                switch (matchingSymbolCount)
                {
                case 3:
                    iTileSetToDraw = 1;
                    break;
                case 4:
                    iTileSetToDraw = 2;
                    break;
                case 5:
                    iTileSetToDraw = 3;
                    break;
                case 6:
                    iTileSetToDraw = 4;
                    break;
                default:
                    break;
                }

                SetPayDetailsFont(iTotalPaylinesOfAKind[matchingSymbolCount - 1].ToString(), GetPayDetailsColor(matchingSymbolCount));
                pSprite_PayDetailsGfx.SetCurrentTile(iTileSetToDraw);

                if (lineInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    SetPayDetailsFont(iNumberOfFreeSpinsWonReminder.ToString(), new PhantomColor(0.16862746f, 0.8745098f, 1.0f, 1.0f));
                    pSprite_PayDetailsGfx.SetCurrentTile(5);
                }
            }
        }

        /// <summary>
        /// Both plate fades are left empty. The free-spin plate here is pSprite_FSReelPlate, faded
        /// in by UpdateTransInBBonus and hidden by UpdateTransOutBonus.
        /// </summary>
        public override void FadeToFreeSpinReelPlate(float fDuration)
        {
        }
        public override void FadeBackToBaseReelPlate(float fDuration)
        {
        }

        #region Get Names

        public override void OnDestroy()
        {
            base.OnDestroy();
        }
        #endregion Get Names

        #endregion Classes
    }
}
