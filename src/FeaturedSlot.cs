using UnityEngine;
using FeaturedSlotComponents;

/// <summary>
/// The featured slot offer: one slot pays an XP multiplier for a while. The state comes with the
/// player info.
/// </summary>
public static class FeaturedSlot
{
	private static FeaturedSlotJSONModel featuredSlotData = null;
	private static FeatureTimer timer = null;
	
	static FeaturedSlot()
	{
		GameEventDispatcher.AddGameEventListener(typeof(PlayerInfoUpdatedEvent), HandlePlayerInfoUpdatedEvent);
		
		if(StaticClient.features != null)
		{
			SetData(StaticClient.features.featuredSlotJSONModel);
		}
	}
	
	public static bool bIsActive
	{
		get { return featuredSlotData != null && featuredSlotData.sStatus != null && featuredSlotData.sStatus != "inactive" && !timer.bOutOfTime; }
	}
	
	public static int iGameID
	{
		get { return bIsActive ? featuredSlotData.iGameID : 0; }
	}
	
	public static int iMultiplier
	{
		get { return bIsActive ? featuredSlotData.iMultiplier : 1; }
	}
	
	/// <summary>
	/// The offer's status for analytics: the server's status while it runs, else "inactive".
	/// </summary>
	public static string sStandardJSONStatusString
	{
		get { return bIsActive ? featuredSlotData.sStatus : "inactive"; }
	}
	
	private static void SetData(FeaturedSlotJSONModel newData)
	{
		featuredSlotData = newData;
		timer = newData != null ? new FeatureTimer(newData.iSecondsRemaining) : null;
	}
	
	private static void HandlePlayerInfoUpdatedEvent(object e)
	{
		PlayerInfoJSONModel playerInfo = ((PlayerInfoUpdatedEvent)e).playerInfo;
		if(playerInfo != null && playerInfo.features != null)
		{
			SetData(playerInfo.features.featuredSlotJSONModel);
		}
	}
}
