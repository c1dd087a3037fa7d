using System.Text;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// The set-up and the shared state of Epic Monopoly that the other parts build on: the reel
	/// sets (the large base set, the free spins set and the three small multiplier sets, played
	/// together), the asset maps and the managers that swap the removable art with the paycharts
	/// and the around the board bonus behind a loading screen, the math, the wheel and chance card
	/// state, the sprites and the cheats.
	/// The title's math data ("EpicMonopoly96") is not in this project, so the game loads as a
	/// blank placeholder; the sprites whose art this project does not name are made blank.
	/// </summary>
	public partial class EpicMonopolySlotGame : HydraReelSlotGame
	{
		#region Constants

		public const int CONST_INT_NUMBER_OF_REELS = 5;
		/// <summary>
		/// The reel sets by their place on screen (the same ids as EpicMonopolyGameIDs).
		/// </summary>
		public const int CONST_INT_EP_LARGE = EpicMonopolyGameIDs.SET_BASEGAME;
		public const int CONST_INT_EP_FREE = EpicMonopolyGameIDs.SET_FREESPINS;
		public const int CONST_INT_EP_SMALL_TOP = EpicMonopolyGameIDs.SET_MULTIPLIER;
		public const int CONST_INT_EP_SMALL_MID = EpicMonopolyGameIDs.SET_MINIMULTIPLIER;
		public const int CONST_INT_EP_SMALL_BOT = EpicMonopolyGameIDs.SET_MINIPLIER;
		public const int CONST_INT_EP_SMALL_THE_FIRST_SMALL_SET = CONST_INT_EP_SMALL_TOP;
		public const int CONST_INT_EP_SMALL_THE_LAST_SMALL_SET = CONST_INT_EP_SMALL_BOT;

		protected const float CONST_FLOAT_ONE_SECOND = 1000.0f;
		protected const float CONST_FLOAT_REEL_STOP_DELAY = 150.0f;

		protected const int BASE_GAME_BASE_SET = CONST_INT_EP_LARGE;
		protected const int BASE_GAME_SUB_GAME1_ID = CONST_INT_EP_SMALL_TOP;
		protected const int BASE_GAME_SUB_GAME3_ID = CONST_INT_EP_SMALL_BOT;
		/// <summary>
		/// Reels number their visible rows from 1.
		/// </summary>
		protected const int BASE_GAME_FIRST_ROW_INDEX = 1;

		protected const int NUM_VISIBLE_ROWS = 3;
		protected const int NUM_WHEEL_STOPS = EpicMonopolyMathModel.NUM_WHEEL_STOPS;

		/// <summary>
		/// Wild (0) and the rows of the full reel wild (12 to 14) are copied from the large set to
		/// the small sets.
		/// </summary>
		protected const int SYMBOL_WILD = 0;
		protected const int SYMBOL_FULL_REEL_WILD_FIRST = 12;
		protected const int SYMBOL_FULL_REEL_WILD_LAST = 14;

		/// <summary>
		/// Managers behind the loading screen (iManagerLoading).
		/// </summary>
		protected const int MANAGER_REMOVABLES = 0;
		protected const int MANAGER_PAYCHARTS = 1;

		#endregion

		#region Assets and loading

		protected EpicMonopolyRemovablesAssetMap assetMap_EpicMonopolyRemovables;
		protected EpicMonopolyAroundTheBoardAssetMap assetMap_EpicMonopolyAroundTheBoard;
		protected AssetMapManager assetManagerRemovables;
		protected AssetMapManager assetManagerPaycharts;
		protected AssetMapManager assetManagerAroundTheBoard;

		protected bool bRenderLoadingScreen;
		protected bool bPaychartsCanRender;
		/// <summary>
		/// The manager the loading screen waits for has loaded its maps.
		/// </summary>
		protected bool bLoadedManager;
		protected int iManagerLoading;
		protected float fTimeToEndLoading;
		protected PhantomRect pRect_Clipper;

		protected EpicMonopolyBoardController boardController;
		protected int iNumberOfAroundTheBoardRolls;

		#endregion

		#region Reels

		protected int iNumberOfRows;
		protected int iNumberOfBonusSymbolsLanded;
		protected bool bDoingSetAnticipation;
		protected bool[] bHasTriggeredBonus = new bool[EpicMonopolyGameIDs.SET_COUNT];
		protected int[] m_nBonusTriggerSoundsPlayedForSet = new int[EpicMonopolyGameIDs.SET_COUNT];
		protected HydraSymbol[] pSymbols = new HydraSymbol[EpicMonopolyAssetMap.NUM_SYMBOLS];
		/// <summary>
		/// [set][reel][row]: the symbols each set landed on before the transfers.
		/// </summary>
		protected HydraSymbol[][][] iResultingSpinSymbols;

		#endregion

		#region Wheel and chance cards

		protected int iSubstateID;
		protected int iWheelMultiplier = 1;
		/// <summary>
		/// Stop and prize of each wheel spin of the chain (credits when positive, otherwise a
		/// HydraWheelResults code).
		/// </summary>
		protected int[] iWheelIndices = new int[NUM_WHEEL_STOPS];
		protected long[] iWheelPrizes = new long[NUM_WHEEL_STOPS];
		protected bool bChosenRotation;
		protected float fFinalRotation;
		protected float fRotationVelocity;
		protected float fStoredSpinTime;
		protected float fStoredDistance;
		protected float fLastThirtyDegrees;
		protected float fGameDeltaTime;
		protected float fLastFrameTime;
		/// <summary>
		/// Where the flasher sits over each of the twelve wheel stops, from the wheel's centre.
		/// </summary>
		protected PhantomPoint[] pPoint_FlasherOffset = new PhantomPoint[NUM_WHEEL_STOPS];

		protected int iEpicChanceSubstate;
		protected int iEpicChanceBonusPrize;
		protected int iEpicChanceBonusMultiplier = 1;
		protected int iEpicChanceCurrentWinningPrize = -1;
		protected PhantomArrayList<int> pList_EpicChancePrizes = new PhantomArrayList<int>();
		protected HydraPhantomButtonPalette pPalette_EpicChanceButtons;
		protected ButtonEvent be_EpicChanceWinningCard;
		protected int iStoredFreeSpins;
		protected bool bSampleIntroPlaying;

		#endregion

		#region Sprites

		protected PhantomPoint pPoint_WorldMid = new PhantomPoint(0.5f, 0.5f);
		protected PhantomPoint pPoint_CoinSprayMain = new PhantomPoint(0.5f, 0.5f);
		protected PhantomPoint pPoint_CoinSprayFree = new PhantomPoint(0.5f, 0.5f);
		protected HydraInfotext pInfoText_Base;

		protected PhantomSprite pSprite_Logo = new PhantomSprite();
		protected PhantomSprite[] pSprites_ReelFrame = new PhantomSprite[EpicMonopolyGameIDs.SET_COUNT];
		protected PhantomSprite[] pSprites_TwentyLines = new PhantomSprite[EpicMonopolyGameIDs.SET_COUNT];
		protected PhantomSprite pSprite_FakePlate = new PhantomSprite();
		protected PhantomSprite pSprite_FakePlateOnEverything = new PhantomSprite();
		protected PhantomSprite pSprite_IntroMusicController = new PhantomSprite();

		protected PhantomSprite pSprite_WheelBorder = new PhantomSprite();
		protected PhantomSprite pSprite_WheelBanner = new PhantomSprite();
		protected PhantomSprite pSprite_WheelPointer = new PhantomSprite();
		protected PhantomSprite pSprite_WheelRotator = new PhantomSprite();
		protected PhantomSprite pSprite_WheelFlasher = new PhantomSprite();
		protected PhantomSprite pSprite_WheelTopReplacement = new PhantomSprite();
		protected PhantomSprite pSprite_WheelBotReplacement = new PhantomSprite();

		protected PhantomSprite pSprite_EpicChanceBackground = new PhantomSprite();
		protected PhantomSprite pSprite_EpicChanceCardsIntro = new PhantomSprite();
		protected PhantomSprite pSprite_EpicChancePickACard = new PhantomSprite();
		protected PhantomSprite pSprite_EpicChancePickACardADD = new PhantomSprite();
		protected PhantomSprite pSprite_EpicChanceDummyTimer = new PhantomSprite();
		protected PhantomSprite[] pSprites_EpicChanceCardPrizes = new PhantomSprite[EpicMonopolyConstants.NUM_EPIC_CHANCE_BUTTON];
		protected PhantomSprite[] pSprites_EpicChanceCardsFont = new PhantomSprite[EpicMonopolyConstants.NUM_EPIC_CHANCE_BUTTON];
		protected PhantomSprite[] pSprites_EpicChanceWinningCard = new PhantomSprite[EpicMonopolyConstants.NUM_EPIC_CHANCE_BUTTON];
		protected PhantomSprite[] pSprites_EpicChanceLosingCard = new PhantomSprite[EpicMonopolyConstants.NUM_EPIC_CHANCE_BUTTON];
		protected PhantomSprite[] pSprites_EpicChanceDisplayingCard = new PhantomSprite[EpicMonopolyConstants.NUM_EPIC_CHANCE_BUTTON];

		protected PhantomSprite pSprite_FreeSpinsIntro = new PhantomSprite();
		protected PhantomSprite pSprite_Retrigger = new PhantomSprite();
		protected PhantomSprite pSprite_FontForRetrigger = new PhantomSprite();
		protected PhantomSprite pSprite_Tally = new PhantomSprite();
		protected PhantomSprite pSprite_TallyFont = new PhantomSprite();
		protected PhantomSprite pSprite_FSMultiplierText = new PhantomSprite();
		protected PhantomSprite pSprite_FSMultiplierFont = new PhantomSprite();

		protected PhantomSprite pSprite_LoaderBKG = new PhantomSprite();
		protected PhantomSprite pSprite_LoadingTop = new PhantomSprite();
		protected PhantomSprite pSprite_LoadingBot = new PhantomSprite();

		/// <summary>
		/// Epic Wild Reels: [set][reel] the full reel wild and its lightning.
		/// </summary>
		protected PhantomSprite pSprite_ElectricityBonus_StartToMiddleLoop = new PhantomSprite();
		protected PhantomSprite pSprite_ElectricityBonus_MiddleToFull = new PhantomSprite();
		protected PhantomSprite pSprite_ElectricityBonus_Exit = new PhantomSprite();
		protected PhantomSprite pSprite_ElectricityBonus_Dummy = new PhantomSprite();
		protected PhantomSprite[][] pSprites_ElectricityBonus_FullReelWilds;
		protected PhantomSprite[][] pSprites_ElectricityBonus_FullReelLightning;

		/// <summary>
		/// Bonus symbol landings: [reel][row] on the large and free spins sets, [reel][row][set] on
		/// the small sets.
		/// </summary>
		protected PhantomSprite[][] pSprites_BonusLargeTrigger;
		protected PhantomSprite[][] pSprites_FreeSpinsBonusTrigger;
		protected PhantomSprite[][][] pSprites_BonusSmallTrigger;

		#endregion

		#region Cheats

		protected bool bCheatEpicWheel;
		/// <summary>
		/// Testing: the wheel never starts.
		/// </summary>
		public bool bTestNoWheel;
		protected int iCheatLeftDice = 1;
		protected int iCheatRightDice = 1;
		protected int iCheatLeftDiceID;
		protected int iCheatRightDiceID;
		protected int iCheatShowCurrentATBPrizeListID;
		protected int iCheatShowCurrentEpicChancePrizeListID;

		#endregion

		public override string GetSlotName()
		{
			return "Epic Monopoly";
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			iNumberOfReels = CONST_INT_NUMBER_OF_REELS;
			iNumberOfRows = NUM_VISIBLE_ROWS;
			fBaseReelStopTime = 500.0f;
			iWheelMultiplier = 1;
			iEpicChanceBonusMultiplier = 1;

			iNumberOfBonusSymbolsLandedOnSet = new int[EpicMonopolyGameIDs.SET_COUNT];
			iMultiplierToUse = new int[EpicMonopolyGameIDs.SET_COUNT];
			bDoingAnticipationOnSet = new bool[EpicMonopolyGameIDs.SET_COUNT];
			bHasStartedStopping = new bool[EpicMonopolyGameIDs.SET_COUNT];
			dummyReelSets = new HydraReelSet[EpicMonopolyGameIDs.SET_COUNT];
			for (int i = 0; i < iMultiplierToUse.Length; i++)
			{
				iMultiplierToUse[i] = 1;
			}

			bIsTransferrableSymbol = new bool[CONST_INT_NUMBER_OF_REELS][];
			for (int i = 0; i < bIsTransferrableSymbol.Length; i++)
			{
				bIsTransferrableSymbol[i] = new bool[NUM_VISIBLE_ROWS + BASE_GAME_FIRST_ROW_INDEX];
			}
		}

		#region Asset maps and loading screen

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_EpicMonopoly = new EpicMonopolyAssetMap(atlas);
			assetMapManager.Add(assetMap_EpicMonopoly);

			// The removable art loads with the game; the paycharts and the board load later in
			// place of it, each through its own manager. A map reports to one manager only, so the
			// removable art joins its own manager once the game has loaded (OnAllAssetMapsLoaded).
			assetMap_EpicMonopolyRemovables = new EpicMonopolyRemovablesAssetMap(atlas);
			assetMapManager.Add(assetMap_EpicMonopolyRemovables);

			assetManagerRemovables = new AssetMapManager(OnManagerLoaded);

			assetManagerPaycharts = new AssetMapManager(OnManagerLoaded);

			assetMap_EpicMonopolyAroundTheBoard = new EpicMonopolyAroundTheBoardAssetMap(atlas);
			assetManagerAroundTheBoard = new AssetMapManager(OnManagerLoaded);
			assetManagerAroundTheBoard.Add(assetMap_EpicMonopolyAroundTheBoard);
		}

		protected override void OnAllAssetMapsLoaded()
		{
			if (!bAssetsInitialized)
			{
				assetManagerRemovables.Add(assetMap_EpicMonopolyRemovables);
			}
			base.OnAllAssetMapsLoaded();
		}

		private void OnManagerLoaded()
		{
			bLoadedManager = true;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			mathModel = new EpicMonopolyMathModel();
			mathModel.SetMathLoader(assetMap_EpicMonopoly.ml_EpicMonopoly);
			mathModel.InitMathVars();

			boardController = new EpicMonopolyBoardController(assetMap_EpicMonopolyAroundTheBoard, GetBoardBetPerLine, EndBoardBonus, bInstaSpinsEnabled);
			boardController.SendMathModel(mathModel as EpicMonopolyMathModel);
		}

		private long GetBoardBetPerLine()
		{
			return m_iBetPerLine;
		}

		/// <summary>
		/// Once the manager has loaded and the loading screen has shown its least time, the
		/// screen goes and what was loaded takes over: the base game, the paycharts or the board.
		/// </summary>
		private void UpdateWaitForLoadingScreen()
		{
			if (PhantomUtil.PhantomGetTimeMS() < fTimeToEndLoading)
			{
				return;
			}

			bRenderLoadingScreen = false;

			switch (iManagerLoading)
			{
				case MANAGER_PAYCHARTS:
					bPaychartsCanRender = true;
					break;
				case EpicMonopolyManagerIDs.BOARD_MANAGER:
					AllAroundTheBoardLoaded();
					break;
			}
		}

		/// <summary>
		/// The board's art is in: the board bonus starts with the rolls it was sent.
		/// </summary>
		private void AllAroundTheBoardLoaded()
		{
			bRenderLoadingScreen = false;
			boardController.StartBoardBonus();
		}

		#endregion

		#region Symbols and reel sets

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			pPaylineConfigData = assetMap_EpicMonopoly.pPaylines;
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			PhantomRect pRect = GetRectForReel(CONST_INT_EP_LARGE, 0);
			float fSymbolHeight = pRect.h / NUM_VISIBLE_ROWS;

			for (int i = 0; i < pSymbols.Length; i++)
			{
				pSymbols[i] = new HydraSymbol(i, assetMap_EpicMonopoly.pAnims_Symbols[i], pRect.w, fSymbolHeight);
				pSymbols[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}

			pSymbols[SYMBOL_WILD].SetWildBehavior(true, true);
			for (int i = SYMBOL_FULL_REEL_WILD_FIRST; i <= SYMBOL_FULL_REEL_WILD_LAST; i++)
			{
				pSymbols[i].SetWildBehavior(true, true);
			}
			pSymbols[EpicMonopolyGameIDs.SYMBOL_BONUS_TRIGGER].SetIsBonusSymbol(true);
			pSymbols[EpicMonopolyGameIDs.SYMBOL_BONUS_TRIGGER].SetIsScatterSymbol(true);
		}

		/// <summary>
		/// Every set is built twice (DoubleInitReelSet): the copy left out of the list is the
		/// dummy set the transfers are worked out on.
		/// </summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();

			EpicMonopolyMathModel pMath = mathModel as EpicMonopolyMathModel;

			for (int i = 0; i < EpicMonopolyGameIDs.SET_COUNT; i++)
			{
				dummyReelSets[i] = DoubleInitReelSet(i, m_iBetPerLine, pSymbols, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), pMath.GetReelProbsForSet(i));
			}
		}

		/// <summary>
		/// Symbols the large set passes on to the small sets.
		/// </summary>
		protected bool IsTransferrableSymbol(int iSymbolIndex)
		{
			return iSymbolIndex == SYMBOL_WILD || (iSymbolIndex >= SYMBOL_FULL_REEL_WILD_FIRST && iSymbolIndex <= SYMBOL_FULL_REEL_WILD_LAST);
		}

		#endregion

		#region Sprites

		/// <summary>
		/// The sprites of the base layer: the black box of the base game, the feature and landing
		/// sprites over the symbols, the chance card buttons' palette and the timers. This
		/// project names no art for the feature and landing sprites, so they are made blank at
		/// the places they show.
		/// </summary>
		private void InitBasePhantomSprites()
		{
			base.InitPhantomSprites();

			int iSet;
			int iReel;
			int iRow;
			int iRows = NUM_VISIBLE_ROWS + BASE_GAME_FIRST_ROW_INDEX;

			pPoint_WorldMid = assetMap_EpicMonopoly.coords_EpicMonopoly.GetMidPoint(0);
			pPoint_CoinSprayMain = GetRectForAllReels(CONST_INT_EP_LARGE).Center();
			pPoint_CoinSprayFree = GetRectForAllReels(CONST_INT_EP_FREE).Center();

			pPalette_EpicChanceButtons = new HydraPhantomButtonPalette();
			pPalette_EpicChanceButtons.SetActive(false);

			pSprite_SoundTimer = new PhantomSprite();
			pSprite_DummyTimer = new PhantomSprite();
			pSprite_TransferMultipliersOverlay = new PhantomSprite();
			pSprite_MrMonopolyMoneyAnims = new PhantomSprite();
			pSprite_MrMonopolyMoneyAnimsNoMultiplier = new PhantomSprite();

			pSprites_FullReelAnticipation = CreateBlankSprites(EpicMonopolyGameIDs.SET_COUNT);
			pSprites_ReelFrameBlackBox = CreateBlankSprites(CONST_INT_NUMBER_OF_REELS);
			pSprites_WinboxLarge = CreateBlankSprites(CONST_INT_NUMBER_OF_REELS);
			pSprites_MultipliersForFeature = CreateBlankSprites(EpicMonopolyGameIDs.SET_COUNT);

			pSprites_MonopolyMoneyMultiplier = new PhantomSprite[EpicMonopolyGameIDs.SET_COUNT][];
			pSprites_MonopolyMoneyMultiplierNoMultiplier = new PhantomSprite[EpicMonopolyGameIDs.SET_COUNT][];
			pSprites_ElectricityBonus_FullReelWilds = new PhantomSprite[EpicMonopolyGameIDs.SET_COUNT][];
			pSprites_ElectricityBonus_FullReelLightning = new PhantomSprite[EpicMonopolyGameIDs.SET_COUNT][];
			pSprites_TransferSymbols = new PhantomSprite[EpicMonopolyGameIDs.SET_COUNT][][];
			for (iSet = 0; iSet < EpicMonopolyGameIDs.SET_COUNT; iSet++)
			{
				pSprites_MonopolyMoneyMultiplier[iSet] = CreateBlankSprites(4);
				pSprites_MonopolyMoneyMultiplierNoMultiplier[iSet] = CreateBlankSprites(4);
				pSprites_ElectricityBonus_FullReelWilds[iSet] = CreateBlankSprites(CONST_INT_NUMBER_OF_REELS);
				pSprites_ElectricityBonus_FullReelLightning[iSet] = CreateBlankSprites(CONST_INT_NUMBER_OF_REELS);
				pSprites_TransferSymbols[iSet] = new PhantomSprite[CONST_INT_NUMBER_OF_REELS][];
				for (iReel = 0; iReel < CONST_INT_NUMBER_OF_REELS; iReel++)
				{
					pSprites_TransferSymbols[iSet][iReel] = CreateBlankSprites(iRows);
					pSprites_ElectricityBonus_FullReelWilds[iSet][iReel].SetMidPosition(GetRectForReel(iSet, iReel).Center());
					pSprites_ElectricityBonus_FullReelLightning[iSet][iReel].SetMidPosition(GetRectForReel(iSet, iReel).Center());
				}
			}

			pSprites_WinboxSmall = new PhantomSprite[CONST_INT_NUMBER_OF_REELS][];
			pSprites_BonusLargeTrigger = new PhantomSprite[CONST_INT_NUMBER_OF_REELS][];
			pSprites_FreeSpinsBonusTrigger = new PhantomSprite[CONST_INT_NUMBER_OF_REELS][];
			pSprites_WildLargeTrigger = new PhantomSprite[CONST_INT_NUMBER_OF_REELS][];
			pSprites_FreeSpinsWildTrigger = new PhantomSprite[CONST_INT_NUMBER_OF_REELS][];
			pSprites_AnticipationBonusLarge = new PhantomSprite[CONST_INT_NUMBER_OF_REELS][];
			pSprites_AnticipationBonusFS = new PhantomSprite[CONST_INT_NUMBER_OF_REELS][];
			pSprites_BonusSmallTrigger = new PhantomSprite[CONST_INT_NUMBER_OF_REELS][][];
			pSprites_WildSmallTrigger = new PhantomSprite[CONST_INT_NUMBER_OF_REELS][][];
			pSprites_AnticipationBonusSmall = new PhantomSprite[CONST_INT_NUMBER_OF_REELS][][];
			for (iReel = 0; iReel < CONST_INT_NUMBER_OF_REELS; iReel++)
			{
				pSprites_WinboxSmall[iReel] = CreateBlankSprites(EpicMonopolyGameIDs.SET_COUNT);
				pSprites_BonusLargeTrigger[iReel] = CreateBlankSprites(iRows);
				pSprites_FreeSpinsBonusTrigger[iReel] = CreateBlankSprites(iRows);
				pSprites_WildLargeTrigger[iReel] = CreateBlankSprites(iRows);
				pSprites_FreeSpinsWildTrigger[iReel] = CreateBlankSprites(iRows);
				pSprites_AnticipationBonusLarge[iReel] = CreateBlankSprites(iRows);
				pSprites_AnticipationBonusFS[iReel] = CreateBlankSprites(iRows);
				pSprites_BonusSmallTrigger[iReel] = new PhantomSprite[iRows][];
				pSprites_WildSmallTrigger[iReel] = new PhantomSprite[iRows][];
				pSprites_AnticipationBonusSmall[iReel] = new PhantomSprite[iRows][];
				for (iRow = 0; iRow < iRows; iRow++)
				{
					pSprites_BonusSmallTrigger[iReel][iRow] = CreateBlankSprites(EpicMonopolyGameIDs.SET_COUNT);
					pSprites_WildSmallTrigger[iReel][iRow] = CreateBlankSprites(EpicMonopolyGameIDs.SET_COUNT);
					pSprites_AnticipationBonusSmall[iReel][iRow] = CreateBlankSprites(EpicMonopolyGameIDs.SET_COUNT);
				}
			}

			// The flasher sits over the stop it lights: twelve 30 degree stops round the wheel
			// centre, at two thirds of the wheel's radius.
			PhantomRect pWheelRect = assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(49);
			float fRadius = pWheelRect.h / 3.0f;
			for (int i = 0; i < pPoint_FlasherOffset.Length; i++)
			{
				float fAngle = (i * 30.0f + 15.0f) * Mathf.Deg2Rad;
				pPoint_FlasherOffset[i] = new PhantomPoint(Mathf.Sin(fAngle) * fRadius * pWheelRect.h / Mathf.Max(pWheelRect.w, 0.0001f), -Mathf.Cos(fAngle) * fRadius);
			}
		}

		private static PhantomSprite[] CreateBlankSprites(int iCount)
		{
			PhantomSprite[] pSprites = new PhantomSprite[iCount];
			for (int i = 0; i < iCount; i++)
			{
				pSprites[i] = new PhantomSprite();
				pSprites[i].SetFadeLevel(0.0f);
			}
			return pSprites;
		}

		public override void InitInfotexts()
		{
			base.InitInfotexts();

			pInfoText_Base = new HydraInfotext(HydraInfotext.UPDATE_STYLE_NONE, 1);
		}

		#endregion

		#region Cheats

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			pCheatWindow.AddCustomCheat("Epic Wheel At Mouse", HandleToggleCheatEpicWheel, true);
			pCheatWindow.AddCustomCheat("No Mid Spin Bonuses", HandleToggleCheatNoMidSpinBonuses, true);
			pCheatWindow.AddCustomCheat("Epic Wild Reels", HandleToggleCheatEpicWildReels, true);
			pCheatWindow.AddCustomCheat("Epic Monopoly Money", HandleToggleCheatEpicMonopolyMoney, true);

			pCheatWindow.AddCustomCheat("Left Dice: " + iCheatLeftDice.ToString(), ChangeDiceRollLeft, false);
			iCheatLeftDiceID = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.AddCustomCheat("Right Dice: " + iCheatRightDice.ToString(), ChangeDiceRollRight, false);
			iCheatRightDiceID = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.AddCustomCheat("Submit Dice", HandleSubmitDice, false);

			pCheatWindow.AddCustomCheat(string.Empty, HandleRefreshPrizeLists, false);
			iCheatShowCurrentATBPrizeListID = pCheatWindow.GetLastCustomButtonIndex();
			pCheatWindow.AddCustomCheat(string.Empty, HandleRefreshPrizeLists, false);
			iCheatShowCurrentEpicChancePrizeListID = pCheatWindow.GetLastCustomButtonIndex();
		}

		private void HandleToggleCheatEpicWheel(ButtonEvent e)
		{
			bCheatEpicWheel = !bCheatEpicWheel;
		}

		private void HandleToggleCheatNoMidSpinBonuses(ButtonEvent e)
		{
			bCheatNoMidSpinBonuses = !bCheatNoMidSpinBonuses;
		}

		private void HandleToggleCheatEpicWildReels(ButtonEvent e)
		{
			bCheatEpicWildReels = !bCheatEpicWildReels;
		}

		private void HandleToggleCheatEpicMonopolyMoney(ButtonEvent e)
		{
			bCheatEpicMonopolyMoney = !bCheatEpicMonopolyMoney;
		}

		private void HandleRefreshPrizeLists(ButtonEvent e)
		{
			pCheatWindow.SetCheatText(iCheatShowCurrentATBPrizeListID, boardController.GetCheatCurrentPrizeListString());
			pCheatWindow.SetCheatText(iCheatShowCurrentEpicChancePrizeListID, GetCheatCurrentEpicChancePrizeListString());
		}

		/// <summary>
		/// The chance card prizes still to be revealed, in order.
		/// </summary>
		private string GetCheatCurrentEpicChancePrizeListString()
		{
			StringBuilder pText = new StringBuilder("Chance:");
			for (int i = 0; i < pList_EpicChancePrizes.Size(); i++)
			{
				pText.Append(' ');
				pText.Append(pList_EpicChancePrizes.At(i));
			}
			return pText.ToString();
		}

		#endregion
	}
}
