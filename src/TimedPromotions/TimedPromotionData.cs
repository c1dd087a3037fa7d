/*
 * Turns server JSON into promotion state with a countdown timer, and into popup descriptors. Each
 * popup registers its theme when it is constructed, and later reports expiry and asset
 * availability to the manager.
 */
using System;
using RENNOTIA;
using UnityEngine;

namespace TimedPromotions
{
	public class TimedPromotionData
	{
		public string sPromotionKey {get; private set;}
		public string sOverrideBundle {get; private set;}
		
		public int iMultiplier {get; private set;}
		public int iDuration {get; private set;}
		public int iLevelModulus {get; private set;}
		
		public FeatureTimer timer {get; private set;}
		
		public bool bOutOfTime { get { return timer.bOutOfTime; } }
		public string sFormattedTimeRemaining { get { return GoldFishUtils.FormatTime(timer, false); } }
		
		public TimedPromotionData( string sKey, TimedPromotionJSONModel timedPromotionJSONModel )
		{
			sPromotionKey = sKey;
			timer = new FeatureTimer( timedPromotionJSONModel.iSecondsRemaining );
			
			// Only names containing ".unity3d" count as overrides. Any other name leaves
			// sOverrideBundle null, so the promotion's default bundle is used.
			if( timedPromotionJSONModel.sBundleName != null && timedPromotionJSONModel.sBundleName.Contains(".unity3d") )
			{
				sOverrideBundle = timedPromotionJSONModel.sBundleName;
			}
			
			iMultiplier = timedPromotionJSONModel.iMultiplier;
			iDuration = timedPromotionJSONModel.iDuration;
			iLevelModulus = timedPromotionJSONModel.iLevelModulus;
		}
	}
	
	public class TimedPromotionPopupInfo
	{
		public int iIndex {get; private set;}
		public Type relatedPacketType {get; private set;}
		public TimedPromotionsPopupJSONModel timedPromotionsPopupJSONModel {get; private set;}
		
		public string sThemeKey {get; private set;}
		
		public bool bAssetsAvailable 
		{
			get
			{ 
				return ThemeManager.Instance.ThemeAvailableByKey( sThemeKey, false ); 
			} 
		}
		
		public bool bPromotionRelated
		{
			get
			{
				return ( timedPromotionsPopupJSONModel.sPromotionKey != null 
						&& timedPromotionsPopupJSONModel.sPromotionKey != string.Empty ); 
			}
		}
		public bool bPromotionExpired
		{
			get
			{
				// Popups without a promotion key never expire. Keyed popups count as expired
				// whenever the manager reports the key inactive, which includes players outside
				// the A/B group.
				return ( bPromotionRelated )
					? !TimedPromotionsManager.PromotionIsActive(timedPromotionsPopupJSONModel.sPromotionKey)
					: false;
			}
		}
		
		public TimedPromotionPopupInfo( Type packetType, int index, TimedPromotionsPopupJSONModel popupJSONModel )
		{
			iIndex = index;
			relatedPacketType = packetType;
			timedPromotionsPopupJSONModel = popupJSONModel;
			
			AddTheme();
		}
		
		/// <summary>
		/// Leaves relatedPacketType null and iIndex 0, so the theme key is
		/// "timed_promotion_popup__0".
		/// </summary>
		public TimedPromotionPopupInfo( TimedPromotionsPopupJSONModel popupJSONModel )
		{
			timedPromotionsPopupJSONModel = popupJSONModel;
			AddTheme();
		}
		
		public void AddPopupToQueue()
		{
			PopupManager.AddPopup( new PopupGenericTimedPromotion( this ) );
		}
		
		private void AddTheme()
		{
			// For packet type Foo and index 2 the key becomes "timed_promotion_popup_Foo_2". Two
			// popups with the same type and index therefore share one key.
			sThemeKey = "timed_promotion_popup_" + ( relatedPacketType != null ? relatedPacketType.ToString() : string.Empty ) + "_" + iIndex.ToString();
			ThemeManager.Instance.AddTheme( sThemeKey, timedPromotionsPopupJSONModel.sAssetBundleName, string.Empty, false );
		}
	}
}
