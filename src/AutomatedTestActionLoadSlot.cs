/*
 * Test step that launches a slot game from the lobby. Execute clears popups and checks that the
 * lobby scene is loaded and that the game exists, is ReadyToPlay and has a scene; then it launches
 * the game, and any failed check fails the step at once. Success arrives only through the
 * FINISHED_LOADING slot event, since the poll is not overridden and always returns true.
 */
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;

public class AutomatedTestActionLoadSlot : AutomatedTestAction
{
	public AutomatedTestActionLoadSlot() {}
	
	public override void AddEventListeners()
	{
		base.AddEventListeners();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleSlotFinishedLoading);
	}
	
	public override void RemoveEventListeners()
	{
		base.RemoveEventListeners();
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleSlotFinishedLoading);
	}
	
	protected virtual void HandleSlotFinishedLoading(SlotEvent e)
	{
		// A FINISHED_LOADING event passes the step only while it is the current action.
		if(AllowActionToComplete())
			SetPassed("Slot Loaded successfully");
	}
	
	public override void Execute()
	{
		base.Execute();

		bool isInMobileLobby = Application.loadedLevelName == "MobileLobby";
		// Popups are cleared before the scene check, so this also happens when the step fails.
		PopupManager.Clear();

		if(isInMobileLobby)
		{ 
			if(gameID <= 0)
			{ 
				SetFailed("Attempting to launch a gameID that is beyond the range of acceptable numbers");
			}
			else
			{
				SlotGameInfo slotGameInfo = GameListManager.Instance.GetSlotGameInfo(gameID); 
				if(slotGameInfo == null)
				{
					SetFailed("Slot machine not found in the list....");
				}
				else if(slotGameInfo.state != SlotGameInfo.States.ReadyToPlay)
				{ 
					SetFailed("Asset bundles not available");
				}
				else if(GoldFishSceneManager.Instance.GetSceneName(gameID) == string.Empty)
				{ 
					SetFailed("Game Scene not found, slot not integrated?"); 	
				}
				else
				{
					// No completion is set here; the step waits for the FINISHED_LOADING event.
					slotGameInfo.LaunchSlot(true);
				}
			}
		}
		else
		{ 
			SetFailed("Attempting to load slot from some scene other than Lobby");
		}
	}

	private void SetLobbyTrackSlotScrollIndex()
	{
		PhantomGame phantomGame = GameObject.Find("ParentObject").GetComponent<PhantomGame>();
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
}
