using UnityEngine;
using RENNOTIA.Foundation;
using PromoSlotsComponents;

/// <summary>
/// The promo (preview) slot offer: the player enrolls on one slot, and a set number of spins on
/// it before the offer runs out pays an award. The state comes with the player info and spin
/// replies; while the player is enrolled and in that slot, the left tab shelf shows its panel.
/// </summary>
public static class PromoSlots
{
	private static PromoSlotsJSONModel promoSlotsData = null;
	private static FeatureTimer timer = null;
	
	static PromoSlots()
	{
		GameEventDispatcher.AddGameEventListener(typeof(PlayerInfoUpdatedEvent), HandlePlayerInfoUpdatedEvent);
		GameEventDispatcher.AddGameEventListener(typeof(SpinReturnEvent), HandleSpinReturnEvent);
		
		// Player info may have come before anything asked about promo slots.
		if(StaticClient.features != null)
		{
			SetData(StaticClient.features.promoSlotsJSONModel);
		}
	}
	
	/// <summary>
	/// An offer is running: the server sent one, not "inactive", and its time is not up.
	/// </summary>
	public static bool bIsActive
	{
		get { return promoSlotsData != null && promoSlotsData.sStatus != null && promoSlotsData.sStatus != "inactive" && !timer.bOutOfTime; }
	}
	
	public static bool bIsEnrolled
	{
		get { return bIsActive && promoSlotsData.sStatus == "enrolled"; }
	}
	
	public static bool bIsCompleted
	{
		get { return bIsActive && promoSlotsData.sStatus == "completed"; }
	}
	
	public static int iGameID
	{
		get { return promoSlotsData != null ? promoSlotsData.iGameID : 0; }
	}
	
	public static int iSpinsRequired
	{
		get { return promoSlotsData != null ? promoSlotsData.iSpinsRequired : 0; }
	}
	
	public static int iSpinsCompleted
	{
		get { return promoSlotsData != null ? promoSlotsData.iSpinsCompleted : 0; }
	}
	
	public static long lAward
	{
		get { return promoSlotsData != null ? promoSlotsData.lAward : 0; }
	}
	
	public static FeatureTimer featureTimer
	{
		get { return timer; }
	}
	
	/// <summary>
	/// The offer's status for analytics: the server's status while it runs, else "inactive".
	/// </summary>
	public static string sStandardJSONStatusString
	{
		get { return bIsActive ? promoSlotsData.sStatus : "inactive"; }
	}
	
	public static void SpawnEnrolledPopup(PopupPromoSlotsEnrolled.PopupContext context)
	{
		PopupManager.AddPopup(new PopupPromoSlotsEnrolled(context));
	}
	
	/// <summary>
	/// Adds the promo slots panel to the left shelf while the player is enrolled and playing the
	/// promo slot, and removes it otherwise.
	/// </summary>
	public static void UpdatePanelEnabledState()
	{
		if(bIsEnrolled && GoldFishSceneManager.Instance.iCurrentSceneID == iGameID)
		{
			GameEventDispatcher.Broadcast(new TabShelfAddPanelEvent(typeof(PromoSlotsPanel), TabShelf.Orientation.Left));
		}
		else
		{
			GameEventDispatcher.Broadcast(new TabShelfRemovePanelTypeEvent(typeof(PromoSlotsPanel)));
		}
	}
	
	private static void SetData(PromoSlotsJSONModel newData)
	{
		promoSlotsData = newData;
		timer = newData != null ? new FeatureTimer(newData.iSecondsRemaining) : null;
	}
	
	private static void HandlePlayerInfoUpdatedEvent(object e)
	{
		PlayerInfoJSONModel playerInfo = ((PlayerInfoUpdatedEvent)e).playerInfo;
		if(playerInfo != null && playerInfo.features != null)
		{
			SetData(playerInfo.features.promoSlotsJSONModel);
			UpdatePanelEnabledState();
		}
	}
	
	/// <summary>
	/// A spin reply without the block leaves the offer as it was.
	/// </summary>
	private static void HandleSpinReturnEvent(object e)
	{
		SpinReturnJSONModel spinReturn = ((SpinReturnEvent)e).spinReturn;
		if(spinReturn != null && spinReturn.promoSlotsJSONModel != null)
		{
			bool bWasCompleted = bIsCompleted;
			
			SetData(spinReturn.promoSlotsJSONModel);
			UpdatePanelEnabledState();
			
			// Finishing the spins is told to the player once.
			if(bIsCompleted && !bWasCompleted)
			{
				SpawnEnrolledPopup(PopupPromoSlotsEnrolled.PopupContext.Completed);
			}
		}
	}
}
