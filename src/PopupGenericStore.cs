using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// The store, opened from the slot bar's get coins and sale buttons. It shows the player's
/// credits; buying goes through the platform store, which this build has not got, so it offers
/// no packages.
/// </summary>
public class PopupGenericStore : Popup
{
	public PopupGenericStore()
	{
	}
	
	protected override string sThemeKey
	{
		get { return "generic_store_popup"; }
	}
	
	protected override string sCollectionKey
	{
		get { return "generic_store_popup"; }
	}
	
	protected override void InitializeComponents()
	{
		componentCollection.SetTextComponentText("bankroll", StaticClient.GetPlayerBankroll().ToString("N0"));
	}
}
