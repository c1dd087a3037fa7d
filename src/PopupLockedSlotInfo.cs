using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// Shown when a locked quick-spin slot is tapped: how slots are unlocked, and the player's
/// current level.
/// </summary>
public class PopupLockedSlotInfo : Popup
{
	public PopupLockedSlotInfo()
	{
	}
	
	protected override string sThemeKey
	{
		get { return "generic_popups"; }
	}
	
	protected override string sCollectionKey
	{
		get { return "locked_slot_info"; }
	}
	
	protected override void InitializeComponents()
	{
		componentCollection.SetTextComponentText("level", componentCollection.textFields.GetText("text_level").Replace("{0}", StaticClient.GetPlayerLevel().ToString()));
	}
}
