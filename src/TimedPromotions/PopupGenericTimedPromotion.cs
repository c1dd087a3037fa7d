using UnityEngine;
using RENNOTIA.Foundation;

namespace TimedPromotions
{
	/// <summary>
	/// A server-sent promotion popup. Its look and wording come whole from the popup's own theme,
	/// collection "timed_promotion_popup". When it belongs to a promotion, its "timer" text counts
	/// down the promotion's time left, and it closes when the promotion runs out.
	/// </summary>
	public class PopupGenericTimedPromotion : Popup
	{
		private TimedPromotionPopupInfo popupInfo;
		
		public PopupGenericTimedPromotion(TimedPromotionPopupInfo info)
		{
			popupInfo = info;
		}
		
		protected override string sThemeKey
		{
			get { return popupInfo.sThemeKey; }
		}
		
		protected override string sCollectionKey
		{
			get { return "timed_promotion_popup"; }
		}
		
		protected override void InitializeComponents()
		{
			UpdateTimer();
		}
		
		public override void Update()
		{
			base.Update();
			
			if(!bClosed)
			{
				if(popupInfo.bPromotionExpired)
				{
					Close();
				}
				else
				{
					UpdateTimer();
				}
			}
		}
		
		private void UpdateTimer()
		{
			if(popupInfo.bPromotionRelated)
			{
				TimedPromotionData promotion = TimedPromotionsManager.GetPromotionInfo(popupInfo.timedPromotionsPopupJSONModel.sPromotionKey);
				if(promotion != null)
				{
					componentCollection.SetTextComponentText("timer", promotion.sFormattedTimeRemaining);
				}
			}
		}
	}
}
