using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming.ThemableComponents
{
	/// <summary>
	/// A scrolling list of buttons in a swipe area: items stack one after another along the
	/// orientation from fFirstItemOffset inside the area, and the list scrolls with an InertiaSwipe.
	/// The owner clips drawing to the area. The slider is the scroll position, 0 to 1, shown while
	/// the list moves and fading out SLIDER_FADE_TIME after it stops.
	/// </summary>
	public class InertiaSwipeList
	{
		private const float SLIDER_FADE_DELAY = 500f;
		private const float SLIDER_FADE_TIME = 500f;
		
		private InertiaSwipe swipe;
		private float fFirstItemOffset;
		private List<TestingGUIInertiaButton> items = new List<TestingGUIInertiaButton>();
		private float fLastMoveTime = -100000f;
		
		public InertiaSwipeList(InertiaSwipe.Orientation orientation, PhantomRect area, float fNewFirstItemOffset)
		{
			swipe = new InertiaSwipe(orientation, area);
			fFirstItemOffset = fNewFirstItemOffset;
		}
		
		public void Add(TestingGUIInertiaButton item)
		{
			items.Add(item);
			
			float fLength = fFirstItemOffset;
			for(int i = 0; i < items.Count; ++i)
			{
				fLength += items[i].fLength;
			}
			
			float fAreaLength = swipe.orientation == InertiaSwipe.Orientation.Vertical ? swipe.area.h : swipe.area.w;
			swipe.SetMaxOffset(fLength - fAreaLength);
			
			PlaceItems();
		}
		
		public void Update()
		{
			swipe.Update();
			
			if(swipe.bMoving)
			{
				fLastMoveTime = PhantomUtil.PhantomGetTimeMS();
			}
			
			PlaceItems();
			
			for(int i = 0; i < items.Count; ++i)
			{
				items[i].Update();
			}
		}
		
		public void Draw()
		{
			for(int i = 0; i < items.Count; ++i)
			{
				if(ItemInArea(i))
				{
					items[i].Draw();
				}
			}
		}
		
		/// <summary>
		/// A swipe takes the input and drops any button press it started on; otherwise the
		/// visible buttons get it.
		/// </summary>
		public bool HandleInput()
		{
			if(swipe.HandleInput())
			{
				for(int i = 0; i < items.Count; ++i)
				{
					items[i].ResetInput();
				}
				return true;
			}
			
			for(int i = 0; i < items.Count; ++i)
			{
				if(ItemInArea(i) && items[i].HandleInput())
				{
					return true;
				}
			}
			
			return false;
		}
		
		public float GetSliderPosition()
		{
			return swipe.fMaxOffset > 0f ? swipe.fOffset / swipe.fMaxOffset : 0f;
		}
		
		/// <summary>
		/// 0 when everything fits and there is nothing to scroll.
		/// </summary>
		public float GetSliderOpacity()
		{
			if(swipe.fMaxOffset <= 0f)
			{
				return 0f;
			}
			
			float fIdleTime = PhantomUtil.PhantomGetTimeMS() - fLastMoveTime - SLIDER_FADE_DELAY;
			return 1f - Mathf.Clamp01(fIdleTime / SLIDER_FADE_TIME);
		}
		
		private void PlaceItems()
		{
			float fPosition = fFirstItemOffset - swipe.fOffset;
			
			for(int i = 0; i < items.Count; ++i)
			{
				if(swipe.orientation == InertiaSwipe.Orientation.Vertical)
				{
					items[i].SetTopLeft(new PhantomPoint(swipe.area.x, swipe.area.y + fPosition));
				}
				else
				{
					items[i].SetTopLeft(new PhantomPoint(swipe.area.x + fPosition, swipe.area.y));
				}
				
				fPosition += items[i].fLength;
			}
		}
		
		/// <summary>
		/// Part of the item lies inside the swipe area.
		/// </summary>
		private bool ItemInArea(int iIndex)
		{
			PhantomRect itemRect = items[iIndex].GetRect();
			PhantomRect area = swipe.area;
			
			return itemRect.x < area.x + area.w && itemRect.x + itemRect.w > area.x
				&& itemRect.y < area.y + area.h && itemRect.y + itemRect.h > area.y;
		}
	}
}
