/*
 * Holds part of the Battleship Colossal Reels slot game class: the asset map, and the fields for
 * the free spins and battle board pick bonus state that the class's other parts read and write.
 * The three set-up overrides build the game's pieces from one asset map. InitializeAssetMaps
 * creates pAssetMap_BCR from the atlas and registers it with the asset map manager.
 * InitCelebrations and InitMathModel both read pAssetMap_BCR, so they need InitializeAssetMaps to
 * have run first, or they dereference a null field. GetSlotName gives the fixed display name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.BattleshipColossalReels {
	public partial class BattleshipColossalReelsSlotGame : HydraColossalSlotGameHD {
		//================================================================
		// Atlas
		//================================================================
		public BattleshipColossalReelsAssetMap pAssetMap_BCR;
	
		//================================================================
		// Machine State
		//================================================================
	
		private Dictionary<int, System.Action<float>> bonusEnterFuncs;
		/// <summary>
		/// The three handler tables share an int key; enter and exit handlers take a float
		/// argument, while update handlers take none.
		/// </summary>
		private Dictionary<int, System.Action> bonusUpdateFuncs;
		private Dictionary<int, System.Action<float>> bonusExitFuncs;
	
		/// <summary>
		/// Starts at 0 on every new instance, before any bonus handler has run.
		/// </summary>
		private int nCurrentSubstate = 0;
		/// <summary>
		/// Sprites held only as timers or sound carriers rather than visible art, going by their
		/// names and types.
		/// </summary>
		private PhantomSprite pSprite_BonusTimer;
		private PhantomSprite pSprite_BattleBoardTransTimer;
		private PhantomSprite pSprite_Sounds;

		/// <summary>
		/// Null until assigned elsewhere; every HydraRandomWithoutRepeat field here starts unset,
		/// so code using them must run after they are built.
		/// </summary>
		private HydraRandomWithoutRepeat rwor_ReelSpinMusic = null;
		/// <summary>
		/// Keeps the reel spin sample that is currently chosen, so it can be referred to again
		/// later.
		/// </summary>
		private PhantomSample pSample_CurrentReelSpin;
		//================================================================
		// Layers
		//================================================================
		private PhantomPoint pPoint_ScreenCenter;

		private PhantomSprite pSprite_BattleshipLogo;

		PhantomRect[] pRect_BonusSyms;
		Dictionary<int, PhantomSprite[]> pDict_BonusLandingAnimations;

		PhantomRect[] bonusSymbolsClipRects;
	
		private int iNumOfFreeSpinSymbols;

		/// <summary>
		/// Maps an int key to an int count or id; the pairing is set where the dictionary is
		/// filled.
		/// </summary>
		private Dictionary<int, int> pDict_ReelsCoveredInTransferWildOrFullReelWilds;
		private bool bLastReelHadBonusSymbol = false;

		private PhantomSprite pSprite_BubblesParticle;
		private PhantomSprite pSprite_FGBackground;
		private PhantomSprite pSprite_BSSpinsTouchToContinue = null;
		private PhantomSprite pSprite_DummyBonusTimer;
		private PhantomSprite pSprite_DummySinkShipTimer;
		private PhantomSprite pSprite_BonusSounds;

		/// <summary>
		/// Starts at zero, so no spins remain until a bonus sets the count.
		/// </summary>
		private int iNumberOfSpinsRemaining = 0;
		private bool bPlusOneOnLastReel;
		private bool bPlusFireOnLastReel;

		private PhantomPoint pFirePoint;
		private PhantomPoint pPlusOnePoint;
	
		private Dictionary<int, PhantomSprite[]> pDict_ShipAnimations;
		private Dictionary<int, PhantomSprite[]> pDict_FireButtonAnimations;
		private int iNumFireButtonAnims;
		/// <summary>
		/// Two flags declared on one line, one for the main reels and one for the colossal reels,
		/// going by the paired Main and Col sprite names below.
		/// </summary>
		private bool bFire_Main, bFire_Col;
		private PhantomSprite pSprite_MissileLaunchMain, pSprite_MissileLaunchCol;
		/// <summary>
		/// Each int key maps to an array of frame numbers.
		/// </summary>
		private Dictionary<int, int[]> pDict_ShipStartingFrameNums;
		private Dictionary<int, PhantomSprite[]> pDict_BattleShipTally;
		private PhantomSprite pPatrolShipFont,
				      pDestoyerShipFont,
				      pBattleshipShipFont,
				      pCarrierShipFont;
		/// <summary>
		/// Both arrays are null until allocated, so indexing them before set-up throws.
		/// </summary>
		private int[] shipHitTotals, shipHit;
		private PhantomSprite pSprite_RemainingSpinsFont;
		private PhantomSprite[] pSprites_Carrier,
				pSprites_BattleShip,
				pSprites_Destroyer,
				pSprites_PatrolBoat;
		private PhantomSprite pSprite_MiniCarrier_Font,
				    pSprite_MiniBattleship_Font,
				    pSprite_MiniDestroyer_Font,
				    pSprite_MiniPatrolBoat_Font;

		private PhantomSprite[] pSprite_SunkAmbienceShips;
		/// <summary>
		/// These queues hold work in first-in, first-out order, so peg positions and prizes come
		/// out in the order they were added.
		/// </summary>
		private Queue<int> queueShipPegPos;
		private Queue<BattleshipHitPrize> queueBattleshipPrize;
		private Queue<BattleshipHitPrize> queueShipToSink;
		private PhantomSprite pSprite_PlusOneMain,
				      pSprite_PlusOneMainText,
				      pSprite_PlusOneCol,
				      pSprite_PlusOneColText;
		/// <summary>
		/// Like the reel spin music picker, these sound pickers are null until built.
		/// </summary>
		private HydraRandomWithoutRepeat rwor_LaunchSounds = null;
		private HydraRandomWithoutRepeat rwor_MissileHitSounds = null;
		private HydraRandomWithoutRepeat rwor_RetriggerSounds = null;
		/// <summary>
		/// These two flags start false.
		/// </summary>
		private bool bGoingToFreeSpins = false;
		private bool bLeavingFreeSpins = false;
	
		/// <summary>
		/// Starts at zero; a long is used because credit win amounts here are stored as longs.
		/// </summary>
		private long lWinOffset = 0;
	
		private BonusInformation pFreeSpinsBonusInfo;
	
		private int nNumberOfBonusSymbols;
		private PhantomArrayList<HydraSymbol> pList_BonusSymbolsOnReels;

		private int iShipToSink;
		private int iNumShipsToSink;

		/// <summary>
		/// Has no initializer, so it starts false as a field default.
		/// </summary>
		bool	bHaveCheckedWinGuarantee;
		//===============================================================================
		// BATTLEBOARD VARIABLE DECLARATIONS
		//===============================================================================
		private bool bBattleBoardBonusInProgress = false;
		/// <summary>
		/// The battle board flags all start false, so a fresh instance is not in any battle board
		/// phase.
		/// </summary>
		private bool bDoingBattleBoardBonusSpin = false;
		private bool bBattleBoardHadToTransOut = false;
		
		//----------------------------------
		private PhantomSprite pSprite_BattleBoardBackground;
		private List<int> pList_BattleBoardBackgroundAttachLayers;
		//----------------------------------
		private PhantomSprite pSprite_BattleBoard_PickIntro;
		private List<int> pList_BattleBoardIntroPrizeLayersInOrder;
		
		/// <summary>
		/// The Enter and Exit layer lists come in sets of three, numbered 4, 5 and 6, to match the
		/// Enter and Exit sprites of the same numbers below.
		/// </summary>
		private List<int> pList_BattleBoardSpinsEnter4PrizeLayersInOrder;
		private List<int> pList_BattleBoardSpinsEnter5PrizeLayersInOrder;
		private List<int> pList_BattleBoardSpinsEnter6PrizeLayersInOrder;
		
		private List<int> pList_BattleBoardSpinsExit4PrizeLayersInOrder;
		private List<int> pList_BattleBoardSpinsExit5PrizeLayersInOrder;
		private List<int> pList_BattleBoardSpinsExit6PrizeLayersInOrder;
		
		/// <summary>
		/// Maps a prize id to the index of its prize area.
		/// </summary>
		private Dictionary<int,int>	pDict_BattleBoardPrizeIdToPrizeAreaIndexId;
		private List<int>		pList_BattleBoardOrderOfSelectedPrizes;
		private Dictionary<int,int> pDict_BattleBoardPrizeIdToAECompEndFrame;
		//----------------------------------
		private PhantomSprite pSprite_BattleBoard_PickATile_Loop;
		
		private PhantomSprite pSprite_BattleBoard_SpinsEnter4;
		private PhantomSprite pSprite_BattleBoard_SpinsEnter5;
		private PhantomSprite pSprite_BattleBoard_SpinsEnter6;
		
		private PhantomSprite pSprite_BattleBoard_SpinsExit4;
		private PhantomSprite pSprite_BattleBoard_SpinsExit5;
		private PhantomSprite pSprite_BattleBoard_SpinsExit6;		
		
		//==========================================
		// STUFF FOR MANAGING ANIMATIONS DURING THE PICKEM NUMBER CYCLE
		//==========================================
		private List<HydraPhantomButton> pList_BattleBoardButtons;
		/// <summary>
		/// Keyed by tile type; each type maps to its list of reveal sprites.
		/// </summary>
		private Dictionary<int, List<PhantomSprite>> 	pDict_BattleBoardTileTypeToRevealAnimations;
		
		private List<PhantomSprite>				pList_BattleBoardFullReelWildButtonReveal;
		private List<PhantomSprite>				pList_BattleBoardWildButtonReveal;
		private List<PhantomSprite>				pList_BattleBoardMultiplierButtonReveal;
		private List<PhantomSprite>				pList_BattleBoardCreditsButtonReveal;
		
		//==========================================
		private Dictionary<int,PhantomSprite>		pDict_BattleBoardNumberOfPicksToEnterSprite;
		private Dictionary<int,PhantomSprite>		pDict_BattleBoardNumberOfPicksToExitSprite;
		
		private Dictionary<int,int>				pDict_BattleBoardNumberOfPicksToExitMultiLayer;

		private Dictionary<int,int>				pDict_BattleBoardPrizeIdToGreyWindowLayerId;
		
		private List<int>							pList_BattleBoardPrizeIdsThatShowPlusOnePick;
		//==========================================
		private PhantomSprite							pSprite_BattleBoardPicksRemainingFont;
		/// <summary>
		/// Picks left to the player.
		/// </summary>
		private int nTotalPicksRemaining;
		private List<int>								pList_BattleBoardButtonsSelected;
		/// <summary>
		/// Declared without an initializer, so like the other int fields here it starts at zero.
		/// </summary>
		private int 									nTotalMultiplier;	
		private List<PhantomSprite>					pList_BattleBoardPicksRemainExplosionParticle;
		private int nPlusOnePicksSelected;
		private BattleShipPickemPrize selectedPrize;
		private int nSelectedButtonId;
		//==========================================
		private int nNextSubstate;
		private PhantomSprite pSprite_PickPlusOneTexture;
		//==========================================
		private int nNumberOfPrizesApplied;
		//==========================================
		private Dictionary<int, List<int>> pDict_BattleBoardNumberOfPrizesToPrizeAwardCoords;
		/// <summary>
		/// Lookup tables keyed by the number of prizes; the scale tables below hold separate X and
		/// Y values for main and colossal reel symbols.
		/// </summary>
		private Dictionary<int,int> pDict_BattleBoardNumberOfPrizesToSpinsExitMultGlowLayer;
		private List<int>	pList_BattleBoardPrizeAwardCoordsToUse;
		private List<List<PhantomSprite>> pList_BattleBoardMainReelTextureLists;
		private List<List<PhantomSprite>> pList_BattleBoardColossalReelTextureLists;
		private Dictionary<int,float> pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolXScale;
		private Dictionary<int,float> pDict_BattleBoardNumberOfPrizesSelectedToMainReelsSymbolYScale;
		private Dictionary<int,float> pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolXScale;
		private Dictionary<int,float> pDict_BattleBoardNumberOfPrizesSelectedToColossalReelsSymbolYScale;
		private Dictionary<int,float> pDict_BattleBoardNumberOfPrizesSelectedToEnhancementBoxScaleValues;
		private List<PhantomSprite> pList_BattleBoardSpinExitsOverlays;
		private float fPrizeMovingDelay;
		private BattleShipPickemPrize pCurrentEnhancementBeingApplied;
		//==========================================
		private Dictionary<int, List<int>> pDict_BattleBoardReelIdToRowsCoveredByRandomWilds; 	// each reel to row Ids that has a random wild covering it
		
		/// <summary>
		/// Ids of the reels that are fully covered by a wild.
		/// </summary>
		private List<int> pList_BattleBoardFullReelsCoveredByWild; 	
		private Dictionary<int, List<PhantomSprite>> pDict_BattleBoardReelIdToFullReelWildOverlays;
		private Dictionary<int, List<PhantomSprite>> pDict_BattleBoardReelIdToRandomWildOverlays;

		/// <summary>
		/// A nested map from reel id to row id to symbol id, going by the key names.
		/// </summary>
		private Dictionary<int, Dictionary<int, int>> pDict_ReelIdToRowIdToOriginalSymbolId;
		//==========================================
		private long lBattleBoardTotalCreditWinAmount;
		private long lBattleBoardCreditWinAmountAppliedSoFar;
		private PhantomSprite pSprite_BattleBoardMultiplierAddedParticle;
		private PhantomSprite	pSprite_BattleBoardMultiplierAddedGlow;
		private bool bMultiplierWasAdded;
		//==========================================
		private Dictionary<int,int> pDict_BattleBoardTileTypeToClickSoundId;
		private Dictionary<int, PhantomSample[]> pDict_BattleBoardSoundIdToPhantomSamples;
		//=============================================
		// THESE ARE USED TO CONTROL WHICH SELECTIONS THE PLAYER HAS MADE WHICH WE USE WHEN APPLYING 
		// THE PRIZES TO THE REELS
		//=============================================
		private PhantomPrizeList<BattleShipPickemPrize> prizeListFromMath;
		/// <summary>
		/// Counts how many tiles of each tile type were picked; the per-type int counters below
		/// start at zero.
		/// </summary>
		private Dictionary<int,int> pDict_BattleBoardTileTypeToNumberOfTilesSelected;
		
		private int	nNumberOfFullReelWildTilesPicked = 0;
		private int	nNumberOfWildTilesPicked = 0;
		private int	nNumberOfMultiplierTilesPicked = 0;
		private int	nNumberOfCreditsTilesPicked = 0;
		private int	nTotalPicksAllowed = 0;
		/// <summary>
		/// Has no initializer, so it starts at zero like the pick counters above it.
		/// </summary>
		private int 	nTotalPicksMade;
		
		/// <summary>
		/// A jagged array; each inner array is allocated on its own.
		/// </summary>
		private PhantomSprite[][] pSprite_ParticleTransfer;
		
		//===================================
		private bool bIsBattleBoardCheatEnabled = false;
		private bool bIsBattleBoardFullReelWildCheatEnabled = false;
		private bool bIsBattleBoardPickemCheatEnabled = false;
		
		private int iBattleBoardCheatId;
		private int iBattleBoardFullReelWildCheatId;
		private string[] scheatText;
		
		/// <summary>
		/// The outer arrays have three slots each, but every inner row is null until it is
		/// assigned.
		/// </summary>
		private HydraSymbol[][] pMainSymbols = new HydraSymbol[3][];
		private HydraSymbol[][] pColSymbols = new HydraSymbol[3][];
		
		private bool bSetable = false;
		private bool bSet	= false;
		
		/// <summary>
		/// Stored as a long, like the other credit amounts.
		/// </summary>
		private long cheatingFinalPayAmount;
		
		private int nMaxNumberOfMultPicks;
		private int nMaxNumberOfRandomWildPicks;
		private int nMaxNumberOfFullReelWildPicks;
		private int nMaxNumberOfCreditPicks;
		
		private int nCheatTotalPicksAllowed;
		/// <summary>
		/// Cheat pick counters start at zero; the allowed totals beside them have no initializer
		/// and so also start at zero until set.
		/// </summary>
		private int nCheatTotalPicksMade = 0;
		private int nCheatPlusOnePicksAllowed;
		private int nCheatPlusOnePicksMade = 0;
		
		/// <summary>
		/// Starts as an empty list rather than null, so it can be added to or counted straight
		/// away.
		/// </summary>
		private List<int> iCheatPicks = new List<int>();
		
		private Dictionary<int, int> pDict_CheatBattleBoardIdToCorrespondingId;
		
		/// <summary>
		/// Returns a fixed string; no state is read.
		/// </summary>
		public override string GetSlotName() {
			return "Battleship Colossal Reels";
		}

		public override void InitCelebrations() {
			// Builds the celebration manager with the cash display flag, then turns on the bangup
			// loop, sets threshold 1 to 25.0f, and loads the bangup and stinger samples.
			pSlotCelebrationManager = new BattleshipColossalReelsCelebrationsHD(m_bShowAsCash);
			pSlotCelebrationManager.SetDoesBangupLoop(true);
			pSlotCelebrationManager.SetThreshold(1, 25.0f);
			pSlotCelebrationManager.InitBaseSamples(pAssetMap_BCR.pSamplesBangup, pAssetMap_BCR.pSamplesStingers);
			(pSlotCelebrationManager as BattleshipColossalReelsCelebrationsHD).SetupAssets(pAssetMap_BCR);
			// Passes the two bugle samples for free spins and null for the third sample argument.
			pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_BCR.pSample_BUGLE_BOY_MASTER,
					pAssetMap_BCR.pSample_BUGLE_BOY_BANGUP, null);
		}
		
		public override void InitMathModel() {
			// The base set-up runs first, so any math model it creates is replaced by the
			// game-specific model on the next line.
			base.InitMathModel();
			mathModel = new BattleshipColossalReelsMathModel();
			// The math loader comes from the asset map, so pAssetMap_BCR must already be built.
			mathModel.SetMathLoader(pAssetMap_BCR.pMath);
			mathModel.InitMathVars();
		}
		
		protected override void InitializeAssetMaps(){
			// The base asset maps are set up first; this game's map is then built from the same
			// atlas and added to the manager alongside them.
			base.InitializeAssetMaps();
			pAssetMap_BCR	= new BattleshipColossalReelsAssetMap(atlas);
			assetMapManager.Add(pAssetMap_BCR);
		}
	}
}
