using System.Collections.Generic;
using UnityEngine;
using RENNOTIA;

/// <summary>
/// The player's challenges: how many of the current set are done, and the timed rewards won so
/// far, which TimedPromotionsManager merges into its promotions. The state comes with the player
/// info and spin replies.
/// </summary>
public class Challenges : SGSingleton<Challenges>
{
	private ChallengesJSONModel challengesData = null;
	
	Challenges()
	{
		GameEventDispatcher.AddGameEventListener(typeof(PlayerInfoUpdatedEvent), HandlePlayerInfoUpdatedEvent);
		GameEventDispatcher.AddGameEventListener(typeof(SpinReturnEvent), HandleSpinReturnEvent);
		
		if(StaticClient.features != null)
		{
			challengesData = StaticClient.features.challenges;
		}
	}
	
	/// <summary>
	/// Challenges run when the server sent a set with at least one challenge.
	/// </summary>
	public bool bIsActive
	{
		get { return challengesData != null && challengesData.iTotal > 0; }
	}
	
	public int iCompleted
	{
		get { return challengesData != null ? challengesData.iCompleted : 0; }
	}
	
	public int iTotal
	{
		get { return challengesData != null ? challengesData.iTotal : 0; }
	}
	
	/// <summary>
	/// Share of the set done, 0 to 1.
	/// </summary>
	public float fProgress
	{
		get { return iTotal > 0 ? Mathf.Clamp01((float)iCompleted / (float)iTotal) : 0f; }
	}
	
	/// <summary>
	/// Timed rewards by promotion key, or null when there are none.
	/// </summary>
	public Dictionary<string, TimedPromotions.TimedPromotionJSONModel> activeRewards
	{
		get { return challengesData != null ? challengesData.activeRewards : null; }
	}
	
	public void PopulateChallengesStdKontagent(StandardKontagentJSONModel standardKontagentJSONModel)
	{
		standardKontagentJSONModel.sChallengesStatus = bIsActive ? "active" : "inactive";
		
		if(bIsActive)
		{
			standardKontagentJSONModel.bChallengeProgressPercent = (int)(fProgress * 100f);
		}
	}
	
	private void HandlePlayerInfoUpdatedEvent(object e)
	{
		PlayerInfoJSONModel playerInfo = ((PlayerInfoUpdatedEvent)e).playerInfo;
		if(playerInfo != null && playerInfo.features != null)
		{
			challengesData = playerInfo.features.challenges;
		}
	}
	
	/// <summary>
	/// A spin reply without the block leaves the challenges as they were.
	/// </summary>
	private void HandleSpinReturnEvent(object e)
	{
		SpinReturnJSONModel spinReturn = ((SpinReturnEvent)e).spinReturn;
		if(spinReturn != null && spinReturn.features != null && spinReturn.features.challenges != null)
		{
			challengesData = spinReturn.features.challenges;
		}
	}
}
