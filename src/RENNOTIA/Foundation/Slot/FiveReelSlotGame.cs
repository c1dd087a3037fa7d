using UnityEngine;
using System.Collections;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The five-reel slot engine. It owns the reels, the bet, the credit meter and the play loop:
	/// a spin takes the bet, spins the reels to stops drawn from their strips, evaluates the
	/// symbols in view against the paylines and the scatter pays, pays the win into credits (or
	/// into the free-spin total), and runs the bonus rounds and free spins the spin queued.
	///
	/// Life cycle: Start sets the pre-asset variables and queues the asset loads
	/// (AddInitAssetBundlesMethods) and then the rest of the set-up on InitCoroutineQueue; once that
	/// ran the game is loaded (doneLoadingAssets, FINISHED_LOADING) and asks its host for money
	/// (SHOW_INSERT_MONEY). The scene controller then calls UpdateGame, HandleInput and Draw each
	/// frame.
	///
	/// Play loop: DoPlayRepeatBet starts a spin. When every reel has landed,
	/// AddPrePayBonusRoundsToQueue may queue bonus rounds, and CheckPayoutStatus steps the game on:
	/// it runs the queued rounds (BONUS, FREE_SPINS, PAYOUT), pays the spin once
	/// (SetSlotToPayout), lets AddPostPayBonusRoundsToQueue queue more rounds, runs the next free
	/// spin or the transition out of free spins, and finally reports READY_FOR_NEW_SPIN. Every
	/// stage that waits (a count-up, a bonus round, a transition) calls CheckPayoutStatus again
	/// when it is done.
	/// </summary>
	public class FiveReelSlotGame : SlotGame
	{
		#region Configuration

		/// <summary>
		/// Bet per line a game starts with and the bet buttons reset to.
		/// </summary>
		public static long CONFIG_defaultBetPerLine = 1;
		/// <summary>
		/// The win meter can be tapped to show credits as cash and back.
		/// </summary>
		public static bool CONFIG_allowCashCreditsToggle = false;
		/// <summary>
		/// The dashboard shows the bet per line as a plain count rather than as credits or cash.
		/// </summary>
		public static bool CONFIG_bShouldDisplayBetPerLineAsCredit = false;
		public static bool CONFIG_playBetChangeSamples = true;
		public static bool CONFIG_useMobileOffset = false;

		/// <summary>
		/// Scale and vertical offset of the reel plate drawing, set by controllers that fit a game
		/// into a different frame.
		/// </summary>
		public static float reelPlateXScale = 1.0f;
		public static float reelPlateYScale = 1.0f;
		public static float reelPlateYOffset = 0.0f;

		/// <summary>
		/// Size of the symbol tables (symbolPays rows, iSymbolRank): symbol image indices must stay
		/// below it.
		/// </summary>
		public const int MAX_SYMBOLS = 248;

		#endregion

		#region Machine

		protected SlotTypes m_eSlotType = SlotTypes.OBDEREL_5X3;
		protected int m_iNumberOfReels = 5;
		protected SlotReel[] slotReels;
		/// <summary>
		/// Copies of the reels taken when free spins start, put back when they end.
		/// </summary>
		protected SlotReel[] m_SavedReels;
		protected bool[] m_bReelLocked;

		/// <summary>
		/// [symbol image index, count - 1]: pay per credit bet per line for that many of a kind,
		/// filled by the math model.
		/// </summary>
		protected int[,] symbolPays;
		/// <summary>
		/// Rank of each symbol for the LINE_PAY event, 0 the best. Defaults to the image index.
		/// </summary>
		protected int[] iSymbolRank;

		/// <summary>
		/// One animating tile map per symbol image index, made by the game in
		/// InitAnimatingTileMaps.
		/// </summary>
		protected AnimatingTileMap[] animatingSymbols;
		protected int animatingSymbolCount;

		protected PaylineRenderer paylineRenderer;

		/// <summary>
		/// Stops used instead of random ones on the next spin (cheat tools, tests).
		/// </summary>
		protected int[] iCheatSymbols;
		protected bool bShouldNextSpinBeCheat;

		#endregion

		#region Credits and bet

		protected long m_iCredits;
		/// <summary>
		/// What the current spin has paid so far (the win meter).
		/// </summary>
		protected long m_iWinAmount;
		/// <summary>
		/// Win still being counted into the meters.
		/// </summary>
		protected long m_i64CreditsToPayout;
		protected long m_i64FreeSpinWinAmount;
		/// <summary>
		/// What the running bonus round has won; a bonus puts it in its line when it ends.
		/// </summary>
		protected long m_i64BonusWinAmount;

		protected long m_iBetPerLine = 1;
		protected long m_iMaxBetPerLine = 5;
		protected int m_iPaylinesBetCount;
		protected int m_iNumberOfPaylines = 30;
		/// <summary>
		/// How many paylines one line bet covers (2 halves the cost of the lines bet).
		/// </summary>
		protected int m_iLinesPerBet = 1;
		/// <summary>
		/// Extra bets per line paid on top of the lines (a feature bet).
		/// </summary>
		protected int m_iFeatureBet = 0;
		protected int m_iPowerMultiplier = 1;

		protected SlotMachineDenominations m_eCurrentDenomination = SlotMachineDenominations.PENNY;
		protected bool m_bShowAsCash = false;
		protected bool bDreamWorld = false;

		protected ValueTracker valueTracker = new ValueTracker();
		protected ValueTrackerHandle betPerLineTrackerHandle;
		protected HydraSlotAnalytics slotAnalytics = new HydraSlotAnalytics();

		#endregion

		#region Play state

		protected GameStates m_eGameState = GameStates.PLACING_BETS;
		protected int m_eRenderState = RenderStates.SHOWING_REELS;

		private bool m_bDoingFreeSpinsValue = false;
		protected virtual bool m_bDoingFreeSpins
		{
			get { return m_bDoingFreeSpinsValue; }
			set { m_bDoingFreeSpinsValue = value; }
		}

		protected int m_iNumberOfFreeSpins;
		protected int m_iLastFreeSpinsID = -1;

		public PhantomArrayList<BonusInformation> m_CurrentBonusStack = new PhantomArrayList<BonusInformation>();
		/// <summary>
		/// Rounds waiting to run after the rounds on m_CurrentBonusStack.
		/// </summary>
		protected PhantomArrayList<BonusInformation> m_BonusQueue = new PhantomArrayList<BonusInformation>();

		protected PhantomArrayList<WinningLineInfo> currentWinningLines = new PhantomArrayList<WinningLineInfo>();
		protected int m_iCurrentWinningLineIndex;

		protected float m_fStateUpdateTimer;
		protected float m_fCreditPaidOutTimer;
		protected float m_fPaylineChangedTimer;
		protected float m_fPaylineCycleRate = 3000.0f;
		/// <summary>
		/// Length of the current count-up in ms (0 pays at once).
		/// </summary>
		protected float m_fFreeSpinsMusicFadeInDelay;

		protected bool m_bShownAllWinningPaylines = true;
		protected bool m_bChangedPaylines;
		protected bool m_bPaidOutThisSpin;
		protected bool m_bNeedToCheckPayoutStatus;
		protected bool m_bDoingSkillStop;
		protected bool m_bShowingSolidPaylines;

		protected bool bInputDisabled;
		protected bool bHaveHandledInputEvent;
		/// <summary>
		/// Spins and payouts complete at once, with no animation (automated play).
		/// </summary>
		public bool bInstaSpinsEnabled;
		protected bool bTestFreeSpins;
		protected bool bTestBaseGameOnly;
		protected bool isPaused;
		protected bool hasFocus = true;

		protected int m_iCurrentPaychartIndex;
		protected int m_iNumberOfPaycharts = 1;
		protected int m_iNumberOfReelSpinSamples = 1;
		protected string m_strEncouragementText = string.Empty;

		#endregion

		#region Art and sound

		protected Texture2D caseButtonsTexture;
		protected Texture2D reelPlateTexture;
		protected Texture2D freeSpinReelPlateTexture;
		protected PhantomTexture reelPlateDrawable;
		protected PhantomTexture freeSpinReelPlateDrawable;

		protected Texture2D payglass1Texture;
		protected Texture2D payglass2Texture;
		protected Texture2D payglass3Texture;
		protected Texture2D payglass4Texture;
		protected Texture2D payglass5Texture;
		protected Texture2D payglass6Texture;
		protected Texture2D payglass7Texture;
		protected Texture2D payglass8Texture;
		protected Texture2D payglass9Texture;
		protected Texture2D payglass10Texture;
		protected Texture2D payglass11Texture;
		protected Texture2D payglass12Texture;
		protected PhantomTexture payglass1Drawable;
		protected PhantomTexture payglass2Drawable;
		protected PhantomTexture payglass3Drawable;
		protected PhantomTexture payglass4Drawable;
		protected PhantomTexture payglass5Drawable;
		protected PhantomTexture payglass6Drawable;
		protected PhantomTexture payglass7Drawable;
		protected PhantomTexture payglass8Drawable;
		protected PhantomTexture payglass9Drawable;
		protected PhantomTexture payglass10Drawable;
		protected PhantomTexture payglass11Drawable;
		protected PhantomTexture payglass12Drawable;

		/// <summary>
		/// The help screen's previous, return and next buttons, where a game draws its own: their
		/// rects (oz, pa, pc) and textures.
		/// </summary>
		protected PhantomRect oz;
		protected PhantomRect pa;
		protected PhantomRect pc;
		protected PhantomButton pButtonPrevious;
		protected PhantomButton pButtonNext;
		protected PhantomButton pButtonReturn;
		protected PhantomTexture pTexturePreviousDraw;
		protected PhantomTexture pTexturePreviousMO;
		protected PhantomTexture pTextureNextDraw;
		protected PhantomTexture pTextureNextMO;
		protected PhantomTexture pTextureReturnDraw;
		protected PhantomTexture pTextureReturnMO;

		protected PhantomSample m_pSampleFreeSpinMusic;
		protected PhantomSample m_pSampleStoryBoardMusic;
		protected PhantomSample m_pSampleWinningSymbol = new PhantomSample();
		protected PhantomSample m_pSampleWinningWild = new PhantomSample();
		protected PhantomSample m_pSampleCounterLoop;

		#endregion

		#region Spin bookkeeping

		/// <summary>
		/// Where the payout of one spin stands. The free spins run in contexts of their own; the
		/// spin that triggered them gets its context back when they end.
		/// </summary>
		private class SpinContext
		{
			public bool bLinesPaid;
			public bool bPostPayAdded;
			public bool bSpinBasedReset;
		}

		private SpinContext m_SpinContext = new SpinContext();
		private PhantomArrayList<SpinContext> m_SavedSpinContexts = new PhantomArrayList<SpinContext>();
		private PhantomArrayList<WinningLineInfo> m_PendingBonusLines = new PhantomArrayList<WinningLineInfo>();
		private bool m_bSpinCompleted = true;
		private bool m_bBonusBegun;
		private BonusInformation m_TransitioningBonus;
		private bool m_bCheckingPayoutStatus;
		private bool m_bRecheckPayoutStatus;
		private bool m_bPayoutInProgress;
		private long m_iLastPayoutAmount;
		private bool m_bPaidForSpin;
		private long m_iLastSpinBet;
		private bool m_bWaitingForFreeSpinInput;
		private bool m_bHasPendingInsertMoney;
		private long m_iPendingInsertMoney;
		private float m_fSolidPaylinesTimer;
		private bool m_bListenersAdded;

		private int m_iSessionSpins;
		private long m_iSessionBet;
		private long m_iSessionWon;
		private int m_iSessionWinningSpins;
		private int m_iSessionFreeSpinsAwarded;
		private bool bCheatWindowInited;

		#endregion

		#region Unity life cycle

		public override void Awake()
		{
			base.Awake();
		}

		public override void Start()
		{
			base.Start();

			InitPreAssetVariables();
			AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add(InitAfterAssetBundles(), 1);
		}

		/// <summary>
		/// Runs after the asset loads queued before it: builds the game from the loaded assets and
		/// marks it loaded.
		/// </summary>
		private IEnumerator InitAfterAssetBundles()
		{
			yield return null;

			InitPhantomTextures();
			InitPhantomTileMaps();
			InitAnimatingTileMaps();
			InitPhantomFonts();
			InitPhantomTexts();
			InitPhantomSprites();
			InitButtons();
			InitAllOtherAssets();
			Init();
			if(slotReels == null)
			{
				// A title whose Init makes no reels (its data is not in this project) gets empty
				// ones that show no symbols, so it loads and idles; with no strips it takes no spins
				// (HasReelStrips). The reels are switched off, as the bet actions set every symbol idle.
				InitSymbolPays();
				InitReels();
				for(int i = 0; i < slotReels.Length; i++)
				{
					slotReels[i].SetVisible(false);
				}
				SetSavedReels();
			}
			InitPostAssetVariables();
			AddSlotEventListeners();

			InitCoroutineQueue.Increment();

			m_eGameState = GameStates.PLACING_BETS;
			m_eRenderState = RenderStates.SHOWING_REELS;
			m_bSpinCompleted = true;
			doneLoadingAssets = true;

			SlotEventDispatcher.Broadcast(new SlotEventFinishedLoading());
			// The host answers with the player's bankroll (SlotEventInsertMoney).
			DoShowInsertMoney();

			InitCoroutineQueue.EndInitCoroutine();
		}

		public override void OnDestroy()
		{
			RemoveSlotEventListeners();
			StopStoryboardMusic(0.0f);
			StopFreeSpinMusic();
			if(bCheatWindowInited)
			{
				CheatWindow.DeInit();
				bCheatWindowInited = false;
			}
			base.OnDestroy();
		}

		/// <summary>
		/// The debug cheat window (an IMGUI window): registered once cheats are on and the game has
		/// loaded, then drawn every GUI pass while they stay on.
		/// </summary>
		public virtual void OnGUI()
		{
			if(!PhantomGame.CONFIG_IsCheatingEnabled || !doneLoadingAssets)
			{
				return;
			}
			if(!bCheatWindowInited)
			{
				CheatWindow.Init(GetType().Name);
				bCheatWindowInited = true;
			}
			CheatWindow.Draw();
		}

		public override SlotTypes GetSlotType()
		{
			return m_eSlotType;
		}

		public override void OnApplicationFocus(bool focus)
		{
			base.OnApplicationFocus(focus);
			hasFocus = focus;

			// Textures are rebuilt only where the platform drops them with the focus.
			if(focus && doneLoadingAssets && Application.platform == RuntimePlatform.Android)
			{
				InitAnimatingTileMapsOnFocus();
				InitPhantomTextsOnFocus();
				InitPhantomSpritesOnFocus();
			}
		}

		public override void OnApplicationPause(bool pause)
		{
			base.OnApplicationPause(pause);
			isPaused = pause;
		}

		#endregion

		#region Initialisation

		/// <summary>
		/// Values that do not need the assets. Subclasses set their counts (paylines, reels,
		/// paycharts) before or after calling this; it only fills in what is still unset.
		/// </summary>
		public virtual void InitPreAssetVariables()
		{
			if(m_iPaylinesBetCount <= 0)
			{
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}
			if(m_iBetPerLine <= 0)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
			}
			if(m_iLinesPerBet <= 0)
			{
				m_iLinesPerBet = 1;
			}
			iCheatSymbols = new int[m_iNumberOfReels];
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}

		public virtual void InitCoords()
		{
		}

		/// <summary>
		/// Queues the coroutines that load the game's asset bundles on InitCoroutineQueue.
		/// </summary>
		public virtual void AddInitAssetBundlesMethods()
		{
		}

		public virtual void InitPhantomTextures()
		{
		}

		public virtual void InitPhantomTileMaps()
		{
		}

		public virtual void InitAnimatingTileMaps()
		{
		}

		public virtual void InitPhantomFonts()
		{
		}

		public virtual void InitPhantomTexts()
		{
		}

		public virtual void InitPhantomSprites()
		{
		}

		public virtual void InitButtons()
		{
		}

		public virtual void InitAllOtherAssets()
		{
		}

		/// <summary>
		/// Sets up the math model and the bonus coordinates. Games then set up their payline
		/// renderer, pays, reels, strips and saved reels.
		/// </summary>
		public virtual void Init()
		{
			InitMathModel();
			InitBonusCoords();
		}

		/// <summary>
		/// Values that need the assets. Wires the help screen buttons a game made.
		/// </summary>
		public virtual void InitPostAssetVariables()
		{
			if(pButtonPrevious != null && pButtonPrevious.buttonEventHandler == null)
			{
				pButtonPrevious.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePaychartPreviousButtonEvent);
			}
			if(pButtonNext != null && pButtonNext.buttonEventHandler == null)
			{
				pButtonNext.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePaychartNextButtonEvent);
			}
			if(pButtonReturn != null && pButtonReturn.buttonEventHandler == null)
			{
				pButtonReturn.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandlePaychartReturnButtonEvent);
			}

			if(betPerLineTrackerHandle == null)
			{
				betPerLineTrackerHandle = valueTracker.TrackValue(m_iBetPerLine);
			}
			slotAnalytics.InitReelCountAtSetID(0, m_iNumberOfReels);
		}

		/// <summary>
		/// Gives the math model the symbol map and builds its tables. Games with a math model
		/// override it.
		/// </summary>
		public virtual void InitMathModel()
		{
		}

		/// <summary>
		/// Makes the pay table (all zero) and the default symbol ranks. Games then let their math
		/// model fill symbolPays.
		/// </summary>
		public virtual void InitSymbolPays()
		{
			int counts = m_iNumberOfReels > 5 ? m_iNumberOfReels : 5;
			symbolPays = new int[MAX_SYMBOLS, counts];
			iSymbolRank = new int[MAX_SYMBOLS];
			for(int i = 0; i < MAX_SYMBOLS; i++)
			{
				iSymbolRank[i] = i;
			}
		}

		/// <summary>
		/// Makes the reels and the saved reels. Their strips come from InitReelProbs.
		/// </summary>
		public virtual void InitReels()
		{
			slotReels = new SlotReel[m_iNumberOfReels];
			m_SavedReels = new SlotReel[m_iNumberOfReels];
			m_bReelLocked = new bool[m_iNumberOfReels];
			for(int i = 0; i < m_iNumberOfReels; i++)
			{
				slotReels[i] = new SlotReel(i, m_eSlotType);
				slotReels[i].reelLandedHandler = new SlotReel.ReelLandedHandler(OnReelLanded);
				m_SavedReels[i] = new SlotReel(i, m_eSlotType);
				m_SavedReels[i].SetVisible(false);
			}
			if(iCheatSymbols == null || iCheatSymbols.Length != m_iNumberOfReels)
			{
				iCheatSymbols = new int[m_iNumberOfReels];
			}
		}

		/// <summary>
		/// Loads the base game strips onto the reels. Games hand the reels to their math model.
		/// </summary>
		public virtual void InitReelProbs()
		{
		}

		/// <summary>
		/// Loads the free-spin strips onto the reels when free spins start.
		/// </summary>
		public virtual void InitFreeSpinReelProbs()
		{
		}

		public virtual void InitPaylineRenderer()
		{
			if(paylineRenderer != null)
			{
				paylineRenderer.m_freeSpinMode = m_bDoingFreeSpins;
			}
		}

		public virtual void InitBonusCoords()
		{
		}

		public virtual void InitAnimatingTileMapsOnFocus()
		{
		}

		public virtual void InitPhantomTextsOnFocus()
		{
		}

		public virtual void InitPhantomSpritesOnFocus()
		{
		}

		public virtual void KillAllParticleSystems()
		{
		}

		public virtual void FlushAllTextures(float fTime)
		{
		}

		public virtual string GetSlotName()
		{
			return GetType().Name;
		}

		#endregion

		#region Slot events

		/// <summary>
		/// Listens for the requests of the host and the slot bar.
		/// </summary>
		public virtual void AddSlotEventListeners()
		{
			if(m_bListenersAdded)
			{
				return;
			}
			m_bListenersAdded = true;
			SetSlotEventListeners(true);
		}

		public virtual void RemoveSlotEventListeners()
		{
			if(!m_bListenersAdded)
			{
				return;
			}
			m_bListenersAdded = false;
			SetSlotEventListeners(false);
		}

		/// <summary>
		/// Adds (bListen) or removes the game's listeners, one list for both.
		/// </summary>
		private void SetSlotEventListeners(bool bListen)
		{
			ListenForSlotEvent(bListen, SlotEventTypes.INSERT_MONEY, HandleInsertMoney);
			ListenForSlotEvent(bListen, SlotEventTypes.DO_CASHOUT, HandleDoCashout);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_REPEAT_BET_INTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_MAX_BET_EXTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_MAX_BET_INTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_BET_INCREMENT_INTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_LINE_INCREMENT_INTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_PAYGLASS_INTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_SHOW_INSERT_MONEY_EXTERNAL, HandleExternalRequest);
			ListenForSlotEvent(bListen, SlotEventTypes.SET_CHEAT_FOR_NEXT_SPIN, HandleCheatEvent);
			ListenForSlotEvent(bListen, SlotEventTypes.FORCE_REEL_STOPS, HandleCheatEvent);
			ListenForSlotEvent(bListen, SlotEventTypes.REQUEST_SET_REELS_EXTERNAL, HandleCheatEvent);
			ListenForSlotEvent(bListen, SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleShowCashOrCredits);
			ListenForSlotEvent(bListen, SlotEventTypes.CHANGE_DENOM_BUTTON_STATE, HandleChangeDenomButtonState);
			ListenForSlotEvent(bListen, SlotEventTypes.ADJUST_POWER_MULTIPLIER, HandleAdjustPowerMultiplier);
			ListenForSlotEvent(bListen, SlotEventTypes.ENABLE_INPUT, HandleInputEnabling);
			ListenForSlotEvent(bListen, SlotEventTypes.DISABLE_INPUT, HandleInputEnabling);
		}

		private static void ListenForSlotEvent(bool bListen, int eventType, SlotEventDispatcher.EventHandler handler)
		{
			if(bListen)
			{
				SlotEventDispatcher.AddSlotEventListener(eventType, handler);
			}
			else
			{
				SlotEventDispatcher.RemoveSlotEventListener(eventType, handler);
			}
		}

		/// <summary>
		/// Turns a bet, spin or help request of the slot bar into the matching action.
		/// </summary>
		protected virtual void HandleExternalRequest(SlotEvent e)
		{
			if(!doneLoadingAssets)
			{
				return;
			}

			switch(e.eventType)
			{
				case SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL:
				case SlotEventTypes.REQUEST_REPEAT_BET_INTERNAL:
					FireAction(SlotActions.PLAY_REPEAT_BET);
					break;
				case SlotEventTypes.REQUEST_MAX_BET_EXTERNAL:
				case SlotEventTypes.REQUEST_MAX_BET_INTERNAL:
					FireAction(SlotActions.MAX_BET);
					break;
				case SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL:
				case SlotEventTypes.REQUEST_BET_INCREMENT_INTERNAL:
					FireAction(SlotActions.BET_ONE_CREDIT);
					break;
				case SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL:
					FireAction(SlotActions.BET_ONE_LESS_CREDIT);
					break;
				case SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL:
				case SlotEventTypes.REQUEST_LINE_INCREMENT_INTERNAL:
					FireAction(SlotActions.BET_ONE_PAYLINE);
					break;
				case SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL:
					FireAction(SlotActions.BET_ONE_LESS_PAYLINE);
					break;
				case SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL:
				case SlotEventTypes.REQUEST_PAYGLASS_INTERNAL:
					FireAction(SlotActions.SHOW_PAYCHART);
					break;
				case SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL:
					FireAction(SlotActions.SHOW_NEXT_PAYCHART);
					break;
				case SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL:
					FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
					break;
				case SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL:
					FireAction(SlotActions.CLOSE_PAYCHARTS);
					break;
				case SlotEventTypes.REQUEST_SHOW_INSERT_MONEY_EXTERNAL:
					FireAction(SlotActions.SHOW_INSERT_MONEY);
					break;
			}
		}

		/// <summary>
		/// The host puts the player's bankroll in the machine. Mid-spin it is kept until the spin
		/// is over, so the spin's bet and win are not overwritten.
		/// </summary>
		protected virtual void HandleInsertMoney(SlotEvent e)
		{
			SlotEventInsertMoney insert = (SlotEventInsertMoney)e;
			if(m_bSpinCompleted && m_i64CreditsToPayout == 0)
			{
				m_iCredits = insert.credits;
				m_bHasPendingInsertMoney = false;
			}
			else
			{
				m_iPendingInsertMoney = insert.credits;
				m_bHasPendingInsertMoney = true;
			}
		}

		protected virtual void HandleDoCashout(SlotEvent e)
		{
			SlotEventDoCashout cashout = (SlotEventDoCashout)e;
			DoCashOut(cashout.bDoLeaveSlot);
		}

		/// <summary>
		/// Forced stops and reel strips from the cheat and test tools; they take effect only while
		/// cheating is enabled.
		/// </summary>
		protected virtual void HandleCheatEvent(SlotEvent e)
		{
			if(!PhantomGame.CONFIG_IsCheatingEnabled)
			{
				return;
			}

			if(e.eventType == SlotEventTypes.SET_CHEAT_FOR_NEXT_SPIN)
			{
				SetCheatStops(((SlotEventSetCheatForNextSpin)e).stops);
			}
			else if(e.eventType == SlotEventTypes.FORCE_REEL_STOPS)
			{
				SlotEventForceReelStops force = (SlotEventForceReelStops)e;
				if(force.reelStops.Size() > 0 && force.reelStops[0] != null)
				{
					SetCheatStops(force.reelStops[0].ToArray());
				}
			}
			else if(e.eventType == SlotEventTypes.REQUEST_SET_REELS_EXTERNAL)
			{
				SlotEventSetReels setReels = (SlotEventSetReels)e;
				if(setReels.slotReels != null && slotReels != null)
				{
					for(int i = 0; i < setReels.slotReels.Length && i < slotReels.Length; i++)
					{
						if(setReels.slotReels[i] != null && setReels.slotReels[i].Length > 0)
						{
							slotReels[i].InitReelStrip(setReels.slotReels[i], setReels.slotReels[i].Length);
						}
					}
				}
				if(setReels.symbolPays != null)
				{
					symbolPays = setReels.symbolPays;
				}
			}
		}

		/// <summary>
		/// The next spin lands on these stops (one per reel).
		/// </summary>
		public void SetCheatStops(int[] stops)
		{
			if(stops == null || stops.Length == 0)
			{
				return;
			}
			iCheatSymbols = new int[m_iNumberOfReels];
			for(int i = 0; i < m_iNumberOfReels; i++)
			{
				iCheatSymbols[i] = i < stops.Length ? stops[i] : 0;
			}
			bShouldNextSpinBeCheat = true;
		}

		protected virtual void HandleShowCashOrCredits(SlotEvent e)
		{
			m_bShowAsCash = ((SlotEventSetShowCashOrCredits)e).bShowingCash;
		}

		public virtual void HandleChangeDenomButtonState(SlotEvent e)
		{
		}

		protected virtual void HandleAdjustPowerMultiplier(SlotEvent e)
		{
			int amount = ((SlotEventAdjustPowerMultiplier)e).amount;
			m_iPowerMultiplier = amount < 1 ? 1 : amount;
		}

		protected virtual void HandleInputEnabling(SlotEvent e)
		{
			bInputDisabled = (e.eventType == SlotEventTypes.DISABLE_INPUT);
		}

		#endregion

		#region Actions

		/// <summary>
		/// Does what a player action asks when the game allows it now.
		/// </summary>
		public virtual void FireAction(SlotActions action)
		{
			switch(action)
			{
				case SlotActions.PLAY_REPEAT_BET:
					if(OkToFireRepeatBet())
					{
						DoPlayRepeatBet();
					}
					else if(OkayToDoSkillStop())
					{
						DoSkillStop();
					}
					else if(m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					else if(m_eGameState == GameStates.PLACING_BETS && !m_bDoingFreeSpins && m_iCredits < GetTotalBetAmount())
					{
						SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
					}
					break;
				case SlotActions.MAX_BET:
					if(m_bDoingFreeSpins)
					{
						FireAction(SlotActions.PLAY_REPEAT_BET);
					}
					else if(OkToFireMaxBet())
					{
						DoMaxBet();
					}
					else if(OkayToDoSkillStop())
					{
						DoSkillStop();
					}
					else if(m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					else if(m_eGameState == GameStates.PLACING_BETS && m_iCredits < GetMaxBet())
					{
						SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
					}
					break;
				case SlotActions.BET_ONE_CREDIT:
					if(OkToFireBetOneCredit())
					{
						DoBetOneCredit();
					}
					break;
				case SlotActions.BET_ONE_LESS_CREDIT:
					if(OkToFireBetOneLessCredit())
					{
						DoBetOneLessCredit();
					}
					break;
				case SlotActions.BET_ONE_PAYLINE:
					if(OkToFireBetOnePayline())
					{
						DoBetOnePayline();
					}
					break;
				case SlotActions.BET_ONE_LESS_PAYLINE:
					if(OkToFireBetOneLessPayline())
					{
						DoBetOneLessPayline();
					}
					break;
				case SlotActions.SHOW_PAYCHART:
				case SlotActions.SHOW_NEXT_PAYCHART:
					if(OkToShowOrChangePaychart())
					{
						DoShowNextPaychart();
					}
					break;
				case SlotActions.SHOW_PREVIOUS_PAYCHART:
					if(OkToShowOrChangePaychart())
					{
						DoShowPreviousPaychart();
					}
					break;
				case SlotActions.CLOSE_PAYCHARTS:
					if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
					{
						DoClosePaycharts();
					}
					break;
				case SlotActions.SHOW_INSERT_MONEY:
					if(OkToShowInsertMoneyDiaglogue())
					{
						DoShowInsertMoney();
					}
					break;
				case SlotActions.FINISH_PAYOUTS:
					AwardRemainingCredits();
					break;
				case SlotActions.CASH_OUT:
					if(OkToFireCashOut())
					{
						DoCashOut();
					}
					break;
			}
		}

		/// <summary>
		/// The spin is over and its count-up done, so the game takes a new bet.
		/// </summary>
		public bool IsCountupAndSpinCompleted()
		{
			return m_bSpinCompleted && m_i64CreditsToPayout == 0 && !m_bDoingFreeSpins;
		}

		/// <summary>
		/// Bets may change now: the game is idle between spins, with no feature running.
		/// </summary>
		protected bool CanChangeBet()
		{
			return doneLoadingAssets && !bInputDisabled && !m_bDoingFreeSpins && m_bSpinCompleted && m_i64CreditsToPayout == 0
				&& m_eRenderState == RenderStates.SHOWING_REELS
				&& (m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS);
		}

		public virtual bool OkToFireRepeatBet()
		{
			if(!doneLoadingAssets || bInputDisabled || SlotGame.CONFIG_waitingForServerResponse || m_eRenderState != RenderStates.SHOWING_REELS)
			{
				return false;
			}
			if(m_bDoingFreeSpins)
			{
				return m_bWaitingForFreeSpinInput && m_iNumberOfFreeSpins > 0;
			}
			return CanChangeBet() && HasReelStrips() && GetTotalBetAmount() > 0 && m_iCredits >= GetTotalBetAmount();
		}

		public virtual bool OkToFireMaxBet()
		{
			return CanChangeBet() && HasReelStrips() && !SlotGame.CONFIG_waitingForServerResponse && GetMaxBet() > 0 && m_iCredits >= GetMaxBet();
		}

		/// <summary>
		/// Every reel has a strip. A title whose strips are not in this project loads but
		/// takes no spins.
		/// </summary>
		public bool HasReelStrips()
		{
			if(slotReels == null || slotReels.Length == 0)
			{
				return false;
			}
			for(int i = 0; i < slotReels.Length; i++)
			{
				if(slotReels[i] == null || slotReels[i].GetNumberOfStops() == 0)
				{
					return false;
				}
			}
			return true;
		}

		public virtual bool OkToFireBetOneCredit()
		{
			return CanChangeBet();
		}

		public virtual bool OkToFireBetOneLessCredit()
		{
			return CanChangeBet();
		}

		public virtual bool OkToFireBetOnePayline()
		{
			return CanChangeBet() && m_iNumberOfPaylines > 1;
		}

		public virtual bool OkToFireBetOneLessPayline()
		{
			return CanChangeBet() && m_iNumberOfPaylines > 1;
		}

		public virtual bool OkToFireCashOut()
		{
			return CanChangeBet();
		}

		public virtual bool OkToShowOrChangePaychart()
		{
			return doneLoadingAssets && !bInputDisabled && !m_bDoingFreeSpins && m_bSpinCompleted && m_i64CreditsToPayout == 0
				&& m_eRenderState != RenderStates.SHOWING_BONUS;
		}

		public virtual bool OkToShowInsertMoneyDiaglogue()
		{
			return CanChangeBet();
		}

		public virtual bool OkayToDoSkillStop()
		{
			if(!SlotGame.CONFIG_enableSkillStops || bInstaSpinsEnabled || m_bDoingSkillStop || m_eGameState != GameStates.SPINNING_REELS || slotReels == null)
			{
				return false;
			}
			for(int i = 0; i < slotReels.Length; i++)
			{
				if(slotReels[i] != null && slotReels[i].IsSpinning())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Spins with the current bet: takes it from the credits (a free spin costs nothing) and
		/// starts the reels.
		/// </summary>
		public virtual void DoPlayRepeatBet()
		{
			StartSpin();
		}

		/// <summary>
		/// Sets the highest bet (every payline at the top bet per line) and spins.
		/// </summary>
		public virtual void DoMaxBet()
		{
			if(!m_bDoingFreeSpins)
			{
				m_iBetPerLine = GetMaxBetPerLine();
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}
			StartSpin();
		}

		public virtual void DoBetOneCredit()
		{
			m_iBetPerLine += CONFIG_defaultBetPerLine > 0 ? CONFIG_defaultBetPerLine : 1;
			if(m_iBetPerLine > GetMaxBetPerLine())
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine > 0 ? CONFIG_defaultBetPerLine : 1;
			}
			OnBetChanged();
		}

		public virtual void DoBetOneLessCredit()
		{
			long step = CONFIG_defaultBetPerLine > 0 ? CONFIG_defaultBetPerLine : 1;
			m_iBetPerLine -= step;
			if(m_iBetPerLine < step)
			{
				m_iBetPerLine = GetMaxBetPerLine();
			}
			OnBetChanged();
		}

		public virtual void DoBetOnePayline()
		{
			if(++m_iPaylinesBetCount > m_iNumberOfPaylines)
			{
				m_iPaylinesBetCount = 1;
			}
			ShowSolidPaylines();
			OnBetChanged();
		}

		public virtual void DoBetOneLessPayline()
		{
			if(--m_iPaylinesBetCount < 1)
			{
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}
			ShowSolidPaylines();
			OnBetChanged();
		}

		private void ShowSolidPaylines()
		{
			m_bShowingSolidPaylines = true;
			m_fSolidPaylinesTimer = PhantomUtil.PhantomGetTimeMS();
		}

		private void OnBetChanged()
		{
			if(m_eGameState == GameStates.SHOWING_PAYOUTS && IsCountupAndSpinCompleted())
			{
				m_eGameState = GameStates.PLACING_BETS;
				ClearWinningLines();
			}
			valueTracker.UpdateValue(betPerLineTrackerHandle, m_iBetPerLine);
		}

		/// <summary>
		/// Leaves the machine with its credits.
		/// </summary>
		public virtual void DoCashOut()
		{
			DoCashOut(true);
		}

		/// <summary>
		/// Cashes out: a count-up still running is paid first, then CASH_OUT tells the host how
		/// many credits leave the machine and whether the player leaves the slot.
		/// </summary>
		public virtual void DoCashOut(bool bLeaveMachine)
		{
			PayCreditsToPayoutAtOnce();
			SlotEventDispatcher.Broadcast(new SlotEventCashOut(m_iCredits, bLeaveMachine));
		}

		/// <summary>
		/// Pays the rest of the count-up at once: to the free-spin total during free spins, else to
		/// the credits. False when nothing was left to pay.
		/// </summary>
		private bool PayCreditsToPayoutAtOnce()
		{
			if(m_i64CreditsToPayout <= 0)
			{
				return false;
			}
			if(m_bDoingFreeSpins)
			{
				m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
			}
			else
			{
				m_iCredits += m_i64CreditsToPayout;
			}
			m_iWinAmount += m_i64CreditsToPayout;
			m_i64CreditsToPayout = 0;
			return true;
		}

		/// <summary>
		/// Asks the host for money; the host answers with SlotEventInsertMoney.
		/// </summary>
		public virtual void DoShowInsertMoney()
		{
			SlotEventDispatcher.Broadcast(new SlotEventShowInsertMoney());
		}

		public virtual void DoSkillStop()
		{
			if(!OkayToDoSkillStop())
			{
				return;
			}
			m_bDoingSkillStop = true;
			for(int i = 0; i < slotReels.Length; i++)
			{
				if(slotReels[i] != null)
				{
					slotReels[i].SkillStop();
				}
			}
		}

		/// <summary>
		/// Pays what is left of the count-up at once; with nothing left the game moves on.
		/// </summary>
		public virtual void AwardRemainingCredits()
		{
			StopCreditCounterLoop();
			if(PayCreditsToPayoutAtOnce())
			{
				m_bShownAllWinningPaylines = true;
			}
			else
			{
				CheckPayoutStatus();
			}
		}

		#region Button handlers

		public void HandlePlayRepeatBetButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.PLAY_REPEAT_BET);
		}

		public void HandleBetPerLineButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.BET_ONE_CREDIT);
		}

		public void HandleBetPerLineMinusButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.BET_ONE_LESS_CREDIT);
		}

		public void HandleSelectLinesButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.BET_ONE_PAYLINE);
		}

		public void HandleSelectLinesMinusButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.BET_ONE_LESS_PAYLINE);
		}

		public void HandleCashOutButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.CASH_OUT);
		}

		protected void HandlePaychartPreviousButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
		}

		protected void HandlePaychartNextButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.SHOW_NEXT_PAYCHART);
		}

		protected void HandlePaychartReturnButtonEvent(ButtonEvent e)
		{
			FireAction(SlotActions.CLOSE_PAYCHARTS);
		}

		#endregion

		#endregion

		#region Bet and credits

		/// <summary>
		/// The total bet of a spin: the lines bet (lines times bet per line, over the lines per
		/// bet) plus the feature bet.
		/// </summary>
		public virtual long GetTotalBetAmount()
		{
			return GetTotalBetAmount(true);
		}

		public virtual long GetTotalBetAmount(bool bIncludeFeatureBet)
		{
			long lines = (m_iPaylinesBetCount * m_iBetPerLine) / (m_iLinesPerBet > 0 ? m_iLinesPerBet : 1);
			return bIncludeFeatureBet ? lines + GetTotalFeatureBet() : lines;
		}

		public long GetTotalFeatureBet()
		{
			return m_iFeatureBet * m_iBetPerLine;
		}

		public long GetMaxBetPerLine()
		{
			return m_iMaxBetPerLine;
		}

		/// <summary>
		/// The highest total bet: every payline at the top bet per line, with the feature bet.
		/// </summary>
		public long GetMaxBet()
		{
			return m_iFeatureBet * GetMaxBetPerLine() + (m_iNumberOfPaylines * GetMaxBetPerLine()) / (m_iLinesPerBet > 0 ? m_iLinesPerBet : 1);
		}

		public override bool IsAMaxBetSpin()
		{
			return m_iLastSpinBet > 0 && m_iLastSpinBet >= GetMaxBet();
		}

		/// <summary>
		/// The bet per line as a step from 0 (the lowest) to 4, for the five bet lights and
		/// sounds.
		/// </summary>
		public int GetBetPerLineRestrictedIndex()
		{
			long step = CONFIG_defaultBetPerLine > 0 ? CONFIG_defaultBetPerLine : 1;
			long index = m_iBetPerLine / step - 1;
			if(index < 0)
			{
				index = 0;
			}
			else if(index > 4)
			{
				index = 4;
			}
			return (int)index;
		}

		/// <summary>
		/// The current spin was paid for with credits (not free).
		/// </summary>
		public bool PaidForSpin()
		{
			return m_bPaidForSpin;
		}

		public long GetCredits()
		{
			return m_iCredits;
		}

		public long GetWinAmount()
		{
			return m_iWinAmount;
		}

		public int GetNumberOfFreeSpinsLeft()
		{
			return m_iNumberOfFreeSpins;
		}

		public bool IsDoingFreeSpins()
		{
			return m_bDoingFreeSpins;
		}

		public GameStates GetGameState()
		{
			return m_eGameState;
		}

		/// <summary>
		/// The spin and everything it triggered is over.
		/// </summary>
		public bool IsSpinCompleted()
		{
			return m_bSpinCompleted;
		}

		public PhantomArrayList<WinningLineInfo> GetCurrentWinningLines()
		{
			return currentWinningLines;
		}

		public SlotReel[] GetSlotReels()
		{
			return slotReels;
		}

		#endregion

		#region Spinning

		private void StartSpin()
		{
			if(!HasReelStrips())
			{
				return;
			}

			bool bFreeSpin = m_bDoingFreeSpins;
			m_bWaitingForFreeSpinInput = false;

			if(bFreeSpin)
			{
				m_bPaidForSpin = false;
				if(m_iNumberOfFreeSpins > 0)
				{
					m_iNumberOfFreeSpins--;
				}
			}
			else
			{
				long bet = GetTotalBetAmount();
				m_iCredits -= bet;
				m_iLastSpinBet = bet;
				m_bPaidForSpin = true;
				valueTracker.UpdateValue(betPerLineTrackerHandle, m_iBetPerLine);
			}

			m_iWinAmount = 0;
			m_i64CreditsToPayout = 0;
			m_bSpinCompleted = false;
			m_bPaidOutThisSpin = false;
			m_bDoingSkillStop = false;
			m_bShowingSolidPaylines = false;
			m_SpinContext = new SpinContext();
			m_PendingBonusLines.Clear();

			PreSpinCleanUp();
			ClearWinningLines();
			SetAllSymbolsState(SymbolStates.IDLE);

			m_eGameState = GameStates.SPINNING_REELS;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

			SetAllReelsToSpin();
		}

		/// <summary>
		/// Stops whatever the previous spin left running (sounds, animations) before a spin.
		/// </summary>
		public virtual void PreSpinCleanUp()
		{
			StopCreditCounterLoop();
			m_bShownAllWinningPaylines = true;
		}

		/// <summary>
		/// Reports the spin, then spins every reel that is not locked to a stop from GetNewReelStop
		/// (or the cheat stops). With insta spins the reels are put on their stops at once.
		/// </summary>
		public virtual void SetAllReelsToSpin()
		{
			StartStoryboardMusic();

			if(bInstaSpinsEnabled)
			{
				InstaSpinReels(true);
			}
			else
			{
				BroadcastSpinStarted();

				float fNow = PhantomUtil.PhantomGetTimeMS();
				for(int i = 0; i < m_iNumberOfReels; i++)
				{
					if(IsReelLocked(i))
					{
						continue;
					}
					int stop = bShouldNextSpinBeCheat ? iCheatSymbols[i] : GetNewReelStop(i);
					slotReels[i].SpinReel(fNow, GetReelSpinDuration(i), stop, ReelSpinDirections.FORWARDS);
				}
			}

			bShouldNextSpinBeCheat = false;
			PlaySlotSoundEffect(SoundTypes.LEVER_PULL);

			if(bInstaSpinsEnabled)
			{
				for(int i = 0; i < m_iNumberOfReels; i++)
				{
					HandleReelLandedEvent(i, slotReels[i].GetReelPosition());
				}
			}

			RecordSlotAnalyticsThisSpin();
		}

		protected void BroadcastSpinStarted()
		{
			SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), (m_bDoingFreeSpins || !PaidForSpin()), GetTotalFeatureBet(), m_iLinesPerBet));
		}

		/// <summary>
		/// Puts the reels on their new stops at once, with no spin.
		/// </summary>
		protected virtual void InstaSpinReels(bool bNeedToBroadcastSpinStarted)
		{
			if(bNeedToBroadcastSpinStarted)
			{
				BroadcastSpinStarted();
			}

			for(int i = 0; i < m_iNumberOfReels; i++)
			{
				if(!IsReelLocked(i))
				{
					slotReels[i].SetReelPosition(bShouldNextSpinBeCheat ? iCheatSymbols[i] : GetNewReelStop(i));
				}
			}

			bShouldNextSpinBeCheat = false;
		}

		/// <summary>
		/// The stop a reel lands on: uniform over its strip, so a symbol's chance is how often it
		/// stands on the strip.
		/// </summary>
		protected virtual int GetNewReelStop(int reel)
		{
			int stops = slotReels[reel].GetNumberOfStops();
			return stops > 0 ? UnityEngine.Random.Range(0, stops) : 0;
		}

		/// <summary>
		/// How long a reel spins on once it may stop, in ms.
		/// </summary>
		public virtual float GetReelSpinDuration(int reel)
		{
			float duration = 250.0f;
			if(reel == 0)
			{
				duration += 750.0f;
			}
			if(slotReels[reel].bDoingReelSlowDown)
			{
				duration += 1500.0f;
			}
			return duration;
		}

		public bool IsReelLocked(int reel)
		{
			return m_bReelLocked != null && reel >= 0 && reel < m_bReelLocked.Length && m_bReelLocked[reel];
		}

		/// <summary>
		/// A locked reel keeps its symbols through the next spins.
		/// </summary>
		public void SetReelLocked(int reel, bool bLocked)
		{
			if(m_bReelLocked != null && reel >= 0 && reel < m_bReelLocked.Length)
			{
				m_bReelLocked[reel] = bLocked;
			}
		}

		private void OnReelLanded(int reel, int row)
		{
			if(m_eGameState == GameStates.SPINNING_REELS)
			{
				HandleReelLandedEvent(reel, row);
			}
		}

		/// <summary>
		/// A reel has landed (row is the stop it landed on).
		/// </summary>
		public virtual void HandleReelLandedEvent(int reel, int row)
		{
			SlotEventDispatcher.Broadcast(new SlotEventReelLanded(reel, row));
			if(!bInstaSpinsEnabled)
			{
				PlaySlotSoundEffect(SoundTypes.REEL_STOP);
			}
		}

		/// <summary>
		/// Once every reel has landed, lets the spin queue its pre-pay rounds and moves on to the
		/// payout.
		/// </summary>
		public virtual void UpdateSpinningReelsState()
		{
			if(m_eGameState != GameStates.SPINNING_REELS || slotReels == null)
			{
				return;
			}

			for(int i = 0; i < slotReels.Length; i++)
			{
				if(slotReels[i] != null && slotReels[i].IsSpinning())
				{
					return;
				}
			}

			m_bDoingSkillStop = false;
			int[] stops = new int[m_iNumberOfReels];
			for(int i = 0; i < m_iNumberOfReels; i++)
			{
				stops[i] = slotReels[i].GetReelPosition();
			}
			CheatWindow.SetLastReelStops(stops);

			SlotEventDispatcher.Broadcast(new SlotEventSpinEnded(m_bDoingFreeSpins));

			m_eGameState = GameStates.PLACING_BETS;
			AddPrePayBonusRoundsToQueue(GetActiveBonusQueue());
			CheckPayoutStatus();
		}

		public void RecordSlotAnalyticsThisSpin()
		{
			slotAnalytics.StartNewSpin();
			for(int i = 0; i < m_iNumberOfReels; i++)
			{
				slotAnalytics.RecordReelStop(0, i, 0, slotReels[i].GetReelPosition());
			}
		}

		#endregion

		#region Reels and symbols

		/// <summary>
		/// The symbol (image index) at a reel and row (rows 1 to the row count are in view).
		/// </summary>
		public virtual int GetSymbolImageIndex(int reel, int row)
		{
			return slotReels[reel].GetReelSymbol(row);
		}

		public virtual bool SymbolIsWild(int symbolType)
		{
			return symbolType >= 0 && symbolType == GetWildSymbol();
		}

		public virtual int GetWildSymbol()
		{
			return -1;
		}

		public virtual int GetScatterSymbol()
		{
			return -1;
		}

		public virtual int GetBonusSymbol()
		{
			return -1;
		}

		public virtual int GetFreeSpinSymbol()
		{
			return -1;
		}

		public virtual int GetLastSymbol()
		{
			return animatingSymbolCount - 1;
		}

		public virtual int GetSymbolCount()
		{
			return animatingSymbolCount;
		}

		/// <summary>
		/// How many times a symbol shows on a reel, counting wilds with bCountWild.
		/// </summary>
		public int GetNumberOfSymbolsOnReel(int reel, int symbol, bool bCountWild)
		{
			int count = 0;
			int rows = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType);
			for(int row = 1; row <= rows; row++)
			{
				int shown = GetSymbolImageIndex(reel, row);
				if(shown == symbol || (bCountWild && SymbolIsWild(shown)))
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// How many times a symbol shows on all the reels.
		/// </summary>
		public int GetTotalNumberOfSymbolsOnReels(int symbol)
		{
			int count = 0;
			for(int reel = 0; reel < m_iNumberOfReels; reel++)
			{
				count += GetNumberOfSymbolsOnReel(reel, symbol, false);
			}
			return count;
		}

		/// <summary>
		/// The first row of a reel that shows the symbol, or -1.
		/// </summary>
		public int GetSymbolRowOnReel(int reel, int symbol)
		{
			int rows = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType);
			for(int row = 1; row <= rows; row++)
			{
				if(GetSymbolImageIndex(reel, row) == symbol)
				{
					return row;
				}
			}
			return -1;
		}

		public void SetAllSymbolsState(int state)
		{
			if(slotReels == null)
			{
				return;
			}
			for(int i = 0; i < slotReels.Length; i++)
			{
				if(slotReels[i] != null)
				{
					slotReels[i].SetAllSymbolsState(state);
				}
			}
		}

		/// <summary>
		/// Starts the animations of the symbols set to animate from their first frame, and stops
		/// the others.
		/// </summary>
		public void RestartSymbolAnimations()
		{
			if(animatingSymbols == null || slotReels == null)
			{
				return;
			}
			for(int i = 0; i < animatingSymbols.Length; i++)
			{
				if(animatingSymbols[i] == null)
				{
					continue;
				}
				animatingSymbols[i].StopAnimating();
				if(IsSymbolAnimatingOnReels(i))
				{
					animatingSymbols[i].StartAnimating();
				}
			}
		}

		private bool IsSymbolAnimatingOnReels(int symbol)
		{
			for(int reel = 0; reel < slotReels.Length; reel++)
			{
				for(int row = 0; row < SlotReel.SYMBOL_SLOT_COUNT; row++)
				{
					if(slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && slotReels[reel].slotSymbolTypes[row] == symbol)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Keeps a copy of the reels as they stand (strips and stops), hidden.
		/// </summary>
		public void SetSavedReels()
		{
			if(slotReels == null)
			{
				return;
			}
			if(m_SavedReels == null || m_SavedReels.Length != slotReels.Length)
			{
				m_SavedReels = new SlotReel[slotReels.Length];
			}
			for(int i = 0; i < slotReels.Length; i++)
			{
				if(m_SavedReels[i] == null)
				{
					m_SavedReels[i] = new SlotReel(i, m_eSlotType);
				}
				m_SavedReels[i].CopyFrom(slotReels[i]);
				m_SavedReels[i].SetVisible(false);
			}
		}

		/// <summary>
		/// Puts the saved strips and stops back on the reels.
		/// </summary>
		public void RestoreSavedReels()
		{
			if(slotReels == null || m_SavedReels == null)
			{
				return;
			}
			for(int i = 0; i < slotReels.Length && i < m_SavedReels.Length; i++)
			{
				if(m_SavedReels[i] != null && m_SavedReels[i].GetNumberOfStops() > 0)
				{
					slotReels[i].InitReelStrip(m_SavedReels[i].iReelStrip, m_SavedReels[i].GetNumberOfStops());
					slotReels[i].SetReelPosition(m_SavedReels[i].GetReelPosition());
				}
			}
		}

		/// <summary>
		/// Fades the reels out over fSeconds.
		/// </summary>
		public void SetReelsToFadeOut(float fSeconds)
		{
			FadeReelsOut(slotReels, fSeconds);
		}

		/// <summary>
		/// Fades the reels back in over fSeconds.
		/// </summary>
		public void SetReelsToFadeIn(float fSeconds)
		{
			FadeReelsIn(slotReels, fSeconds);
		}

		/// <summary>
		/// Fades the saved reels in over fSeconds (drawn by RenderSavedSymbolsLayer).
		/// </summary>
		public void SetSavedReelsToFadeIn(float fSeconds)
		{
			FadeReelsIn(m_SavedReels, fSeconds);
		}

		public void SetSavedReelsToFadeOut(float fSeconds)
		{
			FadeReelsOut(m_SavedReels, fSeconds);
		}

		/// <summary>
		/// Starts a fade out on each reel that is not already fading out or off.
		/// </summary>
		private static void FadeReelsOut(SlotReel[] reels, float fSeconds)
		{
			if(reels == null)
			{
				return;
			}
			for(int i = 0; i < reels.Length; i++)
			{
				if(reels[i] != null && reels[i].iFadeState != ReelFadeStates.FADE_OUT && reels[i].iFadeState != ReelFadeStates.OFF)
				{
					reels[i].SetFadeOut(fSeconds * 1000.0f);
				}
			}
		}

		/// <summary>
		/// Starts a fade in on each reel that is not already fading in or visible.
		/// </summary>
		private static void FadeReelsIn(SlotReel[] reels, float fSeconds)
		{
			if(reels == null)
			{
				return;
			}
			for(int i = 0; i < reels.Length; i++)
			{
				if(reels[i] != null && reels[i].iFadeState != ReelFadeStates.FADE_IN && reels[i].iFadeState != ReelFadeStates.VISIBLE)
				{
					reels[i].SetFadeIn(fSeconds * 1000.0f);
				}
			}
		}

		/// <summary>
		/// True for symbols drawn over the paylines rather than under them.
		/// </summary>
		public virtual bool SymbolAnimatesOnSecondLayer(int symbolType)
		{
			return false;
		}

		#endregion

		#region Pays

		/// <summary>
		/// Pay per credit of a symbol for count of a kind; 0 for no pay.
		/// </summary>
		public int GetSymbolPayout(int symbol, int count)
		{
			if(symbolPays == null || symbol < 0 || count <= 0 || symbol >= symbolPays.GetLength(0))
			{
				return 0;
			}
			if(count > symbolPays.GetLength(1))
			{
				count = symbolPays.GetLength(1);
			}
			return symbolPays[symbol, count - 1];
		}

		public virtual int GetMultiplierForPayline(int paylineIndex)
		{
			return 1;
		}

		public virtual int GetMultiplierForPayout()
		{
			return 1;
		}

		public void AddWinningLine(WinningLineInfo line)
		{
			currentWinningLines.Add(line);
		}

		public void ClearWinningLines()
		{
			currentWinningLines.Clear();
			m_iCurrentWinningLineIndex = 0;
			SetAllSymbolsState(SymbolStates.IDLE);
			SlotEventDispatcher.Broadcast(new SlotEventClearWinningLines());
		}

		/// <summary>
		/// What the winning lines on show pay together.
		/// </summary>
		public long GetTotalWinAmount()
		{
			long total = 0;
			for(int i = 0; i < currentWinningLines.Size(); i++)
			{
				total += currentWinningLines[i].creditsWon;
			}
			return total;
		}

		/// <summary>
		/// Scores every payline bet. A line pays for the symbols of one kind in a row from the
		/// first reel, wilds standing in for any symbol but the scatter and bonus; a line of wilds
		/// alone pays as wilds when that pays more. The pay is the symbol's pay for its count
		/// times the bet per line and the multipliers.
		/// </summary>
		public virtual void DoPaylinePayouts()
		{
			int lines = m_iPaylinesBetCount;
			if(lines > m_iNumberOfPaylines)
			{
				lines = m_iNumberOfPaylines;
			}

			for(int payline = 0; payline < lines; payline++)
			{
				if(!SlotUtilityFunctions.HasPaylineShape(payline, m_eSlotType))
				{
					continue;
				}

				PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(payline, m_eSlotType);
				int length = shape.paylineIndexes.Length < m_iNumberOfReels ? shape.paylineIndexes.Length : m_iNumberOfReels;

				int payingSymbol;
				int count;
				if(!EvaluatePayline(shape, length, out payingSymbol, out count))
				{
					continue;
				}

				long pay = (long)GetSymbolPayout(payingSymbol, count) * m_iBetPerLine * GetMultiplierForPayline(payline) * GetMultiplierForPayout() * m_iPowerMultiplier;
				if(pay <= 0)
				{
					continue;
				}

				WinningLineInfo line = new WinningLineInfo();
				line.winningLineType = WinningLineTypes.CONSECUTIVE_SYMBOLS;
				line.paylineIndex = payline;
				line.winningSymbolCount = count;
				line.creditsWon = pay;
				line.iPaylineMultiplier = GetMultiplierForPayline(payline);
				line.AddWinningSymbol(payingSymbol);
				line.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);
				for(int reel = 0; reel < count; reel++)
				{
					line.AddSymbolOfInterest(reel, shape.paylineIndexes[reel]);
				}
				line.text = GetLinePayText(payline + 1, pay);
				AddWinningLine(line);

				int rank = (iSymbolRank != null && payingSymbol < iSymbolRank.Length) ? iSymbolRank[payingSymbol] : payingSymbol;
				SlotEventDispatcher.Broadcast(new SlotEventLinePay(rank, count, m_bDoingFreeSpins));
			}
		}

		private bool EvaluatePayline(PaylineShape shape, int length, out int payingSymbol, out int count)
		{
			payingSymbol = -1;
			count = 0;
			if(length <= 0)
			{
				return false;
			}

			int scatter = GetScatterSymbol();
			int bonus = GetBonusSymbol();

			// The first symbol that is not wild sets what the line pays for.
			int symbol = -1;
			int wildRun = 0;
			for(int reel = 0; reel < length; reel++)
			{
				int shown = GetSymbolImageIndex(reel, shape.paylineIndexes[reel]);
				if(SymbolIsWild(shown))
				{
					if(symbol < 0)
					{
						wildRun++;
					}
					continue;
				}
				symbol = shown;
				break;
			}

			int symbolCount = 0;
			if(symbol >= 0 && symbol != scatter && symbol != bonus)
			{
				for(int reel = 0; reel < length; reel++)
				{
					int shown = GetSymbolImageIndex(reel, shape.paylineIndexes[reel]);
					if(shown == symbol || SymbolIsWild(shown))
					{
						symbolCount++;
					}
					else
					{
						break;
					}
				}
			}

			long symbolPay = symbolCount > 0 ? GetSymbolPayout(symbol, symbolCount) : 0;
			int wild = GetWildSymbol();
			long wildPay = (wildRun > 0 && wild >= 0) ? GetSymbolPayout(wild, wildRun) : 0;

			if(symbolPay <= 0 && wildPay <= 0)
			{
				return false;
			}
			if(wildPay > symbolPay)
			{
				payingSymbol = wild;
				count = wildRun;
			}
			else
			{
				payingSymbol = symbol;
				count = symbolCount;
			}
			return true;
		}

		/// <summary>
		/// Scores the scatter symbol: its pay for the number shown anywhere, times the total bet
		/// and the multipliers.
		/// </summary>
		public virtual void SetScatterPayout()
		{
			int scatter = GetScatterSymbol();
			if(scatter < 0)
			{
				return;
			}

			int count = GetTotalNumberOfSymbolsOnReels(scatter);
			long pay = (long)GetSymbolPayout(scatter, count) * GetTotalBetAmount(false) * GetMultiplierForPayline(-1) * GetMultiplierForPayout() * m_iPowerMultiplier;
			if(pay <= 0)
			{
				return;
			}

			WinningLineInfo line = new WinningLineInfo();
			line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			line.paylineIndex = -1;
			line.winningSymbolCount = count;
			line.creditsWon = pay;
			line.AddWinningSymbol(scatter);
			line.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
			int rows = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType);
			for(int reel = 0; reel < m_iNumberOfReels; reel++)
			{
				for(int row = 1; row <= rows; row++)
				{
					if(GetSymbolImageIndex(reel, row) == scatter)
					{
						line.AddSymbolOfInterest(reel, row);
					}
				}
			}
			line.text = GetScatterPaidText(pay);
			AddWinningLine(line);

			SlotEventDispatcher.Broadcast(new SlotEventScatterPay(count, m_bDoingFreeSpins, pay));
		}

		public virtual string GetLinePayText(int paylineIndex, long creditsWon)
		{
			return "Line " + paylineIndex + " Pays " + GetCreditsText(creditsWon);
		}

		public string GetScatterPaidText(long credits)
		{
			return "Scatter Pays " + GetCreditsText(credits);
		}

		public virtual string GetBonusPaidText(long credits)
		{
			return "Bonus Pays " + GetCreditsText(credits);
		}

		public virtual string GetFreeSpinsPaidText(long credits)
		{
			return "Free Spins Pay " + GetCreditsText(credits);
		}

		public virtual string GetTriggeredBonusText()
		{
			return string.Empty;
		}

		protected string GetCreditsText(long credits)
		{
			return PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
		}

		/// <summary>
		/// Pays the spin: scores the paylines and scatters when asked, then counts what the
		/// winning lines on show pay (bonus wins included) into the meters.
		/// </summary>
		public virtual void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			m_bPaidOutThisSpin = true;
			m_bDoingSkillStop = false;

			if(SlotGame.CONFIG_AntiCheatEnabled)
			{
				valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
				slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
			}

			if(bDoPaylinePayouts)
			{
				DoPaylinePayouts();
			}
			if(bDoScatterPayouts)
			{
				SetScatterPayout();
			}

			long winAmount = GetTotalWinAmount();
			SlotEventDispatcher.Broadcast(new SlotEventPayout(winAmount, GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
			m_i64CreditsToPayout += winAmount;

			if(winAmount > 0)
			{
				HandleWinningSpin();
			}
			else
			{
				HandleLosingSpin();
			}
			if(!m_bDoingFreeSpins)
			{
				UpdateSessionStats(PaidForSpin());
			}

			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			if(m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_iCurrentWinningLineIndex = 0;
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
				m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				m_bShownAllWinningPaylines = false;
				m_bChangedPaylines = true;
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				if(!bInstaSpinsEnabled)
				{
					SetAllWinningSymbolsToAnimate();
					RestartSymbolAnimations();
					PlayWinningSymbolSound();
				}
				if(m_i64CreditsToPayout > 0 && !bInstaSpinsEnabled)
				{
					PlayPayingOutSound();
				}
			}
			else if(m_bDoingFreeSpins)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_bShownAllWinningPaylines = true;
			}
			else
			{
				m_eGameState = GameStates.PLACING_BETS;
				m_bShownAllWinningPaylines = true;
				CheckPayoutStatus();
			}
		}

		public virtual void HandleWinningSpin()
		{
			m_iSessionWinningSpins++;
		}

		public virtual void HandleLosingSpin()
		{
		}

		/// <summary>
		/// Counts a spin into the session totals.
		/// </summary>
		public void UpdateSessionStats(bool bPaidForSpin)
		{
			m_iSessionSpins++;
			if(bPaidForSpin)
			{
				m_iSessionBet += m_iLastSpinBet;
			}
			m_iSessionWon += GetTotalWinAmount();
		}

		/// <summary>
		/// Counts the free spins that just ended into the session totals.
		/// </summary>
		public void AdjustFreeSpinStats()
		{
			m_iSessionWon += m_i64FreeSpinWinAmount;
		}

		public int GetSessionSpinCount()
		{
			return m_iSessionSpins;
		}

		public long GetSessionBet()
		{
			return m_iSessionBet;
		}

		public long GetSessionWon()
		{
			return m_iSessionWon;
		}

		#endregion

		#region Payout and bonus flow

		/// <summary>
		/// Steps the game on once the current stage (landing, count-up, bonus round, transition)
		/// is done: the next queued round, the spin's payout, the post-pay rounds, the next free
		/// spin or the end of the free spins, and at last the end of the spin.
		/// </summary>
		public virtual void CheckPayoutStatus()
		{
			m_bNeedToCheckPayoutStatus = false;

			if(m_bCheckingPayoutStatus)
			{
				m_bRecheckPayoutStatus = true;
				return;
			}

			m_bCheckingPayoutStatus = true;
			int guard = 0;
			do
			{
				m_bRecheckPayoutStatus = false;
				if(AdvancePayoutStatus())
				{
					m_bRecheckPayoutStatus = true;
				}
			}
			while(m_bRecheckPayoutStatus && ++guard < 100);
			m_bCheckingPayoutStatus = false;
		}

		/// <summary>
		/// One step of CheckPayoutStatus. True when the next step can follow at once.
		/// </summary>
		private bool AdvancePayoutStatus()
		{
			if(m_bSpinCompleted || m_eGameState == GameStates.SPINNING_REELS)
			{
				return false;
			}

			if(m_bPayoutInProgress && m_i64CreditsToPayout == 0 && m_eGameState != GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				m_bPayoutInProgress = false;
				SlotEventDispatcher.Broadcast(new SlotEventFinishedPayout((int)m_eSlotType, m_iLastPayoutAmount, GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
			}

			BonusInformation top = GetCurrentBonus();

			if(top != null && top.eTaskType == BonusRoundTasks.BONUS)
			{
				if(!m_bBonusBegun)
				{
					// Still showing its trigger; UpdateBonusTriggeredState starts it.
					return false;
				}
				EndBonusTask(top);
				return m_eGameState != GameStates.TRANSITION_OUT_OF_BONUS;
			}

			if(top != null && top.eTaskType == BonusRoundTasks.FREE_SPINS && !m_bDoingFreeSpins)
			{
				if(m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
				{
					return false;
				}
				EndFreeSpinsTask(top);
				return true;
			}

			PhantomArrayList<BonusInformation> queue = GetActiveBonusQueue();
			if(queue.Size() > 0)
			{
				return StartBonusTask(queue.PopFront());
			}

			if(!m_SpinContext.bLinesPaid)
			{
				PayOut(true);
				return false;
			}

			if(m_PendingBonusLines.Size() > 0)
			{
				PayOut(false);
				return false;
			}

			if(!m_SpinContext.bPostPayAdded)
			{
				m_SpinContext.bPostPayAdded = true;
				AddPostPayBonusRoundsToQueue(queue);
				if(queue.Size() > 0)
				{
					return true;
				}
			}

			if(!m_SpinContext.bSpinBasedReset)
			{
				m_SpinContext.bSpinBasedReset = true;
				ResetSpinBasedVariables();
			}

			if(top != null && top.eTaskType == BonusRoundTasks.FREE_SPINS)
			{
				if(m_iNumberOfFreeSpins > 0)
				{
					StartNextFreeSpin();
				}
				else
				{
					TransitionOutOfFreeSpins();
				}
				return false;
			}

			CompleteSpin();
			return false;
		}

		/// <summary>
		/// The queue new rounds go to: the task queue of the round running (free spins), or the
		/// game's queue.
		/// </summary>
		protected PhantomArrayList<BonusInformation> GetActiveBonusQueue()
		{
			BonusInformation top = GetCurrentBonus();
			return top != null ? top.m_TaskQueue : m_BonusQueue;
		}

		protected BonusInformation GetCurrentBonus()
		{
			return m_CurrentBonusStack.Size() > 0 ? m_CurrentBonusStack.Last() : null;
		}

		/// <summary>
		/// The ID of the round running, or -1.
		/// </summary>
		public int GetCurrentBonusID()
		{
			BonusInformation top = GetCurrentBonus();
			return top != null ? top.iUniqueID : -1;
		}

		public void AddBonusToQueue(BonusInformation info, PhantomArrayList<BonusInformation> theQueue)
		{
			if(info != null && theQueue != null)
			{
				theQueue.Add(info);
			}
		}

		/// <summary>
		/// Queues the rounds the spin on screen triggers that run before it is paid (free spins,
		/// pick'ems). Games override it.
		/// </summary>
		protected virtual void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
		}

		/// <summary>
		/// Queues the rounds that run after the spin was paid. Games override it.
		/// </summary>
		protected virtual void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
		}

		/// <summary>
		/// Starts a queued round. True when the flow can go on at once (a round that did nothing).
		/// </summary>
		private bool StartBonusTask(BonusInformation task)
		{
			switch(task.eTaskType)
			{
				case BonusRoundTasks.PAYOUT:
					PayOut(!m_SpinContext.bLinesPaid);
					return false;

				case BonusRoundTasks.FREE_SPINS:
					m_CurrentBonusStack.Add(task);
					m_eGameState = GameStates.SHOWING_FREE_SPINS_TRIGGERED;
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					ShowTriggerLine(task);
					InitFreeSpinsTriggered();
					if(task.fTimeToShowTriggered <= 0.0f || bInstaSpinsEnabled)
					{
						BeginFreeSpins(task);
						return true;
					}
					return false;

				default:
					m_CurrentBonusStack.Add(task);
					m_bBonusBegun = false;
					m_eGameState = GameStates.SHOWING_BONUS_TRIGGERED;
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					ShowTriggerLine(task);
					InitBonusTriggered();
					if(task.fTimeToShowTriggered <= 0.0f || bInstaSpinsEnabled)
					{
						BeginBonus(task);
					}
					return false;
			}
		}

		private void ShowTriggerLine(BonusInformation task)
		{
			if(task.bNeedsToShowPaylineInfo && task.line != null)
			{
				currentWinningLines.Clear();
				currentWinningLines.Add(task.line);
				m_iCurrentWinningLineIndex = 0;
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, 0, true));
			}
		}

		private void BeginBonus(BonusInformation task)
		{
			m_bBonusBegun = true;
			m_i64BonusWinAmount = 0;
			m_eGameState = GameStates.SHOWING_BONUS_TRIGGERED;
			m_eRenderState = RenderStates.SHOWING_BONUS;
			SlotEventDispatcher.Broadcast(new SlotEventBonusStarted(task.iUniqueID, m_bDoingFreeSpins));
			InitBonus();
		}

		private void EndBonusTask(BonusInformation task)
		{
			m_CurrentBonusStack.Remove(task);
			m_bBonusBegun = false;
			m_eRenderState = RenderStates.SHOWING_REELS;

			long win = task.line.creditsWon > 0 ? task.line.creditsWon : m_i64BonusWinAmount;
			task.line.creditsWon = win;
			SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(win, (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, task.iUniqueID));
			if(win > 0)
			{
				task.line.text = GetBonusPaidText(win);
				m_PendingBonusLines.Add(task.line);
			}
			m_i64BonusWinAmount = 0;

			if(task.fTimeToTransitionOutOf > 0.0f && !bInstaSpinsEnabled)
			{
				m_TransitioningBonus = task;
				m_eGameState = GameStates.TRANSITION_OUT_OF_BONUS;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			}
			else
			{
				m_eGameState = GameStates.PLACING_BETS;
			}
		}

		/// <summary>
		/// Free spins start: the reels on screen are kept, the free-spin strips go on, and the
		/// spins of the round are added.
		/// </summary>
		private void BeginFreeSpins(BonusInformation task)
		{
			m_SavedSpinContexts.Add(m_SpinContext);
			m_SpinContext = new SpinContext();
			m_SpinContext.bLinesPaid = true;
			m_SpinContext.bPostPayAdded = true;
			m_SpinContext.bSpinBasedReset = true;

			SetSavedReels();
			m_i64FreeSpinWinAmount = 0;
			m_iLastFreeSpinsID = task.iUniqueID;
			m_bDoingFreeSpins = true;
			AdjustNumberOfFreeSpins(task.iFreeSpinCount, false);
			InitFreeSpinReelProbs();
			if(paylineRenderer != null)
			{
				paylineRenderer.m_freeSpinMode = true;
			}
			StartFreeSpinMusic();
			m_eGameState = GameStates.PLACING_BETS;
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted(0, m_iNumberOfFreeSpins, task.iUniqueID));
		}

		/// <summary>
		/// The free spins are over (after the transition out): the round leaves the stack, its
		/// total waits to be paid with the spin that triggered it, whose context comes back.
		/// </summary>
		private void EndFreeSpinsTask(BonusInformation task)
		{
			m_CurrentBonusStack.Remove(task);
			if(paylineRenderer != null)
			{
				paylineRenderer.m_freeSpinMode = false;
			}

			if(m_i64FreeSpinWinAmount > 0)
			{
				WinningLineInfo line = task.line.Clone();
				line.creditsWon = m_i64FreeSpinWinAmount;
				line.text = GetFreeSpinsPaidText(m_i64FreeSpinWinAmount);
				m_PendingBonusLines.Add(line);
			}

			if(m_SavedSpinContexts.Size() > 0)
			{
				m_SpinContext = m_SavedSpinContexts.PopBack();
			}
			else
			{
				m_SpinContext = new SpinContext();
			}
			m_eGameState = GameStates.PLACING_BETS;
		}

		/// <summary>
		/// Pays the bonus wins waiting, and the spin's own lines and scatters when bSpinLines.
		/// </summary>
		private void PayOut(bool bSpinLines)
		{
			if(bSpinLines)
			{
				m_SpinContext.bLinesPaid = true;
			}

			currentWinningLines.Clear();
			m_iCurrentWinningLineIndex = 0;
			bool bBonusLines = m_PendingBonusLines.Size() > 0;
			for(int i = 0; i < m_PendingBonusLines.Size(); i++)
			{
				AddWinningLine(m_PendingBonusLines[i]);
			}
			m_PendingBonusLines.Clear();

			bool bPaidOutThisSpin = m_bPaidOutThisSpin;
			m_bNeedToCheckPayoutStatus = true;
			m_bPayoutInProgress = true;
			m_iLastPayoutAmount = 0;

			SetSlotToPayout(bSpinLines, bSpinLines, bBonusLines);

			m_iLastPayoutAmount = GetTotalWinAmount();
			if(!bSpinLines)
			{
				m_bPaidOutThisSpin = bPaidOutThisSpin;
			}
		}

		private void StartNextFreeSpin()
		{
			m_SpinContext = new SpinContext();
			if(CheatWindow.IsPausedBetweenFreeSpins() && !bInstaSpinsEnabled)
			{
				m_eGameState = GameStates.PLACING_BETS;
				m_bWaitingForFreeSpinInput = true;
				return;
			}
			DoPlayRepeatBet();
		}

		/// <summary>
		/// The spin and all it triggered is over: the game takes bets and reports the spin.
		/// </summary>
		private void CompleteSpin()
		{
			m_bSpinCompleted = true;
			if(m_eGameState != GameStates.SHOWING_PAYOUTS)
			{
				m_eGameState = GameStates.PLACING_BETS;
			}

			if(PhantomGame.CONFIG_IsCheatingEnabled && slotReels != null)
			{
				CheatWindow.Update(slotReels, GetBonusSymbol(), GetWildSymbol(), GetScatterSymbol(), GetFreeSpinSymbol(), GetLastSymbol(), GetSymbolCount(), m_bDoingFreeSpins, m_eSlotType, m_iNumberOfPaylines, m_iNumberOfReels, m_iBetPerLine);
			}

			if(m_bHasPendingInsertMoney && m_i64CreditsToPayout == 0)
			{
				m_bHasPendingInsertMoney = false;
				m_iCredits = m_iPendingInsertMoney;
			}

			SlotEventDispatcher.Broadcast(new SlotEventReadyForNewSpin(m_iCredits));
		}

		/// <summary>
		/// Called as each spin finishes (free spins included) to reset what lasts one spin.
		/// </summary>
		public virtual void ResetSpinBasedVariables()
		{
		}

		/// <summary>
		/// Adds (or with a negative amount takes away) free spins; bRetrigger marks spins won
		/// during the free spins.
		/// </summary>
		public void AdjustNumberOfFreeSpins(int amount, bool bRetrigger)
		{
			m_iNumberOfFreeSpins += amount;
			if(m_iNumberOfFreeSpins < 0)
			{
				m_iNumberOfFreeSpins = 0;
			}
			if(amount > 0)
			{
				m_iSessionFreeSpinsAwarded += amount;
			}
		}

		public void ResetFreeSpinSpecificVariables()
		{
			m_iNumberOfFreeSpins = 0;
		}

		/// <summary>
		/// The last free spin is done: the transition out of free spins starts.
		/// </summary>
		public virtual void TransitionOutOfFreeSpins()
		{
			BonusInformation top = GetCurrentBonus();
			bool bHideHUD = top != null && top.bHideHUDItems;
			int id = top != null ? top.iUniqueID : m_iLastFreeSpinsID;
			bool bFadeText = top == null || top.bNeedToShowFreeSpinsRemainText;

			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			SlotEventDispatcher.Broadcast(new SlotEventTransitionOutOfFreeSpins(bHideHUD, GetTransitionOutOfFreeSpinsDuration(), id, bFadeText));
		}

		/// <summary>
		/// After the transition the free spins end, the reels the spin stood on come back and the
		/// flow moves on.
		/// </summary>
		public virtual void UpdateTransitionOutOfFreeSpinMode()
		{
			float duration = bInstaSpinsEnabled ? 0.0f : GetTransitionOutOfFreeSpinsDuration();
			if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer < duration)
			{
				return;
			}

			m_bDoingFreeSpins = false;
			AdjustFreeSpinStats();
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
			ClearWinningLines();
			InitReelProbs();
			RestoreSavedReels();
			m_i64CreditsToPayout = 0;
			m_iWinAmount = 0;
			StopFreeSpinMusic();
			m_bPaidOutThisSpin = false;
			CheckPayoutStatus();
		}

		public virtual float GetTransitionOutOfFreeSpinsDuration()
		{
			return 2000.0f;
		}

		/// <summary>
		/// Seconds the reels take to fade into free-spin mode.
		/// </summary>
		public virtual float GetTimeToFadeReelsIntoFreeSpinMode()
		{
			return 0.5f;
		}

		/// <summary>
		/// How long a free spin's payout stays up before the next free spin, in ms.
		/// </summary>
		public float GetTimeToTransitionOutOfFreeSpinsPayingOutState()
		{
			return bInstaSpinsEnabled ? 0.0f : 1000.0f;
		}

		public virtual void InitBonusTriggered()
		{
		}

		public virtual void InitFreeSpinsTriggered()
		{
		}

		/// <summary>
		/// Starts the bonus round GetCurrentBonusID names. Games override it.
		/// </summary>
		public virtual void InitBonus()
		{
		}

		/// <summary>
		/// Runs the bonus round each frame; the round calls CheckPayoutStatus when it is over.
		/// </summary>
		public virtual void UpdateBonus()
		{
		}

		public virtual void HandleBonusInput()
		{
		}

		/// <summary>
		/// Chooses a feature the next spins trigger. Games with random features override it.
		/// </summary>
		public virtual void SetBonusToTrigger()
		{
		}

		public void UpdateBonusTriggeredState()
		{
			BonusInformation top = GetCurrentBonus();
			if(top == null || m_bBonusBegun || top.eTaskType != BonusRoundTasks.BONUS)
			{
				return;
			}
			if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer >= top.fTimeToShowTriggered)
			{
				BeginBonus(top);
			}
		}

		public void UpdateFreeSpinsTriggeredState()
		{
			BonusInformation top = GetCurrentBonus();
			if(top == null || top.eTaskType != BonusRoundTasks.FREE_SPINS)
			{
				return;
			}
			if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer >= top.fTimeToShowTriggered)
			{
				BeginFreeSpins(top);
				CheckPayoutStatus();
			}
		}

		public void UpdateTransitionOutOfBonusRound()
		{
			if(m_TransitioningBonus == null)
			{
				m_eGameState = GameStates.PLACING_BETS;
				CheckPayoutStatus();
				return;
			}
			if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer >= m_TransitioningBonus.fTimeToTransitionOutOf)
			{
				m_TransitioningBonus = null;
				m_eGameState = GameStates.PLACING_BETS;
				CheckPayoutStatus();
			}
		}

		public void UpdatePlacingBetsState()
		{
			if(m_bShowingSolidPaylines && PhantomUtil.PhantomGetTimeMS() - m_fSolidPaylinesTimer > 2000.0f)
			{
				m_bShowingSolidPaylines = false;
			}
			if(m_bHasPendingInsertMoney && m_bSpinCompleted && m_i64CreditsToPayout == 0)
			{
				m_bHasPendingInsertMoney = false;
				m_iCredits = m_iPendingInsertMoney;
			}
		}

		/// <summary>
		/// Counts the win into the credits: all of it at once, or along a straight ramp over
		/// m_fFreeSpinsMusicFadeInDelay ms when a count-up length is set.
		/// </summary>
		public virtual void UpdatePayingOutState()
		{
			if(m_i64CreditsToPayout > 0)
			{
				long step = GetCountupStep(m_iCredits);
				m_iCredits += step;
				m_iWinAmount += step;
				m_i64CreditsToPayout -= step;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			}
			if(m_i64CreditsToPayout == 0 && m_bNeedToCheckPayoutStatus)
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Free-spin form of the count-up: the win goes to the free-spin total, and the next free
		/// spin comes after the payout has been shown a while.
		/// </summary>
		public virtual void UpdateFreeSpinsPayingOutState()
		{
			if(m_i64CreditsToPayout > 0)
			{
				long step = GetCountupStep(m_i64FreeSpinWinAmount);
				m_i64FreeSpinWinAmount += step;
				m_iWinAmount += step;
				m_i64CreditsToPayout -= step;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			}
			else if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > GetTimeToTransitionOutOfFreeSpinsPayingOutState())
			{
				CheckPayoutStatus();
			}
		}

		private long m_iCountupStartValue;
		private long m_iCountupTotal;
		private float m_fCountupStartTime;

		private long GetCountupStep(long currentMeter)
		{
			if(bInstaSpinsEnabled || m_fFreeSpinsMusicFadeInDelay <= 0.0f)
			{
				return m_i64CreditsToPayout;
			}
			if(m_iCountupTotal <= 0)
			{
				m_iCountupStartValue = currentMeter;
				m_iCountupTotal = m_i64CreditsToPayout;
				m_fCountupStartTime = PhantomUtil.PhantomGetTimeMS();
			}
			double fraction = (PhantomUtil.PhantomGetTimeMS() - m_fCountupStartTime) / (double)m_fFreeSpinsMusicFadeInDelay;
			if(fraction >= 1.0)
			{
				m_iCountupTotal = 0;
				return m_i64CreditsToPayout;
			}
			long target = m_iCountupStartValue + (long)(m_iCountupTotal * fraction);
			long step = target - currentMeter;
			if(step < 0)
			{
				step = 0;
			}
			if(step >= m_i64CreditsToPayout)
			{
				m_iCountupTotal = 0;
				step = m_i64CreditsToPayout;
			}
			return step;
		}

		#endregion

		#region Winning lines

		/// <summary>
		/// Marks the symbols of the winning line on show to animate.
		/// </summary>
		public virtual void SetAllWinningSymbolsToAnimate()
		{
			SetAllSymbolsState(SymbolStates.IDLE);
			if(m_iCurrentWinningLineIndex < 0 || m_iCurrentWinningLineIndex >= currentWinningLines.Size())
			{
				return;
			}
			WinningLineInfo line = currentWinningLines[m_iCurrentWinningLineIndex];
			for(int i = 0; i < line.symbolsOfInterest.Size(); i++)
			{
				SlotSymbolPosition pos = line.symbolsOfInterest[i];
				if(pos.reel >= 0 && pos.reel < slotReels.Length)
				{
					slotReels[pos.reel].SetSymbolToAnimate(pos.row);
				}
			}
		}

		/// <summary>
		/// Shows the next winning line; after the last one every line has been shown.
		/// </summary>
		public virtual void AdvanceWinningLines()
		{
			if(++m_iCurrentWinningLineIndex >= currentWinningLines.Size())
			{
				m_iCurrentWinningLineIndex = 0;
				m_bShownAllWinningPaylines = true;
			}
			m_bChangedPaylines = true;
			if(paylineRenderer != null)
			{
				paylineRenderer.SetLastPaylineChangedTime();
			}
			SetAllWinningSymbolsToAnimate();
			RestartSymbolAnimations();
		}

		public virtual void UpdatePaylineLayer()
		{
			if(m_eGameState != GameStates.SHOWING_PAYOUTS || currentWinningLines.Size() < 2)
			{
				return;
			}
			if(PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate)
			{
				AdvanceWinningLines();
				m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
			}
		}

		#endregion

		#region Sounds and music

		public virtual PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType)
		{
			return null;
		}

		public virtual PhantomSample GetStingerSFXFilename(CreditCounterLoopTypes eType)
		{
			return null;
		}

		public virtual float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
		{
			return 0.0f;
		}

		public virtual PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return null;
		}

		public virtual PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}

		public virtual PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			return null;
		}

		public virtual PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			return null;
		}

		public virtual PhantomSample GetWinningWildSoundFilename()
		{
			return null;
		}

		public virtual bool DoesGamePlayWinningWildSounds()
		{
			return false;
		}

		public void PlaySlotSoundEffect(SoundTypes eSoundType)
		{
			PhantomSample sample = GetSlotSoundFilename(eSoundType);
			if(sample != null)
			{
				sample.Play();
			}
		}

		public virtual void PlayTriggeredFeatureSound(int triggeringSymbol)
		{
			PhantomSample sample = GetTriggeredFeatureSoundFilename(triggeringSymbol);
			if(sample != null)
			{
				sample.Play();
			}
		}

		public virtual void PlayBonusLandSound(int reel)
		{
		}

		/// <summary>
		/// Plays the winning wild sound when the line on show pays for wilds.
		/// </summary>
		public virtual void PlayWinningSymbolSound()
		{
			if(m_iCurrentWinningLineIndex < 0 || m_iCurrentWinningLineIndex >= currentWinningLines.Size() || !DoesGamePlayWinningWildSounds())
			{
				return;
			}
			if(SymbolIsWild(currentWinningLines[m_iCurrentWinningLineIndex].GetWinningSymbol()))
			{
				PhantomSample wild = GetWinningWildSoundFilename();
				if(wild != null)
				{
					m_pSampleWinningWild = wild;
					m_pSampleWinningWild.Play();
				}
			}
		}

		/// <summary>
		/// Starts the count-up loop for the win.
		/// </summary>
		public virtual void PlayPayingOutSound()
		{
			long ratio = m_iBetPerLine > 0 ? GetTotalWinAmount() / m_iBetPerLine : 0;
			CreditCounterLoopTypes eType = CreditCounterLoopTypes.NORMAL;
			if(ratio > 1000)
			{
				eType = CreditCounterLoopTypes.LARGE_JACKPOT;
			}
			else if(ratio > 100)
			{
				eType = CreditCounterLoopTypes.SMALL_JACKPOT;
			}
			m_pSampleCounterLoop = GetCounterLoopSFXFilename(eType);
			if(m_pSampleCounterLoop != null)
			{
				m_pSampleCounterLoop.Loop();
			}
		}

		public virtual void StopCreditCounterLoop()
		{
			StopCreditCounterLoop(false);
		}

		public virtual void StopCreditCounterLoop(bool bPauseCreditCounterLoop)
		{
			if(!bPauseCreditCounterLoop && m_pSampleCounterLoop != null && m_pSampleCounterLoop.IsPlaying())
			{
				m_pSampleCounterLoop.Stop();
			}
		}

		public void StartStoryboardMusic()
		{
			StartStoryboardMusic(1000.0f);
		}

		public virtual void StartStoryboardMusic(float fFadeInTime)
		{
			PhantomSample music = GetStoryboardMusicFilename();
			if(music == null)
			{
				return;
			}
			m_pSampleStoryBoardMusic = music;
			if(!m_pSampleStoryBoardMusic.IsPlaying())
			{
				m_pSampleStoryBoardMusic.FadeIn(fFadeInTime, true, 100.0f);
			}
		}

		public void StopStoryboardMusic()
		{
			StopStoryboardMusic(500.0f);
		}

		public virtual void StopStoryboardMusic(float fFadeOutTime)
		{
			if(m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying())
			{
				if(fFadeOutTime > 0.0f)
				{
					m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime);
				}
				else
				{
					m_pSampleStoryBoardMusic.Stop();
				}
			}
		}

		public void StartFreeSpinMusic()
		{
			PhantomSample music = GetFreeSpinMusicSoundFilename();
			if(music == null)
			{
				return;
			}
			m_pSampleFreeSpinMusic = music;
			if(!m_pSampleFreeSpinMusic.IsPlaying())
			{
				m_pSampleFreeSpinMusic.FadeIn(1000.0f, true, 100.0f);
			}
		}

		public virtual void StopFreeSpinMusic()
		{
			if(m_pSampleFreeSpinMusic != null && m_pSampleFreeSpinMusic.IsPlaying())
			{
				m_pSampleFreeSpinMusic.SetFadeOut(500.0f);
			}
		}

		#endregion

		#region Paycharts

		public virtual void DoShowNextPaychart()
		{
			if(m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
			{
				SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
				m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
				m_iCurrentPaychartIndex = 0;
			}
			else if(++m_iCurrentPaychartIndex >= m_iNumberOfPaycharts)
			{
				m_iCurrentPaychartIndex = 0;
			}
		}

		public virtual void DoShowPreviousPaychart()
		{
			if(m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
			{
				SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
				m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
				m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
			}
			else if(--m_iCurrentPaychartIndex < 0)
			{
				m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
			}
		}

		public virtual void DoClosePaycharts()
		{
			SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
			m_eRenderState = RenderStates.SHOWING_REELS;
			m_iCurrentPaychartIndex = 0;
		}

		protected PhantomTexture GetPaychartDrawable(int index)
		{
			switch(index)
			{
				case 0: return payglass1Drawable;
				case 1: return payglass2Drawable;
				case 2: return payglass3Drawable;
				case 3: return payglass4Drawable;
				case 4: return payglass5Drawable;
				case 5: return payglass6Drawable;
				case 6: return payglass7Drawable;
				case 7: return payglass8Drawable;
				case 8: return payglass9Drawable;
				case 9: return payglass10Drawable;
				case 10: return payglass11Drawable;
				case 11: return payglass12Drawable;
				default: return null;
			}
		}

		public void UpdatePaycharts()
		{
			if(pButtonPrevious != null)
			{
				pButtonPrevious.Update();
			}
			if(pButtonNext != null)
			{
				pButtonNext.Update();
			}
			if(pButtonReturn != null)
			{
				pButtonReturn.Update();
			}
		}

		public virtual void RenderPaycharts()
		{
			PhantomTexture page = GetPaychartDrawable(m_iCurrentPaychartIndex);
			if(page != null)
			{
				page.Draw(new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f), new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));
			}
			if(pButtonPrevious != null)
			{
				pButtonPrevious.Draw();
			}
			if(pButtonNext != null)
			{
				pButtonNext.Draw();
			}
			if(pButtonReturn != null)
			{
				pButtonReturn.Draw();
			}
		}

		#endregion

		#region Frame update

		public override void UpdateGame()
		{
			UpdateSlot();
			BroadcastDashInfo();
		}

		/// <summary>
		/// Tells the dashboard (slot bar) the meters, the bet and what the player may do now.
		/// </summary>
		protected void BroadcastDashInfo()
		{
			SlotEventDispatcher.Broadcast(new SlotEventDashInfo(m_iPaylinesBetCount,
				m_iBetPerLine,
				GetTotalBetAmount(),
				m_iCredits,
				m_bDoingFreeSpins ? m_i64FreeSpinWinAmount : m_iWinAmount,
				m_iNumberOfFreeSpins,
				!bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS,
				m_eRenderState == RenderStates.SHOWING_REELS,
				false,
				m_strEncouragementText,
				!m_bDoingSkillStop,
				!bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS,
				m_eGameState == GameStates.SPINNING_REELS,
				m_iNumberOfPaylines));
		}

		/// <summary>
		/// One frame of play: the reels and symbols move, then the game state and the layers
		/// update.
		/// </summary>
		public virtual void UpdateSlot()
		{
			if(!doneLoadingAssets)
			{
				return;
			}
			UpdateGameObjects();
			UpdateGameState();
		}

		public virtual void UpdateGameObjects()
		{
			if(slotReels == null)
			{
				return;
			}
			for(int i = 0; i < slotReels.Length; i++)
			{
				if(slotReels[i] != null)
				{
					slotReels[i].Update();
				}
				if(m_SavedReels != null && i < m_SavedReels.Length && m_SavedReels[i] != null)
				{
					m_SavedReels[i].Update();
				}
			}

			// Reels stop left to right: each may once the one before it has reached its stop.
			if(slotReels.Length > 0 && slotReels[0] != null)
			{
				slotReels[0].SetOKToStopSpinning(true);
			}
			for(int i = 0; i < slotReels.Length - 1; i++)
			{
				if(slotReels[i] != null && slotReels[i + 1] != null && slotReels[i].IsDoneSpinning())
				{
					slotReels[i + 1].SetOKToStopSpinning(true);
				}
			}

			if(animatingSymbols != null)
			{
				for(int i = 0; i < animatingSymbolCount && i < animatingSymbols.Length; i++)
				{
					if(animatingSymbols[i] != null)
					{
						animatingSymbols[i].Update();
					}
				}
			}
		}

		public virtual void UpdateGameState()
		{
			switch(m_eGameState)
			{
				case GameStates.PLACING_BETS:
					UpdatePlacingBetsState();
					break;
				case GameStates.SPINNING_REELS:
					UpdateSpinningReelsState();
					break;
				case GameStates.SHOWING_PAYOUTS:
					if(m_bDoingFreeSpins)
					{
						UpdateFreeSpinsPayingOutState();
					}
					else
					{
						UpdatePayingOutState();
					}
					break;
				case GameStates.SHOWING_FREE_SPINS_TRIGGERED:
					UpdateFreeSpinsTriggeredState();
					break;
				case GameStates.SHOWING_BONUS_TRIGGERED:
					UpdateBonusTriggeredState();
					break;
				case GameStates.TRANSITION_OUT_OF_FREE_SPINS:
					UpdateTransitionOutOfFreeSpinMode();
					break;
				case GameStates.TRANSITION_OUT_OF_BONUS:
					UpdateTransitionOutOfBonusRound();
					break;
			}

			switch(m_eRenderState)
			{
				case RenderStates.SHOWING_REELS:
					UpdateReelPlateLayer();
					UpdatePreSymbolLayer();
					UpdateSymbolsLayer();
					UpdateSavedSymbolsLayer();
					UpdateSymbolOverlayLayer();
					UpdatePaylineLayer();
					UpdatePaylineOverlayLayer();
					UpdateGameLogoAndInfoBanners();
					UpdateGameOverlayLayer();
					break;
				case RenderStates.SHOWING_PAYCHARTS:
					UpdatePaycharts();
					break;
				case RenderStates.SHOWING_BONUS:
					UpdateBonus();
					break;
			}
		}

		public virtual void UpdateReelPlateLayer()
		{
		}

		public void UpdatePreSymbolLayer()
		{
		}

		public void UpdateSymbolsLayer()
		{
		}

		public void UpdateSavedSymbolsLayer()
		{
		}

		public virtual void UpdateSymbolOverlayLayer()
		{
		}

		public void UpdatePaylineOverlayLayer()
		{
		}

		public void UpdateGameLogoAndInfoBanners()
		{
		}

		public virtual void UpdateGameOverlayLayer()
		{
		}

		#endregion

		#region Input

		/// <summary>
		/// Input outside the game's buttons: a bonus round takes all input while it runs, and the
		/// help screen takes its buttons.
		/// </summary>
		public override void HandleInput()
		{
			bHaveHandledInputEvent = false;

			if(bInputDisabled || !doneLoadingAssets)
			{
				bHaveHandledInputEvent = true;
				return;
			}

			if(m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				HandleBonusInput();
				bHaveHandledInputEvent = true;
			}
		}

		#endregion

		#region Drawing

		public override void Draw()
		{
			if(m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				RenderBonusRound();
				return;
			}

			RenderReelPlateLayer();
			RenderCaseDenomination();
			RenderGameLogoAndInfoBanners();
			RenderSlotCaseButtons();
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSavedSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			RenderSkittles();
			RenderGameOverlay();

			if(m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				RenderPaycharts();
			}
		}

		/// <summary>
		/// Draws the reel plate (the free-spin one during free spins) centred on the reel plate
		/// position, scaled by reelPlateXScale / reelPlateYScale.
		/// </summary>
		public virtual void RenderReelPlateLayer()
		{
			PhantomTexture plate = (m_bDoingFreeSpins && freeSpinReelPlateDrawable != null) ? freeSpinReelPlateDrawable : reelPlateDrawable;
			if(plate == null)
			{
				return;
			}
			PhantomPoint mid = SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType);
			RenderTransform transform = new RenderTransform();
			transform.xScale = reelPlateXScale;
			transform.yScale = reelPlateYScale;
			plate.DrawMid(mid.x, mid.y + reelPlateYOffset, transform);
		}

		public void RenderCaseDenomination()
		{
		}

		public void RenderGameLogoAndInfoBanners()
		{
		}

		public virtual void RenderSlotCaseButtons()
		{
		}

		public void RenderPreSymbolLayer()
		{
		}

		public virtual void RenderSymbolsLayer()
		{
			RenderSymbolsLayer(false);
		}

		/// <summary>
		/// Draws the symbols of every reel in its rows (moved by the spin), faded with the reel,
		/// clipped to the reel window; animating symbols are drawn by RenderSymbolAnimation.
		/// </summary>
		public virtual void RenderSymbolsLayer(bool bIsOverSymbolOverlayLayer)
		{
			RenderReels(slotReels);
		}

		public void RenderSavedSymbolsLayer()
		{
			RenderReels(m_SavedReels);
		}

		private void RenderReels(SlotReel[] reels)
		{
			if(reels == null || animatingSymbols == null)
			{
				return;
			}

			int rows = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType);
			RenderTransform transform = new RenderTransform();
			for(int reel = 0; reel < reels.Length; reel++)
			{
				SlotReel slotReel = reels[reel];
				if(slotReel == null || slotReel.iFadeState == ReelFadeStates.OFF)
				{
					continue;
				}
				transform.color.a = GetReelAlpha(slotReel);

				for(int row = 0; row < SlotReel.SYMBOL_SLOT_COUNT; row++)
				{
					int symbol = slotReel.slotSymbolTypes[row];
					if(slotReel.slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE || symbol < 0 || symbol >= animatingSymbols.Length || animatingSymbols[symbol] == null)
					{
						continue;
					}

					if(slotReel.slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING && row >= 1 && row <= rows)
					{
						if(!SymbolAnimatesOnSecondLayer(symbol))
						{
							RenderSymbolAnimation(symbol, reel, row);
						}
						continue;
					}

					PhantomPoint mid = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
					DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
					animatingSymbols[symbol].DrawMid(mid.x, mid.y + slotReel.fCurrentYOffset, false, transform);
					DrawUtils.UnSetClipRect();
				}
			}
		}

		private float GetReelAlpha(SlotReel reel)
		{
			float alpha = 1.0f;
			if(reel.iFadeState == ReelFadeStates.FADE_IN)
			{
				alpha = (PhantomUtil.PhantomGetTimeMS() - reel.fFadeTimer) / reel.fFadeLength;
			}
			else if(reel.iFadeState == ReelFadeStates.FADE_OUT)
			{
				alpha = 1.0f - (PhantomUtil.PhantomGetTimeMS() - reel.fFadeTimer) / reel.fFadeLength;
			}
			return Mathf.Clamp01(alpha);
		}

		/// <summary>
		/// Draws a symbol's win animation at its reel and row.
		/// </summary>
		public void RenderSymbolAnimation(int symbolType, int reel, int row)
		{
			if(animatingSymbols == null || symbolType < 0 || symbolType >= animatingSymbols.Length || animatingSymbols[symbolType] == null)
			{
				return;
			}
			PhantomPoint mid = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
			float yOffset = (slotReels != null && reel < slotReels.Length) ? slotReels[reel].fCurrentYOffset : 0.0f;
			animatingSymbols[symbolType].DrawMid(mid.x, mid.y + yOffset, true, null);
		}

		public virtual void RenderSymbolOverlayLayer()
		{
		}

		/// <summary>
		/// Draws the winning line on show: its payline, or boxes round its symbols.
		/// </summary>
		public virtual void RenderPaylineLayer()
		{
			if(paylineRenderer == null || bInstaSpinsEnabled)
			{
				return;
			}
			if(m_eGameState != GameStates.SHOWING_PAYOUTS || m_iCurrentWinningLineIndex < 0 || m_iCurrentWinningLineIndex >= currentWinningLines.Size())
			{
				return;
			}
			WinningLineInfo line = currentWinningLines[m_iCurrentWinningLineIndex];
			if(line.winningLineType == WinningLineTypes.CONSECUTIVE_SYMBOLS && line.paylineIndex >= 0)
			{
				paylineRenderer.DrawPayline(line.paylineIndex, line.winningSymbolCount, line.creditsWon, false);
			}
			else
			{
				for(int i = 0; i < line.symbolsOfInterest.Size(); i++)
				{
					paylineRenderer.DrawPaybox(line.symbolsOfInterest[i].reel, line.symbolsOfInterest[i].row, line.creditsWon, line.payboxColor);
				}
			}
		}

		public void RenderPaylineOverlayLayer()
		{
		}

		public virtual void RenderCreditAndBetInformation()
		{
		}

		public virtual void RenderDashboardInformationText()
		{
		}

		public virtual void RenderSkittles()
		{
		}

		public virtual void RenderGameOverlay()
		{
		}

		public virtual void RenderBonusRound()
		{
		}

		#endregion
	}
}
