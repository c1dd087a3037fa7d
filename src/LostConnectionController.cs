using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// The LostConnection scene: tells the player the connection to the server was lost and, on a
/// touch while the network is up, goes back to LogIn to try again.
/// </summary>
public class LostConnectionController : MonoBehaviour
{
	private LoadingScreen loadingScreen;
	private bool bLeaving = false;
	private bool bWasReachable = true;

	public void Awake()
	{
		loadingScreen = new LoadingScreen(true);
	}

	public void Start()
	{
		PopupManager.Clear();
		StaticClient.SetWaitingForServerResponse(false);
		ShowMessage();
	}

	private void ShowMessage()
	{
		bWasReachable = Application.internetReachability != NetworkReachability.NotReachable;
		GameEventDispatcher.Broadcast(new LoadingScreenTextEvent(bWasReachable
			? "Connection lost. Touch the screen to try again."
			: "No network connection. Touch the screen to try again when connected."));
	}

	public void Update()
	{
		if(loadingScreen != null)
		{
			loadingScreen.Update();
			loadingScreen.Draw();
		}

		if(bLeaving)
			return;

		bool bReachable = Application.internetReachability != NetworkReachability.NotReachable;
		if(bReachable != bWasReachable)
			ShowMessage();

		if(Input.GetMouseButtonDown(0) && bReachable)
		{
			bLeaving = true;
			GameEventDispatcher.Broadcast(new LoadingScreenTextEvent("Reconnecting..."));
			GoldFishSceneManager.Instance.RequestSceneChange(GoldFishSceneManager.ClientScenes.LogIn);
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
