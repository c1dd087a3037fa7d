using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// The Hydra slot engine. A game holds one or more reel sets (pListReelSets) that spin on the
	/// strips of its math model (mathModel) with the game's random numbers, pays the paylines or
	/// ways and the scatters its reel sets evaluate, and runs the bonus rounds and free spins its
	/// families queue (AddPrePayBonusRoundsToQueue / AddPostPayBonusRoundsToQueue), stepping
	/// through them with CheckPayoutStatus.
	/// The scene controller drives it: UpdateGame, HandleInput and Draw once a frame once
	/// doneLoadingAssets is set. Families and titles build it through the virtual Init* steps run
	/// when the asset maps have loaded (see Start), and draw through the Render* layers.
	/// This part holds the settings, the state and the loading; the spin and payout, the bonus
	/// queue and free spins, and the drawing and input are in the other parts.
	/// </summary>
	public partial class HydraReelSlotGame : SlotGame
	{
		#region Settings

		/// <summary>
		/// The dashboard's menu button opens the paycharts (and the dashboard stays drawn over them).
		/// </summary>
		public static bool CONFIG_DashboardControlsPaycharts = false;
		/// <summary>
		/// Bet per line a game starts at.
		/// </summary>
		public static long CONFIG_defaultBetPerLine = 1;
		/// <summary>
		/// Art set the game loads (0 standard; the HD titles set 2).
		/// </summary>
		public static int CONFIG_GraphicsMode = 0;
		/// <summary>
		/// Draw region of the paycharts when CONFIG_UseHelpScreenSubregion is set.
		/// </summary>
		public static PhantomRect CONFIG_HelpScreenSubregion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		public static bool CONFIG_ShouldRenderGameBehindPaycharts = true;
		public static bool CONFIG_UseHelpScreenSubregion = false;
		/// <summary>
		/// The game draws and drives its own dashboard (meters and buttons); embedded games leave
		/// that to the host's slot bar.
		/// </summary>
		public static bool CONFIG_UsingInGameDashboard = true;
		public static bool CONFIG_UsingMouseOvers = true;
		public static bool CONFIG_UsingSlimmedAssets = false;

		#endregion

		#region Game state

		protected AssetMapManager assetMapManager;
		protected HydraBaseAssetMap assetMap_HydraBase;
		/// <summary>
		/// The math of the game; families keep their own typed reference too. A host may plug a
		/// title's math in before the game starts.
		/// </summary>
		public PhantomMathModel mathModel;
		/// <summary>
		/// The math could not be loaded (its data is not in this project): the game shows
		/// nothing and refuses spins.
		/// </summary>
		protected bool bMathIsBlank;
		protected bool bAssetsInitialized;

		protected PhantomArrayList<HydraReelSet> pListReelSets;
		protected PaylineConfiguration pPaylineConfiguration;
		protected PaylineConfigData pPaylineConfigData;
		/// <summary>
		/// 0 the reel plate rect (GetReelPlateDrawRect), 1 the free spins reel plate rect, 2 the
		/// dashboard rect, 3 the dashboard message rect. Families replace them in
		/// InitBaseGameCoords.
		/// </summary>
		protected PhantomArrayList<PhantomRect> pList_HydraBaseCoords;

		public HydraSlotCelebrations pSlotCelebrationManager;
		protected HydraDashboard pDashboard;
		protected HydraCheatWindow pCheatWindow;
		protected HydraPaychart m_pPaychartObject;
		protected HydraInfotextManager pInfotextManager;
		protected Reels.ReelsetMoverList reelsetMoverList;

		protected PhantomTexture reelPlateDrawable;
		protected PhantomTexture freeSpinReelPlateDrawable;
		protected PhantomSprite spriteReelPlate;
		protected PhantomSprite spriteFreeSpinReelPlate;
		/// <summary>
		/// Black box over the reel plate, at fade 0; families fade it in over the reels and draw it.
		/// </summary>
		protected PhantomSprite pSprite_BlackBox;
		/// <summary>
		/// Never drawn: its queued actions time bonus steps.
		/// </summary>
		protected PhantomSprite pSprite_BonusTimer;
		/// <summary>
		/// Never drawn: its queued actions schedule sounds.
		/// </summary>
		protected PhantomSprite pSprite_Sounds;

		public bool bInstaSpinsEnabled;
		public bool bDreamWorld;
		/// <summary>
		/// Free spins and bonuses are not triggered (testing the base game only).
		/// </summary>
		public bool bTestBaseGameOnly;
		protected bool bAllowLineChanging;

		protected GameStates m_eGameState;
		protected float m_fStateUpdateTimer;

		protected long m_iCredits;
		protected long m_iBetPerLine;
		protected long m_iMaxBetPerLine;
		protected int m_iNumberOfPaylines;
		protected int m_iPaylinesBetCount;
		protected int m_iLinesPerBet;
		protected long m_iFeatureBet;
		protected int m_eCurrentDenomination;
		protected bool m_bShowAsCash;
		protected bool m_bPaidForSpin;

		protected bool m_bDoingFreeSpins;
		protected int m_iNumberOfFreeSpins;
		protected int m_iLastFreeSpinsID;
		protected long m_i64FreeSpinWinAmount;
		protected long iFreeSpinWinOffset;
		protected bool m_bPauseBetweenFreeSpins;
		protected bool m_bFreeSpinsJustEnded;
		/// <summary>
		/// Free spins played and won over the free spins rounds of the session
		/// (AdjustFreeSpinStats).
		/// </summary>
		protected int m_iFreeSpinsPlayedStat;
		protected long m_i64FreeSpinsWonStat;

		protected long m_i64BonusWinAmount;
		/// <summary>
		/// Bonus wins of this spin not yet paid out.
		/// </summary>
		protected long m_i64SpinBonusWinAmount;
		protected PhantomArrayList<BonusInformation> m_CurrentBonusStack;
		protected PhantomArrayList<BonusInformation> m_BonusQueue;
		protected int m_eBonusPhase;
		protected float m_fBonusTransitionOutDuration;

		protected bool m_bPaidOutThisSpin;
		protected bool m_bShownAllWinningPaylines;
		protected bool m_bDoingSkillStop;
		protected bool m_bDoingAnticipation;
		protected float m_fSkillStopDelay;
		protected float fFirstReelSpinDuration;
		protected float fBasePaylineCycleRate;
		protected float fFreeSpinDelay;
		protected bool bShowingPaycharts;
		protected int m_iNumberOfPaycharts;

		protected PhantomSample m_pSampleStoryBoardMusic;
		protected PhantomSample m_pSampleIntro;

		protected ValueTracker valueTracker;
		protected ValueTrackerHandle betPerLineTrackerHandle;
		protected HydraSlotAnalytics slotAnalytics;

		/// <summary>
		/// Session totals for the host (UpdateSessionStats).
		/// </summary>
		protected int m_iSessionSpins;
		protected int m_iSessionPaidSpins;
		protected long m_i64SessionCreditsBet;
		protected long m_i64SessionCreditsWon;

		/// <summary>
		/// Phases of the bonus round on top of m_CurrentBonusStack.
		/// </summary>
		protected const int BONUS_PHASE_NONE = 0;
		protected const int BONUS_PHASE_TRIGGERED = 1;
		protected const int BONUS_PHASE_RUNNING = 2;
		protected const int BONUS_PHASE_TRANSITION_OUT = 3;

		/// <summary>
		/// How long a win is shown at least, and at most, before what follows it, in ms.
		/// </summary>
		protected const float MIN_PAYOUT_DISPLAY_DURATION = 500.0f;
		protected const float MAX_PAYOUT_DISPLAY_DURATION = 60000.0f;

		#endregion

		protected HydraReelSlotGame() : base()
		{
			pListReelSets = new PhantomArrayList<HydraReelSet>();
			pList_HydraBaseCoords = new PhantomArrayList<PhantomRect>();
			m_CurrentBonusStack = new PhantomArrayList<BonusInformation>();
			m_BonusQueue = new PhantomArrayList<BonusInformation>();
			m_eGameState = GameStates.PLACING_BETS;
			m_eBonusPhase = BONUS_PHASE_NONE;
			m_iLinesPerBet = 1;
			m_iBetPerLine = 1;
			m_iMaxBetPerLine = 100;
			m_eCurrentDenomination = (int)SlotMachineDenominations.PENNY;
			bAllowLineChanging = true;
		}

		#region Life cycle

		public override void Awake()
		{
			base.Awake();
			InitPreAssetVariables();
		}

		/// <summary>
		/// Starts loading: the families add their asset maps in InitializeAssetMaps; when every map
		/// has loaded, OnAllAssetMapsLoaded builds the game.
		/// </summary>
		public override void Start()
		{
			base.Start();
			assetMapManager = new AssetMapManager(OnAllAssetMapsLoaded);
			InitializeAssetMaps();
			assetMapManager.LoadAssetMaps();
		}

		/// <summary>
		/// Variables that need no assets: the bet, the timings, the state.
		/// </summary>
		public virtual void InitPreAssetVariables()
		{
			m_iBetPerLine = (CONFIG_defaultBetPerLine > 0) ? CONFIG_defaultBetPerLine : 1;
			if (m_iMaxBetPerLine < m_iBetPerLine)
			{
				m_iMaxBetPerLine = Math.Max(m_iBetPerLine, 100);
			}
			m_iLinesPerBet = 1;
			m_iFeatureBet = 0;
			m_bPaidForSpin = true;
			m_bPauseBetweenFreeSpins = false;
			m_fSkillStopDelay = 0.0f;
			fFirstReelSpinDuration = 500.0f;
			fBasePaylineCycleRate = 1500.0f;
			fFreeSpinDelay = 750.0f;
			m_eGameState = GameStates.PLACING_BETS;
			valueTracker = new ValueTracker();
			betPerLineTrackerHandle = valueTracker.TrackValue(m_iBetPerLine);
			slotAnalytics = new HydraSlotAnalytics();
		}

		/// <summary>
		/// Adds the asset maps of the game to assetMapManager; families add theirs after base.
		/// </summary>
		protected virtual void InitializeAssetMaps()
		{
			assetMap_HydraBase = new HydraBaseAssetMap(atlas);
			assetMapManager.Add(assetMap_HydraBase);
		}

		/// <summary>
		/// Builds the game once its art and math are loaded. A game whose math data is missing
		/// (not in this project) logs it and never finishes loading: its host keeps the
		/// loading screen and runs none of the title's frame code on objects never built.
		/// </summary>
		protected virtual void OnAllAssetMapsLoaded()
		{
			if (bAssetsInitialized)
			{
				return;
			}
			bAssetsInitialized = true;

			try
			{
				InitMathModel();
			}
			catch (Exception ex)
			{
				if (!IsMathBlank())
				{
					throw;
				}
				Debug.LogWarning(GetSlotName() + ": math model could not be built from blank math (" + ex.Message + ")");
			}

			if (IsMathBlank())
			{
				bMathIsBlank = true;
				Debug.LogWarning(GetSlotName() + ": the math data of this game is not in this project; the game does not finish loading");
				return;
			}

			InitPhantomTextures();
			InitCoords();
			InitBaseGameCoords();
			InitPaylineRenderer();
			InitSymbolLists();
			InitReelSets();
			InitPhantomSprites();
			InitButtons();
			InitDashboard();
			InitCelebrations();
			InitInfotexts();
			InitPaycharts();
			InitPaychartCoords();
			InitCheatWindow();
			InitPostAssetVariables();
			AddSlotEventListeners();

			doneLoadingAssets = true;
			SlotEventDispatcher.Broadcast(new SlotEventFinishedLoading());
			// The host answers with the player's bankroll (SlotEventInsertMoney).
			SlotEventDispatcher.Broadcast(new SlotEventShowInsertMoney());
			BroadcastDashInfo();
		}

		/// <summary>
		/// No math, or math read from a blank loader.
		/// </summary>
		protected bool IsMathBlank()
		{
			if (mathModel == null)
			{
				return true;
			}
			MathLoader pLoader = mathModel.GetMathLoader();
			return pLoader != null && pLoader.IsBlank();
		}

		public bool IsBlankPlaceholder()
		{
			return bMathIsBlank;
		}

		/// <summary>
		/// Creates mathModel (families and titles); runs first of the Init steps.
		/// </summary>
		public virtual void InitMathModel()
		{
		}

		public virtual void InitPhantomTextures()
		{
		}

		protected virtual void InitCoords()
		{
		}

		/// <summary>
		/// Default rects: the whole screen for the reel plates, the bottom tenth for the dashboard.
		/// </summary>
		protected virtual void InitBaseGameCoords()
		{
			pList_HydraBaseCoords = new PhantomArrayList<PhantomRect>();
			pList_HydraBaseCoords.Add(new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));
			pList_HydraBaseCoords.Add(new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));
			pList_HydraBaseCoords.Add(new PhantomRect(0.0f, 0.9f, 1.0f, 0.1f));
			pList_HydraBaseCoords.Add(new PhantomRect(0.25f, 0.9f, 0.5f, 0.05f));
		}

		public virtual void InitPaylineRenderer()
		{
		}

		protected virtual void InitSymbolLists()
		{
		}

		/// <summary>
		/// The reel sets are built by the families and titles, one InitReelSet each; this empties
		/// the list first.
		/// </summary>
		protected virtual void InitReelSets()
		{
			pListReelSets = new PhantomArrayList<HydraReelSet>();
		}

		/// <summary>
		/// Called once per reel set; the family builds the set and adds it to pListReelSets.
		/// </summary>
		protected virtual void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			if (paylines != null && m_iNumberOfPaylines <= 0)
			{
				m_iNumberOfPaylines = paylines.Length;
				m_iPaylinesBetCount = paylines.Length;
			}
		}

		/// <summary>
		/// The reel plates, the black box and the timers.
		/// </summary>
		public virtual void InitPhantomSprites()
		{
			PhantomRect pPlateRect = GetReelPlateDrawRect();

			spriteReelPlate = new PhantomSprite();
			if (reelPlateDrawable != null)
			{
				spriteReelPlate.CreateFromPhantomTexture(reelPlateDrawable);
			}
			spriteReelPlate.SetMidPosition(pPlateRect.Center());
			spriteReelPlate.SetFadeLevel(1.0f);

			spriteFreeSpinReelPlate = new PhantomSprite();
			if (freeSpinReelPlateDrawable != null)
			{
				spriteFreeSpinReelPlate.CreateFromPhantomTexture(freeSpinReelPlateDrawable);
			}
			spriteFreeSpinReelPlate.SetMidPosition(GetFreeSpinReelPlateDrawRect().Center());
			spriteFreeSpinReelPlate.SetFadeLevel(0.0f);

			pSprite_BlackBox = new PhantomSprite();
			if (assetMap_HydraBase != null && assetMap_HydraBase.pTexture_whiteBox != null)
			{
				pSprite_BlackBox.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_whiteBox);
				if (pSprite_BlackBox.GetWidth() > 0.0f && pSprite_BlackBox.GetHeight() > 0.0f)
				{
					pSprite_BlackBox.SetXScale(pPlateRect.w / pSprite_BlackBox.GetWidth());
					pSprite_BlackBox.SetYScale(pPlateRect.h / pSprite_BlackBox.GetHeight());
				}
			}
			pSprite_BlackBox.SetColor(new PhantomColor(0.0f, 0.0f, 0.0f, 1.0f));
			pSprite_BlackBox.SetMidPosition(pPlateRect.Center());
			pSprite_BlackBox.SetFadeLevel(0.0f);

			pSprite_BonusTimer = new PhantomSprite();
			pSprite_Sounds = new PhantomSprite();
		}

		public virtual void InitButtons()
		{
		}

		/// <summary>
		/// The in-game dashboard, when the game draws its own (CONFIG_UsingInGameDashboard).
		/// </summary>
		protected virtual void InitDashboard()
		{
			if (!CONFIG_UsingInGameDashboard)
			{
				return;
			}
			if (pDashboard == null)
			{
				pDashboard = new HydraDashboard();
			}
			pDashboard.SetButtonHandler(HandleDashboardButtonEvent);
			if (assetMap_HydraBase != null)
			{
				pDashboard.SetAllButtonSounds(assetMap_HydraBase.pSample_SlotButtonPress, assetMap_HydraBase.pSample_MouseOver, assetMap_HydraBase.pSample_SlotButtonRelease);
			}
		}

		/// <summary>
		/// Creates pSlotCelebrationManager; families replace it with their own.
		/// </summary>
		public virtual void InitCelebrations()
		{
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.RemoveSlotEventListeners();
			}
			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
		}

		public virtual void InitInfotexts()
		{
		}

		/// <summary>
		/// The paycharts object; titles add their pages.
		/// </summary>
		public virtual void InitPaycharts()
		{
			if (m_pPaychartObject == null)
			{
				m_pPaychartObject = new HydraPaychart();
				m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
				if (assetMap_HydraBase != null)
				{
					m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
				}
			}
		}

		protected virtual void InitPaychartCoords()
		{
		}

		protected virtual void InitCheatWindow()
		{
			pCheatWindow = new HydraCheatWindow(assetMap_HydraBase, pListReelSets);
			pCheatWindow.ActivatePauseFreeSpinsCheat(HandleFreeSpinsPausedToggle);
			if (assetMap_HydraBase != null)
			{
				for (int i = 0; i < pListReelSets.Size(); i++)
				{
					pListReelSets.At(i).SetReelStopFont(assetMap_HydraBase.pFont_BaseText);
				}
			}
		}

		protected void HandleFreeSpinsPausedToggle(ButtonEvent e)
		{
			m_bPauseBetweenFreeSpins = !m_bPauseBetweenFreeSpins;
		}

		/// <summary>
		/// Variables that need the reel sets: bets handed to the sets, analytics sizes, the paylines
		/// in play.
		/// </summary>
		public virtual void InitPostAssetVariables()
		{
			if (m_iPaylinesBetCount <= 0)
			{
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				HydraReelSet pSet = pListReelSets.At(i);
				pSet.SetBetPerLine(m_iBetPerLine);
				pSet.SetPaylinesBetCount(m_iPaylinesBetCount);
				pSet.SetInstaSpinsEnabled(bInstaSpinsEnabled);
				pSet.InitReelAndSubreelCountForAnalytics(slotAnalytics);
			}
			valueTracker.UpdateValue(betPerLineTrackerHandle, m_iBetPerLine);
			if (reelsetMoverList == null)
			{
				reelsetMoverList = new Reels.ReelsetMoverList(bInstaSpinsEnabled);
			}
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}

		/// <summary>
		/// Stops the sounds and timers and lets go of the listeners; the settings go back to their
		/// defaults for the next game.
		/// </summary>
		public override void OnDestroy()
		{
			base.OnDestroy();
			RemoveSlotEventListeners();
			StopAllAmbientSounds();
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.StopCelebrations();
				pSlotCelebrationManager.StopFreeSpinMusic(0.0f);
				pSlotCelebrationManager.RemoveSlotEventListeners();
			}
			if (m_pPaychartObject != null)
			{
				m_pPaychartObject.RemoveSlotEventListeners();
			}
			if (pInfotextManager != null)
			{
				pInfotextManager.OnDestroy();
			}
			ResetStaticSettings();
		}

		protected static void ResetStaticSettings()
		{
			CONFIG_DashboardControlsPaycharts = false;
			CONFIG_defaultBetPerLine = 1;
			CONFIG_GraphicsMode = 0;
			CONFIG_HelpScreenSubregion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
			CONFIG_ShouldRenderGameBehindPaycharts = true;
			CONFIG_UseHelpScreenSubregion = false;
			CONFIG_UsingInGameDashboard = true;
			CONFIG_UsingMouseOvers = true;
			CONFIG_UsingSlimmedAssets = false;
		}

		/// <summary>
		/// Name of the game for logs and analytics.
		/// </summary>
		public virtual string GetSlotName()
		{
			return GetType().Name;
		}

		#endregion

		#region Reel sets and rects

		public HydraReelSet GetReelSet(int iSetID)
		{
			if (iSetID < 0 || iSetID >= pListReelSets.Size())
			{
				return null;
			}
			return pListReelSets.At(iSetID);
		}

		/// <summary>
		/// Where the reel plate is drawn (the host lays its help screen and subregion out on it).
		/// </summary>
		public PhantomRect GetReelPlateDrawRect()
		{
			if (pList_HydraBaseCoords != null && pList_HydraBaseCoords.Size() > 0)
			{
				return pList_HydraBaseCoords.At(0);
			}
			return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		}

		public PhantomRect GetFreeSpinReelPlateDrawRect()
		{
			if (pList_HydraBaseCoords != null && pList_HydraBaseCoords.Size() > 1)
			{
				return pList_HydraBaseCoords.At(1);
			}
			return GetReelPlateDrawRect();
		}

		public void SetSymbolType(int iSetID, int iReelID, int iRow, int iSymbolIndex)
		{
			HydraReelSet pSet = GetReelSet(iSetID);
			if (pSet != null)
			{
				pSet.SetSymbolType(iReelID, iRow, iSymbolIndex);
			}
		}

		public PhantomPoint GetSymbolMidPosition(int iSetID, int iReelID, int iRow)
		{
			HydraReelSet pSet = GetReelSet(iSetID);
			return (pSet != null) ? pSet.GetSymbolMidPosition(iReelID, iRow) : new PhantomPoint(0.0f, 0.0f);
		}

		/// <summary>
		/// Visible row (1-based) of the first symbol of that image on the reel, or -1.
		/// </summary>
		public int GetSymbolRowOnReel(int iSetID, int iReelID, int iSymbolIndex)
		{
			HydraReelSet pSet = GetReelSet(iSetID);
			return (pSet != null) ? pSet.GetSymbolRowOnReel(iReelID, iSymbolIndex) : -1;
		}

		public int GetNumberOfSymbolsOnReel(int iSetID, int iReelID, int iSymbolIndex)
		{
			HydraReelSet pSet = GetReelSet(iSetID);
			return (pSet != null) ? pSet.GetNumberOfSymbolsOnReel(iReelID, iSymbolIndex) : 0;
		}

		/// <summary>
		/// The winning lines of every reel set, one list per set in set order.
		/// </summary>
		public virtual PhantomArrayList<PhantomArrayList<WinningLineInfo>> GetWinningPaylines()
		{
			PhantomArrayList<PhantomArrayList<WinningLineInfo>> pLines = new PhantomArrayList<PhantomArrayList<WinningLineInfo>>();
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pLines.Add(pListReelSets.At(i).GetCurrentWinningLines());
			}
			return pLines;
		}

		#endregion
	}
}
