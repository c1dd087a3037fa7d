using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// The LogIn scene: logs the player in (with the Facebook ID when there is one, else as the
/// device's guest) under the loading screen, then goes to the lobby once player info and the
/// games list are in, or to LostConnection when the log-in fails.
/// </summary>
public class LogInController : MonoBehaviour
{
	private LoadingScreen loadingScreen;
	private int iPlayerInfoCountAtStart;
	private bool bLeaving = false;

	public void Awake()
	{
		loadingScreen = new LoadingScreen(true);
	}

	public void Start()
	{
		StaticClient.Init(false);

		GameEventDispatcher.Broadcast(new LoadingScreenTextEvent("Logging in..."));

		// Info from an earlier log-in does not count; this scene waits for its own.
		iPlayerInfoCountAtStart = StaticClient.iPlayerInfoCount;

		if(FacebookManager.instance.HasFacebookID())
			StaticClient.LogInByFacebookID(true);
		else
			StaticClient.LogInByPhoneUUID(true);
	}

	public void Update()
	{
		if(loadingScreen != null)
		{
			loadingScreen.Update();
			loadingScreen.Draw();
		}

		if(Input.GetMouseButton(0))
			StaticClient.ScreenTouchHeartbeat();

		if(bLeaving)
			return;

		if(StaticClient.CriticalInfoGoneMissing())
		{
			bLeaving = true;
			GoldFishSceneManager.Instance.RequestSceneChange(GoldFishSceneManager.ClientScenes.LostConnection);
		}
		else if(StaticClient.iPlayerInfoCount > iPlayerInfoCountAtStart && GameListManager.Instance.bGamesListReceived && !GameListManager.Instance.bRequestPending)
		{
			bLeaving = true;
			GameEventDispatcher.Broadcast(new LoadingScreenTextEvent("Entering the lobby..."));

			// The player was just logged in; the lobby need not do it again.
			StaticClient.denyPlayerInfoRequestOnWake = true;
			GoldFishSceneManager.Instance.RequestSceneChange(GoldFishSceneManager.ClientScenes.MobileLobby);
		}
	}

	public void OnDestroy()
	{
		if(loadingScreen != null)
		{
			loadingScreen.Unload();
			loadingScreen = null;
		}
	}
}
