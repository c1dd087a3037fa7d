using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A draw sub-region set up in the scene for an embeddable slot. It holds a default rect and,
	/// optionally, one rect per screen aspect; Current gives the rect for the screen's aspect at the
	/// moment it is read (the entry whose aspect is nearest), or the default when there are none.
	/// </summary>
	[Serializable]
	public class SGSlotGameSubregionRect
	{
		[Serializable]
		public class AspectRect
		{
			/// <summary>
			/// Width over height of the screen this rect is for (1.333 for 4:3, 1.778 for 16:9).
			/// </summary>
			public float aspect = 1.0f;
			public float x = 0.0f;
			public float y = 0.0f;
			public float w = 1.0f;
			public float h = 1.0f;
		}

		[SerializeField] private float m_x = 0.0f;
		[SerializeField] private float m_y = 0.0f;
		[SerializeField] private float m_w = 1.0f;
		[SerializeField] private float m_h = 1.0f;
		[SerializeField] private AspectRect[] m_aspectRects = new AspectRect[0];

		public SGSlotGameSubregionRect()
		{
		}

		public SGSlotGameSubregionRect(PhantomRect rect)
		{
			m_x = rect.x;
			m_y = rect.y;
			m_w = rect.w;
			m_h = rect.h;
		}

		public PhantomRect Default
		{
			get { return new PhantomRect(m_x, m_y, m_w, m_h); }
			set
			{
				m_x = value.x;
				m_y = value.y;
				m_w = value.w;
				m_h = value.h;
			}
		}

		public PhantomRect Current
		{
			get
			{
				if(m_aspectRects == null || m_aspectRects.Length == 0 || Screen.height <= 0)
				{
					return Default;
				}

				float screenAspect = (float)Screen.width / (float)Screen.height;
				AspectRect best = null;
				float bestDistance = float.MaxValue;
				for(int i = 0; i < m_aspectRects.Length; i++)
				{
					if(m_aspectRects[i] == null)
					{
						continue;
					}
					float distance = Mathf.Abs(m_aspectRects[i].aspect - screenAspect);
					if(distance < bestDistance)
					{
						bestDistance = distance;
						best = m_aspectRects[i];
					}
				}

				if(best == null)
				{
					return Default;
				}
				return new PhantomRect(best.x, best.y, best.w, best.h);
			}
		}

		/// <summary>
		/// Adds the rect to use on screens of the given aspect.
		/// </summary>
		public void AddAspectRect(float aspect, PhantomRect rect)
		{
			AspectRect entry = new AspectRect();
			entry.aspect = aspect;
			entry.x = rect.x;
			entry.y = rect.y;
			entry.w = rect.w;
			entry.h = rect.h;

			AspectRect[] grown = new AspectRect[(m_aspectRects == null ? 0 : m_aspectRects.Length) + 1];
			for(int i = 0; i < grown.Length - 1; i++)
			{
				grown[i] = m_aspectRects[i];
			}
			grown[grown.Length - 1] = entry;
			m_aspectRects = grown;
		}
	}
}
