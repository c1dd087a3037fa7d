using System.Collections;
using UnityEngine;
using Theming;
using Theming.ThemableComponents;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Spins the slot when the player swipes down over the reels: a press inside the theme's
	/// "area" that ends at least SWIPE_MIN_DISTANCE lower within SWIPE_MAX_TIME. It is asked for
	/// input last, so buttons take their taps first, and it only claims the input of a finished
	/// swipe. It shows nothing and swipes do nothing while help screens show.
	/// </summary>
	public class SwipeAreaSlotBarComponent : ThemedSlotBarComponent
	{
		private const float SWIPE_MIN_DISTANCE = 0.1f;
		private const float SWIPE_MAX_TIME = 1000f;
		
		private ThemablePlaceholderComponent areaComponent;
		
		private PhantomPoint? swipeStart = null;
		private float fSwipeStartTime;
		private bool bGameCanSpin = false;
		
		public SwipeAreaSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "slot_bar"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "swipe_area"; }
		}
		
		/// <summary>
		/// Always asked, so a swipe started before the help screens opened is dropped cleanly.
		/// </summary>
		protected override bool bDisplaying
		{
			get { return true; }
		}
		
		protected override void InitializeComponents()
		{
			areaComponent = (ThemablePlaceholderComponent)componentCollection.GetComponent("area", ThemableComponentCollection.ComponentTypes.Placeholder);
		}
		
		protected override void AddEventListeners()
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		}
		
		protected override void RemoveEventListeners()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		}
		
		protected override void DerivedDraw()
		{
		}
		
		protected override bool DerivedHandleInput()
		{
			if(areaComponent == null || parent.bDisplayingHelpScreens)
			{
				swipeStart = null;
				return false;
			}
			
			PhantomPoint mouse = PhantomUtil.GetCurrentMouseCoord();
			
			if(PhantomUtil.IsMouseButtonDown() && areaComponent.componentCoords.Contains(mouse))
			{
				swipeStart = mouse;
				fSwipeStartTime = PhantomUtil.PhantomGetTimeMS();
			}
			else if(PhantomUtil.IsMouseButtonUp() && swipeStart != null)
			{
				bool bSwiped = mouse.y - swipeStart.Value.y >= SWIPE_MIN_DISTANCE && PhantomUtil.PhantomGetTimeMS() - fSwipeStartTime <= SWIPE_MAX_TIME;
				swipeStart = null;
				
				if(bSwiped && bGameCanSpin)
				{
					bGameCanSpin = false;
					SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
					return true;
				}
			}
			
			return false;
		}
		
		private void HandleDashInfo(SlotEvent e)
		{
			SlotEventDashInfo dashInfo = (SlotEventDashInfo)e;
			bGameCanSpin = dashInfo.canSpin && dashInfo.buttonInputEnabled && !dashInfo.slotIsSpinning;
		}
	}
}
