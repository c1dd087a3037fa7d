/*
 * A button that cycles through the frames of a tilemap while shown, stepping at one interval
 * normally and at another while the pointer is over it or pressing it. Update runs the base button
 * logic first and then advances the frame; both draw methods show the current frame, or the base
 * drawable's disabled region when the button is disabled and uses one.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class PhantomAnimatingButton : PhantomButton
	{
		protected PhantomTileMap 	m_TileMap;
		private int numFrames;
		private float fUpdateInterval;		
		private float fMOUpdateInterval;
		private int currentFrame;
		private float fLastUpdateTime;
		
		public PhantomAnimatingButton (PhantomRect moRect,PhantomRect drawRect, PhantomTileMap tileMap, int numFrames, float fUpdateInterval, float fMOUpdateInterval): base(moRect, drawRect)
		{		
			m_TileMap = tileMap;
			this.numFrames = numFrames;
			this.fUpdateInterval = fUpdateInterval;
			this.fMOUpdateInterval = fMOUpdateInterval;
			
			currentFrame = 0;
			fLastUpdateTime = 0;
		}	
	
		public void UpdateAnimFrame()
		{
			// Example: interval 100, last step at 1000, now 1101 advances one frame.
			float updateInterval = this.fUpdateInterval;
			if(IsBeingMousedOver() || IsBeingClicked()) {
				updateInterval = this.fMOUpdateInterval;
			}
			
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			if(currentTime > (fLastUpdateTime + updateInterval)) {
				fLastUpdateTime = currentTime;
				currentFrame++;
			}
			// Wrap is checked every call, so numFrames of 0 or 1 keeps frame 0.
			if(currentFrame >= numFrames)
				currentFrame = 0;
		}
		
		public override void Update()
		{
			base.Update();
			
			this.UpdateAnimFrame();
		}
		
		public override void SetEnabled(bool bEnable)
		{
			base.SetEnabled(bEnable);
		}
		
		/// <summary>
		/// Same as Draw but with a caller-supplied fade instead of m_fFadeLevel; zero alpha skips
		/// drawing.
		/// </summary>
		public override void DrawFaded(float fFadeLevel) {
			RenderTransform xform = new RenderTransform();
			xform.color.a = fFadeLevel;
			
			if(!bVisible || xform.color.a == 0.0f)
				return;
			
			if(!bEnabled && bUseDisabledUVRect) {
	      		m_Drawable.Draw(m_buttonDrawRect,m_disabledUVRect,xform);
			} else {
				m_TileMap.Draw(currentFrame,GetDrawRect(),xform);
			}

		}
		
		public override void Draw()
		{
			RenderTransform xform = new RenderTransform();
			xform.color.a = m_fFadeLevel;
			
			if(!bVisible || xform.color.a == 0.0f)
				return;

			if(!bEnabled && bUseDisabledUVRect) {
	      		m_Drawable.Draw(m_buttonDrawRect,m_disabledUVRect,xform);
			} else {
				m_TileMap.Draw(currentFrame, GetDrawRect(),xform);
			}
		}
	
	}
	
	
}
