using System.Collections;
using UnityEngine;
using TimedPromotions;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The running timed promotions in the slot bar; today the experience multiplier. It is
	/// hidden with the rest of the bar while help screens show.
	/// </summary>
	public class TimedPromotionsSlotBarComponent : TimedPromotionsUIComponent
	{
		private UniversalSlotBar parent;
		
		public TimedPromotionsSlotBarComponent(UniversalSlotBar newParent)
		{
			parent = newParent;
		}
		
		protected override bool bDisplaying
		{
			get { return !parent.bDisplayingHelpScreens; }
		}
		
		protected override void InitializeComponents()
		{
			ProcessComponentsOfType(typeof(ExperienceMultiplierSlotBarComponent));
		}
	}
}
