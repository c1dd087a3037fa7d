using UnityEngine;
using RENNOTIA;

/// <summary>
/// The chip drop feature: an enrolled player fills a per-slot chip meter by spinning
/// the slots that carry it, and a full meter opens a pick'em. Enrollment comes with the player
/// info, the slots' bets and meter size with the games list, and the meter's progress with each
/// spin reply.
/// </summary>
public class ChipDrop : SGSingleton<ChipDrop>
{
	private ChipDropJSONModel enrollmentData = null;
	private ChipDropTrackGameJSONModel progressData = null;
	private int iProgressGameID = 0;
	
	ChipDrop()
	{
		GameEventDispatcher.AddGameEventListener(typeof(PlayerInfoUpdatedEvent), HandlePlayerInfoUpdatedEvent);
		GameEventDispatcher.AddGameEventListener(typeof(SpinReturnEvent), HandleSpinReturnEvent);
		
		if(StaticClient.features != null)
		{
			enrollmentData = StaticClient.features.chipDrop;
		}
	}
	
	public bool bIsEnrolled
	{
		get { return enrollmentData != null && enrollmentData.bEnrolled; }
	}
	
	/// <summary>
	/// The slot carries the feature and the player is enrolled.
	/// </summary>
	public bool IsActiveForSlot(int iGameID)
	{
		return bIsEnrolled && GetSlotFeature(iGameID) != null;
	}
	
	/// <summary>
	/// Meter progress of the slot, 0 to 1: from the last spin reply on that slot, else empty.
	/// </summary>
	public float GetProgress(int iGameID)
	{
		if(progressData != null && iProgressGameID == iGameID)
		{
			int iMax = progressData.iMaxProgress > 0 ? progressData.iMaxProgress : GetMaxProgress(iGameID);
			return iMax > 0 ? Mathf.Clamp01((float)progressData.iProgress / (float)iMax) : 0f;
		}
		
		return 0f;
	}
	
	public bool IsPickemReady(int iGameID)
	{
		return progressData != null && iProgressGameID == iGameID && progressData.bPickemReady;
	}
	
	public void PopulateChipDropStdKontagent(StandardKontagentJSONModel standardKontagentJSONModel)
	{
		standardKontagentJSONModel.sShellDropStatus = bIsEnrolled ? "enrolled" : "inactive";
	}
	
	/// <summary>
	/// The smallest total bet that fills the slot's meter: the slot's bet at the player's
	/// enrolled bet index (the last one if the index is past the list). 0 when the feature is not
	/// active on the slot.
	/// </summary>
	public long GetQualifyingBet(int iGameID)
	{
		ChipDropTrackGameFeatureJSONModel feature = GetSlotFeature(iGameID);
		if(!bIsEnrolled || feature == null || feature.bets == null || feature.bets.Count == 0)
		{
			return 0;
		}
		
		return feature.bets[Mathf.Clamp(enrollmentData.iBetIndex, 0, feature.bets.Count - 1)];
	}
	
	private int GetMaxProgress(int iGameID)
	{
		ChipDropTrackGameFeatureJSONModel feature = GetSlotFeature(iGameID);
		return feature != null ? feature.iMaxProgress : 0;
	}
	
	private ChipDropTrackGameFeatureJSONModel GetSlotFeature(int iGameID)
	{
		SlotGameInfo slotGame = GameListManager.Instance.GetSlotGameInfo(iGameID);
		return (slotGame != null && slotGame.features != null) ? slotGame.features.chipDropJSONModel : null;
	}
	
	private void HandlePlayerInfoUpdatedEvent(object e)
	{
		PlayerInfoJSONModel playerInfo = ((PlayerInfoUpdatedEvent)e).playerInfo;
		if(playerInfo != null && playerInfo.features != null)
		{
			enrollmentData = playerInfo.features.chipDrop;
		}
	}
	
	private void HandleSpinReturnEvent(object e)
	{
		SpinReturnJSONModel spinReturn = ((SpinReturnEvent)e).spinReturn;
		if(spinReturn != null && spinReturn.features != null && spinReturn.features.chipdrop != null)
		{
			progressData = spinReturn.features.chipdrop;
			iProgressGameID = GoldFishSceneManager.Instance.iCurrentSceneID;
		}
	}
}
