/*
 * Sets up one part of the slot game class: its paytable bit flags, a large body of per-feature
 * state, and the start-up steps that fill that state in. InitPreAssetVariables runs before art
 * exists and sets counts, timers, collections and three tables that map each bonus substate id to
 * its enter, update and exit handler. InitializeAssetMaps builds the game's asset map and
 * registers it. InitPostAssetVariables then reads that map, so it depends on InitializeAssetMaps
 * having run first. GetPaylineCycleInterval picks the free-spin or base-game interval each time it
 * is asked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Reels;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
    public partial class PlayboyDontStopThePartySlotGame : HydraReelSlotGame
    {
        #region ---- Local Logic Constants ----
        /// <summary>
        /// Public const, so its value is compiled into any code that reads it rather than looked up
        /// at run time.
        /// </summary>
        public const int MAX_NUM_RETRIGGERS = 9;
        #endregion

        #region ---- EXTRA PAYCODES ----
        /// <summary>
        /// Each paycode is a distinct power of two, so codes can be combined with bitwise OR and
        /// tested apart again; for example ONE_WILD | ANY_BAR is 257 and keeps both bits.
        /// </summary>
        private const int PAYCODE_ONE_WILD = 1;
        private const int PAYCODE_TWO_WILD = 2;
        private const int PAYCODE_FULL_WILD = 4;
        private const int PAYCODE_FULL_THREE_BAR = 8;
        private const int PAYCODE_FULL_TWO_BAR = 16;
        private const int PAYCODE_FULL_ONE_BAR = 32;
        private const int PAYCODE_FULL_RED_BUNNY = 64;
        private const int PAYCODE_FULL_PURPLE_BUNNY = 128;
        private const int PAYCODE_ANY_BAR = 256;
        private const int PAYCODE_ANY_BUNNY = 512;
        private const int PAYCODE_ANY_SYMBOL = 1024;
        #endregion

        #region ---- Local Misc Variables ----
        // ---- INTROS ---
        private PhantomSprite dummyTimerSprite = new PhantomSprite();

        // ---- ANTICIPATION ----
        private float fPinkBunnyDropStartTime;
        #endregion
        // ---- ASSET MAPS ----
        private PlayboyDontStopThePartyAssetMap pAssetMap_PB;

        // ---- BONUS LOGIC ----
        private Dictionary<int, Action<float>> bonusEnterFuncs;
        /// <summary>
        /// Keyed by the same substate ids as bonusEnterFuncs and bonusExitFuncs; update handlers
        /// take no argument, while enter and exit handlers take a float.
        /// </summary>
        private Dictionary<int, Action> bonusUpdateFuncs;
        private Dictionary<int, Action<float>> bonusExitFuncs;
        /// <summary>
        /// Set to -1 in InitPreAssetVariables, a value that is not a key in any of the three
        /// handler tables.
        /// </summary>
        private int nCurrentSubstate;

        #region ---- Base Paylines ----
        // ---- RECTS - SYMBOLS - SPRITES ----
        //	BG
        // (24)	9  <-- LEFT
        // (02)	1
        // (00) 0
        // (04) 2
        // (20) 8  <-- RIGHT
        private HydraSymbol[] pSymbolsBase;
        /// <summary>
        /// One symbol array per game mode: base, free, the four-gig, six/nine-gig and super-gig
        /// reelsets, plus the super-gig mini reels.
        /// </summary>
        private HydraSymbol[] pSymbolsFree;
        private HydraSymbol[] pSymbolsFourGig;
        private HydraSymbol[] pSymbolsSixNineGig;
        private HydraSymbol[] pSymbolsSuperGig;
        private HydraSymbol[] pSymbolsSuperGigMini;
        private PhantomRect[] pRects_Reels;
        private PhantomRect[] pRects_IceBlockReels;
        #endregion

        #region ---- Backgrounds ----
        private HydraInfotext pInfotext_BaseTextures;
        private PhantomSprite pSprite_BonusTimer;												// Bonus 		: Used for intro, basically a scripted timer for even stock play

        private PhantomSprite pSprite_ShowBaseReelsTimer;										// Bonus 		: starts the timer that effectively triggers the reveal of the base reels (mainly used during the mr world wild bonus)
        private PhantomSprite pSprite_AmbientAliveTimer;										// FreeSpins	: Used for a non-repeating background, starts the timer to tell it when to randomize again
        /// <summary>
        /// Set to 3 in InitPreAssetVariables.
        /// </summary>
        private int nNumberOfMovieTextures;
        #endregion

        #region ---- Supergigs ----
        private bool bIsSuperGigBigReelSpinning;
        private bool bAreSuperGigMiniReelsSpinning;
        private int nCurrentSuperGigMultiplier;
        private int nSuperGigTimersUsed;
        /// <summary>
        /// Maps a super-gig timer id to the multiplier value tied to that timer.
        /// </summary>
        private Dictionary<int, int> pDict_SuperGigTimerIdToMultiplierValue;
        private bool bSuperGigMaxMultiplierReached;
        private PhantomSprite pSprite_SuperGigPayline;
        private List<int> superGigReelsLocked;
        private PhantomSprite[] pSprites_SuperGigExplodeParticles;
        private int nSuperGigMaxMultiplierValue;
        private bool bSuperGigShouldSwitchToMiniReelSpinning;
        private PhantomSprite pSprite_SuperGigMaxMultiplierReached;
        private bool bSuperGigBigReelHasBeenInitialized; 
        private PhantomSprite[] pSprites_SuperGigReelLocked;
        private PhantomSprite[] pSprites_SuperGigReelLockedParticles;
        private PhantomSprite pSprite_SuperGigMiniReelPayCycleOutline;
        private int nSuperGigCurrentMiniReelPaying;
        private int[] nSuperGigPayCycleOutlineCoords;
        #endregion

        #region ---- Bonus ----
        // ---- WILD BUNNY ----
        private PhantomSprite[] pSprites_WildBunnyTimers;
        /// <summary>
        /// Allocated with the same length as pSprites_WildBunnyTimers (nMaxWildBunnySymbolsAdded,
        /// 9), so index i in one array lines up with index i in the other; a new bool array starts
        /// all false.
        /// </summary>
        private bool[] bunnyTimersAlreadyComplete;
        /// <summary>
        /// Keyed by int, holding the symbol position that is to become wild.
        /// </summary>
        private Dictionary<int, TypedSymbolPosition> pDict_PositionsToChangeToWild;
        #endregion

        #region ---- Freespins ----
        // ---- TIMERS ----
        private PhantomSprite pSprite_FGReelShowTimer;					                        // FreeSpins	  : when the timer dies this will trigger the reveal of the reels

        // ---- TRIGGER ----
        private PhantomSprite pSprite_Timer;                                                    // FreeSpins 	  : delays the trigger slightly to match with the pausing of the animations
        private PhantomSprite pSprite_FGReelCover;
        private float fReelCoverFadeLevel;
        private PhantomSprite pSprite_Retrigger;
        private int numberOfRetriggers;
        /// <summary>
        /// These three delays come from field initializers, which run before the constructor body
        /// and before InitPreAssetVariables; this code does not reassign them.
        /// </summary>
        private float fGigReelStopDelay = 150.0f;
        private float fPinkBunnyStartDelay = 1000.0f;
        private float fAnticipationReelStopDelay = 2000.0f;
        private bool bRetrigger;
        private PhantomSprite pSprite_RetriggerParticle;
        #endregion

        #region ---- FG Helpers ----
        /// <summary>
        /// Held as a long so large credit totals do not overflow a 32-bit int.
        /// </summary>
        private long i64Winnings;

        // ---- FREESPIN STUFF ---
        private bool bFreegamesStarted;
        /// <summary>
        /// Set to 4 in InitPreAssetVariables.
        /// </summary>
        private int nVisibleRows;
        /// <summary>
        /// Set to 5 in InitPreAssetVariables and then overwritten with 12 after the gig setup call.
        /// </summary>
        private int nMaxSymbolsInAPayline;
        private int nNumberGigLandingSymbols;
        #endregion

        #region ---- Background Colors ----
        // ---- GIG ----
        private PhantomSprite[] pSprite_FGBackGroundTextures;
        private PhantomSprite[] pSprite_FGAmbImages;

        /// <summary>
        /// These color arrays have no access modifier, so they are private by C# default.
        /// </summary>
        PhantomColor[] reelplateColors;
        PhantomColor[] winBoxColors;
        PhantomColor[] dividerColors;
        PhantomColor[] reelColors;
        PhantomColor[] frameColors;

        // ---- GIG ----
        private PhantomSprite pSprite_GIGDancingMovie;
        #endregion

        #region ---- FG Tallies ----
        private PhantomColor reelframeColor;
        private PhantomColor reelColor;
        private int[] iReelPieces;
        private int[] iReelDividerPieces;
        private int[] iReelFramePieces;
        private int[] iReelPlateBackgroundPieces;
        /// <summary>
        /// Set to 1 in InitPostAssetVariables.
        /// </summary>
        private int fgBackgroundColorSelector;

        private PhantomSprite tallyParticle;
        private PhantomSprite tallyScreenEnter;
        private PhantomSprite tallyFontSprite;

        /// <summary>
        /// Accumulator for the free-game tally display.
        /// </summary>
        private CreditAccumulator tallyAccumulator;
        #endregion

        #region ---- ANIMATION OVERLAYS/PARTICLES ----
        // ---- ANIMATION OVERLAYS ----
        private Dictionary<int, PhantomSprite[]> pDict_SymbolAnimationOverlays;
        // ---- ANIMATION PARTICLES ----
        private Dictionary<int, Dictionary<int, List<PhantomSprite>>> pDict_SymbolAnimationParticles;
        #endregion

        // ---- BONUSES/DISPLAYS ----
        private PhantomSprite pSprite_BonusLandingAnimation;
        private PhantomSprite pSprite_BonusFGLandingAnimation;
        private PhantomSprite[] pSprites_FGWinBoxesOverlays;

        #region ---- GIG ANIMATION OVERLAYS ---
        private PhantomSprite[] pSprites_GigLandingAnimation;
        private PhantomSprite[] pSprites_SymbolAttachBackground;
        /// <summary>
        /// Filled in InitPreAssetVariables with the symbol ids that get a background composition.
        /// </summary>
        private List<int> pList_SymbolsWithBackgroundAEComp;
        #endregion

        #region ---- Paylines ----
        // ---- FONTS ----
        private PhantomSprite pSprite_PaylineFont;
        private PhantomRect[] paylineFontRects;
        #endregion

        #region ---- Bonus ----
        // ---- LOGIC ----
        private int m_eSubGameState;
        #endregion

        #region ---- WILD BUNNY BONUS ----
        /// <summary>
        /// Prize list of typed symbol positions, used for the positions that receive wilds.
        /// </summary>
        private PhantomPrizeList<TypedSymbolPosition> pplWildPositions;
        private PhantomSprite[] pSprites_WildBunnyEndless;
        private PhantomSprite[] pSprites_WildBunnyLand;
        /// <summary>
        /// Set to 9 in InitPreAssetVariables; it also sizes the wild bunny timer arrays.
        /// </summary>
        private int nMaxWildBunnySymbolsAdded;
        private int nTotalNumberOfWildsAdded;
        /// <summary>
        /// Set to 4 in InitPreAssetVariables, beside the overall cap of 9 held in
        /// nMaxWildBunnySymbolsAdded.
        /// </summary>
        private int nMaxWildSymbolsAddedPerBonusLoop;
        private List<TypedSymbolPosition> wildBunnyPositions;
        private List<int> pList_nCurrentAddedWildIndexes;
        /// <summary>
        /// Reset to 0 in InitPreAssetVariables.
        /// </summary>
        private int nNumberOfTimesThroughWildBunnyBonusLoop;
        /// <summary>
        /// An instance field set to 20, not a const, so it can be changed at run time.
        /// </summary>
        private int MAX_NUM_FG_WILD_BUNNIES = 20;
        #endregion 

        #region ---- MR WORLD WILD BONUS ----
        // ---- MRW LOGIC ----
        private int[] wildBunnyBaseCoords;
        private PhantomSprite pSprite_WorldWild_Walk;
        private List<PhantomSprite> pSprites_WalkingWildSprites;
        private Dictionary<int, PhantomSprite> pDict_MrWorldWildReelCoverSpritesIn;
        private Dictionary<int, PhantomSprite> pDict_MrWorldWildReelCoverSpritesOut;

        private PhantomSprite[] pSprites_IceBlast;
        /// <summary>
        /// Count of reels, stored for the world wild feature.
        /// </summary>
        private int nNumberOfReels;
        private float fWildWalkAnimLength;
        #endregion

        #region ---- AMBIENT BACKGROUND LOOPS ----
        private AmbientMusicController pAmbienceController_BaseGame;
        private AmbientMusicController pAmbienceController_BaseBangup;
        #endregion

        #region ---- CHEATS ----
        /// <summary>
        /// Cheat registration ids; the matching on/off state lives in the bool flags further down.
        /// </summary>
        private int iWildBunnyBonusCheatId;
        private int iWildBunnyBonusCoversBonusSymbolsCheatId;
        private int iMrWorldWildBonusCheatId;
        private int iMrWorldWildBonusCoversBonusSymbolsCheatId;
        private int iMrWorldWildReelOneCheatId;
        #endregion

        #region ---- FG Helpers ----
        private PhantomSprite pSprite_FG_ExplodingWildsHit;
        private PhantomSprite pSprite_FG_ExplodingWildsMiss;
        private PhantomSprite pSprite_ExplodingWildTimer;
        private PhantomSprite dummySoundSprite;
        #endregion

        #region ---- INTROS/ANTICIPATION ----
        /// <summary>
        /// Sized to 3 in InitPreAssetVariables.
        /// </summary>
        private HydraSymbol[] hsSymbolToHide;           // HELPER SO THAT WE DON'T NEW IN THE LOOP

        /// <summary>
        /// Set in InitPreAssetVariables to 800 for free spins and 2000 for the base game;
        /// GetPaylineCycleInterval chooses between them.
        /// </summary>
        private float fFGPaylineCycleInterval;
        private float fBaseGamePaylineCycleInterval;


        // ---- BNB HELPERS ----
        private int GIG_LINE_BET_ADJUSTMENT;

        // ---- CHEATS ----
        private bool bWildBunnyCheat = false;
        /// <summary>
        /// Explicit false initializers; the cheat flags start off whenever the object is built.
        /// </summary>
        private bool bWildBunnyCheatCoversBonus = false;
        private bool bMrWorldWildCheat = false;
        private bool bMrWorldWildCheatCoversBonus = false;
        private bool bMrWorldWildCheatReelOne = false;

        #region ---- ANTICIPATION ----
        private PhantomSprite pSprite_PinkBunnyEnter;
        private PhantomSprite pSprite_PinkBunnyDrop;
        #endregion

        #region ---- GIG OBJECTS ----
        private PhantomSprite pSprite_GigMovingHelpPage;
        private PhantomSprite pSprite_GigReelFrameFill;
        #endregion
        #endregion

        #region ---- Pause Features ----
        private PhantomSprite pSprite_Anticipation;
        private PhantomSprite pSprite_Sounds;
        #endregion

        /// <summary>
        /// Maps a multiplier id to an animation frame number.
        /// </summary>
        private Dictionary<int, int> pDict_MultiplierLoopingEndFrame;
        private Dictionary<int, int> pDict_MultiplierEndFrame;
        /// <summary>
        /// Accumulator used for the gig tally.
        /// </summary>
        private CreditAccumulator pAccum_GigTally;

        /// <summary>
        /// Nested maps: the outer key selects a gig reelset group and the inner key a sprite inside
        /// it.
        /// </summary>
        private Dictionary<int, Dictionary<int, PhantomSprite>> pDict_GigReelsetPaylines;
        private Dictionary<int, Dictionary<int, PhantomSprite>> pDict_GigReelsetTallyTexts;
        private Dictionary<int, Dictionary<int, PhantomSprite>> pDict_GigReelsetTallySprites;
        private Dictionary<int, Dictionary<int, PhantomSprite>> pDict_GigReelsetMultiplierBackgrounds;
        private Dictionary<int, Dictionary<int, PhantomSprite>> pDict_GigReelsetMultiplierValues;
        private Dictionary<int, PhantomSprite> pDict_GigIntroSprites;
        private PhantomSprite pSprite_GigIntroConfetti;
        private PhantomSprite pSprite_BonusTransOut;
        private Dictionary<int, int[][]> pDict_GigIntroSymbolLayers;
        private Dictionary<int, int[]> pDict_GigIntroMultiplierLayers;
        private Dictionary<int, int[]> pDict_GigIntroSetLayers;
        private Dictionary<int, int> pDict_GigIdsToGigSetCount;
        private Dictionary<int, int[][]> pDict_GigReelRectCoordIndices;
        private Dictionary<int, int[][]> pDict_GigReelRectCoordEndIndices;
        /// <summary>
        /// Allocated in InitPreAssetVariables; DoSetupGigReelsetAppearTimes is called later, in
        /// InitPostAssetVariables.
        /// </summary>
        private Dictionary<int, float[]> pDict_GigReelAppearTimes;
        private Dictionary<int, float[]> pDict_GigMultiplierAppearTimes;

        /// <summary>
        /// Allocated in InitPreAssetVariables.
        /// </summary>
        private Dictionary<int, List<int>> pDict_GigReelsetIds;
        private Dictionary<int, PhantomSprite> pDict_GigLandingSprites;
        private Dictionary<int, Dictionary<int, int>> pDict_GigIdsToMovingHelpPageCoordIndices;
        private PhantomSprite pSprite_GigHelpPage_LargeHighlight;
        private PhantomSprite pSprite_GigHelpPage_SmallHighlight;
        /// <summary>
        /// Default from its field initializer, not reassigned in this code.
        /// </summary>
        private float fMovingHelpPageFadeInDuration = 1000.0f;
        private PhantomSprite pSprite_GigBackgroundReelsetOverlay;
        private PhantomSprite pSprite_GigSymbolTrans;

        private Dictionary<int, int[]> pDict_GigIdsToGigTallyCoordIndices;
        private Dictionary<int, int[]> pDict_GigIdsToGigTallyTextCoordIndices;
        private Dictionary<int, int[]> pDict_GigIdsToGigPaylineCoordIndices;
        private Dictionary<int, int[]> pDict_GigIdsToGigMultiplierCoordIndices;
        private Dictionary<int, int[]> pDict_GigIdsToGigMultiplierEndCoordIndices;
        /// <summary>
        /// Gig cheat state: a selected gig id, a list of forced multipliers and one flag for each
        /// gig type.
        /// </summary>
        private int nCheatGigId;
        private List<int> pList_CheatMultipliers;
        private bool bIsCheatingFourGig;
        private bool bIsCheatingSixGig;
        private bool bIsCheatingNineGig;
        private bool bIsCheatingSuperGig;

        /// <summary>
        /// Allocated empty in InitPreAssetVariables.
        /// </summary>
        private List<ReelsetActivator> reelsetActivators;

        /// <summary>
        /// Allocated empty in InitPreAssetVariables; holds the ids of gig reelsets while they spin.
        /// </summary>
        private PhantomArrayList<int> pQueue_GigReelsetIdsSpinning;
        /// <summary>
        /// Id of the gig now in play.
        /// </summary>
        private int nCurrentGigId;

        #region ---- GIG TRANSITION RECTS ----
        private PhantomRect pRect_TrioClipRect;
        private PhantomRect pRect_PitbullSiverRect;
        private PhantomRect pRect_TranStairsRect;
        private PhantomRect pRect_TranBunny;
        private PhantomRect pRect_TranBull;
        private PhantomRect pRect_TranBunnySilver;
        #endregion

        #region ---- BNB SPECIFIC MOVERS ----
        /// <summary>
        /// Created in InitPreAssetVariables with the insta-spin setting that holds at that moment.
        /// </summary>
        private ReelsetMoverList pSixGigMoverList;
        private List<IReelsetMoverHandle> pList_MoverHandles;
        #endregion

        /// <summary>
        /// Holds every paycode in one array.
        /// </summary>
        private int[] nAllPaycodes;

        /// <summary>
        /// Allocated in InitPreAssetVariables; each gig id maps to a list of coordinate
        /// dictionaries.
        /// </summary>
        private Dictionary<int, List<Dictionary<int, int>>> pDict_GigIdsToMovingHelpHighlightCoords;
        /// <summary>
        /// Index into the highlight coordinate list for the current gig.
        /// </summary>
        private int nCurrentHighlightCoordArrayIndex;

        /// <summary>
        /// Speed value from its field initializer.
        /// </summary>
        private float fMovingHelpPageSpeed = 0.5f;
        /// <summary>
        /// Empty body: field initializers still run, but all other setup waits for the Init
        /// methods.
        /// </summary>
        public PlayboyDontStopThePartySlotGame()
        {
        }

        #region ---- ASSET MAPS ----
        /// <summary>
        /// Fixed display name returned for this slot.
        /// </summary>
        public override string GetSlotName()
        {
            return "Playboy Don't Stop The Party Feat. Pitbull";
        }
        /// <summary>
        /// Calls the base first, then builds the game's asset map from the shared atlas and
        /// registers it with the manager; pAssetMap_PB must exist before InitPostAssetVariables
        /// reads it.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            pAssetMap_PB = new PlayboyDontStopThePartyAssetMap(atlas);
            assetMapManager.Add(pAssetMap_PB);
        }
        #endregion

        #region ---- PAYLINE CYCLING ----
        /// <summary>
        /// Chooses the interval on each call and also passes it to SetBasePaylineCycleRate, so
        /// calling this getter changes the base rate. With m_bDoingFreeSpins true it returns 800,
        /// otherwise 2000.
        /// </summary>
        public override float GetPaylineCycleInterval()
        {
            float paylineCycleInterval = m_bDoingFreeSpins ? fFGPaylineCycleInterval : fBaseGamePaylineCycleInterval;
            SetBasePaylineCycleRate(paylineCycleInterval);
            return paylineCycleInterval;
        }
        #endregion

        #region ---- Slot Game Initializers ----
        /// <summary>
        /// Runs before assets are loaded, so it sets only plain values, collections and textureless
        /// timer sprites; the base setup runs first.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // ---- PAYLINE CYCLING ----
            fFGPaylineCycleInterval = 800.0f;
            fBaseGamePaylineCycleInterval = 2000.0f;

            // ---- UTILITY ----
            pSixGigMoverList = new ReelsetMoverList(bInstaSpinsEnabled);
            // Mover handles, activators, the spinning queue and the gig lookups are allocated here
            // so later code can add to them without null checks.
            pList_MoverHandles = new List<IReelsetMoverHandle>();
            reelsetActivators = new List<ReelsetActivator>();
            pQueue_GigReelsetIdsSpinning = new PhantomArrayList<int>();
            pDict_GigReelAppearTimes = new Dictionary<int, float[]>();
            pDict_GigMultiplierAppearTimes = new Dictionary<int, float[]>();
            pDict_GigReelsetIds = new Dictionary<int, List<int>>();

            // Allocated here; it is read by the help-page setup called from
            // InitPostAssetVariables.
            pDict_GigIdsToMovingHelpHighlightCoords = new Dictionary<int, List<Dictionary<int, int>>>();

            // ---- PAYLINES ----
            m_iNumberOfPaylines = 40;
            // 0 Blank
            // 9 RedSeven
            // 11 Cherry
            // 12 Wild 1
            // 13 Wild 2
            //-----------------
            // 1 Featurex2
            // 2 Featurex3
            // 3 Scatter - Six Gigs
            // 4 Bonus - Super Gigs
            // 5 Four Gigs
            // 6 Nine Gigs
            m_iNumberOfPaycharts = 11;

            // ---- BET ----
            m_iFeatureBet = 10; // THIS IS THE CURRENCY CONVERTED MINIMUM BET!!  PLEASE USE CURRENCY CONVERSION LOGIC TO SET IT!

            // ---- PAYLINE BET COUNT ---
            m_iPaylinesBetCount = m_iNumberOfPaylines;

            // ---- TIMERS ----
            pSprite_BonusTimer = new PhantomSprite();
            // Timer sprites are made here; dummyTimerSprite is instead made by its field
            // initializer.
            pSprite_ShowBaseReelsTimer = new PhantomSprite();
            pSprite_AmbientAliveTimer = new PhantomSprite();
            pSprite_FGReelShowTimer = new PhantomSprite();
            pSprite_Timer = new PhantomSprite();
            pSprite_Sounds = new PhantomSprite();
            // nMaxSymbolsInAPayline gets 5 here and is set to 12 after the gig setup call below.
            nVisibleRows = 4;
            nMaxSymbolsInAPayline = 5;

            // ---- INTROS ----
            bRetrigger = false;
            // If DoGigInitPreAssetVariables reads nMaxSymbolsInAPayline, it sees 5; every use
            // after the next line sees 12.
            DoGigInitPreAssetVariables();
            nMaxSymbolsInAPayline = 12;
            // Set to 3 here.
            nNumberGigLandingSymbols = 3;

            // ---- WILD BUNNY BONUS ----
            nMaxWildBunnySymbolsAdded = 9;
            // New lists on each call, so running this again clears any wild bunny state from
            // before.
            wildBunnyPositions = new List<TypedSymbolPosition>();
            pList_nCurrentAddedWildIndexes = new List<int>();
            nMaxWildSymbolsAddedPerBonusLoop = 4;
            nNumberOfTimesThroughWildBunnyBonusLoop = 0;

            // ---- MR WORLD WILD BONUS ----
            pSprites_WalkingWildSprites = new List<PhantomSprite>();
            pDict_MrWorldWildReelCoverSpritesIn = new Dictionary<int, PhantomSprite>();
            pDict_MrWorldWildReelCoverSpritesOut = new Dictionary<int, PhantomSprite>();
            // A count of 3 and a cover fade level of 0.8 are set here.
            nNumberOfMovieTextures = 3;
            fReelCoverFadeLevel = 0.8f;

            // Preallocated once, per the field's comment, so it is not rebuilt inside a loop.
            hsSymbolToHide = new HydraSymbol[3];

            // ---- ANIMATION BACKGROUNDS ----
            pList_SymbolsWithBackgroundAEComp = new List<int>();
            // Sixteen symbol ids, 1 to 16, with 12 to 15 added out of numeric order; the order
            // matters only to code that walks or indexes the list, not to a lookup by value.
            pList_SymbolsWithBackgroundAEComp.Add(1);
            pList_SymbolsWithBackgroundAEComp.Add(2);
            pList_SymbolsWithBackgroundAEComp.Add(3);
            pList_SymbolsWithBackgroundAEComp.Add(4);
            pList_SymbolsWithBackgroundAEComp.Add(5);
            pList_SymbolsWithBackgroundAEComp.Add(6);
            pList_SymbolsWithBackgroundAEComp.Add(7);
            pList_SymbolsWithBackgroundAEComp.Add(8);
            pList_SymbolsWithBackgroundAEComp.Add(9);
            pList_SymbolsWithBackgroundAEComp.Add(10);
            pList_SymbolsWithBackgroundAEComp.Add(11);
            pList_SymbolsWithBackgroundAEComp.Add(14);
            pList_SymbolsWithBackgroundAEComp.Add(12);
            pList_SymbolsWithBackgroundAEComp.Add(15);
            pList_SymbolsWithBackgroundAEComp.Add(13);
            pList_SymbolsWithBackgroundAEComp.Add(16);

            // ---- BONUSES ----
            nCurrentSubstate = -1;
            
            // Substate dispatch: the enter, update and exit tables hold the same eight ids (1234,
            // 1237 to 1241, 1334, 1336). Dictionary.Add throws ArgumentException on a repeated
            // key, so a new substate needs an unused id and an entry in all three tables.
            bonusEnterFuncs = new Dictionary<int, Action<float>>();
            bonusEnterFuncs.Add(1234, EnterWildBunnyBaseCreateMovingSymbolState);
            bonusEnterFuncs.Add(1237, EnterMrWorldWildPlayAnimationState);
            bonusEnterFuncs.Add(1238, EnterMrWorldWildChangeSymbolsToWildState);
            bonusEnterFuncs.Add(1239, EnterMrWorldWildUncoverReelsState);
            bonusEnterFuncs.Add(1240, EnterSuperGigNudgeAndLockReelsState);
            bonusEnterFuncs.Add(1241, EnterSuperGigSwitchToMiniReelsState);
            bonusEnterFuncs.Add(1334, EnterWildBunnyFreeCreateAnimation);
            bonusEnterFuncs.Add(1336, EnterWildBunnyFreeChangeSymbolToWild);

            // Entries are added in a different order from the enter table, which has no effect on
            // dictionary lookup.
            bonusUpdateFuncs = new Dictionary<int, Action>();
            bonusUpdateFuncs.Add(1234, UpdateWildBunnyBaseCreateMovingSymbolState);
            bonusUpdateFuncs.Add(1237, UpdateMrWorldWildPlayAnimationState);
            bonusUpdateFuncs.Add(1238, UpdateMrWorldWildChangeSymbolToWildState);
            bonusUpdateFuncs.Add(1239, UpdateMrWorldWildUncoverReelsState);
            bonusUpdateFuncs.Add(1334, UpdateWildBunnyFreeCreateAnimation);
            bonusUpdateFuncs.Add(1336, UpdateWildBunnyFreeChangeSymbolToWild);
            bonusUpdateFuncs.Add(1240, UpdateSuperGigNudgeAndLockReelsState);
            bonusUpdateFuncs.Add(1241, UpdateSuperGigSwitchToMiniReelsState);

            bonusExitFuncs = new Dictionary<int, Action<float>>();
            bonusExitFuncs.Add(1234, ExitWildBunnyBaseCreateMovingSymbolState);
            bonusExitFuncs.Add(1237, ExitMrWorldWildPlayAnimationState);
            bonusExitFuncs.Add(1238, ExitMrWorldWildChangeSymbolToWildState);
            bonusExitFuncs.Add(1239, ExitMrWorldWildUncoverReelsState);
            bonusExitFuncs.Add(1334, ExitWildBunnyFreeCreateAnimation);
            bonusExitFuncs.Add(1336, ExitWildBunnyFreeChangeSymbolToWild);
            bonusExitFuncs.Add(1240, ExitSuperGigNudgeAndLockReelsState);
            bonusExitFuncs.Add(1241, ExitSuperGigSwitchToMiniReelsState);

            // Sized by nMaxWildBunnySymbolsAdded but filled by fixed indices 0 to 8. A cap below 9
            // makes the later assignments throw IndexOutOfRangeException; a cap above 9 leaves
            // trailing null entries.
            pSprites_WildBunnyTimers = new PhantomSprite[nMaxWildBunnySymbolsAdded];
            pSprites_WildBunnyTimers[0] = new PhantomSprite();
            pSprites_WildBunnyTimers[1] = new PhantomSprite();
            pSprites_WildBunnyTimers[2] = new PhantomSprite();
            pSprites_WildBunnyTimers[3] = new PhantomSprite();
            pSprites_WildBunnyTimers[4] = new PhantomSprite();
            pSprites_WildBunnyTimers[5] = new PhantomSprite();
            pSprites_WildBunnyTimers[6] = new PhantomSprite();
            pSprites_WildBunnyTimers[7] = new PhantomSprite();
            pSprites_WildBunnyTimers[8] = new PhantomSprite();
            pSprite_ExplodingWildTimer = new PhantomSprite();
            // Same length as the timer array above, with every entry false at the start.
            bunnyTimersAlreadyComplete = new bool[nMaxWildBunnySymbolsAdded];
            // Allocated empty here.
            pDict_PositionsToChangeToWild = new Dictionary<int, TypedSymbolPosition>();
        }

        /// <summary>
        /// Runs once assets exist: it builds two ambient music controllers from the asset map's
        /// samples, then runs the base setup, then does game-specific layout.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            /*
             *  AMBIENT MUSIC CONTROLLER INITITIALIZATIONS
            */
            pAmbienceController_BaseGame = new AmbientMusicController(pAssetMap_PB.pSample_BGSMusicLoop, 2000f, 2000f, true, 50, 5000.0f, true);
            // Each controller gets its own ContinuousPlayAmbientFader over the same sample the
            // controller plays.
            pAmbienceController_BaseGame.FadeController = new ContinuousPlayAmbientFader(pAssetMap_PB.pSample_BGSMusicLoop, 100, true);

            // A second controller for the rollup sample, with its own fader. Only the base-game
            // controller is passed to the celebration manager below.
            pAmbienceController_BaseBangup = new AmbientMusicController(pAssetMap_PB.pSample_BGSRollup, 0f, 0f, true, 50, 50000.0f, true);
            pAmbienceController_BaseBangup.FadeController = new ContinuousPlayAmbientFader(pAssetMap_PB.pSample_BGSRollup, 100, true);

            // The base setup runs after both controllers exist. The celebration manager is then
            // cast with as, so if it is not a PlayboyDontStopThePartyCelebrations the result is
            // null and the next call throws NullReferenceException.
            base.InitPostAssetVariables();

            (pSlotCelebrationManager as PlayboyDontStopThePartyCelebrations).SetAmbientMusicController(pAmbienceController_BaseGame);

            // ---- FG COLORS ----
            fgBackgroundColorSelector = 1;

            // ---- SET FONTS RECTS ----
            paylineFontRects = new PhantomRect[4];
            // Coordinate rects are taken in descending order, so paylineFontRects[0] holds coord
            // rect 11 and paylineFontRects[3] holds coord rect 8.
            paylineFontRects[0] = pAssetMap_PB.pCoords.GetRect(11);
            paylineFontRects[1] = pAssetMap_PB.pCoords.GetRect(10);
            paylineFontRects[2] = pAssetMap_PB.pCoords.GetRect(9);
            paylineFontRects[3] = pAssetMap_PB.pCoords.GetRect(8);

            // Gig timing and help-page coordinates are set up here, after the asset map exists and
            // after the lookups allocated in InitPreAssetVariables are in place.
            DoSetupGigReelsetAppearTimes();
            DoSetupGigMovingHelpPageCoordIndices();

            // Cleared as the last step of post-asset setup.
            bFreegamesStarted = false;
        }
        #endregion
    }
}
