using UnityEngine;
using Theming;
using Theming.ThemableComponents;
using TimedPromotions.Promotions;

namespace TimedPromotions
{
	/// <summary>
	/// The experience multiplier promotion in the slot bar: "x2" and the time it has left, from the
	/// promotion's own theme, collection "slot_bar". The "timer" placeholder keeps the "timer" text
	/// current.
	/// </summary>
	public class ExperienceMultiplierSlotBarComponent : TimedPromotionComponent
	{
		public ExperienceMultiplierSlotBarComponent()
		{
		}
		
		public override string sPromotionKey
		{
			get { return ExperienceMultiplier.Instance.sPromotionKey; }
		}
		
		protected override string sThemeKey
		{
			get { return ExperienceMultiplier.Instance.sThemeKey; }
		}
		
		protected override string sCollectionKey
		{
			get { return "slot_bar"; }
		}
		
		protected override void ProcessCustomComponents()
		{
			TimedPromotionData promotion = TimedPromotionsManager.GetPromotionInfo(sPromotionKey);
			if(promotion != null)
			{
				componentCollection.SetTextComponentText("multiplier", componentCollection.textFields.GetText("text_multiplier").Replace("{0}", promotion.iMultiplier.ToString()));
			}
			
			ThemablePlaceholderComponent timerPlaceholder = (ThemablePlaceholderComponent)componentCollection.GetComponent("timer", ThemableComponentCollection.ComponentTypes.Placeholder);
			if(timerPlaceholder != null)
			{
				timerPlaceholder.updateCallback = UpdateTimerText;
			}
		}
		
		private void UpdateTimerText()
		{
			TimedPromotionData promotion = TimedPromotionsManager.GetPromotionInfo(sPromotionKey);
			componentCollection.SetTextComponentText("timer", promotion != null ? promotion.sFormattedTimeRemaining : string.Empty);
		}
	}
}
