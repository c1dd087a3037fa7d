using UnityEngine;

namespace RENNOTIA.Foundation
{
	// Used by PhantomAfterEffects
	// A class which holds position, scale, rotation and opacity information
	// for a single frame
	public class PhantomAfterEffectsFrameInfo
	{
		private float m_xPos;
		private float m_yPos;
		private float m_xScale;
		private float m_yScale;
		private float m_rotation;
		private float m_opacity;
		
		/// <summary>
		/// Holds one timeline frame. Values are fixed once built, since only getters are exposed.
		/// </summary>
		public PhantomAfterEffectsFrameInfo(	float xPos,
												float yPos,
												float xScale,
												float yScale,
												float rotation,
												float opacity )
		{
			// Set the position
			m_xPos = xPos;
			m_yPos = yPos;
			
			// Set the scale
			m_xScale = xScale;
			m_yScale = yScale;
			
			// Set the rotation
			m_rotation = rotation;
			
			// Set the opactiy
			m_opacity = opacity;
		}
		
		/********** Getters **********/
		public float xPos
		{
			get
			{
				return m_xPos;
			}
		}
		
		public float yPos
		{
			get
			{
				return m_yPos;
			}
		}
		
		public float xScale
		{
			get
			{
				return m_xScale;
			}
		}
		
		public float yScale
		{
			get
			{
				return m_yScale;
			}
		}
		
		public float rotation
		{
			get
			{
				return m_rotation;
			}
		}
		
		public float opacity
		{
			get
			{
				return m_opacity;
			}
		}
		
		/********** Functionality **********/
		public void CopyToTransform( RenderTransform tempTransform )
		{
			// Copy the transform members
			tempTransform.color.a = opacity;
			// Position is not written here; callers read xPos and yPos themselves. Every other
			// field of the transform keeps whatever it held before.
			tempTransform.rotate = rotation;
			tempTransform.xScale = xScale;
			tempTransform.yScale = yScale;
		}
		
		/// <summary>
		/// Use this when one transform is reused across draws, so that pivot, flips, tint and
		/// additive left by an earlier frame do not carry into this one.
		/// </summary>
		public void CopyToTransformAndDefault( RenderTransform tempTransform )
		{
			// Reset the transform to its defaults in place, without allocating
			tempTransform.pivot.x = 0.0f;
			tempTransform.pivot.y = 0.0f;
			tempTransform.color.r = 1.0f;
			tempTransform.color.g = 1.0f;
			tempTransform.color.b = 1.0f;
			tempTransform.globalScale = 1.0f;
			tempTransform.usePivot = false;
			tempTransform.horizFlip = false;
			tempTransform.vertFlip = false;
			tempTransform.bAdditive = false;
			
			// Copy the transform members
			tempTransform.color.a = opacity;
			tempTransform.rotate = rotation;
			tempTransform.xScale = xScale;
			tempTransform.yScale = yScale;
		}
		
		// Will determine if this frame is drawable for animation or not
		public bool ShouldBeAnimating()
		{
			// An opacity of zero or below counts as not drawable.
			return ( m_opacity > 0 );
		}
		
		// If we have a previous frame we will see if we are identital to it
		public bool IsIdentical( PhantomAfterEffectsFrameInfo prevFrame )
		{
			// If we don't have a previous frame then we know we are automatically not identical to it
			if ( prevFrame == null )
			{
				return false;
			}
		
			// Compare each value
			if (	( m_xPos == prevFrame.m_xPos ) &&
					( m_yPos == prevFrame.m_yPos ) &&
					( m_xScale == prevFrame.m_xScale ) &&
					( m_yScale == prevFrame.m_yScale ) &&
					( m_rotation == prevFrame.m_rotation ) && 
					( m_opacity == prevFrame.m_opacity ) )
			{
				// All the values are the same
				return true;
			}
			
			return false;
		}
	}
}
