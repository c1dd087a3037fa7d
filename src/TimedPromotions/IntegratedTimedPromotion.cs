/*
 * Base singleton for promotions whose art comes from their own theme. Each subclass supplies a key
 * and a default bundle. Initialize registers the theme only while the manager reports the
 * promotion active.
 */
using UnityEngine;
using RENNOTIA;

namespace TimedPromotions
{
	public abstract class IntegratedTimedPromotion<T> : SGSingleton<T> where T : SGSingleton<T>
	{
		//Raw
		public abstract string sPromotionKey {get;}
		protected abstract string sDefaultBundleName {get;}

		//Computed
		public bool bIsInitialized {get; private set;}
		/// <summary>
		/// With key "xp_multiplier" this gives "timed_promotion_components_xp_multiplier".
		/// </summary>
		public string sThemeKey {get{return "timed_promotion_components_" + sPromotionKey;}}
		private string sBundleName 
		{
			get
			{
				if( data == null )
				{
					return string.Empty;
				}
				
				// A server override bundle replaces the default one. Without data, the bundle name
				// is empty.
				return ( data.sOverrideBundle != null ) ? data.sOverrideBundle : sDefaultBundleName;
			}
		}
		/// <summary>
		/// Re-queried on every access, so it becomes null as soon as the manager no longer lists
		/// the promotion as active.
		/// </summary>
		private TimedPromotionData data {get{return TimedPromotionsManager.GetPromotionInfo( sPromotionKey );}}

		public void Initialize()
		{
			bIsInitialized = (data != null);
			
			if( bIsInitialized )
			{
				ThemeManager.Instance.AddTheme( sThemeKey, sBundleName, string.Empty, true );
			}
		}
	}
}
