using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming.ThemableComponents
{
	/// <summary>
	/// Drag-to-scroll with inertia over one rect, along one axis. The offset runs from 0 to the
	/// maximum set by the content; dragging moves it with the pointer, and on release it keeps the
	/// drag's speed, slowing by half every HALF_LIFE ms and stopping at either end.
	/// </summary>
	public class InertiaSwipe
	{
		public enum Orientation
		{
			Horizontal,
			Vertical
		}
		
		private const float HALF_LIFE = 150f;
		private const float MIN_SPEED = 0.00001f;
		
		/// <summary>
		/// A press that moves further than this is a swipe, not a tap.
		/// </summary>
		public const float TAP_DISTANCE = 0.01f;
		
		public Orientation orientation { get; private set; }
		public PhantomRect area { get; private set; }
		
		public float fOffset { get; private set; }
		public float fMaxOffset { get; private set; }
		
		public bool bDragging { get; private set; }
		
		/// <summary>
		/// The press in progress has moved far enough to count as a swipe.
		/// </summary>
		public bool bSwiping { get { return bDragging && fDragDistance > TAP_DISTANCE; } }
		
		public bool bMoving { get { return bSwiping || Mathf.Abs(fVelocity) > MIN_SPEED; } }
		
		private float fVelocity = 0f;
		private float fDragDistance = 0f;
		private float fLastPointer;
		private float fLastTime;
		
		public InertiaSwipe(Orientation newOrientation, PhantomRect newArea)
		{
			orientation = newOrientation;
			area = newArea;
			fLastTime = PhantomUtil.PhantomGetTimeMS();
		}
		
		public void SetMaxOffset(float fNewMaxOffset)
		{
			fMaxOffset = Mathf.Max(0f, fNewMaxOffset);
			fOffset = Mathf.Clamp(fOffset, 0f, fMaxOffset);
		}
		
		/// <summary>
		/// Coasts while not dragged.
		/// </summary>
		public void Update()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS();
			float fDeltaTime = fNow - fLastTime;
			fLastTime = fNow;
			
			if(!bDragging && fVelocity != 0f)
			{
				fOffset += fVelocity * fDeltaTime;
				fVelocity *= Mathf.Pow(0.5f, fDeltaTime / HALF_LIFE);
				
				if(fOffset <= 0f || fOffset >= fMaxOffset || Mathf.Abs(fVelocity) < MIN_SPEED)
				{
					fVelocity = 0f;
				}
				fOffset = Mathf.Clamp(fOffset, 0f, fMaxOffset);
			}
		}
		
		/// <summary>
		/// Follows a press that started inside the area. True while the press is a swipe and on
		/// the release that ends one, so taps underneath are not fired by a swipe.
		/// </summary>
		public bool HandleInput()
		{
			PhantomPoint pointer = PhantomUtil.GetCurrentMouseCoord();
			float fPointer = orientation == Orientation.Vertical ? pointer.y : pointer.x;
			float fNow = PhantomUtil.PhantomGetTimeMS();
			
			if(PhantomUtil.IsMouseButtonDown() && area.Contains(pointer))
			{
				bDragging = true;
				fDragDistance = 0f;
				fVelocity = 0f;
				fLastPointer = fPointer;
				fLastTime = fNow;
				return false;
			}
			
			if(!bDragging)
			{
				return false;
			}
			
			if(PhantomUtil.IsMouseButtonUp() || !Input.GetMouseButton(0))
			{
				bool bWasSwipe = fDragDistance > TAP_DISTANCE;
				bDragging = false;
				return bWasSwipe;
			}
			
			float fDelta = fPointer - fLastPointer;
			float fDeltaTime = fNow - fLastTime;
			
			fOffset = Mathf.Clamp(fOffset - fDelta, 0f, fMaxOffset);
			fDragDistance += Mathf.Abs(fDelta);
			if(fDeltaTime > 0f)
			{
				fVelocity = -fDelta / fDeltaTime;
			}
			
			fLastPointer = fPointer;
			fLastTime = fNow;
			
			return bSwiping;
		}
	}
}
