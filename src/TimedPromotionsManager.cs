/*
 * Holds the active timed promotions and the popups waiting for their asset bundles. Server data
 * enters through ParseJSONData, which does nothing unless the player is in the "TimedPromotion"
 * A/B group. A promotion update rebuilds the dictionary, re-arms one expiry callback,
 * re-initializes the integrated promotions and broadcasts an update event. A popup update queues
 * popups once all their themes are available, and otherwise stores them per packet type for a
 * later retry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENNOTIA;
using UnityEngine;

public class TimedPromotionsManager : SGSingleton<TimedPromotionsManager>
{
	private Dictionary<string, TimedPromotions.TimedPromotionData> promotions = new Dictionary<string, TimedPromotions.TimedPromotionData>();
	private Dictionary<Type, List<TimedPromotions.TimedPromotionPopupInfo>> storedPopups = new Dictionary<Type, List<TimedPromotions.TimedPromotionPopupInfo>>();
	
	public static bool bIsActive
	{
		get
		{
			return StaticClient.IsPlayerInABTestGroup ("TimedPromotion");
		}
	}
	
	public static bool PromotionIsActive( string sPromotionKey )
	{
		return ( bIsActive && Instance.promotions.ContainsKey( sPromotionKey ) );
	}
	
	public static TimedPromotions.TimedPromotionData GetPromotionInfo( string sPromotionKey )
	{
		return ( PromotionIsActive( sPromotionKey ) ) ? Instance.promotions[sPromotionKey] : null;
	}
	
	public static void ParseJSONData( TimedPromotions.TimedPromotionsInfoJSONModel timedPromotionsJSONModel )
	{
		if( bIsActive )
		{
			Instance.ParseEndpointData(timedPromotionsJSONModel);
		}
	}
	
	public static void ParseJSONData( Type packetType, TimedPromotions.TimedPromotionsFeaturesJSONModel timedPromotionsJSONModel )
	{
		if( bIsActive )
		{
			Instance.ParseFeatureData( packetType, timedPromotionsJSONModel );
		}
	}
	
	private void ParseEndpointData( TimedPromotions.TimedPromotionsInfoJSONModel timedPromotionsJSONModel )
	{
		// Endpoint data is used only when its status is exactly "ok". Feature data has no such
		// check.
		if( timedPromotionsJSONModel != null && timedPromotionsJSONModel.sStatus == "ok" )
		{
			ParsePromotions( timedPromotionsJSONModel.promotionsList );
		}
	}
	
	private void ParseFeatureData( Type packetType, TimedPromotions.TimedPromotionsFeaturesJSONModel timedPromotionsJSONModel )
	{
		if( timedPromotionsJSONModel != null )
		{
			ParsePromotions( timedPromotionsJSONModel.promotionsList );
			ParsePopups( packetType, timedPromotionsJSONModel.popups );
		}
	}
	
	private void ParsePromotions( Dictionary<string, TimedPromotions.TimedPromotionJSONModel> newPromotions )
	{
		// A null list leaves the current promotions untouched. A non-null one replaces them all.
		// Server entries are added before challenge rewards, so on a duplicate key the server
		// entry wins.
		if( newPromotions != null )
		{
			promotions.Clear();
			ParsePromotionsDictionary( newPromotions );
			
			ParsePromotionsDictionary( Challenges.Instance.activeRewards );
			
			SetExpirationCallback();
			// Must run after the dictionary is rebuilt, because Initialize reads promotion data
			// back through GetPromotionInfo.
			InitializeIntegratedPromotions();
			
			GameEventDispatcher.Broadcast( new TimedPromotionsUpdatedEvent() );
		}
	}
	
	private void ParsePromotionsDictionary( Dictionary<string, TimedPromotions.TimedPromotionJSONModel> newPromotions )
	{
		if( newPromotions != null )
		{
			foreach(KeyValuePair<string, TimedPromotions.TimedPromotionJSONModel> kvp in newPromotions)
			{
				// Entries with zero or negative seconds remaining are skipped.
				if( !promotions.ContainsKey(kvp.Key) && kvp.Value.iSecondsRemaining > 0 )
				{
					promotions.Add( kvp.Key, new TimedPromotions.TimedPromotionData( kvp.Key, kvp.Value ) );
				}
			}
		}
	}
	
	private void InitializeIntegratedPromotions()
	{
		TimedPromotions.Promotions.ExperienceMultiplier.Instance.Initialize();
		TimedPromotions.Promotions.LevelSlotsUnlocked.Instance.Initialize();
	}
	
	private void ParsePopups( Type packetType, TimedPromotions.TimedPromotionsPopupJSONModel[] timedPromotionsPopupJSONModels )
	{
		// A non-empty array replaces what was stored for this packet type. An empty or null one
		// retries the stored list instead. For RequestPlayerInfoPacket, that retry happens only
		// while the player is in the lobby.
		if( timedPromotionsPopupJSONModels != null && timedPromotionsPopupJSONModels.Length > 0 )
		{
			ClearStoredPopups( packetType );
			List<TimedPromotions.TimedPromotionPopupInfo> popupInfoList = new List<TimedPromotions.TimedPromotionPopupInfo>();
			
			for(int i = 0; i < timedPromotionsPopupJSONModels.Length; ++i)
			{
				popupInfoList.Add( new TimedPromotions.TimedPromotionPopupInfo( packetType, i, timedPromotionsPopupJSONModels[i] ) );
			}
			ProcessPopups( popupInfoList );
		}
		else if( storedPopups.ContainsKey( packetType ) )
		{
			if( packetType != typeof(RequestPlayerInfoPacket) || GoldFishSceneManager.Instance.bPlayerIsInLobby )
			{
				ProcessPopups( storedPopups[packetType] );
			}
		}
	}
	
	private void ClearStoredPopups( Type packetType )
	{
		if( storedPopups.ContainsKey( packetType ) )
		{
			storedPopups[packetType].Clear();
		}
	}
	
	private void ProcessPopups( List<TimedPromotions.TimedPromotionPopupInfo> popupInfoList )
	{
		bool bWaitingForAssets = false;
		
		int iIndex = 0;
		// Expired popups are removed in place, so the index advances only when nothing was
		// removed.
		while(iIndex < popupInfoList.Count)
		{
			if( popupInfoList[iIndex].bPromotionExpired )
			{
				popupInfoList.RemoveAt( iIndex );
			}
			else
			{
				if( !popupInfoList[iIndex].bAssetsAvailable )
				{
					bWaitingForAssets = true;
				}
				
				++iIndex;
			}
		}
		
		if( popupInfoList.Count > 0 )
		{
			// One popup with missing assets holds back the whole list, and nothing is queued.
			// Otherwise all popups are queued and that packet type's stored list is cleared.
			if( !bWaitingForAssets )
			{
				popupInfoList.ForEach( x => {x.AddPopupToQueue();} );
				ClearStoredPopups( popupInfoList.First().relatedPacketType );
			}
			else
			{
				storedPopups[popupInfoList.First().relatedPacketType] = popupInfoList;
			}
		}
	}
	
	private void SetExpirationCallback()
	{
		// The previous registration is removed first, so at most one callback stays armed.
		TimerDeferredCallback.Instance.Remove( HandlePromotionExpired );
		
		if( promotions.Count > 0 )
		{
			// Arms the timer with the fewest seconds left. With 30 s and 600 s left, the 30 s
			// timer fires first.
			FeatureTimer expireTimer = promotions.Values.OrderBy( x => x.timer.timeRemaining.TotalSeconds ).FirstOrDefault().timer;
			TimerDeferredCallback.Instance.Add( expireTimer, HandlePromotionExpired );
		}
	}
	
	private void HandlePromotionExpired()
	{
		// The promotions are requested again only when one has run out and no request is already
		// pending.
		if( promotions.Any( x => x.Value.bOutOfTime ) && !PersistentMonobehavior.instance.packetList.HasPacketOfType( typeof(TimedPromotions.RequestTimedPromotionsInfoPacket) ) )
		{
			PersistentMonobehavior.instance.packetList.Add( new TimedPromotions.RequestTimedPromotionsInfoPacket(), false );
		}
	}
}
