using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
	/// <summary>
	/// The members the other GoldfishSlotGame parts use but that this project does not hold:
	/// the fields of the five fish bonuses and the fish food bonus, the bonus ids, the life-cycle
	/// overrides that plug Goldfish96Percent (through GoldfishMathClass) into the five-reel engine,
	/// and the dispatch of the bonus rounds by id.
	///
	/// What this project holds and what it does not:
	/// - The base game plays: reel strips and pays come from Goldfish96Percent, the 25 payline
	///   shapes from SetCustomGameSettings, the scatter pays from SetScatterPayout.
	/// - The rule that picks which fish feature a spin triggers is not in this project, so no
	///   spin triggers one, and the fish rounds (gold fish free spins, blue fish free spins, green
	///   and purple fish picks, the red fish round) wait for it.
	/// - The fish food bonus (ids 15 to 18) has only its graphics and reset in this project:
	///   its rounds end at once and its pick buttons stay disabled.
	/// - The screen positions of the fish food layout (the Get*MidPos functions) are not in this
	///   project: they are a plain grid here (sidebar of fish on the left, 5 x 5 food on the
	///   right, turtles in a row).
	/// </summary>
	public partial class GoldfishSlotGame : OBDERELFiveReelSlotGame
	{
		#region Constants

		/// <summary>
		/// Version of Goldfish.unity3d asked for in InitAssetBundles.
		/// </summary>
		public static int GoldfishPPlusSlotGameBundleVersion = 1;

		/// <summary>
		/// Widens the help screen buttons (set by SlotGoldfishGameController).
		/// </summary>
		public static bool CONFIG_useButtonScale = false;

		// Bonus ids with their own payline shape (see SetCustomGameSettings): the eight of 12 to 19.
		protected const int GOLDFISH_BONUS_GREEN_PICKEM = 14;
		protected const int GOLDFISH_BONUS_FISHFOOD_TRANS_OUT = 17;
		protected const int GOLDFISH_BONUS_FISHFOOD_TRANS_OUT_SCALE = 18;
		protected const int GOLDFISH_BONUS_FISH_FEATURE_TRIGGERED = 19;

		// Bonus ids of the rounds queued by the other parts.
		protected const int GOLDFISH_BONUS_GOLD_INTRO = 1;
		protected const int GOLDFISH_BONUS_GOLD_PICK = 2;
		protected const int GOLDFISH_BONUS_GOLD_TALLY = 3;
		/// <summary>
		/// The gold fish multiplier bubble (InitGoldSpinMultiplier / UpdateGoldSpinMultiplier).
		/// This project has the round but not its queueing; it is queued after the first gold
		/// free spin lands, before that spin pays, so every gold free spin pays with it.
		/// </summary>
		protected const int GOLDFISH_BONUS_GOLD_MULTIPLIER = 4;
		protected const int GOLDFISH_BONUS_RED = 6;
		protected const int GOLDFISH_BONUS_PURPLE = 9;
		protected const int GOLDFISH_BONUS_BLUE_INTRO = 11;

		/// <summary>
		/// Design height in pixels: layouts divide their pixel y by it.
		/// </summary>
		protected const float GOLDFISH_BONUS_HIGH = 720f;

		protected const float PERCENT_EMPTY_OPACITY = 0f;
		protected const float PERCENT_FULL_OPACITY = 1f;

		// Which fish gave the running free spins (iCurrentFishBonusSet).
		private const int CURRENT_FISH_NONE = 0;
		private const int CURRENT_FISH_GOLD = 1;
		private const int CURRENT_FISH_BLUE = 2;

		/// <summary>
		/// Symbol image indices (see InitMathModel and InitPhantomTileMaps).
		/// </summary>
		private const int GOLDFISH_SYMBOL_GOLDFISH = 0;
		private const int GOLDFISH_SYMBOL_SCATTER = 10;
		private const int GOLDFISH_SYMBOL_COUNT = 11;

		#endregion

		#region Fields: base game

		private static float redFishYPixelOffset;

		protected Texture2D t2dGoldfishFont;
		protected PhantomFont pFontArialBoldYellow;
		protected PhantomFont pFontAwardLarge;
		protected PhantomFont pFontAwardMedium;
		protected PhantomFont pFontAwardMediumGray;
		protected PhantomFont pFontAwardSmall;
		protected PhantomFont pFontBonus;
		protected PhantomFont pFontBonusFontGray;
		protected PhantomFont pFontBowlDigits;
		protected PhantomFont pFontCreditMeter;
		protected PhantomFont pFontDigitsGold;
		protected PhantomFont pFontDigitsGray;
		protected PhantomFont pFontDigitsTeal;
		protected PhantomFont pFontDigitsYellow;
		protected PhantomFont pFontLargeTallyNumbers;
		protected PhantomFont pFontPurpleFish;
		protected PhantomFont pFontRedFish;

		protected PhantomTileMap[] tileMapSymbols;
		protected PhantomTileMap[] tileMapSymbolAnimations;
		protected PhantomTexture[] pTextureInfoTexts;

		protected PhantomSample pSampleReelStop;
		protected PhantomSample pSampleWild1;
		protected PhantomSample pSampleWild2;
		protected PhantomSample pSampleWild3;
		protected PhantomSample pSampleRsClown;
		protected PhantomSample pSampleRsDiscus;
		protected PhantomSample pSampleRsChiclide;
		protected PhantomSample pSampleRsAngelFish;
		protected PhantomSample pSampleBangup1;
		protected PhantomSample pSampleBangup3;
		protected PhantomSample pSampleBangup4;
		protected PhantomSample pSampleBangup5;
		protected PhantomSample pSampleBangup6;
		protected PhantomSample pSampleBlueBangup;
		protected PhantomSample pSampleGoldfishBangup;
		protected PhantomSample pSampleBangup1End;
		protected PhantomSample pSampleBangup2End;
		protected PhantomSample pSampleBangup5End;
		protected PhantomSample pSampleBangup6End;
		protected PhantomSample pSampleBlueBangupEnd;
		protected PhantomSample pSampleGoldFishBangupEnd;
		protected PhantomSample[] pSampleSpinMusic;

		protected RandomWithoutRepeat rworWinningWild;
		protected RandomWithoutRepeat rworSpinMusic;

		/// <summary>
		/// Winning lines put aside while a bonus shows its own line (SaveWinningLines /
		/// LoadSavedWinningLines), one list for the base game and one for free spins.
		/// </summary>
		protected PhantomArrayList<WinningLineInfo> pListSavedWinningLines;
		protected PhantomArrayList<WinningLineInfo> pListFSSavedWinningLines;

		/// <summary>
		/// Consolation prizes (times the line bet) of gold and blue fish free spins that win
		/// nothing. Their values are not in this project: 0, no consolation is paid.
		/// </summary>
		protected int iGoldFishConsolationPrize = 0;
		protected int iBlueFishConsolationPrize = 0;

		/// <summary>
		/// CURRENT_FISH_GOLD or CURRENT_FISH_BLUE while that fish's free spins run.
		/// </summary>
		protected int iCurrentFishBonusSet = CURRENT_FISH_NONE;

		private bool bGoldMultiplierQueued;

		#endregion

		#region Fields: gold fish

		protected bool bGoldFreeSpins;
		protected bool bGoldGotConsolation;
		protected int iGF_PrizePick = -2;
		protected int iGoldCurrentMultiplier = 1;
		/// <summary>
		/// 1 means "not drawn yet" (GetGoldFishMultiplier).
		/// </summary>
		protected int iGoldFishMultiplier = 1;
		protected int[] iGoldFish_StoredPrizeValues;
		protected int iGoldFreeSpins;
		protected int iIndexHoldingSelectedPrize;
		protected float numGoldFTime;
		protected int numGoldPicked;
		protected GoldFishBonusStates m_iGoldBonusSubGameState = GoldFishBonusStates.Initial;

		protected PhantomPoint pPoint_GoldFish_DropInBubbles;
		protected PhantomPoint pPoint_GoldFish_Idle;
		protected PhantomPoint pPoint_GoldFish_Mid;
		protected PhantomPoint pPoint_GoldFish_MultiBubble;
		protected PhantomPoint pPoint_GoldFish_OffScreen;
		protected PhantomPoint pPoint_GoldFish_PickABubText;
		protected PhantomPoint pPoint_GoldFish_TransGF_Left;
		protected PhantomPoint pPoint_GoldFish_TransGF_Mid;
		protected PhantomPoint pPoint_GoldFish_TransGF_Right;
		protected PhantomPoint pPoint_GoldFish_WinsMultiByOverlay;

		protected PhantomTileMap pTilemap_GoldFish_Celeb;
		protected PhantomTileMap pTilemap_GoldFish_Enters;
		protected PhantomTileMap pTilemap_GoldFish_Idle;
		protected PhantomTileMap pTilemap_GoldFish_PopMyBubbles;
		protected AnimatingTileMap pAnimTilemap_GoldFish_Idle;
		protected PhantomTexture pTexture_StaticBubbleGlow;

		protected PhantomSprite pSprite_GoldFish_Celeb;
		protected PhantomSprite pSprite_GoldFish_Dummy;
		protected PhantomSprite pSprite_GoldFish_Enters;
		protected PhantomSprite pSprite_GoldFish_Idle;
		protected PhantomSprite pSprite_GoldFish_MultiBubble;
		protected PhantomSprite pSprite_GoldFish_WinsMultiByText;
		protected PhantomSprite pSprite_TextMultiplier;
		protected PhantomSprite[] pSprite_GoldFish_MultiplierAwarded;
		protected PhantomSprite[] pSprite_GoldFish_MyFreeSpins;
		protected PhantomSprite[] pSprite_GoldFish_MyFreeSpinsGrey;
		protected PhantomSprite[] pSprite_GoldFish_Overlay;
		protected PhantomSprite[] pSprite_GoldFish_PopMyBubbles;
		protected PhantomText pTextMultiplier;
		protected PhantomButton[] pButtons_Gold_Pickem;
		protected PhantomButtonPalette pPalette_GoldFish;

		protected PhantomSample pSample_GoldFishBubbleRise;
		protected PhantomSample pSample_GoldFishMusicIntro;
		protected PhantomSample pSample_GoldFishMusicLoop;
		protected PhantomSample pSample_GoldFishStretchPop;

		#endregion

		#region Fields: blue fish

		protected PhantomTileMap pTileMap_BlueFishEnters;
		protected PhantomTileMap pTileMap_BonusCredits;
		protected PhantomTileMap pTileMap_SuperScaterSpin;
		protected PhantomTexture pTexture_Awarded;
		protected PhantomTexture pTexture_Spin;
		protected PhantomTexture pTexture_Spins;
		protected PhantomTexture pTexture_SuperScatterTop;

		#endregion

		#region Fields: green fish

		protected int m_iGreenBonusSubGameState;
		protected int iGreenFishBubblePopStartFrame;
		protected int iGreenFishBubblePopIdleFrame;
		protected int iGreenFishBubblePopEndFrame;

		protected PhantomPoint pPoint_GreenFishEntersPosition;
		protected PhantomPoint pPoint_GreenFishOffScreenIdlePosition;
		protected PhantomPoint pPoint_GreenFishStartIdlePosition;

		protected PhantomTexture pTexture_AwardAll;
		protected PhantomTexture pTexture_AwardAllGray;
		protected PhantomTexture pTexture_BonusComplete;
		protected PhantomTileMap pTileMap_GreenFishBonusCreditsAwarded;
		protected PhantomTileMap pTileMap_GreenFishBubblePop;
		protected PhantomTileMap pTileMap_GreenFishEnters;
		protected PhantomTileMap pTileMap_GreenFishIdles;
		protected AnimatingTileMap pAnimTileMap_GreenFishIdles;

		protected PhantomSprite pSpr_GreenFishAwardAll;
		protected PhantomSprite pSpr_GreenFishAwardAllGray;
		protected PhantomSprite pSpr_GreenFishBonusCreditsAwarded;
		protected PhantomSprite pSpr_GreenFishBonusCreditsFont;
		protected PhantomSprite pSpr_GreenFishEnters;
		protected PhantomSprite pSpr_GreenFishIdles;
		protected PhantomSprite pSprite_BonusComplete;
		protected PhantomSprite[] pSpr_GreenFishAwardFont;
		protected PhantomSprite[] pSpr_GreenFishAwardFontGray;
		protected PhantomSprite[] pSpr_GreenFishBubblePop;
		protected PhantomButton[] pButton_GreenFishButton;
		protected PhantomButtonPalette pPalette_GreenFishGame;

		#endregion

		#region Fields: red fish

		protected RedFishBonusStates m_eRedBonusState = RedFishBonusStates.Initial;
		protected CreditAccumulator pRedFishCreditAccumulator;

		protected PhantomTileMap pTilemapBlueFishIdle;
		protected PhantomTileMap pTilemapBlueFishKiss;
		protected PhantomTileMap pTilemapCastle;
		protected PhantomTileMap pTilemapGoldFishIdle;
		protected PhantomTileMap pTilemapGoldFishKiss;
		protected PhantomTileMap pTilemapGreenFishIdle;
		protected PhantomTileMap pTilemapGreenFishKiss;
		protected PhantomTileMap pTilemapKissHeart;
		protected PhantomTileMap pTilemapPearl;
		protected PhantomTileMap pTilemapPurpleFishIdle;
		protected PhantomTileMap pTilemapPurpleFishKiss;
		protected PhantomTileMap pTilemapRedBubblePop;
		protected PhantomTileMap pTilemapTreasureChest;
		protected PhantomTileMap[] pTilemapRedFishIdle;
		protected AnimatingTileMap pAnimBlueFishIdle;
		protected AnimatingTileMap pAnimGoldFishIdle;
		protected AnimatingTileMap pAnimGreenFishIdle;
		protected AnimatingTileMap pAnimPurpleFishIdle;
		protected AnimatingTileMap[] pAnimRedFishIdle;

		protected PhantomSprite pSprBlueFish;
		protected PhantomSprite pSprBlueFishIdle;
		protected PhantomSprite pSprGoldFish;
		protected PhantomSprite pSprGoldFishIdle;
		protected PhantomSprite pSprGreenFish;
		protected PhantomSprite pSprGreenFishIdle;
		protected PhantomSprite pSprPurpleFish;
		protected PhantomSprite pSprPurpleFishIdle;
		protected PhantomSprite pSprKissHeart;
		protected PhantomSprite pSprFishFeatureTallyScreen;
		protected PhantomSprite pSprSecondScreenBackground;
		protected PhantomSprite pSprRedFishFont;
		protected PhantomSprite pSprRedTimer;
		protected PhantomSprite[] pSprRedFish;
		protected PhantomSprite[] pSprRedFishAwardFont;
		protected PhantomSprite[] pSprRedFishAwardFontGray;
		protected PhantomSprite[] pSprRedFishBubblePop;
		protected PhantomSprite[] pSprRedFishButtonImage;
		protected PhantomButton[] pButton_RedFishButton;
		protected PhantomButtonPalette pPalette_RedFishGame;

		protected PhantomSample pSampleFishKiss;
		protected PhantomSample pSampleFishBangup;
		protected PhantomSample pSampleFishBangupEnd;

		#endregion

		#region Fields: purple fish

		protected int m_iPurpleBonusSubGameState;
		protected int iPurpleWin;
		protected int[] iRandomizerIndex;
		protected float[] fPurpleNumYScaleTime;

		protected PhantomPoint pPoint_PurpleFishLanding;
		protected PhantomPoint pPoint_PurpleFishNumStart;
		protected PhantomPoint pPoint_PurpleFishOffScreen;
		protected PhantomPoint pPoint_PurpleFishSecondPoint;
		protected PhantomPoint pPoint_PurpleFishTally;
		protected PhantomPoint[] pPoint_NumEnd;

		protected PhantomTileMap pTilemap_PurpleCreditsTally;
		protected PhantomTileMap pTilemap_PurpleFishEnters;
		protected PhantomTileMap pTilemap_PurpleFishNumberBlow;
		protected PhantomTileMap pTilemap_PurpleFishTallyLoop;
		protected PhantomTileMap pTilemap_PurpleFishToTally;
		protected AnimatingTileMap pAnimTileMap_PurplefishTallyLoop;

		protected PhantomSprite pSpr_PurpleCreditsAnim;
		protected PhantomSprite pSpr_PurpleFishEnters;
		protected PhantomSprite pSpr_PurpleFishNumberBlow;
		protected PhantomSprite pSpr_PurpleFishTallyLoop;
		protected PhantomSprite pSpr_PurpleFishToTally;
		protected PhantomSprite pSpr_PurpleMultipliesLineBet;
		protected PhantomSprite pSpr_PurpleTallyText;
		protected PhantomSprite[] pSpr_PurpleFishNum;
		protected PhantomSprite[] pSpr_PurpleFishDummyNumber;

		protected PhantomSample pSample_PurpleFishIntro;
		protected PhantomSample pSample_PurpleFishMusic;
		protected PhantomSample pSample_PurpleFishCreditAwards;
		protected PhantomSample[] pSample_PurpleFishBubbleAppear;

		#endregion

		#region Fields: fish food

		protected int[] iNumberOfPrizesPicked;
		protected PhantomParticleSystem psFishFoodParticle;
		protected CreditAccumulator pCredAccPickemWinnings;

		protected PhantomTexture pTextureCharacterHighlighter;
		protected PhantomTexture pTextureFishFoodIcon;
		protected PhantomTexture pTextureFishFoodShadow;
		protected PhantomTexture pTexturePickATurtle;
		protected PhantomTexture pTextureTurtleGray;
		protected PhantomTexture[] pTextureFishFoodMeters;
		protected PhantomTexture[] pTextureUnpickedFoods;
		protected PhantomTileMap pTileMap_FishFoodBonusTriggerAnims;
		protected PhantomTileMap[,] pTilemapCharacters;
		protected PhantomTileMap[] pTilemapPickemAnims;
		protected PhantomTileMap[] pTilemapTurtle;
		protected AnimatingTileMap[,] pAnimCharacters;
		protected AnimatingTileMap[] pAnimTurtles;

		protected PhantomSprite pSprFFSoundDummy;
		protected PhantomSprite pSprFishFoodBackground;
		protected PhantomSprite pSprFishFoodParticle;
		protected PhantomSprite pSprPickATurtle;
		protected PhantomSprite[] pSprBonusTriggerAnimations;
		protected PhantomSprite[] pSprCharacters;
		protected PhantomSprite[,] pSprPickedPrizeHighlights;
		protected PhantomSprite[] pSprPickemAnimations;
		protected PhantomSprite[] pSprCharacterHighlighter;
		protected PhantomSprite[,] pSpr1xOr2x;
		protected PhantomSprite[] pSprFishPrizeTexts;
		protected PhantomSprite[] pSprFishFoodMeters;
		protected PhantomSprite[] pSprMeterTexts;
		protected PhantomSprite[] pSprPickemTurtles;
		protected PhantomSprite[] pSprPickemSpinTurtles;
		protected PhantomSprite[] pSprGrayTurtles;
		protected PhantomSprite[] pSprTurtlePrizeTexts;
		protected PhantomButton[] pButtonsFishFoodPicks;
		protected PhantomButton[] pButtonsTurtlePicks;
		protected PhantomArrayList<PhantomSprite> pListSprUnpickedPrizeHighlights;
		protected PhantomArrayList<PhantomSprite> pListSprUnpickedFishFoods;
		protected PhantomArrayList<PhantomSprite> pListSprCheat;

		protected PhantomSample pSamplePickATurtle;
		protected PhantomSample pSampleFishFoodMusic;
		protected PhantomSample pSampleTurtleSpin;
		protected PhantomSample pSampleTurtleAward;
		protected PhantomSample pSampleFishFoodExplosion;
		protected PhantomSample pSampleFishFoodIntro;
		protected PhantomSample pSampleffBlueFishTally;
		protected PhantomSample pSampleTurtleTally;
		protected PhantomSample pSampleFishFoodPick;
		protected PhantomSample pSampleTurtlePooper;
		protected PhantomSample pSampleFishFoodBangup;
		protected PhantomSample pSampleFishFoodStinger;
		protected PhantomSample[] pSampleFFGreenFishTally;
		protected PhantomSample[] pSampleFFGoldFishTally;
		protected PhantomSample[] pSampleFFRedFishTally;
		protected PhantomSample[] pSampleFFPurpleFishTally;
		protected PhantomSample[] pSampleFishFoodTrigs;

		#endregion

		#region Life cycle

		public override void Awake()
		{
			base.Awake();

			// Custom classic cabinet: SetCustomGameSettings (run by the controller's Start) lays
			// out the reels and fills 25 payline shapes, so both are set before it.
			m_eSlotType = SlotTypes.OBDEREL_CLASSIC_GENERIC;
			m_iNumberOfReels = 5;
			m_iNumberOfPaylines = 25;
		}

		public override string GetSlotName()
		{
			return "Goldfish";
		}

		/// <summary>
		/// Sizes every array the other parts fill while the assets load.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			animatingSymbolCount = GOLDFISH_SYMBOL_COUNT;
			// Help01 to Help11.
			m_iNumberOfPaycharts = 11;
			m_iNumberOfPaylines = 25;
			m_iPaylinesBetCount = 25;
			m_iLinesPerBet = 1;

			// Base game
			tileMapSymbols = new PhantomTileMap[GOLDFISH_SYMBOL_COUNT];
			tileMapSymbolAnimations = new PhantomTileMap[5];
			pTextureInfoTexts = new PhantomTexture[4];
			pSprInfoTexts = new PhantomSprite[4];
			pSampleSpinMusic = new PhantomSample[8];
			pList_SharedBonusCoords = new PhantomArrayList<PhantomRect>();
			pListSavedWinningLines = new PhantomArrayList<WinningLineInfo>();
			pListFSSavedWinningLines = new PhantomArrayList<WinningLineInfo>();

			// Gold fish
			iGoldFish_StoredPrizeValues = new int[5];
			pSprite_GoldFish_MultiplierAwarded = new PhantomSprite[5];
			pSprite_GoldFish_MyFreeSpins = new PhantomSprite[5];
			pSprite_GoldFish_MyFreeSpinsGrey = new PhantomSprite[5];
			pSprite_GoldFish_Overlay = new PhantomSprite[5];
			pSprite_GoldFish_PopMyBubbles = new PhantomSprite[5];
			pButtons_Gold_Pickem = new PhantomButton[5];

			// Green fish: nine bubbles
			pSpr_GreenFishAwardFont = new PhantomSprite[9];
			pSpr_GreenFishAwardFontGray = new PhantomSprite[9];
			pSpr_GreenFishBubblePop = new PhantomSprite[9];
			pButton_GreenFishButton = new PhantomButton[9];

			// Red fish: three bubbles, the intro fish and the loop fish
			pTilemapRedFishIdle = new PhantomTileMap[2];
			pAnimRedFishIdle = new AnimatingTileMap[2];
			pSprRedFish = new PhantomSprite[2];
			pSprRedFishAwardFont = new PhantomSprite[3];
			pSprRedFishAwardFontGray = new PhantomSprite[3];
			pSprRedFishBubblePop = new PhantomSprite[3];
			pSprRedFishButtonImage = new PhantomSprite[3];
			pButton_RedFishButton = new PhantomButton[3];

			// Purple fish: three digits
			iRandomizerIndex = new int[3];
			fPurpleNumYScaleTime = new float[3];
			pPoint_NumEnd = new PhantomPoint[3];
			pSpr_PurpleFishNum = new PhantomSprite[3];
			pSpr_PurpleFishDummyNumber = new PhantomSprite[3];
			pSample_PurpleFishBubbleAppear = new PhantomSample[3];

			// Fish food: five fish and the turtle, 25 foods, three turtles
			iNumberOfPrizesPicked = new int[6];
			pTextureFishFoodMeters = new PhantomTexture[2];
			pTextureUnpickedFoods = new PhantomTexture[6];
			pTilemapCharacters = new PhantomTileMap[5, 2];
			pTilemapPickemAnims = new PhantomTileMap[7];
			pTilemapTurtle = new PhantomTileMap[4];
			pAnimCharacters = new AnimatingTileMap[5, 2];
			pAnimTurtles = new AnimatingTileMap[4];
			pSprBonusTriggerAnimations = new PhantomSprite[5];
			pSprCharacters = new PhantomSprite[6];
			pSprPickedPrizeHighlights = new PhantomSprite[6, 4];
			pSprPickemAnimations = new PhantomSprite[25];
			pSprCharacterHighlighter = new PhantomSprite[5];
			pSpr1xOr2x = new PhantomSprite[5, 2];
			pSprFishPrizeTexts = new PhantomSprite[5];
			pSprFishFoodMeters = new PhantomSprite[2];
			pSprMeterTexts = new PhantomSprite[2];
			pSprPickemTurtles = new PhantomSprite[3];
			pSprPickemSpinTurtles = new PhantomSprite[3];
			pSprGrayTurtles = new PhantomSprite[3];
			pSprTurtlePrizeTexts = new PhantomSprite[3];
			pButtonsFishFoodPicks = new PhantomButton[25];
			pButtonsTurtlePicks = new PhantomButton[3];
			pListSprUnpickedPrizeHighlights = new PhantomArrayList<PhantomSprite>();
			pListSprUnpickedFishFoods = new PhantomArrayList<PhantomSprite>();
			pListSprCheat = new PhantomArrayList<PhantomSprite>();
			pSampleFFGreenFishTally = new PhantomSample[4];
			pSampleFFGoldFishTally = new PhantomSample[4];
			pSampleFFRedFishTally = new PhantomSample[4];
			pSampleFFPurpleFishTally = new PhantomSample[4];
			pSampleFishFoodTrigs = new PhantomSample[3];
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();

			// The weight is the number of InitCoroutineQueue.Increment calls in InitAssetBundles:
			// 47 single loads, one per sheet of jsonFilenameArray (23 alpha sheets, 16 non-alpha
			// sheets and the font sheet), four tally loops and three bubble sounds. Change it with
			// that coroutine.
			InitCoroutineQueue.Add(InitAssetBundles(), 47 + (23 + 16 + 1) + 4 + 3);
		}

		/// <summary>
		/// Image index of each math symbol id: the strips of Goldfish96Percent use ids 0, 8 to 16
		/// and 42, which are the tile maps 0 to 10 (GoldFish, RedFish, PurpleFish, BlueFish,
		/// GreenFish, Turtle, Crab, Coral, Net, Plant, Scatter). Any other id shows GoldFish.
		/// </summary>
		public override void InitMathModel()
		{
			base.InitMathModel();

			if(mathModel == null)
			{
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "Goldfish: no math model set, the reels stay empty");
				return;
			}

			int[] symbolImageIndices = new int[248];
			symbolImageIndices[0] = GOLDFISH_SYMBOL_GOLDFISH;
			for(int i = 8; i <= 16; i++)
			{
				symbolImageIndices[i] = i - 7;
			}
			symbolImageIndices[42] = GOLDFISH_SYMBOL_SCATTER;

			mathModel.SetSymbolImageIndices(symbolImageIndices);
			mathModel.InitMathVars();
		}

		public override void InitSymbolPays()
		{
			base.InitSymbolPays();

			if(mathModel != null)
			{
				mathModel.InitSymbolPays(symbolPays);
			}
		}

		public override void InitReelProbs()
		{
			base.InitReelProbs();

			if(mathModel != null)
			{
				mathModel.InitReelProbs(slotReels);
			}
		}

		public override int GetWildSymbol()
		{
			return GOLDFISH_SYMBOL_GOLDFISH;
		}

		public override int GetScatterSymbol()
		{
			return GOLDFISH_SYMBOL_SCATTER;
		}

		public override int GetBonusSymbol()
		{
			return GOLDFISH_SYMBOL_SCATTER;
		}

		public override int GetLastSymbol()
		{
			return GOLDFISH_SYMBOL_SCATTER;
		}

		public override int GetSymbolCount()
		{
			return GOLDFISH_SYMBOL_COUNT;
		}

		/// <summary>
		/// The cheat overlays of the fish food picks are not in this project; only their
		/// list is made here.
		/// </summary>
		private void InitCheatGraphics()
		{
			if(pListSprCheat == null)
			{
				pListSprCheat = new PhantomArrayList<PhantomSprite>();
			}
		}

		#endregion

		#region Sounds

		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			switch(eSoundType)
			{
				case SoundTypes.REEL_STOP:
					return pSampleReelStop;
				case SoundTypes.LEVER_PULL:
					// One of the eight reel tracks, never the same twice in a row.
					if(pSampleSpinMusic != null && rworSpinMusic != null)
					{
						return pSampleSpinMusic[rworSpinMusic.GetNextIndex()];
					}
					return null;
				default:
					return base.GetSlotSoundFilename(eSoundType);
			}
		}

		public override bool DoesGamePlayWinningWildSounds()
		{
			return true;
		}

		public override PhantomSample GetWinningWildSoundFilename()
		{
			if(rworWinningWild == null)
			{
				return pSampleWild1;
			}
			switch(rworWinningWild.GetNextIndex())
			{
				case 1:
					return pSampleWild2;
				case 2:
					return pSampleWild3;
				default:
					return pSampleWild1;
			}
		}

		#endregion

		#region Bonus queue and dispatch

		public int GetFishFoodID()
		{
			return GOLDFISH_BONUS_FISHFOOD_PICKEM;
		}

		public int GetFishFoodScaleOutID()
		{
			return GOLDFISH_BONUS_FISHFOOD_TRANS_OUT_SCALE;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// The multiplier bubble of the gold fish free spins, once, before the first of them
			// pays.
			if(m_bDoingFreeSpins && bGoldFreeSpins && !bGoldMultiplierQueued)
			{
				bGoldMultiplierQueued = true;
				BonusInformation multiplier = new BonusInformation();
				multiplier.eTaskType = BonusRoundTasks.BONUS;
				multiplier.iUniqueID = GOLDFISH_BONUS_GOLD_MULTIPLIER;
				multiplier.fTimeToShowTriggered = 0.0f;
				multiplier.fTimeToTransitionOutOf = 0.0f;
				multiplier.m_bUsePayoutTaskQueue = false;
				multiplier.bNeedsToShowPaylineInfo = false;
				AddBonusToQueue(multiplier, theQueue);
			}
		}

		/// <summary>
		/// The exit round of the fish whose free spins just ended.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if(iCurrentFishBonusSet == CURRENT_FISH_GOLD)
			{
				AddGoldFishPostPayBonusRoundsToQueue(theQueue);
			}
			else if(iCurrentFishBonusSet == CURRENT_FISH_BLUE)
			{
				AddBlueFishPostPayBonusRoundsToQueue(theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			switch(GetCurrentBonusID())
			{
				case GOLDFISH_BONUS_FISH_FEATURE_TRIGGERED:
					InitSharedFishBonus();
					break;
				case GOLDFISH_BONUS_GOLD_INTRO:
					StartFishFreeSpinsSet(CURRENT_FISH_GOLD);
					InitGoldFishBonus();
					break;
				case GOLDFISH_BONUS_GOLD_PICK:
					iGF_PrizePick = -2;
					InitGoldFishBonus();
					break;
				case GOLDFISH_BONUS_GOLD_TALLY:
					InitGoldTransOut();
					break;
				case GOLDFISH_BONUS_GOLD_MULTIPLIER:
					InitGoldSpinMultiplier();
					break;
				case GOLDFISH_BONUS_RED:
					// This project's InitRedFishBonus is empty: the state machine of
					// UpdateRedFishBonus is started here, at the drop-in wait.
					m_eRedBonusState = RedFishBonusStates.DropInFish;
					mathModel.ShuffleRedFishPrizeValues();
					InitRedFishBonus();
					break;
				case GOLDFISH_BONUS_PURPLE:
					InitPurpleFishBonus();
					break;
				case GOLDFISH_BONUS_BLUE_INTRO:
					StartFishFreeSpinsSet(CURRENT_FISH_BLUE);
					InitBlueFishBonus();
					break;
				case GOLDFISH_BONUS_BLUE_TRANS_OUT:
					InitBlueFishBonus();
					break;
				case GOLDFISH_BONUS_GREEN_PICKEM:
					InitGreenFishBonus();
					break;
				default:
					// The fish food rounds are not in this project.
					CheckPayoutStatus();
					break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			// The shared timer the fish rounds wait on (banner, green fish states); no render
			// updates it.
			pSprTimer.Update();

			switch(GetCurrentBonusID())
			{
				case GOLDFISH_BONUS_FISH_FEATURE_TRIGGERED:
					UpdateSharedFishBonus();
					break;
				case GOLDFISH_BONUS_GOLD_INTRO:
				case GOLDFISH_BONUS_GOLD_PICK:
				case GOLDFISH_BONUS_GOLD_TALLY:
					UpdateGoldFishBonus();
					break;
				case GOLDFISH_BONUS_GOLD_MULTIPLIER:
					UpdateGoldSpinMultiplier();
					break;
				case GOLDFISH_BONUS_RED:
					UpdateRedFishBonus();
					break;
				case GOLDFISH_BONUS_PURPLE:
					UpdatePurpleFishBonus();
					break;
				case GOLDFISH_BONUS_BLUE_INTRO:
				case GOLDFISH_BONUS_BLUE_TRANS_OUT:
					UpdateBlueFishBonus();
					break;
				case GOLDFISH_BONUS_GREEN_PICKEM:
					UpdateGreenFishBonus();
					break;
			}
		}

		/// <summary>
		/// The reels stay under the bowl; the bowl, then the round's fish, go on top.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();

			RenderReelPlateLayer();
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSavedSymbolsLayer();
			RenderSymbolOverlayLayer();

			int iBonusID = GetCurrentBonusID();
			if(iBonusID == GOLDFISH_BONUS_GOLD_MULTIPLIER)
			{
				RenderFreeSpinReelPlate();
				RenderGoldFishMultiplierOverlay();
				return;
			}

			RenderSharedFishBonus();
			switch(iBonusID)
			{
				case GOLDFISH_BONUS_GOLD_INTRO:
				case GOLDFISH_BONUS_GOLD_PICK:
				case GOLDFISH_BONUS_GOLD_TALLY:
					RenderGoldFishBonus();
					break;
				case GOLDFISH_BONUS_RED:
					RenderRedFishBonus();
					break;
				case GOLDFISH_BONUS_PURPLE:
					RenderPurpleFishBonus();
					break;
				case GOLDFISH_BONUS_BLUE_INTRO:
				case GOLDFISH_BONUS_BLUE_TRANS_OUT:
					RenderBlueFishBonus();
					break;
				case GOLDFISH_BONUS_GREEN_PICKEM:
					RenderGreenFishBonus();
					break;
			}
		}

		/// <summary>
		/// The info text over the reels, and in free spins the super scatter header, the
		/// multiplier text and the gold fish multiplier overlay.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			if(pSprInfoTexts != null && iInfoTextSpriteTracker >= 0 && iInfoTextSpriteTracker < pSprInfoTexts.Length && pSprInfoTexts[iInfoTextSpriteTracker] != null)
			{
				pSprInfoTexts[iInfoTextSpriteTracker].Update();
				pSprInfoTexts[iInfoTextSpriteTracker].Draw();
			}
			if(pSprite_SuperScatterTop != null)
			{
				RenderFreeSpinReelPlate();
			}
			if(m_bDoingFreeSpins && bGoldFreeSpins)
			{
				RenderGoldFishMultiplierOverlay();
			}
		}

		/// <summary>
		/// A fish feature with free spins begins: the spins of the previous one are forgotten.
		/// </summary>
		private void StartFishFreeSpinsSet(int iFish)
		{
			iCurrentFishBonusSet = iFish;
			bGoldFreeSpins = false;
			bGoldGotConsolation = false;
			bGoldMultiplierQueued = false;
			iGoldFishMultiplier = 1;
			iGoldCurrentMultiplier = 1;
		}

		#endregion

		#region Fish food layout and picks

		// Fish food screen layout (not in this project): a sidebar of six rows on the left
		// (the five fish and the turtle), the 5 x 5 food grid on the right, meters under it.
		private const float FISHFOOD_SIDEBAR_X = 0.14f;
		private const float FISHFOOD_SIDEBAR_TOP = 0.14f;
		private const float FISHFOOD_SIDEBAR_STEP = 0.11f;
		private const float FISHFOOD_GRID_LEFT = 0.38f;
		private const float FISHFOOD_GRID_TOP = 0.16f;
		private const float FISHFOOD_GRID_STEP_X = 0.09f;
		private const float FISHFOOD_GRID_STEP_Y = 0.105f;

		private PhantomPoint GetFishFoodAvatarMidPos(int iRow)
		{
			return new PhantomPoint(FISHFOOD_SIDEBAR_X, FISHFOOD_SIDEBAR_TOP + iRow * FISHFOOD_SIDEBAR_STEP);
		}

		/// <summary>
		/// Slot iSlot (0 to 3) of the picked-food marks on row iRow, right of the fish.
		/// </summary>
		private PhantomPoint GetFishFoodSuccessfulPickIndicatorMidPos(int iRow, int iSlot)
		{
			PhantomPoint avatar = GetFishFoodAvatarMidPos(iRow);
			return new PhantomPoint(avatar.x + 0.07f + iSlot * 0.035f, avatar.y);
		}

		private PhantomPoint GetFishFoodPickemMidPos(int iFood)
		{
			int iColumn = iFood % 5;
			int iRow = iFood / 5;
			return new PhantomPoint(FISHFOOD_GRID_LEFT + iColumn * FISHFOOD_GRID_STEP_X, FISHFOOD_GRID_TOP + iRow * FISHFOOD_GRID_STEP_Y);
		}

		private PhantomPoint GetSideBarHighlighterMidPos(int iRow)
		{
			PhantomPoint avatar = GetFishFoodAvatarMidPos(iRow);
			return new PhantomPoint(avatar.x + 0.06f, avatar.y);
		}

		private PhantomPoint GetFishFoodPrizeTextMidPos(int iRow)
		{
			PhantomPoint avatar = GetFishFoodAvatarMidPos(iRow);
			return new PhantomPoint(avatar.x, avatar.y + 0.04f);
		}

		/// <summary>
		/// Meter 0 is the total bet, meter 1 the bonus won (see InitFishFoodBonusSprites).
		/// </summary>
		private PhantomPoint GetFishFoodMeterTextMidPos(int iMeter)
		{
			return iMeter == 0 ? new PhantomPoint(0.49609375f, 0.7465278f) : new PhantomPoint(0.6683594f, 0.74722224f);
		}

		private PhantomPoint GetTurtlePickemMidPos(int iTurtle)
		{
			return new PhantomPoint(0.38f + iTurtle * 0.19f, 0.43f);
		}

		private PhantomPoint GetTurtleSpinMidPos(int iTurtle)
		{
			return GetTurtlePickemMidPos(iTurtle);
		}

		private PhantomPoint GetTurtlePrizeTextMidPos(int iTurtle)
		{
			PhantomPoint turtle = GetTurtlePickemMidPos(iTurtle);
			return new PhantomPoint(turtle.x, turtle.y + 0.1f);
		}

		/// <summary>
		/// The fish food round is not in this project; its pick buttons are never enabled,
		/// and a pick that still arrives is ignored.
		/// </summary>
		private void HandleFishFoodPick(ButtonEvent e)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "Goldfish: fish food pick ignored (the round is not in this project)");
		}

		private void HandleTurtlePick(ButtonEvent e)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "Goldfish: turtle pick ignored (the round is not in this project)");
		}

		#endregion

		#region Purple fish

		/// <summary>
		/// The third digit comes in like the first two (start point, swirl point, middle slot),
		/// then the three digits settle into the slots of the places they show: the shuffled
		/// place iRandomizerIndex[i] of digit i is 0 for hundreds (left slot, pPoint_NumEnd[1]),
		/// 1 for tens (middle, pPoint_NumEnd[0]) and 2 for units (right, pPoint_NumEnd[2]).
		/// State 6 of UpdatePurpleFishBonus waits for digit 2's moves.
		/// </summary>
		void InitializeAndMoveThirdPurpleNum()
		{
			float fStart = PhantomUtil.PhantomGetTimeMS();

			fStart += 750;
			pSpr_PurpleFishNum[2].QueueMove(fStart, pPoint_PurpleFishNumStart, pPoint_PurpleFishSecondPoint, 500);
			pSpr_PurpleFishDummyNumber[2].QueueMove(fStart, pPoint_PurpleFishNumStart, pPoint_PurpleFishSecondPoint, 500);

			fStart += 550;
			PhantomPoint middle = new PhantomPoint(pPoint_NumEnd[0].x, pPoint_NumEnd[0].y + 0.04F);
			pSpr_PurpleFishNum[2].QueueMove(fStart, pPoint_PurpleFishSecondPoint, middle, 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.875f, 0.0f);
			pSpr_PurpleFishDummyNumber[2].QueueMove(fStart, pPoint_PurpleFishSecondPoint, middle, 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.875f, 0.0f);

			fStart += 1300;
			for(int i = 0; i < 3; i++)
			{
				// Digits 0 and 1 stand where the second digit's moves left them (those ended
				// before the number blow that starts this step); digit 2 at the middle slot.
				PhantomPoint from = (i == 2) ? middle : pSpr_PurpleFishDummyNumber[i].GetMidPosition();
				PhantomPoint to = GetPurpleNumSlot(iRandomizerIndex[i]);
				pSpr_PurpleFishDummyNumber[i].QueueMove(fStart, from, to, 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.75f, 0.0f);
				if(i > 0)
				{
					// Digit 0 follows its dummy every frame (UpdatePurpleFishBonus).
					pSpr_PurpleFishNum[i].QueueMove(fStart, (i == 2) ? middle : pSpr_PurpleFishNum[i].GetMidPosition(), to, 750, PhantomSpriteInterpolationCurveTypes.SWAPPED_EXPONENTIAL, 0.75f, 0.0f);
				}
			}
		}

		private PhantomPoint GetPurpleNumSlot(int iPlace)
		{
			switch(iPlace)
			{
				case 0:
					return pPoint_NumEnd[1];
				case 2:
					return pPoint_NumEnd[2];
				default:
					return pPoint_NumEnd[0];
			}
		}

		#endregion
	}
}
