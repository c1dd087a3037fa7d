/*
 * Defines the fixed numeric ids, sizes and per-instance storage for a five-reel slot game that
 * derives from OBDERELFiveReelSlotGame, and holds no game logic beyond its display title. The
 * integer constants are grouped by feature, and each group restarts at 0, so a value only has
 * meaning inside its own group and the state variable that uses it. Symbol, reel and pick counts
 * set the array lengths below, so changing a group's size means changing the matching arrays too.
 * Because the class is partial, every other declaration of it reads and writes these fields
 * directly, including the private ones.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
    public partial class AliceMadTeaPartySlotGame : OBDERELFiveReelSlotGame
    {
        #region MAIN SLOT GAME CONSTANTS
        /// <summary>
        /// Starting value for m_eSubGameState; it is 0, the same value as several other state and
        /// id constants, so compare it only against that field.
        /// </summary>
        protected const int AMTP_INITIAL_STATE = 0;

        /// <summary>
        /// Reel symbol ids run from 0 to 12 without gaps and index tileMapSymbols,
        /// pTileMaps_SymbolHitAnimations and pSprites_SymbolHitAnimations. The suit symbols are
        /// ordered spade, heart, club, diamond (8 to 11), which is not the club, diamond, heart,
        /// spade order of Q_SUIT_ and FS_PICKED_, so a symbol id cannot be turned into a suit index
        /// by subtracting an offset.
        /// </summary>
        protected const int AMTP_SYMBOL_WILD = 0;
        protected const int AMTP_SYMBOL_LOGO = 1;
        protected const int AMTP_SYMBOL_ALICE = 2;
        protected const int AMTP_SYMBOL_HATTER = 3;
        protected const int AMTP_SYMBOL_RABBIT = 4;
        protected const int AMTP_SYMBOL_BOTTLE = 5;
        protected const int AMTP_SYMBOL_TEAPOT = 6;
        protected const int AMTP_SYMBOL_CAKE = 7;
        protected const int AMTP_SYMBOL_SPADE = 8;
        protected const int AMTP_SYMBOL_HEART = 9;
        protected const int AMTP_SYMBOL_CLUB = 10;
        protected const int AMTP_SYMBOL_DIAMOND = 11;
        protected const int AMTP_SYMBOL_BONUS = 12;

        /// <summary>
        /// Must equal the highest symbol id plus one, since it sizes three symbol-indexed arrays; a
        /// new symbol numbered 13 without raising this would index past their ends.
        /// </summary>
        protected const int AMTP_SYMBOL_COUNT = 13;

        /// <summary>
        /// Length of pSprites_LogoSymbolsToThrow, and so the upper bound on how many of those
        /// sprites can be held at once.
        /// </summary>
        protected const int SMR_MAX_LOGOS_TO_THROW = 15;

        /// <summary>
        /// Bonus ids 0 to 7, one for each feature that has an enable flag among the bool fields
        /// below: five default to false and three to true. These values are public, so code outside
        /// this class can compare against them.
        /// </summary>
        public const int AMTP_BONUS_RESPINS = 0;
        public const int AMTP_BONUS_MAD_HATTER = 1;
        public const int AMTP_BONUS_QUEEN = 2;
        public const int AMTP_BONUS_ALICE = 3;
        public const int AMTP_BONUS_CAT = 4;
        public const int AMTP_BONUS_FREESPINS = 5;
        public const int AMTP_BONUS_FS_PICKEM = 6;
        public const int AMTP_BONUS_CATERPILLAR = 7;


        /// <summary>
        /// These three continue the numbering after the last feature id (7), so they never share a
        /// value with a bonus id.
        /// </summary>
        public const int AMTP_BONUS_FS_INTRO = 8;
        public const int AMTP_BONUS_FS_RETRIG = 9;
        public const int AMTP_BONUS_FS_OUTRO = 10;

        /// <summary>
        /// Continues after AMTP_BONUS_FS_OUTRO (10), giving 11 and 12; across the AMTP_BONUS_ and
        /// AMTP_STATS_TRACKING_ constants every value from 0 to 12 is used once.
        /// </summary>
        public const int AMTP_STATS_TRACKING_MAD_HATTER = 11;
        public const int AMTP_STATS_TRACKING_QUEEN = 12;
        #endregion

        #region MR BONUS CONSTANTS
        /// <summary>
        /// Values for eRespinSubgameState. Pick results take 0 to 4, reel-phase steps 5 to 7, and
        /// MR_PICK_A_TEAPOT is 8, so all nine values are distinct within this group.
        /// </summary>
        protected const int MR_PICKED_SPIN = 0;
        protected const int MR_PICKED_END = 1;
        protected const int MR_PICKED_ALICE_SPIN = 2;
        protected const int MR_PICKED_ALICE_END = 3;
        protected const int MR_END_PICKEM = 4;

        /// <summary>
        /// Numbering continues from MR_END_PICKEM (4) rather than restarting, which keeps these
        /// steps apart from the pick results in the same state variable.
        /// </summary>
        protected const int MR_REELS_SPINNING = 5;
        protected const int MR_PUT_LOGO_SYMBOL_ON_REEL = 6;
        protected const int MR_SETUP_FOR_NEXT_SPIN = 7;

        protected const int MR_PICK_A_TEAPOT = 8;
        #endregion

        #region MH BONUS CONSTANTS
        /// <summary>
        /// Values 0 to 5 for eMadHatterSubgameState.
        /// </summary>
        protected const int MH_PICK_A_TEACUP = 0;
        protected const int MH_END = 1;
        protected const int MH_CUPCAKE = 2;
        protected const int MH_DIAMOND = 3;
        protected const int MH_RABBIT = 4;
        protected const int MH_POST_POOPER = 5;

        /// <summary>
        /// A separate 0-to-2 range for Mad Hatter prize kinds. It overlaps MH_PICK_A_TEACUP, MH_END
        /// and MH_CUPCAKE numerically, so a prize kind must never be stored in
        /// eMadHatterSubgameState or compared with it.
        /// </summary>
        protected const int MH_PRIZE_CUPCAKE = 0;
        protected const int MH_PRIZE_DIAMOND = 1;
        protected const int MH_PRIZE_RABBIT = 2;
        #endregion

        #region Q BONUS CONSTANTS
        /// <summary>
        /// Values 0 to 4 for eQueenSubgameState.
        /// </summary>
        protected const int Q_PICK_A_CARD = 0;
        protected const int Q_END = 1;
        protected const int Q_WAIT_ON_INTRO_ANIMS = 2;
        protected const int Q_TURN_CARDS = 3;
        protected const int Q_REVEAL_WILD_OVERLAYS = 4;

        /// <summary>
        /// Suit indexes 0 to 3, matching the four entries in each Queen card array such as
        /// pSprites_QueenCards and pPoints_QueenCardCoords.
        /// </summary>
        protected const int Q_SUIT_CLUB = 0;
        protected const int Q_SUIT_DIAMOND = 1;
        protected const int Q_SUIT_HEART = 2;
        protected const int Q_SUIT_SPADE = 3;


        #endregion

        #region FS BONUS CONSTANTS
        /// <summary>
        /// Free-spin pick outcomes. The four suit picks run in the same order as Q_SUIT_, so
        /// FS_PICKED_x minus 4 gives Q_SUIT_x; for example FS_PICKED_HEART is 6, and 6 - 4 = 2,
        /// which is Q_SUIT_HEART.
        /// </summary>
        protected const int FS_PICKED_2X = 0;
        protected const int FS_PICKED_2X_PICK_AGAIN = 1;
        protected const int FS_PICKED_3X = 2;
        protected const int FS_PICKED_RESPIN = 3;
        protected const int FS_PICKED_CLUB = 4;
        protected const int FS_PICKED_DIAMOND = 5;
        protected const int FS_PICKED_HEART = 6;
        protected const int FS_PICKED_SPADE = 7;
        /// <summary>
        /// FS_END_PICKEM and FS_PICK_A_TEAPOT (8 and 9) follow the eight outcome values 0 to 7.
        /// iFSPickemPrizes has length 8, the number of outcome values below FS_END_PICKEM.
        /// </summary>
        protected const int FS_END_PICKEM = 8;
        protected const int FS_PICK_A_TEAPOT = 9;
        #endregion

        #region CATERPILLAR CONSTANTS
        /// <summary>
        /// Caterpillar multiplier indexes 0 to 10. By their names they step by 1x up to index 8
        /// (10x) and then jump to 15x and 20x, so index + 2 gives the multiplier only for indexes 0
        /// to 8; for example index 9 is 15x, not 11x.
        /// </summary>
        public const int CATERPILLAR_2X = 0;
        public const int CATERPILLAR_3X = 1;
        public const int CATERPILLAR_4X = 2;
        public const int CATERPILLAR_5X = 3;
        public const int CATERPILLAR_6X = 4;
        public const int CATERPILLAR_7X = 5;
        public const int CATERPILLAR_8X = 6;
        public const int CATERPILLAR_9X = 7;
        public const int CATERPILLAR_10X = 8;
        public const int CATERPILLAR_15X = 9;
        public const int CATERPILLAR_20X = 10;
        /// <summary>
        /// Equals 11, the number of CATERPILLAR_ index constants above it, so it works as an
        /// exclusive upper bound for a valid index, not as a multiplier value.
        /// </summary>
        protected const int CATERPILLAR_MAX_MULTIPLIER = 11;
        #endregion

        #region IDLE CONSTANTS
        /// <summary>
        /// All three are floats despite the i prefix on the delay names, so fractional delays
        /// between 5.0 and 10.0 are representable.
        /// </summary>
        protected const float fIdleFrameRate = 12.0f;
        protected const float iMinCharDelay = 5.0f;
        protected const float iMaxCharDelay = 10.0f;

        /// <summary>
        /// Protected 0-to-4 ids for which idle character is active, stored in iActiveChar, which
        /// starts at -1 for none. They are separate from the public IDLE_ range that follows, which
        /// reuses values 0 to 4.
        /// </summary>
        protected const int IDLE_CHAR_CAT = 0;
        protected const int IDLE_CHAR_CATERPILLER = 1;
        protected const int IDLE_CHAR_HATTER = 2;
        protected const int IDLE_CHAR_QUEEN_WALK = 3;
        protected const int IDLE_CHAR_QUEEN_EAT = 4;

        /// <summary>
        /// Public 0-to-8 ids for idle animation steps; they overlap IDLE_CHAR_ numerically, so the
        /// two sets must not be mixed.
        /// </summary>
        public const int IDLE_ALICE = 0;
        public const int IDLE_CATERPILLAR_BEGIN = 1;
        public const int IDLE_CATERPILLAR_PAUSE = 2;
        public const int IDLE_CATERPILLAR_END = 3;
        public const int IDLE_QUEEN_BEGIN = 4;
        public const int IDLE_QUEEN_EXPLODE = 5;
        public const int IDLE_WALK_THROUGH = 6;
        public const int IDLE_CAT = 7;
        public const int IDLE_HATTER = 8;
        #endregion

        //Secret Config
        public bool CONFIG_UseAliceMobileWinMeter = false;

        //Our MathFile
        public AliceMadTeaPartyMathClass mathModel = null;

        #region PROTECTED MEMBERS
        //Bonus Enables Flags
        protected bool bMadHatterBonusEnabled = false;
        /// <summary>
        /// These feature flags default to false, while bSuperMadRespinEnabled, bFreeSpinsEnabled
        /// and bFSPickemEnabled default to true.
        /// </summary>
        protected bool bQueenBonusEnabled = false;
        protected bool bAliceBonusEnabled = false;
        protected bool bCatBonusEnabled = false;
        protected bool bCaterpillarBonusEnabled = false;

        //Payglass Numbers
        protected float fReelBounceTime = 325.0f;

        //Payglass Scale Setups
        protected PhantomPoint pPoint_BackdropLocation = new PhantomPoint(0.5f, 0.15347221f);
        protected static PhantomPoint pPoint_AliceMid = new PhantomPoint(0.5f, 0.1736111f);
        /// <summary>
        /// Derived from pPoint_AliceMid: x = 0.5 + 0.0390625 = 0.5390625 and y = 0.1736111 +
        /// 0.07638889 ≈ 0.25. Static field initializers run in textual order, so this only works
        /// while pPoint_AliceMid is declared above it. Both are static, so one value serves every
        /// instance.
        /// </summary>
        protected static PhantomPoint pPoint_AliceShrink = new PhantomPoint(pPoint_AliceMid.x + 0.0390625f, pPoint_AliceMid.y + 0.07638889f);
        #endregion

        /// <summary>
        /// Each CONFIG_Test flag starts false and is public, so it can be set from outside the
        /// class; there are six of them, the same as the length of pCheatButtons.
        /// </summary>
        protected bool bSuperMadRespinEnabled = true, bFreeSpinsEnabled = true, bFSPickemEnabled = true;
        public bool CONFIG_TestSuperMadRespin = false;
        public bool CONFIG_TestMadHatterBonus = false;
        public bool CONFIG_TestQueenBonus = false;
        public bool CONFIG_TestAliceBonus = false;
        public bool CONFIG_TestCatBonus = false;
        public bool CONFIG_TestCaterpillarBonus = false;

        /// <summary>
        /// Starts at AMTP_INITIAL_STATE (0).
        /// </summary>
        protected int m_eSubGameState = AMTP_INITIAL_STATE;

        /// <summary>
        /// Overrides the base game's name hook with a fixed title that does not depend on instance
        /// state.
        /// </summary>
        public override string GetSlotName()
        {
            return "Alice's Mad Tea Party";
        }

        #region BONUS STATS (NOT MULTI-RIG)
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                
            }
            return String.Empty;
        }
        #endregion


        #region PROTECTED STORAGE
        //Asset Bundle
        protected PhantomAssetBundle bundle;
        /// <summary>
        /// Static and not const, so a single mutable value is shared by every instance of the game.
        /// </summary>
        protected static int AliceMadTeaPartySlotGameBundleVersion = 1;
        protected PhantomJSONData jsonData;

        //Textures
        protected Texture2D t2d_Alice30Paylines, t2d_AliceFonts;
        protected PhantomTexture pTexture_Alice30Paylines;
        protected PhantomTexture pTexture_MobileMessageBar;
        protected PhantomTexture pTexturePreviousDraw, pTexturePreviousMO;
        protected PhantomTexture pTextureNextDraw, pTextureNextMO;
        protected PhantomTexture pTextureReturnDraw, pTextureReturnMO;
        protected PhantomTexture pTexture_WhiteBackdrop, pTexture_ReelOverlay, pTexture_PurpleReelOverlay, pTexture_PickATeapot, pTexture_PickAteapotOverlay, pTexture_LogoSymbol;

        //Mad Hatter Textures
        protected PhantomTexture pTexture_MadHatterBackdrop, pTexture_MadHatterTablecloth;
        protected PhantomTexture pTexture_MadHatterKeepPicking;
        protected PhantomTexture pTexture_MadHatterCupcakeGrey, pTexture_MadHatterDiamondGrey, pTexture_MadHatterRabbitGrey;
        protected PhantomTexture pTexture_MadHatterPickATeacupSign, pTexture_MadHatterPickATeacupSignHighlight;

        //Queen Textures
        protected PhantomTexture pTexture_QueenBackdrop;
        protected PhantomTexture pTexture_QueenPickACardSign, pTexture_QueenPickACardSignHighlight;
        protected PhantomTexture pTexture_QueenWildOverlay;

        //Alice Textures
        protected PhantomTexture pTexture_AWBackdrop;

        //Cat Textures
        protected PhantomTexture pTexture_CatBackdrop;

        //FS Textures
        protected PhantomTexture pTexture_FSCreditsWon, pTexture_FSTallyFrame, pTexture_FSFreeSpinsAwarded;
        protected PhantomTexture pTexture_Curtain;

        //TileMaps
        protected PhantomTileMap pTileMap_PayglassTop, pTileMap_PayglassBot;
        /// <summary>
        /// Sized by AMTP_SYMBOL_COUNT, so there is one entry per symbol id from 0 to 12; each
        /// element stays null until it is assigned.
        /// </summary>
        protected PhantomTileMap[] tileMapSymbols = new PhantomTileMap[AMTP_SYMBOL_COUNT];
        protected PhantomTileMap pTileMap_SuperMadRespinHeader;
        protected PhantomTileMap pTileMap_LogoHighlight;
        protected PhantomTileMap pTileMap_TeapotGlow;
        protected PhantomTileMap pTileMap_RespinPickemOptions;
        protected PhantomTileMap[] pTileMaps_SymbolHitAnimations = new PhantomTileMap[AMTP_SYMBOL_COUNT];
        /// <summary>
        /// Holds three teapot tile maps. The respin teapot sprites, buttons, pick-em option sprites
        /// and iRespinPickemPrizes are also sized 3.
        /// </summary>
        protected PhantomTileMap[] pTileMaps_Teapots = new PhantomTileMap[3];
        protected PhantomTileMap[] pTileMaps_MadHatterTeacups = new PhantomTileMap[4];
        protected PhantomTileMap[] pTileMaps_MadHatterMultipliers = new PhantomTileMap[3];        

        protected PhantomTileMap pTileMap_MadHatterCupDisappearFX;
        protected PhantomTileMap pTileMap_MadHatterCupAppearFX;
        protected PhantomTileMap pTileMap_MadHatterIntro;
        protected PhantomTileMap pTileMap_MadHatterMan;
        protected PhantomTileMap pTileMap_MadHatterCupcakes;
        protected PhantomTileMap pTileMap_MadHatterDiamond;
        protected PhantomTileMap pTileMap_MadHatterRabbit;
        
        protected PhantomTileMap pTileMap_QueenQueen;
        protected PhantomTileMap pTileMap_QueenCardWalkTurn;

        //Alice Animations
        protected PhantomTileMap pTileMap_AWFullReelWild;
        protected PhantomTileMap pTileMap_AWAlice;
        protected PhantomTileMap pTileMap_AWAliceDisappears;

        //Cat Animations
        protected PhantomTileMap pTileMap_CatLicking;
        protected PhantomTileMap pTileMap_CatShrug;
        protected PhantomTileMap pTileMap_CatTail;
        protected PhantomTileMap pTileMap_CatWild;

        //FS Animations
        protected PhantomTileMap pTileMap_FSPickemOptions;
        protected PhantomTileMap pTileMap_FSBonusSymbolTrigger;
        protected AnimatingTileMap pAnim_FSBonusSymbolTrigger;
        protected AnimatingTileMap pAnim_FSBonusSymbolRetrigger;
        protected PhantomTileMap pTileMap_FSSuitIsAlice;

        //Idle Character Animations
        protected PhantomTileMap pTileMap_IdleAliceEnter;
        protected PhantomTileMap pTileMap_IdleAliceTurn;
        protected PhantomTileMap pTileMap_IdleCaterpillar;
        protected PhantomTileMap pTileMap_IdleCaterpillarWalk;
        protected PhantomTileMap pTileMap_IdleCatHairBall;
        protected PhantomTileMap pTileMap_IdleMadHatter;
        protected PhantomTileMap pTileMap_IdleQueenEnters;
        protected PhantomTileMap pTileMap_IdleQueenEat;

        //Animated TileMaps
        protected AnimatingTileMap pAnim_LogoHighlight;

        //Fonts
        protected PhantomFont pFont_MadHatter;
        protected PhantomFont pFont_MadHatterGrey;
        protected PhantomFont pFont_QueenCard;
        protected PhantomFont pFont_QueenCardGrey;
        protected PhantomFont pFont_Message;
        protected PhantomFont pFont_FSCreditsWon;

        //Sprite Locations
        protected PhantomArrayList<PhantomPoint> pList_IdleCoords = new PhantomArrayList<PhantomPoint>();
        /// <summary>
        /// Three entries, the same count as the respin teapot buttons and sprites.
        /// </summary>
        protected int[] iRespinPickemPrizes = new int[3];
        /// <summary>
        /// Ten entries, the same length as the Mad Hatter teacup sprites, buttons and
        /// bHasMadHatterPrizeBeenSelected, although only four teacup tile maps exist.
        /// </summary>
        protected PhantomPoint[] pPoints_MadHatterButtonCoords = new PhantomPoint[10];        
        protected PhantomPoint[] pPoints_MadHatterCupCakeCoords = new PhantomPoint[7];
        protected PhantomPoint[] pPoints_QueenCardCoords = new PhantomPoint[4];
        protected PhantomPoint[] pPoints_QueenCardTurnCoords = new PhantomPoint[4];
        protected PhantomPoint[] pPoints_QueenCardFlagCoords = new PhantomPoint[4];
        protected PhantomPoint[] pPoints_QueenCardFontCoords = new PhantomPoint[4];
        protected PhantomPoint[] pPoints_QueenCardFontGreyCoords = new PhantomPoint[4];

        //Sprites
        protected PhantomSprite[][] pSprites_SymbolHitAnimations = new PhantomSprite[AMTP_SYMBOL_COUNT][];
        protected PhantomSprite[] pSprites_ReelOverlays;
        protected PhantomSprite pSprite_PayglassTop, pSprite_PayglassBot;
        protected PhantomSprite pSprite_WhiteBackdrop;
        protected PhantomSprite pSprite_MobileMessageBar;
        protected PhantomSprite[] pSprites_PurpleReelOverlays = new PhantomSprite[4];
        protected PhantomSprite pSprite_PickATeapot, pSprite_PickATeapotOverlay;
        protected PhantomSprite pSprite_SuperMadRespinHeader;
        protected PhantomSprite pSprite_TeapotGlow;        
        protected PhantomSprite[] pSprites_RespinTeapots = new PhantomSprite[3];
        protected PhantomSprite[] pSprites_RespinPickemOptions = new PhantomSprite[3];
        protected PhantomSprite[] pSprites_RespinPickemOptionsCHEAT = new PhantomSprite[3];
        /// <summary>
        /// These three jagged arrays allocate only the outer level of length 5; their inner arrays
        /// need their own allocation before any element is read or written.
        /// </summary>
        protected PhantomSprite[][] pSprites_RespinLogoHighlights = new PhantomSprite[5][];
        protected PhantomSprite[][] pSprites_RespinClipRects = new PhantomSprite[5][];
        protected PhantomSprite[][] pSprites_RespinLogoSymbols = new PhantomSprite[5][];
        /// <summary>
        /// Sized by SMR_MAX_LOGOS_TO_THROW (15).
        /// </summary>
        protected PhantomSprite[] pSprites_LogoSymbolsToThrow = new PhantomSprite[SMR_MAX_LOGOS_TO_THROW];

        //Mad Hatter Sprites
        protected PhantomSprite pSprite_MadHatterBackdrop, pSprite_MadHatterMan, pSprite_MadHatterIntro, pSprite_MadHatterTablecloth;
        /// <summary>
        /// Nine parallel 10-length arrays (teacups, prizes, grey, CHEAT, pick fonts and cup-appear
        /// FX, together with the button and coordinate arrays) share one index per teacup, so
        /// resizing one of them means resizing all of them.
        /// </summary>
        protected PhantomSprite[] pSprites_MadHatterTeacups = new PhantomSprite[10];        
        protected PhantomSprite[] pSprites_MadHatterPrizes = new PhantomSprite[10];
        protected PhantomSprite[] pSprites_MadHatterPrizesGrey = new PhantomSprite[10];
        protected PhantomSprite[] pSprites_MadHatterPrizesCHEAT = new PhantomSprite[10];
        protected PhantomSprite[] pSprites_MadHatterPickFont = new PhantomSprite[10];
        protected PhantomSprite[] pSprites_MadHatterPickFontGrey = new PhantomSprite[10];
        protected PhantomSprite[] pSprites_MadHatterCupAppearFX = new PhantomSprite[10];
        protected PhantomSprite pSprite_MadHatterCupDisappearFX;
        protected PhantomSprite pSprite_MadHatterPickATeacupSign, pSprite_MadHatterPickATeacupSignHighlight;
        protected PhantomSprite[] pSprites_MadHatterMultiplier = new PhantomSprite[3];

        //Queen Sprites
        protected PhantomSprite pSprite_QueenBackdrop, pSprite_QueenQueen;
        /// <summary>
        /// Four entries each, one per Q_SUIT_ index.
        /// </summary>
        protected PhantomSprite[] pSprites_QueenCards = new PhantomSprite[4];
        protected PhantomSprite[] pSprites_QueenCardsCHEAT = new PhantomSprite[4];
        protected PhantomSprite pSprite_QueenPickACardSign, pSprite_QueenPickACardSignHighlight;
        protected PhantomSprite pSprite_QueenFont;
        protected PhantomSprite[] pSprites_QueenFontGrey = new PhantomSprite[4];        
        protected PhantomSprite[][] pSprites_QueenWildOverlay = new PhantomSprite[5][];

        //Alice Sprites
        protected PhantomSprite pSprite_AWBackdrop;
        protected PhantomSprite pSprite_AWAlice, pSprite_AWAliceDisappears;
        /// <summary>
        /// Five entries, the same length as bAWFullReelWildLocations.
        /// </summary>
        protected PhantomSprite[] pSprites_AWFullReelWilds = new PhantomSprite[5];

        //Cat Sprites
        protected PhantomSprite pSprite_CatBackdrop;
        /// <summary>
        /// Only the outer length 5 is allocated here.
        /// </summary>
        protected PhantomSprite[][] pSprites_CatWilds = new PhantomSprite[5][];
        protected PhantomSprite pSprite_CatLicking, pSprite_CatShrug, pSprite_CatTail;

        //FS Sprites
        protected PhantomSprite[] pSprite_FSBonusSymbolTrigger, pSprite_FSBonusSymbolRetrigger;
        protected PhantomSprite pSprite_FSCurtainIntro;
        protected PhantomSprite pSprite_FSCreditsWon, pSprite_FSTallyFrame;
        protected PhantomSprite pSprite_FSSuitIsAlice;

        protected PhantomSprite pSprite_FSCreditsWonFont;
        protected PhantomSprite pSprite_FSFreeSpinsAwarded;        
        protected PhantomSprite pSprite_FSMultiplier2x, pSprite_FSMultipliers;
        /// <summary>
        /// The free-spin teapot sprites, pick-em option arrays and pButtons_FSTeapots all have
        /// length 5.
        /// </summary>
        protected PhantomSprite[] pSprites_FSTeapots = new PhantomSprite[5];
        protected PhantomSprite[] pSprites_FSPickemOptions = new PhantomSprite[5];
        protected PhantomSprite[] pSprites_FSPickemOptionsCHEAT = new PhantomSprite[5];

        //Idle Sprites
        protected PhantomSprite pSprite_IdleAliceEnter, pSprite_IdleAliceTurn;
        protected PhantomSprite pSprite_IdleCaterpillar, pSprite_IdleCaterpillarWalk;
        protected PhantomSprite pSprite_IdleCatHairBall, pSprite_IdleMadHatter;
        protected PhantomSprite pSprite_IdleQueenEnter, pSprite_IdleQueenEat;

        //Buttons 
        protected PhantomButton pButtonPrevious;
        protected PhantomButton pButtonNext;
        protected PhantomButton pButtonReturn;
        /// <summary>
        /// Each button array has the same length as the sprite array of the same feature: 3 respin
        /// teapots, 10 teacups, 4 cards and 5 free-spin teapots.
        /// </summary>
        protected PhantomButton[] pButtons_RespinTeapots = new PhantomButton[3];
        protected PhantomButton[] pButtons_MadHatterTeacups = new PhantomButton[10];
        protected PhantomButton[] pButtons_QueenCards = new PhantomButton[4];
        protected PhantomButton[] pButtons_FSTeapots = new PhantomButton[5];

        //Button Palettes
        protected PhantomButtonPalette pPalette_RespinTeapots;
        protected PhantomButtonPalette pPalette_MadHatterTeacups;
        protected PhantomButtonPalette pPalette_QueenCards;
        protected PhantomButtonPalette pPalette_FSTeapots;

        //Samples
        protected PhantomSample pSample_ReelStop;
        protected PhantomSample pSample_SuperMadRespin;
        protected PhantomSample pSample_RespinPickemReveal;
        protected PhantomSample pSample_LetsRespin;
        protected PhantomSample pSample_PickATeapot;
        protected PhantomSample[] pSamples_AmbientMusic = new PhantomSample[2];
        protected PhantomSample[] pSamples_CounterLoops = new PhantomSample[3];
        protected PhantomSample[] pSamples_Stingers = new PhantomSample[3];
        protected PhantomSample[] pSamples_RespinSlowDownMusic = new PhantomSample[3];
        protected PhantomSample pSample_LogoReelOneHighlight;
        protected PhantomSample pSample_LogoReelHighlight;
        protected PhantomSample[] pSamples_LogoThrow = new PhantomSample[3];
        protected PhantomSample[] pSamples_PickATeapotIdle = new PhantomSample[2];
        protected PhantomSample pSample_PickATeapotLoop;
        protected PhantomSample pSample_SMRTeapotsPopIn;

        //Mad Hatter Samples
        protected PhantomSample pSample_MHAppears;
        protected PhantomSample pSample_MHTouchItem;
        protected PhantomSample pSample_MHMusic;
        protected PhantomSample[] pSample_MHComments = new PhantomSample[7];
        protected PhantomSample pSample_MHPickATeacup;
        protected PhantomSample pSample_MHGoOnPickATeacup;
        protected PhantomSample pSample_MHClaps;
        protected PhantomSample pSample_MHMarchHarePooper;
        protected PhantomSample pSample_MHPooperTag;
        protected PhantomSample pSample_MHMinorPooper;
        protected PhantomSample pSample_MHFoundTheWhiteRabbit;

        //Queen Samples
        protected PhantomSample pSample_QueenIntroMusic;
        protected PhantomSample pSample_QueenLoopMusic;
        protected PhantomSample pSample_QueenEnding;
        protected PhantomSample pSample_QueenTagMusic;
        protected PhantomSample[] pSamples_QueenCardNoMe = new PhantomSample[5];
        protected PhantomSample[] pSamples_QueenSymbolIsNowWild = new PhantomSample[4];
        protected PhantomSample[] pSamples_QueenCardHere = new PhantomSample[4];
        protected PhantomSample[] pSamples_QueenShhh = new PhantomSample[4];
        protected PhantomSample[] pSamples_QueenCardAhem = new PhantomSample[3];
        protected PhantomSample pSample_QueenSoldierArmRaiseFlag;
        protected PhantomSample pSample_QueenSoldierArmSwish;
        protected PhantomSample pSample_QueenSoldierMarchIn;
        protected PhantomSample pSample_QueenOffWithTheirHeads;
        protected PhantomSample pSample_QueenExcellent;
        protected PhantomSample pSample_QueenYouMakeMeProud;
        protected PhantomSample pSample_QueenZing;

        //Alice Samples
        protected PhantomSample[] pSamples_AWFeatureMusic = new PhantomSample[3];
        protected PhantomSample[] pSamples_AWSprinklesLeft = new PhantomSample[3];
        protected PhantomSample[] pSamples_AWSprinklesRight = new PhantomSample[3];
        protected PhantomSample[] pSamples_AWLevel = new PhantomSample[3];
        protected PhantomSample[] pSample_AWReveal = new PhantomSample[3];
        protected PhantomSample pSample_AWStinger;
        protected PhantomSample pSample_AWGulpFX;
        protected PhantomSample pSample_AWOh1;
        protected PhantomSample pSample_AWOh3;

        //Cat Samples
        protected PhantomSample pSample_CatMusicIntro;
        protected PhantomSample pSample_CatMusicLoop;
        protected PhantomSample pSample_CatMusicEnd;
        protected PhantomSample pSample_CatTailWild;

        //FS Samples
        protected PhantomSample[] pSample_FSBonusTrigs = new PhantomSample[3];
        protected PhantomSample[] pSample_FSIntroPickATeapot = new PhantomSample[2];
        protected PhantomSample pSample_FSBonusTriggered;
        protected PhantomSample pSample_FSMadTeaPartyMusicEnding;
        protected PhantomSample pSample_FSMadTeaPartyFreeSpinMusic;
        protected PhantomSample pSample_FSMadTeaPartyIntroStinger;
        protected PhantomSample pSample_FSRetriggerSwell;
        protected PhantomSample pSample_FSCurtainComesDown;
        protected PhantomSample pSample_FSCurtainGoesUp;

        protected PhantomSample pSample_BigWin;
        protected PhantomSample pSample_SuperBigWin;
        protected PhantomSample pSample_FiveOfAKind;

        /// <summary>
        /// Index into pSamples_AmbientMusic, which has two entries, so valid values are 0 and 1.
        /// </summary>
        protected int iCurrentAmbientMusicTrack = 0;
        protected int iNumberOfBonusSymbolsLanded = 0;
        protected bool bIsStoryboardMusicPlaying = false;

        //Dummy Timers
        protected PhantomSprite pSprite_RespinDummyTimer = new PhantomSprite();
        /// <summary>
        /// Unlike the other sprite fields, which stay null until assigned, each of these dummy
        /// sprites is created when the object is constructed and can be used straight away.
        /// </summary>
        protected PhantomSprite pSprite_DummySoundController = new PhantomSprite();
        protected PhantomSprite pSprite_MadHatterIdleDummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_MadHatterDummyTimer = new PhantomSprite();        
        protected PhantomSprite pSprite_QueenDummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_QueenDummyTimerIdle = new PhantomSprite();        
        protected PhantomSprite pSprite_AWDummyTimer = new PhantomSprite();        
        protected PhantomSprite pSprite_CatDummyTimer = new PhantomSprite();        
        protected PhantomSprite pSprite_FSDummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_CaterpillarDummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_IdleAliceDummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_IdleOtherDummyTimer = new PhantomSprite();

        #region MAIN GAME VARS
        //Misc
        protected int iAMTPBonusToTrigger = -1;
        /// <summary>
        /// -1 lies outside every AMTP_BONUS_ and AMTP_STATS_TRACKING_ value (0 to 12), so it cannot
        /// be mistaken for a real bonus id.
        /// </summary>
        protected int iLastActiveBonus = -1;
        #endregion

        #region SUPER MAD RESPIN VARS
        //Respin Feature Vars
        protected bool bGoingToTriggerFreeSpins = false;
        /// <summary>
        /// Has no initializer, so it is null, with no outer array at all, until a method assigns
        /// it.
        /// </summary>
        protected bool[][] bSuperMadRespinPositionTrackers;
        protected bool bDoingSuperMadRespin = false;
        protected bool bGoingToTriggerSuperMadRespin = false;
        protected int iRespinPickemChoice;
        protected int iRespinAvailableSpotsForLogo = 0;
        protected int iRespinSlowDownMusicTracker = 0;

        //Theory areas.
        protected PhantomRect pRect_TopLeftTeapotRespin;
        protected PhantomRect pRect_TopLeftTeapotFree;
        #endregion

        #region MAD HATTER VARS
        /// <summary>
        /// Lists that start empty, in contrast to the fixed-length arrays nearby. Prize kinds are
        /// ints and prize values are longs, so a value can exceed the int range.
        /// </summary>
        protected PhantomArrayList<int> pList_MadHatterPrizes = new PhantomArrayList<int>();
        protected PhantomArrayList<long> pList_MadHatterPrizeValues = new PhantomArrayList<long>();
        protected PhantomArrayList<PhantomSprite> pList_MadHatterKeepPicking = new PhantomArrayList<PhantomSprite>();
        /// <summary>
        /// Ten flags, one per teacup index, all false at construction.
        /// </summary>
        protected bool[] bHasMadHatterPrizeBeenSelected = new bool[10];
        protected int iMadHatterNumberOfCupcakesPicked = 0;
        protected int iMadHatterCupcakeDoubleRenderTracker = -1;
        protected int iMadHatterLastButtonPicked;
        /// <summary>
        /// Starts at 1 rather than 0.
        /// </summary>
        protected int iMadHatterMultiplier = 1;
        #endregion

        #region QUEEN VARS
        protected PhantomArrayList<int> pList_QueenPrizes = new PhantomArrayList<int>();
        protected PhantomArrayList<int> pList_QueenCardSuit = new PhantomArrayList<int>();
        /// <summary>
        /// Only the outer length 5 is allocated; the inner bool arrays are null until assigned.
        /// </summary>
        protected bool[][] bQueenWildOverlayPositions = new bool[5][];
        /// <summary>
        /// -1 is outside the valid card indexes 0 to 3.
        /// </summary>
        protected int iQueenCardSelectionTracker = -1;
        #endregion

        #region ALICE VARS
        protected bool[] bAWFullReelWildLocations = new bool[5];
        protected bool bAWIsGoingToTriggerBonus = false;
        protected bool bAWHasTriggeredBonus = false;
        /// <summary>
        /// Private, so subclasses cannot see it; other partial declarations of this class can.
        /// </summary>
        private int iNumWildsThrown = 0;
        #endregion

        #region CAT VARS
        /// <summary>
        /// Null until assigned, just like bSuperMadRespinPositionTrackers.
        /// </summary>
        protected bool[][] bCatWildPositionTrackers;
        protected bool bCatIsGoingToTriggerBonus = false;
        protected bool bCatHasTriggeredBonus = false;
        protected int iNumCatWilds = 0;
        #endregion

        #region FS VARS
        protected PhantomPoint pPoint_FSCurtainsOnScreen, pPoint_FSCurtainsOffScreen;
        protected PhantomPoint pPoint_FSCreditsWonOnScreen, pPoint_FSCreditsWonOffScreen;
        protected PhantomPoint pPoint_FSTallyFrameOnScreen, pPoint_FSTallyFrameOffScreen;
        /// <summary>
        /// Eight entries, matching the FS_PICKED_ values 0 to 7.
        /// </summary>
        protected int[] iFSPickemPrizes = new int[8];
        /// <summary>
        /// Starts at 1; bFSIsFirstPickem starts true and the other pick flags start false.
        /// </summary>
        protected int iFSPickemMultipler = 1;
        protected int iFSPickemChoice;
        protected bool bFSIsFirstPickem = true;
        protected bool bFSMultiplierWasPicked = false;
        protected bool bFSWildWasPicked = false;
        protected bool bFSPicked2XPickAgain = false;
        protected bool bFSRetriggered = false;
        /// <summary>
        /// Starts empty and grows as entries are added, unlike the fixed-length pick-em arrays.
        /// </summary>
        protected PhantomArrayList<int> pList_PreviousFSPickemChoices = new PhantomArrayList<int>();

        //Genre Files.
        private bool bUseWeightTablesForBonus = true;
        #endregion

        #region CATERPILLAR VARS
        protected bool bCaterpillarIsGoingToTriggerBonus = false;
        protected bool bCaterpillarHasTriggeredBonus = false;
        #endregion

        #region Cheat Buttons
        private PhantomButtonPalette pPalette_CheatButtons;
        /// <summary>
        /// Six entries, the same as the number of CONFIG_Test flags.
        /// </summary>
        protected PhantomButton[] pCheatButtons = new PhantomButton[6];
        #endregion

        #region SUB-GAME STATE VARIABLES        
        /// <summary>
        /// Each feature state starts at -1, outside its constant range that starts at 0.
        /// </summary>
        protected int eRespinSubgameState = -1;
        protected int eMadHatterSubgameState = -1;
        protected int eQueenSubgameState = -1;
        protected int eFSSubgameState = -1;
        /// <summary>
        /// Private, so subclasses cannot see it, and it starts at 0.
        /// </summary>
        private int iRespinNumber=0;
        #endregion      

        #region CATERPILLAR VARS
        protected PhantomTexture pTexture_CaterpillarBackground;

        protected PhantomTileMap pTilemap_Caterpillar;
        protected PhantomTileMap pTilemap_CaterpillarMultiplier;

        protected PhantomSprite pSprite_CaterpillarBackground;
        protected PhantomSprite pSprite_Caterpillar;
        protected PhantomSprite pSprite_CaterpillarMultiplier;

        protected PhantomSample pSample_CaterpillarDisappearsStinger;
        protected PhantomSample pSample_CaterpillarDrumRoll;
        protected PhantomSample pSample_CaterpillarHookahBubbles;
        protected PhantomSample pSample_CaterpillarInhaleExhale;
        protected PhantomSample pSample_CaterpillarMultiplier;
        protected PhantomSample pSample_CaterpillarMusic;

        protected bool bNeedsToUseCaterpillarMultiplier = false;
        /// <summary>
        /// Has no initializer, so it holds 0, which is CATERPILLAR_2X, until it is assigned.
        /// </summary>
        protected int iCaterpillarTargetMultiplier;
        #endregion

        #region IDLE VARS
        private bool bIdleAliceIsLookingLeft = true;
        private bool bIdleAliceIsPresent = false;
        private bool bIdleAliceNeedsToAppear = false;
        private bool bIdleBonusCharIsPresent = false;

        /// <summary>
        /// -1 means no idle character is active, since IDLE_CHAR_ values run from 0 to 4.
        /// </summary>
        private int iActiveChar = -1;
        #endregion

        #endregion

    }//endof public class AliceMadTeaPartySlotGame : OBDERELFiveReelSlotGame
}//endof namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
