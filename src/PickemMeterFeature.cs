using UnityEngine;
using RENNOTIA;

/// <summary>
/// A pick'em meter feature (buried treasure, chip drop): an enrolled player fills a per-slot meter by spinning
/// the slots that carry it, and a full meter opens a pick'em. Enrollment comes with the player info, the slots'
/// bets and meter size with the games list, and the meter's progress with each spin reply. T is the feature,
/// which picks its own blocks out of those replies.
/// </summary>
public abstract class PickemMeterFeature<T> : SGSingleton<T> where T : class
{
	private PickemMeterJSONModel enrollmentData = null;
	private PickemMeterTrackGameJSONModel progressData = null;
	private int iProgressGameID = 0;
	
	protected PickemMeterFeature()
	{
		GameEventDispatcher.AddGameEventListener(typeof(PlayerInfoUpdatedEvent), HandlePlayerInfoUpdatedEvent);
		GameEventDispatcher.AddGameEventListener(typeof(SpinReturnEvent), HandleSpinReturnEvent);
		
		if(StaticClient.features != null)
		{
			enrollmentData = GetEnrollment(StaticClient.features);
		}
	}
	
	protected abstract PickemMeterJSONModel GetEnrollment(FeaturesJSONModel features);
	
	protected abstract PickemMeterTrackGameJSONModel GetSpinProgress(SpinReturnFeaturesJSONModel features);
	
	protected abstract PickemMeterTrackGameFeatureJSONModel GetGameFeature(SlotGameFeaturesJSONModel features);
	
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
	
	/// <summary>
	/// The smallest total bet that fills the slot's meter: the slot's bet at the player's
	/// enrolled bet index (the last one if the index is past the list). 0 when the feature is not
	/// active on the slot.
	/// </summary>
	public long GetQualifyingBet(int iGameID)
	{
		PickemMeterTrackGameFeatureJSONModel feature = GetSlotFeature(iGameID);
		if(!bIsEnrolled || feature == null || feature.bets == null || feature.bets.Count == 0)
		{
			return 0;
		}
		
		return feature.bets[Mathf.Clamp(enrollmentData.iBetIndex, 0, feature.bets.Count - 1)];
	}
	
	private int GetMaxProgress(int iGameID)
	{
		PickemMeterTrackGameFeatureJSONModel feature = GetSlotFeature(iGameID);
		return feature != null ? feature.iMaxProgress : 0;
	}
	
	private PickemMeterTrackGameFeatureJSONModel GetSlotFeature(int iGameID)
	{
		SlotGameInfo slotGame = GameListManager.Instance.GetSlotGameInfo(iGameID);
		return (slotGame != null && slotGame.features != null) ? GetGameFeature(slotGame.features) : null;
	}
	
	private void HandlePlayerInfoUpdatedEvent(object e)
	{
		PlayerInfoJSONModel playerInfo = ((PlayerInfoUpdatedEvent)e).playerInfo;
		if(playerInfo != null && playerInfo.features != null)
		{
			enrollmentData = GetEnrollment(playerInfo.features);
		}
	}
	
	private void HandleSpinReturnEvent(object e)
	{
		SpinReturnJSONModel spinReturn = ((SpinReturnEvent)e).spinReturn;
		PickemMeterTrackGameJSONModel progress = (spinReturn != null && spinReturn.features != null) ? GetSpinProgress(spinReturn.features) : null;
		if(progress != null)
		{
			progressData = progress;
			iProgressGameID = GoldFishSceneManager.Instance.iCurrentSceneID;
		}
	}
}
