using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

/// <summary>
/// Base of the scene controllers. It sits on the scene's object next to the PhantomGame it drives
/// (the lobby or a slot) and shows the loading screen until the scene is ready to be played.
/// </summary>
public class GameController : MonoBehaviour
{
	/// <summary>
	/// The scene object's PhantomGame, taken in Awake.
	/// </summary>
	public PhantomGame myGame;

	protected LoadingScreen loadingScreen;

	private bool m_bDrawLoadingScreen = true;

	/// <summary>
	/// True while the loading screen is shown. Setting it false hands the screen over to the
	/// game: the loading screen is unloaded and stops listening for its text events.
	/// </summary>
	public bool bDrawLoadingScreen
	{
		get { return m_bDrawLoadingScreen; }
		set
		{
			m_bDrawLoadingScreen = value;
			if(!m_bDrawLoadingScreen)
				UnloadLoadingScreen();
		}
	}

	public virtual void Awake()
	{
		myGame = GetComponent<PhantomGame>();

		// Popups wait until the scene is loaded; the subclass lets them spawn again when it drops
		// the loading screen.
		PopupManager.disableSpawning = true;

		loadingScreen = new LoadingScreen(true);
		m_bDrawLoadingScreen = true;
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// The plain loop: the loading screen until the game has its assets, then update, input and
	/// draw of the game. The lobby and slot controllers run loops of their own.
	/// </summary>
	public virtual void Update()
	{
		if(myGame != null && myGame.doneLoadingAssets)
		{
			if(bDrawLoadingScreen)
				bDrawLoadingScreen = false;

			PhantomUtil.SetInputInformation();
			myGame.UpdateGame();
			myGame.HandleInput();
			myGame.Draw();
			PhantomUtil.ResetInputData();
		}
		else if(bDrawLoadingScreen)
		{
			UpdateDrawLoadingScreen();
		}
	}

	public void UpdateDrawLoadingScreen()
	{
		if(loadingScreen != null)
		{
			loadingScreen.Update();
			loadingScreen.Draw();
		}
	}

	public virtual void OnDestroy()
	{
		UnloadLoadingScreen();
	}

	private void UnloadLoadingScreen()
	{
		if(loadingScreen != null)
		{
			loadingScreen.Unload();
			loadingScreen = null;
		}
	}
}
