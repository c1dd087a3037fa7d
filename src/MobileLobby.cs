using System.Collections;
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

/// <summary>
/// The lobby scene's game: its lobby components (the level, quick-spin and preview tracks of slot launchers), loaded once
/// the player and the games list are known. It sits on the "ParentObject" next to the
/// LobbyGameController, which drives it.
/// </summary>
public class MobileLobby : PhantomGame
{
	protected UIComponentManager componentManager = new UIComponentManager();

	public UIComponentManager GetComponentManager()
	{
		return componentManager;
	}

	public override void Awake()
	{
		base.Awake();

		// The lobby draws and takes input without subregions; a slot scene leaves its own set.
		DrawUtils.UnSetDrawRegion();

		componentManager.Add(new LevelSlotTrackComponent());
		componentManager.Add(new QuickSpinSlotTrackComponent());
		componentManager.Add(new PreviewSlotTrackComponent());
	}

	public override void Start()
	{
		base.Start();

		InitCoroutineQueue.Init(this);
		InitCoroutineQueue.Add(WaitForPlayer(), 1);
	}

	/// <summary>
	/// The components are built from the player's data, so loading waits for it.
	/// </summary>
	private IEnumerator WaitForPlayer()
	{
		while(!StaticClient.HasPlayerInfo() || !GameListManager.Instance.bGamesListReceived)
		{
			yield return null;
		}

		InitCoroutineQueue.Increment();

		// Each component's Load joins the queue behind this step, then the last step.
		componentManager.Load();
		InitCoroutineQueue.Add(FinishLoading(), 1);

		InitCoroutineQueue.EndInitCoroutine();
	}

	private IEnumerator FinishLoading()
	{
		componentManager.Initialize();

		doneLoadingAssets = true;

		// The lobby is shown from now on: the controller drops its loading screen and popups may
		// spawn.
		GameController controller = GetComponent<GameController>();
		if(controller != null)
			controller.bDrawLoadingScreen = false;

		PopupManager.disableSpawning = false;

		InitCoroutineQueue.Increment();
		yield return null;

		InitCoroutineQueue.EndInitCoroutine();
	}

	public override void UpdateGame()
	{
		componentManager.Update();
	}

	public override void HandleInput()
	{
		componentManager.HandleInput();
	}

	public override void Draw()
	{
		componentManager.Draw();
	}

	public override void OnDestroy()
	{
		// The components hold checked-out themes from their construction on, loaded or not.
		componentManager.Unload();

		base.OnDestroy();
	}
}
