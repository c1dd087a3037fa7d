/*
 * Runs an in-game slot scene around the game object `myGame`. On Awake it logs the player in,
 * holds a wake lock, registers slot and credits listeners and sets static slot-game configuration
 * flags. On Start it builds the draw subregion that maps the reel plate onto the draw area and
 * rescales the static help-screen regions for the screen aspect ratio. Each Update switches the
 * draw region between a base region and the reel subregion, passes input down a priority chain
 * ending at the game, and draws in layers. Spin events accumulate bet and win totals that
 * SubmitSpinData sends in a server packet once the game is ready for a new spin.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

public class GoldfishGameController : GameController
{
	/// <summary>
	/// One-shot flag: when true, the next fully loaded Update calls
	/// Device.resetAndroidNeedReloadTextures and clears it.
	/// </summary>
	protected bool checkAndroidTextureReload = false;
	/// <summary>
	/// Draw region set around every myGame update, input and draw call; built in Start from the
	/// reel plate, then widened for the aspect ratio in LoadAssets.
	/// </summary>
	protected PhantomRect subregionRect;
	/// <summary>
	/// Centred, full-height region used for the loading screen, slot bar and popups; Start sets its
	/// width to 16/9 divided by the current aspect ratio.
	/// </summary>
	protected PhantomRect baseSubregionRect;
	
	protected bool showSlotBar = true;
	
	protected UniversalSlotBar universalSlotBar;
	
	/// <summary>
	/// Together with bonusRoundActive, these flags are set by the bonus and free-spin events; while
	/// either is true, Update resets the session timer every frame.
	/// </summary>
	protected bool freeSpinsActive = false;
	protected bool bonusRoundActive = false;
	
	/// <summary>
	/// OnSpinStarted subtracts each paid bet here, so starting from 0 a 100-credit bet leaves -100;
	/// ResetVarsForNextSpin sets it back to 0.
	/// </summary>
	public long totalCreditsBetForSpin = 0;
	/// <summary>
	/// Sums creditsPaid from payouts that happen outside free spins.
	/// </summary>
	public long totalCreditsWonForSpin = 0;
	public long creditsBetPerLine = 0;
	
	protected SlotGameInfo currentGameInfo;
	
	protected CoinThrower spriteThrower = null;
	
	protected AutomatedTestGUI automatedTestingGUI;
	
	protected bool lobbyButtonEnabled = true;
	
	SlotBetHelper slotBetHelper;
	
	/// <summary>
	/// True only between Start and ResetStaticVariables; it stops the mechanical and Hydra help
	/// regions from being restored from originals that were never saved.
	/// </summary>
	private bool helpRegionsScaled = false;
	/// <summary>
	/// Unscaled static help regions, saved in Start before scaling so that ResetStaticVariables can
	/// put back the exact values.
	/// </summary>
	private PhantomRect mechanicalHelpSubRegion;
	private PhantomRect hydraHelpSubRegion;

	public override void Awake()
	{
		base.Awake();
		
		slotBetHelper = new SlotBetHelper(this);
		
		// Logs in by Facebook ID when one exists and otherwise by phone UUID.
		if(FacebookManager.instance.HasFacebookID())
			StaticClient.LogInByFacebookID(false);
		else
			StaticClient.LogInByPhoneUUID(false);
		
		// Released at the end of OnDestroy.
		Device.AquireWakeLock();
		
		AddSlotEventListeners();
		
		// These are static settings, so they outlive the scene; the cheat flag is overwritten from
		// StaticClient on every Update.
		PhantomGame.CONFIG_IsCheatingEnabled = true;
		SlotGame.CONFIG_drawSkittles = false;
		SlotGame.CONFIG_usingCredits = false;
		
		SlotGame.CONFIG_enableSkillStops = true;
		
		SlotGame.CONFIG_drawCaseTexture = false;
		
		SlotGame.CONFIG_AntiCheatEnabled = false;
		
		OBDERELFiveReelSlotGame.useHelpScreenSubRegion = true;
		
		OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveReelSlotGame.denomFixedAtOneCent = true;
		OBDERELFiveReelSlotGame.drawDenom = false;
		
		OBDERELFiveByFourSlotGame.useHelpScreenSubRegion = true;
		OBDERELFiveByFourSlotGame.drawSlotInPaycharts = false;
		OBDERELFiveByFourSlotGame.denomFixedAtOneCent = true;
		OBDERELFiveByFourSlotGame.drawDenom = false;
		OBDERELFiveByFourSlotGame.CONFIG_StaticSuperAndMegaBigWin = true;
		
		OBDERELWinItAgainFiveReelSlotGame.waitForServerOnWinItAgainCashout = true;
		
		universalSlotBar = new UniversalSlotBar();
		
		// Created only when the A/B data enables auto-test and player info is already present.
		if (StaticClient.abTestData.autoTestEnabled && automatedTestingGUI == null && StaticClient.HasPlayerInfo())
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST create automatedTestingGUI from GoldfishGameController inside Awake()");		
			automatedTestingGUI = new AutomatedTestGUI();
		}
		
		// Must run before Start queues LoadAssets on the same queue.
		InitCoroutineQueue.Init(this);
		
		spriteThrower = new CoinThrower();
		
		// Looked up by the current scene ID; Start uses its name for the loading text.
		currentGameInfo = GameListManager.Instance.GetSlotGameInfo(GoldFishSceneManager.Instance.iCurrentSceneID);
	}
	
	public override void Start()
	{
		base.Start();
		
		if(myGame.GetSlotType() == SlotTypes.OBDEREL_CLASSIC_GENERIC)
		{
			((SlotGame)myGame).SetCustomGameSettings();
		}

		StaticClient.Init(false);
		StaticClient.ResetTextureQueue();
		
		// The launch count is incremented and saved to PlayerPrefs under "Launches" on every
		// game-scene start.
		++StaticClient.numberOfLaunches;
		UnityEngine.PlayerPrefs.SetInt("Launches", StaticClient.numberOfLaunches);
		
		// Default framing trims the reel plate to 93% height and shifts it by 0.03; the 5x4 HHSR
		// type uses 96.5% height, 90% width and a 0.01 shift.
		float xOffset = 0;
		float widthFraction = 1.0f;
		float heightFraction = 0.93f;
		float yOffset = 0.03f;
		if(myGame.GetSlotType() == SlotTypes.OBDEREL_5X4_HHSR)
		{
			heightFraction = 0.965f;
			widthFraction = 0.9f;
			yOffset = 0.01f;
		}
		
		PhantomRect reelPlateRect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - xOffset, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - yOffset, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * widthFraction, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * heightFraction);//y offsets may need to be set because we can no longer just use image size for these values
		// The subregion is the inverse of the plate rect. With a plate at x=0.1, w=0.8, widthScale
		// is 1.25 and the region x is -0.125, so plate x=0.1 maps to 0 and plate x=0.9 maps to 1.
		float widthScale = 1 / reelPlateRect.w;
		float heightScale = 1 / reelPlateRect.h;
		subregionRect = new PhantomRect(-reelPlateRect.x * widthScale, -reelPlateRect.y * heightScale, widthScale, heightScale);
		// 1.7777778 is 16/9, so the width is 1 at a 16:9 aspect and 1.333 at a 4:3 aspect.
		baseSubregionRect = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.5f, (1.7777778f / DrawUtils.GetAspectRatio()), 1.0f);
		DrawUtils.SetDrawRegion(subregionRect);
		
		GameEventDispatcher.Broadcast(new LoadingScreenTextEvent("Launching " + currentGameInfo.sGameName + "..."));
		
		// The slot bar is initialised with true only for the HHSR 5x4 and mechanical 5x3 types.
		universalSlotBar.Init(myGame.GetSlotType() == SlotTypes.OBDEREL_5X4_HHSR || myGame.GetSlotType() == SlotTypes.OBDEREL_MECHANICAL_5X3);
		
		InitCoroutineQueue.Add(LoadAssets());
		
		// The five-reel and 5x4 help regions are scaled without saving the originals;
		// ResetStaticVariables sets them back to (0,0,1,1).
		OBDERELFiveReelSlotGame.helpScreenSubRegion = ModifyRectForScreenRatio(OBDERELFiveReelSlotGame.helpScreenSubRegion);
		OBDERELFiveByFourSlotGame.helpScreenSubRegion = ModifyRectForScreenRatio(OBDERELFiveByFourSlotGame.helpScreenSubRegion);
		// The originals are saved and the flag is set before scaling; because these fields are
		// static, scaling again in a later scene without a restore would compound the change.
		mechanicalHelpSubRegion = OBDERELMechanicalFiveReelSlotGame.helpScreenSubRegion;
		hydraHelpSubRegion = HydraReelSlotGame.CONFIG_HelpScreenSubregion;
		helpRegionsScaled = true;
		OBDERELMechanicalFiveReelSlotGame.helpScreenSubRegion = ModifyRectForScreenRatio(OBDERELMechanicalFiveReelSlotGame.helpScreenSubRegion);
		HydraReelSlotGame.CONFIG_HelpScreenSubregion = ModifyRectForScreenRatio(HydraReelSlotGame.CONFIG_HelpScreenSubregion);
	}
	
	public override void OnDestroy()
	{
		// Listeners are removed first, so no slot event reaches this controller during teardown.
		RemoveSlotEventListeners();
		
		universalSlotBar.Deinit( );
		slotBetHelper.Unload();
		
		if (automatedTestingGUI != null)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST deinit automatedTestingGUI from GoldFishGameController");		
			automatedTestingGUI.DeInit();
			automatedTestingGUI = null;
		}
		
		//Add anything to this function that should have static variable values reset to their defaults
		//This exists because moving between game and lobby, the variable values can persist
		ResetStaticVariables();
		
		base.OnDestroy();
		
		Device.ReleaseWakeLock();
	}
	
	public void ResetStaticVariables()
	{
		OBDERELFiveReelSlotGame.helpScreenSubRegion = new PhantomRect(0, 0, 1, 1);
		OBDERELFiveByFourSlotGame.helpScreenSubRegion = new PhantomRect(0, 0, 1, 1);
		// Restores the mechanical and Hydra regions only if Start saved them; otherwise they are
		// left untouched.
		if (helpRegionsScaled)
		{
			OBDERELMechanicalFiveReelSlotGame.helpScreenSubRegion = mechanicalHelpSubRegion;
			HydraReelSlotGame.CONFIG_HelpScreenSubregion = hydraHelpSubRegion;
			helpRegionsScaled = false;
		}
	}
	
	/// <summary>
	/// Each registration must match one in RemoveSlotEventListeners with the same handler and veto
	/// delegates, or handlers outlive the scene.
	/// </summary>
	public void AddSlotEventListeners()
	{
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, HandleShowInsertMoney, VetoShowInsertMoney);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CASH_OUT, HandleSlotCashOut, VetoSlotCashOut);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, OnPayout);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, OnReadyForNewSpin);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, OnSpinStarted);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, OnSlotSpecialEvent);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, OnBonusStarted);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, OnFreeSpinsStarted);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPECIAL_AWARD, HandleSpecialAward);
		GameEventDispatcher.AddGameEventListener(typeof(CreditsChangeEvent), HandleCreditsChangeEvent);
	}
	
	public void RemoveSlotEventListeners()
	{
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, HandleShowInsertMoney, VetoShowInsertMoney);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CASH_OUT, HandleSlotCashOut, VetoSlotCashOut);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.PAYOUT, OnPayout);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, OnReadyForNewSpin);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, OnSpinStarted);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, OnSlotSpecialEvent);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_STARTED, OnBonusStarted);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, OnFreeSpinsStarted);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPECIAL_AWARD, HandleSpecialAward);
		GameEventDispatcher.RemoveGameEventListener(typeof(CreditsChangeEvent), HandleCreditsChangeEvent);
	}

	/// <summary>
	/// Yields one frame, applies the aspect-ratio correction to subregionRect, then must call
	/// EndInitCoroutine so the queue can advance.
	/// </summary>
	public IEnumerator LoadAssets()
	{
		yield return null;
		
		subregionRect = ModifyRectForScreenRatio(subregionRect);
		
		InitCoroutineQueue.EndInitCoroutine();
	}
	
	/// <summary>
	/// Keeps the centre and height and scales the width by (4/3) divided by the aspect ratio; a
	/// width of 1 at a 16:9 aspect becomes 0.75, still centred.
	/// </summary>
	public PhantomRect ModifyRectForScreenRatio(PhantomRect inputRect)
	{
		return PhantomUtil.CreateRectFromCenterCoord(inputRect.Center(), inputRect.w * 1.3333334f / DrawUtils.GetAspectRatio(), inputRect.h);
	}
	
	/// <summary>
	/// Repeats the subregion construction from Start with caller-supplied offsets and fractions,
	/// then applies the aspect correction straight away rather than a frame later.
	/// </summary>
	public PhantomRect GetModifiedSubRegionRectForScreenRatio(float xMod, float yMod, float wMod, float hMod)
	{
		PhantomRect reelPlateRect = PhantomUtil.CreateRectFromCenterCoord(SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).x - xMod, SlotUtilityFunctions.GetReelPlateMidCoord(myGame.GetSlotType()).y - yMod, SlotUtilityFunctions.GetReelPlateDrawWidth(myGame.GetSlotType()) * wMod, SlotUtilityFunctions.GetReelPlateDrawHeight(myGame.GetSlotType()) * hMod);//y offsets may need to be set because we can no longer just use image size for these values
		float widthScale = 1 / reelPlateRect.w;
		float heightScale = 1 / reelPlateRect.h;
		PhantomRect tempSubregionRect = new PhantomRect(-reelPlateRect.x * widthScale, -reelPlateRect.y * heightScale, widthScale, heightScale);
		return ModifyRectForScreenRatio(tempSubregionRect);
	}
	
	/// <summary>
	/// Shows the asset-loading text, waits one frame and releases the init queue.
	/// </summary>
	private IEnumerator InitAssetBundles()
	{
		GameEventDispatcher.Broadcast(new LoadingScreenTextEvent("Loading assets..."));
		
		yield return null;
			
		InitCoroutineQueue.EndInitCoroutine();
	}
		
	public override void Update()
	{
		PhantomUtil.SetInputInformation();
		bool bInputOffScreen = false;
		
		// Each frame starts in the base region; every switch to subregionRect below is undone
		// straight after the game call.
		DrawUtils.SetDrawRegion(baseSubregionRect);
		PhantomGame.CONFIG_IsCheatingEnabled = StaticClient.GetCheatEnabled();
		SlotGame.CONFIG_handleCheatInputWithoutAltKey = true;
		SlotGame.CONFIG_waitingForServerResponse = StaticClient.GetWaitingForServerResponse();

		if (Input.GetMouseButton(0)) 
			StaticClient.ScreenTouchHeartbeat();
		
		// During loading only the loading screen and test GUI draw; the game gets no update or
		// input.
		if(bDrawLoadingScreen)
		{
			DrawUtils.SetDrawRegion(baseSubregionRect);			
			UpdateDrawLoadingScreen();
			if (automatedTestingGUI != null)
				automatedTestingGUI.Draw();
			
		}
		else if (myGame.doneLoadingAssets)
		{
			PopupManager.Update();
			
			if (automatedTestingGUI != null)
				automatedTestingGUI.Update();
			
			DrawUtils.SetDrawRegion(subregionRect);
			myGame.UpdateGame();
			DrawUtils.SetDrawRegion(baseSubregionRect);
			
			PhantomPoint mouseCoord = PhantomUtil.GetCurrentMouseCoord();

			// Input passes down a priority chain of test GUI, popups and slot bar; the first one
			// that returns true consumes it.
			if (!bInputOffScreen && automatedTestingGUI != null)
				bInputOffScreen = automatedTestingGUI.HandleInput();
			
			if (!bInputOffScreen)
			{
				bInputOffScreen = PopupManager.HandleInput();
			}
		
			if (!bInputOffScreen)
			{
				bInputOffScreen = universalSlotBar.HandleInput();
			}
			
			// A pointer outside 0..1 horizontally in the base region never reaches the game.
			if (mouseCoord.x < 0 || mouseCoord.x > 1.0f)
				bInputOffScreen = true;
			
			if (!bInputOffScreen)
			{
				DrawUtils.SetDrawRegion(subregionRect);
				myGame.HandleInput();
				DrawUtils.SetDrawRegion(baseSubregionRect);
				
				bInputOffScreen = true;
			}

            // Draw order sets the layers: game, slot bar, sprites below popups, popups, sprites
            // above popups, then the test GUI on top.
            DrawUtils.SetDrawRegion(subregionRect);
			myGame.Draw();
            DrawUtils.SetDrawRegion(baseSubregionRect);
			
			if (showSlotBar)
				universalSlotBar.Draw();
			
			if (spriteThrower != null && !spriteThrower.drawAbovePopups)
				spriteThrower.Draw();
			
			PopupManager.Draw();
			
			if (spriteThrower != null && spriteThrower.drawAbovePopups)
				spriteThrower.Draw();
			
			if (automatedTestingGUI != null)
				automatedTestingGUI.Draw();
			
			if(checkAndroidTextureReload)
			{
				checkAndroidTextureReload = false;
				Device.resetAndroidNeedReloadTextures();
			}
		}
		
		DrawUtils.SetDrawRegion(baseSubregionRect);
		
		// The frame ends with subregionRect active.
		DrawUtils.SetDrawRegion(subregionRect);
		if (freeSpinsActive || bonusRoundActive)
		{
			StaticClient.ResetSessionTimer();
		}
		
		// Input data is cleared only after every consumer has had its turn this frame.
		PhantomUtil.ResetInputData();
	}
	
	public void HandleSpecialAward(SlotEvent e)
	{	
		// Marks the client as waiting on the server; Update copies this into
		// SlotGame.CONFIG_waitingForServerResponse on the next frame.
		StaticClient.SetWaitingForServerResponse(true);
		PersistentMonobehavior.instance.packetList.Add(new SpecialAwardPacket(((SlotEventSpecialAward)e).awardAmount), false);
	}
	
	/// <summary>
	/// HandleCreditsChangeEvent, HandleShowInsertMoney and VetoShowInsertMoney all rebroadcast the
	/// current bankroll as an insert-money event with a zero second argument.
	/// </summary>
	public void HandleCreditsChangeEvent(object e)
	{
		SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(StaticClient.GetPlayerBankroll(), 0, false, false));
	}
	
	public void HandleShowInsertMoney(SlotEvent e)
	{	
		SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(StaticClient.GetPlayerBankroll(), 0, false, false));
	}
	
	public VetoVote VetoShowInsertMoney(SlotEvent e)
	{	
		SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(StaticClient.GetPlayerBankroll(), 0, false, false));
		// Denies the original show-insert-money event after answering it with the bankroll
		// broadcast.
		return VetoVote.DENY;
	}
	
	/// <summary>
	/// Calls the subclass hook first, then queues EndLoading.
	/// </summary>
	public void HandleFinishedLoading(SlotEvent e)
	{
		SetSubregionRect();

		InitCoroutineQueue.Add(EndLoading());
	}
	
	/// <summary>
	/// One frame later, hides the loading screen, lets popups spawn and releases the init queue.
	/// </summary>
	private IEnumerator EndLoading()
	{
		yield return null;
		
		bDrawLoadingScreen = false;
		
		PopupManager.disableSpawning = false;

		InitCoroutineQueue.EndInitCoroutine();
	}
	
	/// <summary>
	/// Empty hook for subclasses to adjust the subregion when loading finishes.
	/// </summary>
	public virtual void SetSubregionRect()
	{
	}
	
	public void OnApplicationQuit()
	{
		//be sure to cashout when leaving the app
		SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
	}
	
	public void HandleSlotCashOut(SlotEvent e)
	{
		SlotEventCashOut cashoutEvent = (SlotEventCashOut)e;
		
		// Queues a leave-slot analytics call and switches to the lobby, but only when the event
		// asks to leave the machine and the lobby is not already loaded.
		if(cashoutEvent.bLeaveMachine && Application.loadedLevelName != "MobileLobby")
		{
			KontagentList.Instance.Add(new LeaveSlotKontagentCall());
			GoldFishSceneManager.Instance.RequestSceneChange(GoldFishSceneManager.ClientScenes.MobileLobby);
		}
	}
	
	public VetoVote VetoSlotCashOut(SlotEvent e)
	{
		return VetoVote.ALLOW;
	}
	
	/// <summary>
	/// Free spins leave the bet totals unchanged. The lobby button stays disabled until
	/// OnReadyForNewSpin, and the screen is kept awake with any pending sleep-restore callback
	/// cancelled.
	/// </summary>
	public virtual void OnSpinStarted(SlotEvent se)
	{
		SlotEventSpinStarted spinStartedEvent = (SlotEventSpinStarted)se;
		
		lobbyButtonEnabled = false;
		
		if(!spinStartedEvent.bFreeSpin)
		{
			totalCreditsBetForSpin -= spinStartedEvent.totalBetAmount;
			creditsBetPerLine = spinStartedEvent.creditsPerLine;
			
			if(StaticClient.IsNewPlayer())
				KontagentList.Instance.Add(new SpinStartedFirstTimeKontagentCall(totalCreditsBetForSpin, creditsBetPerLine));
			
			// For a max-bet spin, the client records the max-bet flag and a max-bet analytics call
			// is queued instead of the regular one.
			if(((SlotGame)myGame).IsAMaxBetSpin())
			{
				StaticClient.SetCurrentSpinIsMaxBet(true);
				KontagentList.Instance.Add(new SpinStartedMaxBetKontagentCall(totalCreditsBetForSpin, creditsBetPerLine));
			}
			else
				KontagentList.Instance.Add(new SpinStartedKontagentCall(totalCreditsBetForSpin, creditsBetPerLine));
		}
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		TimerDeferredCallback.Instance.Remove(new TimerDeferredCallbackEvent.Callback(ScreenTimeoutCallback));
	}
	
	public void OnPayout(SlotEvent se)
	{
		SlotEventPayout payoutEvent = (SlotEventPayout)se;
		
		if(!payoutEvent.bDoingFreeSpins)
		{
			totalCreditsWonForSpin += payoutEvent.creditsPaid;
		}
	}
	
	public virtual void OnBonusStarted(SlotEvent se)
	{
		bonusRoundActive = true;
	}
	
	public virtual void OnBonusEnded(SlotEvent se)
	{
		bonusRoundActive = false;
	}
	
	public virtual void OnFreeSpinsStarted(SlotEvent se)
	{
		freeSpinsActive = true;
	}
	
	public virtual void OnFreeSpinsEnded(SlotEvent se)
	{
		freeSpinsActive = false;
	}
	
	public virtual void OnSlotSpecialEvent(SlotEvent se)
	{
	}
	
	public void ResetVarsForNextSpin()
	{
		totalCreditsBetForSpin = 0;
		totalCreditsWonForSpin = 0;
		creditsBetPerLine = 0;
	}
	
	/// <summary>
	/// Submits the spin, re-enables the lobby button and schedules the screen-sleep restore after a
	/// 60000 delay; the next OnSpinStarted cancels that callback.
	/// </summary>
	public void OnReadyForNewSpin(SlotEvent e)
	{
		SubmitSpinData();
		
		lobbyButtonEnabled = true;
		
		TimerDeferredCallback.Instance.Add(60000f, new TimerDeferredCallbackEvent.Callback(ScreenTimeoutCallback));
	}
	
	public void ScreenTimeoutCallback()
	{	
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}
	
	public bool IsLobbyButtonEnabled()
	{
		return lobbyButtonEnabled;
	}
	
	protected void SubmitSpinData()
	{	
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "SubmitSpinData");
		StaticClient.SetWaitingForServerResponse(true);
		// The packet is built from this controller and added to the persistent packet list.
		PersistentMonobehavior.instance.packetList.Add(new SubmitSpinDataPacket(this), false);
	}
}
