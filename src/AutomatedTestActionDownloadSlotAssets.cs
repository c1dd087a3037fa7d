/*
 * Test step that has a slot game's asset bundles downloaded and passes once the slot is
 * ReadyToPlay. Execute checks the game and its scene, scrolls the lobby level track to the game
 * when it is listed there, and then either passes at once or requests a download. Each later
 * IsComplete check polls the slot state and re-requests an idle download up to a cap, while a
 * download-failed event fails the step directly.
 */
using System;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

public class AutomatedTestActionDownloadSlotAssets : AutomatedTestAction
{
	private float lastBundlesRequestTime = 0;
	private int downloadRequestCount { get; set; }

	private int maximumDownloadRequestsToAllow
	{
		get{ return 3; }
	}

	public AutomatedTestActionDownloadSlotAssets() {}

	public override bool AllNonEventBasedActionsAreCompleted()
	{
		bool isComplete = false; 
		SlotGameInfo slotGameInfo = GameListManager.Instance.GetSlotGameInfo(gameID); 
		
		if(slotGameInfo == null)
		{ 
			SetFailed("Asset bundles failed.  Slot does not exist in the game list.");
			isComplete = true;
		}
		else
		{ 
			// Complete as soon as the slot is ReadyToPlay; the pass itself is recorded only while
			// this is the current action.
			isComplete = slotGameInfo.state == SlotGameInfo.States.ReadyToPlay;

			if(slotGameInfo.state == SlotGameInfo.States.ReadyToPlay)
			{ 
				if(AllowActionToComplete())
					SetPassed("Asset bundles downloaded successfully.  Retry count: " + downloadRequestCount.ToString());
			}
			else if(slotGameInfo.state != SlotGameInfo.States.Downloading && slotGameInfo.state != SlotGameInfo.States.Installing)
			{ 
				// Retries only when the slot is neither downloading nor installing and more than
				// 5000 ms have passed since the last request. Execute's request makes the count 1
				// and retries raise it to 2 and 3, so the next idle check after that fails the
				// step after three requests.
				if(PhantomUtil.PhantomGetTimeMS() - lastBundlesRequestTime > 5000)
				{ 
					if(downloadRequestCount == maximumDownloadRequestsToAllow)
					{ 
						SetFailed("Asset bundles failed.  Maximum retries exceeded.  Retry count: " + downloadRequestCount.ToString());	
						isComplete = true;
					}
					else
					{ 
						RequestDownloadOfAssetBundles(); 
					}
				}
			}
		}
		
		return isComplete;
	}
	
	public override void AddEventListeners()
	{
		base.AddEventListeners();
		GameEventDispatcher.AddGameEventListener(typeof(AssetBundleFailedToDownloadEvent), HandleAssetBundleFailedToDownload);
	} 
	
	/// <summary>
	/// Event path for failures: fails the step without waiting for the next poll, but only while it
	/// is the current action.
	/// </summary>
	private void HandleAssetBundleFailedToDownload(object e)
	{ 
		if(AllowActionToComplete())
			SetFailed("Asset bundle failed to download.  Retry count: " + downloadRequestCount.ToString());
	}
	
	public override void RemoveEventListeners()
	{
		base.RemoveEventListeners();
		GameEventDispatcher.RemoveGameEventListener(typeof(AssetBundleFailedToDownloadEvent), HandleAssetBundleFailedToDownload);
	}
	
	public override void Execute()
	{
		base.Execute();
		
		if(gameID <= 0)
		{ 
			SetFailed("Attempting to download assets for a gameID that is beyond the range of acceptable numbers");
		}
		else 
		{
			SlotGameInfo slotGameInfo = GameListManager.Instance.GetSlotGameInfo(gameID);
			if(slotGameInfo == null)
			{
				SetFailed("Slot machine not found in the list.");
			} 
			else if(GoldFishSceneManager.Instance.GetSceneName(gameID) == string.Empty)
			{ 
				SetFailed("Game Scene not found, slot not integrated?"); 
			}
			else
			{
				// Scrolls the lobby level track only for slots listed at the Level location.
				if(slotGameInfo.locationsList.Contains(SlotGameInfo.Locations.Level))
				{ 
					SetLobbyTrackSlotScrollIndex(); 
 				}
			
				if(slotGameInfo.state == SlotGameInfo.States.ReadyToPlay)
				{ 
					SetPassed("Assets already downloaded");
				}
				else
				{
					RequestDownloadOfAssetBundles();
				}
			}
		}
	}
	
	private void SetLobbyTrackSlotScrollIndex()
	{
		// The cast to MobileLobby throws if the ParentObject's game is another PhantomGame type.
		// The track index is set before the track component is reinitialized.
		PhantomGame phantomGame = UnityEngine.GameObject.Find("ParentObject").GetComponent<PhantomGame>();
		UIComponentManager componentManger = ((MobileLobby)phantomGame).GetComponentManager();
		if(componentManger == null)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "AUTOTEST: componentmanager null");
		}
		else
		{
			GameListManager.Instance.SetLevelTrackIndexByID(gameID);
			LevelSlotTrackComponent levelSlotTrackComponent = (LevelSlotTrackComponent) componentManger.GetLobbyComponentByType(typeof(LevelSlotTrackComponent));
			levelSlotTrackComponent.Initialize();
		} 
	}
	
	private void RequestDownloadOfAssetBundles()
	{ 
		GameListManager.Instance.GetSlotGameInfo(gameID).DownloadSlotBundles();
		// Each request raises the retry count and restarts the five-second wait that the poll
		// checks.
		downloadRequestCount++;
		lastBundlesRequestTime = PhantomUtil.PhantomGetTimeMS();
	}
}
