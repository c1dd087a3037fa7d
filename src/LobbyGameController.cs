/*
 * Runs the lobby scene. Awake logs in unless StaticClient.denyPlayerInfoRequestOnWake is set, and
 * that flag is cleared after a single use. Start initialises the client in lobby mode. Each frame,
 * input goes to popups first, then the test GUI, then the game, and drawing is layered as game,
 * coin sprites, popups and test GUI; until assets finish loading only the loading screen draws.
 */
using UnityEngine;
using System.Linq;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

public class LobbyGameController : GameController
{
	protected CoinThrower spriteThrower = null;
	
	protected AutomatedTestGUI automatedTestingGUI;
	
	public override void Awake()
	{
		base.Awake();
		
		if(!StaticClient.denyPlayerInfoRequestOnWake)
		{
			if(FacebookManager.instance.HasFacebookID())
				StaticClient.LogInByFacebookID(false);
			else
				StaticClient.LogInByPhoneUUID(false);
		}
		
		StaticClient.denyPlayerInfoRequestOnWake = false;
		
		spriteThrower = new CoinThrower();
	}
	
	public override void Start()
	{
		base.Start();
        StaticClient.Init(true);
		GameEventDispatcher.Broadcast(new LoadingScreenTextEvent("Entering the lobby..."));
	}

	public override void Update()
	{
		
		// The test GUI is created lazily on the first frame where auto-test is enabled and player
		// info exists.
		if (StaticClient.abTestData.autoTestEnabled && automatedTestingGUI == null  && StaticClient.HasPlayerInfo())
		{
			automatedTestingGUI = new AutomatedTestGUI();
		}
		DrawUtils.UnSetClipRect();
		
		if (Input.GetMouseButton(0)) 
			StaticClient.ScreenTouchHeartbeat();
		
		// Checked every frame, even before assets finish loading.
		if (StaticClient.CriticalInfoGoneMissing()) GoldFishSceneManager.Instance.RequestSceneChange(GoldFishSceneManager.ClientScenes.LostConnection);

		if (myGame.doneLoadingAssets)
		{
			PopupManager.Update();
			
			if (automatedTestingGUI != null)
				automatedTestingGUI.Update();
			
			myGame.UpdateGame();
			
			// A popup that consumes input blocks both the test GUI and the game.
			if(!PopupManager.HandleInput())
			{	
				bool bInputOffScreen = false;
				
				if (automatedTestingGUI != null)
					bInputOffScreen = automatedTestingGUI.HandleInput();
				
				if(!bInputOffScreen)
					myGame.HandleInput();
			}
			
			myGame.Draw();
			
			if (spriteThrower != null && !spriteThrower.drawAbovePopups)
				spriteThrower.Draw();
			
			PopupManager.Draw();
			
			if (spriteThrower != null && spriteThrower.drawAbovePopups)
				spriteThrower.Draw();
			
			if (automatedTestingGUI != null)
				automatedTestingGUI.Draw();
		}
		//need these things to still draw during loading screen
		else if (bDrawLoadingScreen)
		{
			UpdateDrawLoadingScreen();
			if (automatedTestingGUI != null)
				automatedTestingGUI.Draw();
		}
		
	}
	
	public override void OnDestroy()
	{
		
		// Only the test GUI is torn down here.
		if (automatedTestingGUI != null)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST deinit automatedTestingGUI from LobbyGameController");		
			automatedTestingGUI.DeInit();
			automatedTestingGUI = null;
		}
    }
}
