using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// Tells the player that another slot's bundles are still loading, so the tapped slot has to
/// wait. It closes by itself when no slot bundle is loading any more and, if asked to, then
/// launches the tapped slot.
/// </summary>
public class PopupWaitForDownload : Popup
{
	private int iGameID;
	private bool bLaunchWhenDone;
	
	public PopupWaitForDownload(int iNewGameID, bool bNewLaunchWhenDone)
	{
		iGameID = iNewGameID;
		bLaunchWhenDone = bNewLaunchWhenDone;
	}
	
	protected override string sThemeKey
	{
		get { return "generic_popups"; }
	}
	
	protected override string sCollectionKey
	{
		get { return "wait_for_download"; }
	}
	
	/// <summary>
	/// The message's "{0}" is the tapped slot's name.
	/// </summary>
	protected override void InitializeComponents()
	{
		SlotGameInfo slotGame = GameListManager.Instance.GetSlotGameInfo(iGameID);
		string sGameName = slotGame != null ? slotGame.sGameName : string.Empty;
		
		componentCollection.SetTextComponentText("message", componentCollection.textFields.GetText("text_message").Replace("{0}", sGameName));
	}
	
	public override void Update()
	{
		base.Update();
		
		if(!bClosed && !AssetBundleManager.Instance.bLoadingSlotBundle)
		{
			Close();
			
			if(bLaunchWhenDone)
			{
				SlotGameInfo slotGame = GameListManager.Instance.GetSlotGameInfo(iGameID);
				if(slotGame != null)
				{
					slotGame.LaunchSlot(slotGame.IsInLocation(SlotGameInfo.Locations.Level));
				}
			}
		}
	}
}
