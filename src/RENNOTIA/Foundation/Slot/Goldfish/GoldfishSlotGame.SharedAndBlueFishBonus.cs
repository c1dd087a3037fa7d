/*
 * Runs the fish bonus presentation that the bonuses share (a banner, a fishbowl with its ripple, a
 * table and bubble effects) and the blue fish free-spin bonus, with its entry and exit sequences.
 * The Init helpers load sounds, build sprites and fill a table of screen rectangles. The Init
 * bonus methods then schedule timed moves, fades, animations and sounds, all relative to the
 * current time. The Update methods poll dummy-action timer sprites and call CheckPayoutStatus or
 * restore the reels when those timers finish. MoveFishBowl keeps bowlPosition and tablePosition up
 * to date, so each move picks its path from the last recorded state. The queue builders add the
 * bonus, free-spin and payout entries that select which of these sequences runs.
 */
namespace RENNOTIA.Foundation.Slot.Goldfish
{
    public partial class GoldfishSlotGame : OBDERELFiveReelSlotGame
    {
        /// <summary>
        /// Used as the unique ID of the free-spin entry that AddBlueFishBonusRoundsToQueue queues.
        /// </summary>
        public const int GOLDFISH_BONUS_BLUE_SUPERSCATTER = 12;
        /// <summary>
        /// Bonus ID of the blue fish exit sequence; InitBlueFishBonus and UpdateBlueFishBonus
        /// branch on it, and AddBlueFishPostPayBonusRoundsToQueue queues it.
        /// </summary>
        protected const int GOLDFISH_BONUS_BLUE_TRANS_OUT = 13;
        protected const int GOLDFISH_BONUS_FISHFOOD_TRANS_IN = 15;
        public const int GOLDFISH_BONUS_FISHFOOD_PICKEM = 16;
        public GoldfishMathClass mathModel;
        protected PhantomAssetBundle bundle;
        protected PhantomJSONData jsonData;
        /// <summary>
        /// Index into pSprInfoTexts of the info text that InitSharedFishBonus hides when the shared
        /// bonus begins.
        /// </summary>
        protected int iInfoTextSpriteTracker;
        /// <summary>
        /// Works as a timer: RenderSharedFishBonus does not draw it, InitSharedFishBonus queues a
        /// dummy action on it, and UpdateSharedFishBonus waits for its actions to finish.
        /// </summary>
        private PhantomSprite pSprTimer;
        private PhantomSprite pSprFishBonusTriggeredBanner;
        private PhantomSprite psBowl;
        private PhantomTileMap pTilemapRipple;
        private PhantomSprite psRipple;
        private PhantomSprite psTable;
        /// <summary>
        /// Added to the pixel rows of most shared rectangles and of the blue fish sprite positions
        /// before those rows are divided into a fraction of the screen height.
        /// </summary>
        private static float mobileYPixelOffset;
        /// <summary>
        /// InitSharedBonusGraphics and MoveFishBowl read these endpoints, so they must hold their
        /// values before either one runs.
        /// </summary>
        private PhantomPoint RippleLeft;
        private PhantomPoint RippleCenter;
        private PhantomPoint RippleRight;
        private PhantomPoint BowlLeft;
        private PhantomPoint BowlCenter;
        private PhantomPoint BowlRight;
        private PhantomPoint TableUp;
        private PhantomPoint TableDown;
        private PhantomSprite pSprite_DropBubbles;
        /// <summary>
        /// Spin count that InitBlueBonusPickem takes from the math model; InitBlueFishBonus
        /// displays it and chooses the singular or plural label from it.
        /// </summary>
        private int iNumberOfSpinsAwarded;
        private PhantomSprite pSprite_BlueFishEnters;
        private PhantomSprite pSprite_SuperScaterSpin;
        private PhantomSprite pSprite_BonusCredits;
        private PhantomSprite pSprite_Awarded;
        private PhantomSprite pSprite_Spin;
        private PhantomSprite pSprite_Spins;
        private PhantomSprite pSprite_NumberOfSpins;
        private PhantomSprite pSprite_CreditsWon;
        /// <summary>
        /// Dummy-action timers for the blue fish sequences: InitBlueFishBonus queues one action on
        /// each at a step of its timeline, and UpdateBlueFishBonus reacts once each completes.
        /// </summary>
        private PhantomSprite pSprBlueFishTimer;
        private PhantomSprite pSprBlueFishFadeoutTimer;
        private PhantomSprite pSprBlueFishPalleteTimer;
        private PhantomSprite pSprite_SuperScatterTop;
        /// <summary>
        /// True while the super scatter top sprite is shown; it makes the reveal in bonus 11 and
        /// the hide in the exit sequence run once each, although the timers stay complete on later
        /// updates.
        /// </summary>
        protected bool bShowBlueFishReelAssets;
        protected PhantomSample pSample_CymRoll;
        protected PhantomSample pSample_BonusBrass;
        protected PhantomSample pSample_TimpRoll;
        protected PhantomSample pSample_TimpHit;
        protected PhantomSample pSample_FishDive;
        protected PhantomSample pSample_BowlSlideIn;
        protected PhantomSample pSample_BowlSlideOut;
        protected PhantomSample pSample_RedGreenIntro;
        protected PhantomSample pSample_RedGreenMusic;
        protected PhantomSample pSample_BubblePop;
        protected PhantomSample pSampleSalsaLoop;
        protected PhantomSample pSampleSalsaIntro;
        protected PhantomSample pSampleSuperScatterSpinSound;
        protected PhantomTileMap pTileMap_DropBubbles;
        protected PhantomTileMap pTileMap_PickABubble;
        protected PhantomSprite pSprPickABubble;
        protected PhantomTexture pTexture_PurpleMultipliesLineBet;
        protected PhantomSprite[] pSprInfoTexts;
        /// <summary>
        /// Filled by InitSharedBonusCoords and read by position; for example, index 0 gives the
        /// drop-bubble spot in InitBlueFishBonus.
        /// </summary>
        protected PhantomArrayList<PhantomRect> pList_SharedBonusCoords;
        /// <summary>
        /// Bowl state used by MoveFishBowl: 2 after a move to center, 0 after a move to the left
        /// and 1 after a move to the right. It starts at 0 because that is the int field default.
        /// </summary>
        private int bowlPosition;
        /// <summary>
        /// Table state used by MoveFishBowl: 1 after a move from TableUp to TableDown and 0 after
        /// the move back. It starts at 0 by field default, while InitSharedBonusGraphics places the
        /// table at TableDown.
        /// </summary>
        private int tablePosition;

        /// <summary>
        /// Appends the rectangles in a fixed order, and callers look them up by position, so
        /// inserting or removing an entry shifts every later index. Each pixel row is offset and
        /// divided by 720; for example, row 13 with a zero offset gives 13/720 ≈ 0.018. The list is
        /// not cleared first, so a second call appends a second copy after the first.
        /// </summary>
        private void InitSharedBonusCoords() {
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.38203126f, (13f + mobileYPixelOffset) / 720f, 0.2f, 0.7111111f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.4265625f, (13f + mobileYPixelOffset) / 720f, 0.2f, 0.7111111f));
            pList_SharedBonusCoords.Add(new PhantomRect(0.3515625f, (13f + mobileYPixelOffset) / 720f, 0.2f, 0.7111111f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.38203126f, (13f + mobileYPixelOffset) / 720f, 0.2f, 0.7111111f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.39609376f, (13f + mobileYPixelOffset) / 720f, 0.2f, 0.7111111f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.36875f, (168f + mobileYPixelOffset) / 720f, 0.26875f, 0.058333334f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.22421876f, (172f + mobileYPixelOffset) / 720f, 0.46875f, 0.5555556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.33046874f, (210f + mobileYPixelOffset) / 720f, 0.27578124f, 0.15138888f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.27578124f, (225f + mobileYPixelOffset) / 720f, 0.0953125f, 0.14305556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.38515624f, (210f + mobileYPixelOffset) / 720f, 0.0953125f, 0.14305556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.50703126f, (208f + mobileYPixelOffset) / 720f, 0.0953125f, 0.14305556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.30234376f, (342f + mobileYPixelOffset) / 720f, 0.0953125f, 0.14305556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.41015625f, (313f + mobileYPixelOffset) / 720f, 0.0953125f, 0.14305556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.5265625f, (311f + mobileYPixelOffset) / 720f, 0.0953125f, 0.14305556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.6296875f, (318f + mobileYPixelOffset) / 720f, 0.0953125f, 0.14305556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.3953125f, (421f + mobileYPixelOffset) / 720f, 0.0953125f, 0.14305556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.50625f, (424f + mobileYPixelOffset) / 720f, 0.0953125f, 0.14305556f));
            // These shift the first two arguments of the next five rectangles: 0.01796875 × 1280 =
            // 23 and 0.027777778 × 720 = 20. For example, row 327 with a zero offset becomes
            // 327/720 + 20/720 = 347/720.
            var yOffset = 0.027777778f;
            var xOffset = 0.01796875f;
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.25546876f, (129f + mobileYPixelOffset) / 720f, 0.46875f, 0.5555556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.36171874f, (167f + mobileYPixelOffset) / 720f, 0.27578124f, 0.15138888f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.36875f, (168f + mobileYPixelOffset) / 720f, 0.26875f, 0.058333334f));
            pList_SharedBonusCoords.Add(
                new PhantomRect((0.28046876f + xOffset), ((327f + mobileYPixelOffset) / 720f + yOffset), 0.084375f,
                    0.15416667f));
            pList_SharedBonusCoords.Add(
                new PhantomRect((0.33359376f + xOffset), ((197f + mobileYPixelOffset) / 720f + yOffset), 0.084375f,
                    0.15416667f));
            pList_SharedBonusCoords.Add(
                new PhantomRect((0.4453125f + xOffset), ((229f + mobileYPixelOffset) / 720f + yOffset), 0.084375f,
                    0.15416667f));
            pList_SharedBonusCoords.Add(
                new PhantomRect((0.56640625f + xOffset), ((201f + mobileYPixelOffset) / 720f + yOffset), 0.084375f,
                    0.15416667f));
            pList_SharedBonusCoords.Add(
                new PhantomRect((0.59765625f + xOffset), ((326f + mobileYPixelOffset) / 720f + yOffset), 0.084375f,
                    0.15416667f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.43359375f, (242f + mobileYPixelOffset) / 720f, 0.0515625f, 0.13472222f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.49375f, (242f + mobileYPixelOffset) / 720f, 0.0515625f, 0.13472222f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.5546875f, (242f + mobileYPixelOffset) / 720f, 0.0515625f, 0.13472222f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.46875f, (410f + mobileYPixelOffset) / 720f, 0.0515625f, 0.13472222f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.3296875f, (226f + mobileYPixelOffset) / 720f, 0.346875f, 0.083333336f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.225f, (189f + mobileYPixelOffset) / 720f, 0.46875f, 0.5555556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.33125f, (227f + mobileYPixelOffset) / 720f, 0.27578124f, 0.15138888f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.2203125f, (189f + mobileYPixelOffset) / 720f, 0.46875f, 0.5555556f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.3265625f, (227f + mobileYPixelOffset) / 720f, 0.27578124f, 0.15138888f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.3046875f, (218f + mobileYPixelOffset) / 720f, 0.09375f, 0.17083333f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.478125f, (259f + mobileYPixelOffset) / 720f, 0.09375f, 0.17083333f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.37578124f, (347f + mobileYPixelOffset) / 720f, 0.09375f, 0.17083333f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.36875f, (173f + mobileYPixelOffset) / 720f, 0.26875f, 0.058333334f));
            pList_SharedBonusCoords.Add(
                new PhantomRect(0.39921874f, (99f + mobileYPixelOffset) / 720f, 0.20078126f, 0.1f));
            // This entry uses a fixed fraction, so mobileYPixelOffset does not move it.
            pList_SharedBonusCoords.Add(new PhantomRect(0.31953126f, 0.3013889f, 0.27109376f, 0.1625f));
        }

        /// <summary>
        /// Loads each shared sample by key from bundle, so bundle must be set first; the bonus Init
        /// methods play these fields and depend on this having run.
        /// </summary>
        private void InitSharedBonusSounds() {
            pSample_BonusBrass = new PhantomSample();
            pSample_BonusBrass.LoadSound(bundle, "BONUS_BRASS");
            pSample_TimpRoll = new PhantomSample();
            pSample_TimpRoll.LoadSound(bundle, "TIMP_ROLL");
            pSample_TimpHit = new PhantomSample();
            pSample_TimpHit.LoadSound(bundle, "TIMP_HIT");
            pSample_CymRoll = new PhantomSample();
            pSample_CymRoll.LoadSound(bundle, "CYMROLL");
            pSample_BowlSlideIn = new PhantomSample();
            pSample_BowlSlideIn.LoadSound(bundle, "BOWL_SLIDEIN");
            pSample_BowlSlideOut = new PhantomSample();
            pSample_BowlSlideOut.LoadSound(bundle, "BOWL_SLIDEOUT");
            pSample_FishDive = new PhantomSample();
            pSample_FishDive.LoadSound(bundle, "FISH_DIVE");
            pSample_RedGreenIntro = new PhantomSample();
            pSample_RedGreenIntro.LoadSound(bundle, "REDPURPLE_INTRO");
            pSample_RedGreenMusic = new PhantomSample();
            pSample_RedGreenMusic.LoadSound(bundle, "REDPURPLE_MUSIC");
            pSample_BubblePop = new PhantomSample();
            pSample_BubblePop.LoadSound(bundle, "BUBBLE_POP");
        }

        /// <summary>
        /// Builds the banner, bowl, ripple, table and bubble sprites for a 1280×720 frame. The
        /// bowl, ripple and table start at BowlRight, RippleRight and TableDown, which are the
        /// start points of the first moves MoveFishBowl queues from bowlPosition 0. The banner and
        /// both bubble sprites start at fade level 0 and stay hidden until a bonus fades them in.
        /// </summary>
        private void InitSharedBonusGraphics() {
            var screenWidth = 1280;
            var screenHeight = 720;
            pSprTimer = new PhantomSprite(pTexture_PurpleMultipliesLineBet);
            pSprFishBonusTriggeredBanner = new PhantomSprite(new PhantomTileMap(jsonData, "Bonus_", screenWidth, screenHeight));
            pSprFishBonusTriggeredBanner.SetMidPositionXY(0.5f, 0.07638889f);
            pSprFishBonusTriggeredBanner.SetFadeLevel(0f);
            psBowl = new PhantomSprite(new PhantomTexture(jsonData, "FishBowl512", screenWidth, screenHeight));
            psBowl.SetXScale(1.24f);
            psBowl.SetYScale(0.94f);
            pTilemapRipple = new PhantomTileMap(jsonData, "Ripples_", screenWidth, screenHeight);
            psRipple = new PhantomSprite(new AnimatingTileMap(pTilemapRipple, pTilemapRipple, 0, 0, 4, 12f));
            // 1114/1280 ≈ 0.87 of the frame width.
            psRipple.SetXScale(1114f / screenWidth);
            // Starts the ripple animation at build time, so it is already running when the bowl
            // slides in.
            psRipple.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            psTable = new PhantomSprite(new PhantomTexture(jsonData, "BonusTable", screenWidth, screenHeight));
            psTable.SetXScale(1.57f);
            psTable.SetYScale(1.25f);
            psBowl.SetMidPosition(BowlRight);
            psRipple.SetMidPosition(RippleRight);
            psTable.SetMidPosition(TableDown);
            pTileMap_DropBubbles = new PhantomTileMap(jsonData, "Drop_Bubbles_", screenWidth, screenHeight);
            pSprite_DropBubbles = new PhantomSprite(pTileMap_DropBubbles);
            pSprite_DropBubbles.SetFadeLevel(0f);
            pTileMap_PickABubble = new PhantomTileMap(jsonData, "PickABubble_", screenWidth, screenHeight);
            pSprPickABubble = new PhantomSprite(pTileMap_PickABubble);
            pSprPickABubble.SetFadeLevel(0f);
        }

        /// <summary>
        /// Timeline measured from now: the brass plays at once while the banner animates, and the
        /// timp roll and hit are queued at +2687.5. The bowl slides in at +4187.5, and pSprTimer
        /// gets a dummy action of length 1000 at +5124.5; UpdateSharedFishBonus moves the bonus on
        /// once that action finishes.
        /// </summary>
        public void InitSharedFishBonus() {
            var fTime = PhantomUtil.PhantomGetTimeMS();
            pSprInfoTexts[iInfoTextSpriteTracker].SetFadeLevel(0f);
            pSprFishBonusTriggeredBanner.SetFadeLevel(1f);
            pSprFishBonusTriggeredBanner.SetCurrentTile(0);
            // With insta spins the banner is only shown on tile 0, and no animation, sound, bowl
            // move or timer action is queued.
            if (!bInstaSpinsEnabled) {
                pSprFishBonusTriggeredBanner.QueueTileMapAnimation(fTime, 0, 38, 16f);
                pSample_BonusBrass.Play();
                // Each step adds to fTime, so every later step is timed from the previous one
                // rather than from the start.
                fTime += 2687.5f;
                pSprFishBonusTriggeredBanner.QueuePlaySound(fTime, pSample_TimpRoll, true);
                pSprFishBonusTriggeredBanner.QueuePlaySound(fTime, pSample_TimpHit);
                var bowlDelay = 1500f;
                fTime += bowlDelay;
                MoveFishBowlOnScreen(fTime);
                fTime += 937f;
                pSprTimer.QueueDummyAction(fTime, 1000f);
            }
        }

        /// <summary>
        /// Polled on each update; CheckPayoutStatus runs on every call made while pSprTimer has no
        /// pending actions, not just once.
        /// </summary>
        public void UpdateSharedFishBonus() {
            if (pSprTimer.ActionsComplete()) {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Updates each sprite just before drawing it; the table, bowl and ripple are drawn in that
        /// order, so the ripple comes after the bowl.
        /// </summary>
        public void RenderSharedFishBonus() {
            pSprFishBonusTriggeredBanner.Update();
            pSprFishBonusTriggeredBanner.Draw();
            psTable.Update();
            psTable.Draw();
            psBowl.Update();
            psBowl.Draw();
            psRipple.Update();
            psRipple.Draw();
            pSprPickABubble.Update();
            pSprPickABubble.Draw();
            pSprite_DropBubbles.Update();
            pSprite_DropBubbles.Draw();
        }

        public void RenderFishbowl() {
        }

        /// <summary>
        /// Resets the sprite to tile 0 and moves it to pPoint. At fTime it sets the fade to 1 and
        /// plays tiles 0 to 16, and 1062.5 later it sets the fade back to 0. Callers pass a future
        /// fTime to delay the burst, as InitBlueFishBonus does with +250.
        /// </summary>
        private void AnimateDropBubbles(float fTime, PhantomPoint pPoint) {
            pSprite_DropBubbles.SetCurrentTile(0);
            pSprite_DropBubbles.SetMidPosition(pPoint);
            pSprite_DropBubbles.QueueFade(fTime, 0f, 1f, 0f);
            pSprite_DropBubbles.QueueTileMapAnimation(fTime, 0, 16, 16f);
            fTime += 1062.5f;
            pSprite_DropBubbles.QueueFade(fTime, 1f, 0f, 0f);
        }

        /// <summary>
        /// Bowl direction 0 takes the bowl from right to center when bowlPosition is not 2; table
        /// direction 0 only moves the table when tablePosition is 1.
        /// </summary>
        private void MoveFishBowlOnScreen(float fTime) {
            psBowl.QueuePlaySound(fTime, pSample_BowlSlideIn);
            MoveFishBowl(0, 0, fTime);
        }

        private void MoveFishBowlOffScreen(float fTime) {
            MoveFishBowlOffScreenWithSoundOption(fTime, true);
        }

        /// <summary>
        /// Bowl direction 0 sends a centered bowl to the left, and table direction 1 moves the
        /// table from TableUp to TableDown only when tablePosition is 0.
        /// </summary>
        private void MoveFishBowlOffScreenWithSoundOption(float fTime, bool playSound) {
            if (playSound) {
                psBowl.QueuePlaySound(fTime, pSample_BowlSlideOut);
            }
            MoveFishBowl(0, 1, fTime);
        }

        /// <summary>
        /// Queues 1000-long moves for the bowl and ripple together so they stay aligned, and
        /// records the end state in bowlPosition and tablePosition. The start point comes from the
        /// branch, not from the sprite, so direction 1 with bowlPosition 1 still animates from left
        /// to center. A direction other than 0 or 1 leaves that element in place, and a table
        /// direction that matches its recorded state does nothing. Trace: on screen (0,0) goes
        /// right to center (2); blue fish start (0,1) goes center to left (0) and table up to down
        /// (1); exit (1,0) goes left to center (2) and table down to up (0).
        /// </summary>
        private void MoveFishBowl(int moveBowlDirection, int moveTableDirection, float fTime) {
            if (moveBowlDirection == 0) {
                if (bowlPosition == 2) {
                    psBowl.QueueMove(fTime, BowlCenter, BowlLeft, 1000f);
                    psRipple.QueueMove(fTime, RippleCenter, RippleLeft, 1000f);
                    bowlPosition = 0;
                }
                else {
                    psBowl.QueueMove(fTime, BowlRight, BowlCenter, 1000f);
                    psRipple.QueueMove(fTime, RippleRight, RippleCenter, 1000f);
                    bowlPosition = 2;
                }
            }
            else if (moveBowlDirection == 1) {
                if (bowlPosition == 2) {
                    psBowl.QueueMove(fTime, BowlCenter, BowlRight, 1000f);
                    psRipple.QueueMove(fTime, RippleCenter, RippleRight, 1000f);
                    bowlPosition = 1;
                }
                else {
                    psBowl.QueueMove(fTime, BowlLeft, BowlCenter, 1000f);
                    psRipple.QueueMove(fTime, RippleLeft, RippleCenter, 1000f);
                    bowlPosition = 2;
                }
            }
            if (moveTableDirection == 1 && tablePosition == 0) {
                psTable.QueueMove(fTime, TableUp, TableDown, 1000f);
                tablePosition = 1;
            }
            else if (moveTableDirection == 0 && tablePosition == 1) {
                psTable.QueueMove(fTime, TableDown, TableUp, 1000f);
                tablePosition = 0;
            }
        }

        /// <summary>
        /// Runs one of two timed sequences chosen by the current bonus ID. Both queue their actions
        /// relative to now and end with a dummy action on pSprBlueFishTimer, which
        /// UpdateBlueFishBonus watches.
        /// </summary>
        public void InitBlueFishBonus() {
            var fTime = PhantomUtil.PhantomGetTimeMS();
            // Entry timeline from now: bubbles at +250, the fish enters with intro music and the
            // loop starts at +3610, the super scatter spins at +2125, and the count and labels
            // fade in at +3750. Everything slides out at +6750, and pSprBlueFishTimer ends at
            // +7750.
            if (GetCurrentBonusID() == 11) {
                SetFreeSpinWinOffset();
                var bubbleDelay = 250f;
                AnimateDropBubbles(fTime + bubbleDelay, pList_SharedBonusCoords[0].Center());
                pSprite_SuperScaterSpin.SetCurrentTile(0);
                // These positions are fractions of a height of 660, while the coordinate table
                // divides by 720.
                pSprite_SuperScaterSpin.SetMidPositionXY(0.5f, (289f + mobileYPixelOffset) / 660f);
                pSprite_BlueFishEnters.SetCurrentTile(0);
                pSprite_BlueFishEnters.SetMidPositionXY(0.5f, 0.45f + (mobileYPixelOffset / 660f));
                pSprite_BlueFishEnters.SetFadeLevel(1f);
                pSprite_Awarded.SetMidPositionXY(0.4993421f, (406.5f + mobileYPixelOffset) / 660f);
                pSprite_Awarded.SetFadeLevel(0f);
                pSprite_CreditsWon.SetFadeLevel(0f);
                pSprite_CreditsWon.SetMidPositionXY(0.5f, 0.35f + (mobileYPixelOffset / 660f));
                pSprite_BonusCredits.SetFadeLevel(0f);
                pSprite_BonusCredits.SetMidPositionXY(0.5f, 0.5f + (mobileYPixelOffset / 660f));
                // Fades out the timp roll that InitSharedFishBonus queued, as the fish enters.
                pSprite_BlueFishEnters.QueueFadeOutSound(fTime, 0f, pSample_TimpRoll, false);
                pSprite_BlueFishEnters.QueuePlaySound(fTime, pSample_FishDive, false);
                pSprite_NumberOfSpins.SetFadeLevel(0f);
                pSprite_NumberOfSpins.SetMidPositionXY(0.5f, (170.5f + mobileYPixelOffset) / 660f);
                pSprite_Spin.SetFadeLevel(0f);
                pSprite_Spin.SetMidPositionXY(0.5f, (331f + mobileYPixelOffset) / 660f);
                pSprite_Spins.SetFadeLevel(0f);
                pSprite_Spins.SetMidPositionXY(0.5f, (331f + mobileYPixelOffset) / 660f);
                pSprite_BlueFishEnters.QueueStartAnimation(fTime);
                pSprite_BlueFishEnters.QueuePlaySound(fTime, pSampleSalsaIntro);
                pSprite_BlueFishEnters.QueuePlaySound(fTime + 3610f, pSampleSalsaLoop, true);
                fTime += 2125f;
                pSprite_SuperScaterSpin.QueuePlaySound(fTime, pSampleSuperScatterSpinSound);
                pSprite_SuperScaterSpin.QueueTileMapAnimation(fTime, 0, 25, 16f);
                fTime += 1625f;
                // InitBlueBonusPickem stored this count when the bonus queue was built.
                pSprite_NumberOfSpins.SetText(iNumberOfSpinsAwarded.ToString());
                pSprite_NumberOfSpins.QueueFade(fTime, 0f, 1f, 250f);
                // Exactly one spin shows the singular label; any other count, including 0, shows
                // the plural one.
                if (iNumberOfSpinsAwarded == 1) {
                    pSprite_Spin.QueueFade(fTime, 0f, 1f, 250f);
                }
                else {
                    pSprite_Spins.QueueFade(fTime, 0f, 1f, 250f);
                }
                pSprite_Awarded.QueueFade(fTime, 0f, 1f, 250f);
                fTime += 3000f;
                pSprBlueFishPalleteTimer.QueueDummyAction(fTime, 1f);
                pSprFishBonusTriggeredBanner.QueueFade(fTime, 0f, 1f);
                // From bowlPosition 2 this sends the bowl and ripple left, and moves the table
                // from TableUp to TableDown if tablePosition is 0.
                MoveFishBowl(0, 1, fTime);
                psBowl.QueuePlaySound(fTime, pSample_BowlSlideOut);
                // Start points are read now, after the SetMidPositionXY calls above, so each
                // sprite slides to 0.9 left of where this method placed it; for example, x 0.5
                // goes to -0.4.
                pSprite_NumberOfSpins.QueueMove(fTime,
                    new PhantomPoint(pSprite_NumberOfSpins.GetMidPosition().x,
                        pSprite_NumberOfSpins.GetMidPosition().y),
                    new PhantomPoint(pSprite_NumberOfSpins.GetMidPosition().x - 0.9f,
                        pSprite_NumberOfSpins.GetMidPosition().y), 1000f);
                pSprite_Spin.QueueMove(fTime,
                    new PhantomPoint(pSprite_Spin.GetMidPosition().x, pSprite_Spin.GetMidPosition().y),
                    new PhantomPoint(pSprite_Spin.GetMidPosition().x - 0.9f, pSprite_Spin.GetMidPosition().y), 1000f);
                pSprite_Spins.QueueMove(fTime,
                    new PhantomPoint(pSprite_Spins.GetMidPosition().x, pSprite_Spins.GetMidPosition().y),
                    new PhantomPoint(pSprite_Spins.GetMidPosition().x - 0.9f, pSprite_Spins.GetMidPosition().y),
                    1000f);
                pSprite_SuperScaterSpin.QueueMove(fTime,
                    new PhantomPoint(pSprite_SuperScaterSpin.GetMidPosition().x,
                        pSprite_SuperScaterSpin.GetMidPosition().y),
                    new PhantomPoint(pSprite_SuperScaterSpin.GetMidPosition().x - 0.9f,
                        pSprite_SuperScaterSpin.GetMidPosition().y), 1000f);
                pSprite_Awarded.QueueMove(fTime,
                    new PhantomPoint(pSprite_Awarded.GetMidPosition().x, pSprite_Awarded.GetMidPosition().y),
                    new PhantomPoint(pSprite_Awarded.GetMidPosition().x - 0.9f, pSprite_Awarded.GetMidPosition().y),
                    1000f);
                pSprite_BlueFishEnters.QueueMove(fTime,
                    new PhantomPoint(pSprite_BlueFishEnters.GetMidPosition().x,
                        pSprite_BlueFishEnters.GetMidPosition().y),
                    new PhantomPoint(pSprite_BlueFishEnters.GetMidPosition().x - 0.9f,
                        pSprite_BlueFishEnters.GetMidPosition().y), 1000f);
                fTime += 1000f;
                pSprBlueFishTimer.QueueDummyAction(fTime, 1f);
            }
            else if (GetCurrentBonusID() == GOLDFISH_BONUS_BLUE_TRANS_OUT) {
                psBowl.QueuePlaySound(fTime, pSample_BowlSlideIn);
                // From bowlPosition 0, direction 1 brings the bowl from left to center, and table
                // direction 0 moves the table from TableDown to TableUp when tablePosition is 1.
                MoveFishBowl(1, 0, fTime);
                pSprite_BlueFishEnters.QueueMove(fTime,
                    new PhantomPoint(pSprite_BlueFishEnters.GetMidPosition().x,
                        pSprite_BlueFishEnters.GetMidPosition().y),
                    new PhantomPoint(pSprite_BlueFishEnters.GetMidPosition().x + 0.9f,
                        pSprite_BlueFishEnters.GetMidPosition().y), 1000f);
                // The credit sprites travel from 0.95 left of their mid x to 0.05 left of it; with
                // the mid x of 0.5 set at entry, that is from -0.45 to 0.45.
                pSprite_CreditsWon.QueueMove(fTime,
                    new PhantomPoint(pSprite_CreditsWon.GetMidPosition().x - 0.9f - 0.05f,
                        pSprite_CreditsWon.GetMidPosition().y),
                    new PhantomPoint(pSprite_CreditsWon.GetMidPosition().x - 0.05f,
                        pSprite_CreditsWon.GetMidPosition().y), 1000f);
                pSprite_BonusCredits.QueueMove(fTime,
                    new PhantomPoint(pSprite_BonusCredits.GetMidPosition().x - 0.9f - 0.05f,
                        pSprite_BonusCredits.GetMidPosition().y),
                    new PhantomPoint(pSprite_BonusCredits.GetMidPosition().x - 0.05f,
                        pSprite_BonusCredits.GetMidPosition().y), 1000f);
                pSprite_BonusCredits.SetCurrentTile(0);
                pSprite_BonusCredits.SetFadeLevel(1f);
                pSprite_Awarded.SetFadeLevel(1f);
                fTime += 1000f;
                pSprBlueFishPalleteTimer.QueueDummyAction(fTime, 1f);
                pSprite_BonusCredits.QueuePlaySound(fTime, pSample_CymRoll);
                pSprite_BonusCredits.QueueTileMapAnimation(fTime, 0, 11, 16f);
                pSprite_Awarded.QueueTileMapAnimation(fTime, 0, 15, 16f);
                // Formats the free-spin win total with the current denomination and cash setting,
                // passing m_iBetPerLine together with whether it is under 100.
                pSprite_CreditsWon.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount,
                    m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100L, m_iBetPerLine));
                pSprite_CreditsWon.QueueFade(fTime, 0f, 1f, 1000f);
                fTime += 4000f;
                MoveFishBowl(0, 1, fTime);
                psBowl.QueuePlaySound(fTime, pSample_BowlSlideOut);
                pSprBlueFishFadeoutTimer.QueueDummyAction(fTime, 1f);
                // Reverses the fish move queued earlier in this branch: both read the same mid x
                // at queue time, so this one goes from 0.9 right of it back to it.
                pSprite_BlueFishEnters.QueueMove(fTime,
                    new PhantomPoint(pSprite_BlueFishEnters.GetMidPosition().x + 0.9f,
                        pSprite_BlueFishEnters.GetMidPosition().y),
                    new PhantomPoint(pSprite_BlueFishEnters.GetMidPosition().x,
                        pSprite_BlueFishEnters.GetMidPosition().y), 1000f);
                pSprite_BonusCredits.QueueMove(fTime,
                    new PhantomPoint(pSprite_BonusCredits.GetMidPosition().x - 0.05f,
                        pSprite_BonusCredits.GetMidPosition().y),
                    new PhantomPoint(pSprite_BonusCredits.GetMidPosition().x - 0.9f - 0.05f,
                        pSprite_BonusCredits.GetMidPosition().y), 1000f);
                pSprite_CreditsWon.QueueMove(fTime,
                    new PhantomPoint(pSprite_CreditsWon.GetMidPosition().x - 0.05f,
                        pSprite_CreditsWon.GetMidPosition().y),
                    new PhantomPoint(pSprite_CreditsWon.GetMidPosition().x - 0.9f - 0.05f,
                        pSprite_CreditsWon.GetMidPosition().y), 1000f);
                fTime += 1000f;
                pSprBlueFishTimer.QueueDummyAction(fTime, 1f);
            }
        }

        /// <summary>
        /// Updates every blue fish sprite and all three timers before checking them, then acts on
        /// whichever timers have completed for the current bonus ID.
        /// </summary>
        public void UpdateBlueFishBonus() {
            pSprBlueFishPalleteTimer.Update();
            pSprite_BlueFishEnters.Update();
            pSprite_NumberOfSpins.Update();
            pSprite_BonusCredits.Update();
            pSprite_SuperScaterSpin.Update();
            pSprite_Awarded.Update();
            pSprite_Spin.Update();
            pSprite_Spins.Update();
            pSprBlueFishTimer.Update();
            pSprBlueFishFadeoutTimer.Update();
            pSprite_CreditsWon.Update();
            if (GetCurrentBonusID() == 11) {
                if (pSprBlueFishTimer.ActionsComplete() && !bShowBlueFishReelAssets) {
                    bShowBlueFishReelAssets = true;
                    pSprite_SuperScatterTop.SetVisible(true);
                    CheckPayoutStatus();
                }
            }
            else if (GetCurrentBonusID() == GOLDFISH_BONUS_BLUE_TRANS_OUT) {
                // Hides the super scatter top once, at the +1000 step of the exit sequence.
                if (pSprBlueFishPalleteTimer.ActionsComplete() && bShowBlueFishReelAssets) {
                    bShowBlueFishReelAssets = false;
                    pSprite_SuperScatterTop.SetVisible(false);
                }
                // At the +5000 step the salsa loop fades out over 500, and the saved reels fade
                // back in and are restored.
                if (pSprBlueFishFadeoutTimer.ActionsComplete()) {
                    psBowl.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 500f, pSampleSalsaLoop, false);
                    SetReelsToFadeOut(1f);
                    SetSavedReelsToFadeIn(1f);
                    RestoreSavedReels();
                }
                if (pSprBlueFishTimer.ActionsComplete()) {
                    pSprFishBonusTriggeredBanner.SetFadeLevel(0.999f);
                    ResetInfoTexts();
                    CheckPayoutStatus();
                }
            }
        }

        public override float GetTimeToFadeReelsIntoFreeSpinMode() {
            return 1f;
        }

        /// <summary>
        /// Queues the intro bonus, the free spins and the payout in that order. The intro is left
        /// out under insta spins, but the free spins and the payout are always queued. The
        /// free-spin count comes from InitBlueBonusPickem, which also stores it for
        /// InitBlueFishBonus to display.
        /// </summary>
        private void AddBlueFishBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
            var introInfo = new BonusInformation();
            introInfo.eTaskType = BonusRoundTasks.BONUS;
            introInfo.iUniqueID = GOLDFISH_BONUS_BLUE_INTRO;
            introInfo.fTimeToShowTriggered = 0f;
            introInfo.fTimeToTransitionOutOf = 0f;
            introInfo.m_bUsePayoutTaskQueue = false;
            introInfo.bNeedsToShowPaylineInfo = false;
            introInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
            introInfo.line.AddWinningSymbol(-1);
            introInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            if (!bInstaSpinsEnabled) {
                AddBonusToQueue(introInfo, theQueue);
            }
            var freeSpinsInfo = new BonusInformation();
            freeSpinsInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
            freeSpinsInfo.iUniqueID = GOLDFISH_BONUS_BLUE_SUPERSCATTER;
            freeSpinsInfo.fTimeToShowTriggered = 0f;
            freeSpinsInfo.fTimeToTransitionOutOf = 0f;
            freeSpinsInfo.m_bUsePayoutTaskQueue = true;
            freeSpinsInfo.bNeedsToShowPaylineInfo = true;
            freeSpinsInfo.iFreeSpinCount = InitBlueBonusPickem();
            freeSpinsInfo.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
            freeSpinsInfo.line.AddWinningSymbol(-1);
            freeSpinsInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(freeSpinsInfo, theQueue);
            var payoutInfo = new BonusInformation();
            payoutInfo.eTaskType = BonusRoundTasks.PAYOUT;
            AddBonusToQueue(payoutInfo, theQueue);
        }

        /// <summary>
        /// Adds the blue fish exit bonus only while free spins are running with none left, and
        /// never under insta spins.
        /// </summary>
        protected void AddBlueFishPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
            if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0) {
                var bonusInformation = new BonusInformation();
                bonusInformation.eTaskType = BonusRoundTasks.BONUS;
                bonusInformation.iUniqueID = GOLDFISH_BONUS_BLUE_TRANS_OUT;
                bonusInformation.fTimeToShowTriggered = 0f;
                bonusInformation.fTimeToTransitionOutOf = 0f;
                bonusInformation.m_bUsePayoutTaskQueue = false;
                bonusInformation.bNeedsToShowPaylineInfo = false;
                bonusInformation.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
                bonusInformation.line.AddWinningSymbol(-1);
                bonusInformation.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                if (!bInstaSpinsEnabled) {
                    AddBonusToQueue(bonusInformation, theQueue);
                }
            }
        }

        /// <summary>
        /// Reads the spin count from the math model and keeps a copy in iNumberOfSpinsAwarded, so
        /// the count shown on screen matches the one queued.
        /// </summary>
        private int InitBlueBonusPickem() {
            var blueFishNumberOfSpins = mathModel.GetBlueFishNumberOfSpins();
            iNumberOfSpinsAwarded = blueFishNumberOfSpins;
            return blueFishNumberOfSpins;
        }
    }
}
