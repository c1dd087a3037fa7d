using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A rectangle in screen units: x and y are the top-left corner, w and h the size, all as
	/// fractions of the draw region. A value type, like PhantomPoint.
	/// </summary>
	public struct PhantomRect
	{
		public float x;
		public float y;
		public float w;
		public float h;

		public PhantomRect(float newX, float newY, float newW, float newH)
		{
			x = newX;
			y = newY;
			w = newW;
			h = newH;
		}

		public PhantomPoint Center()
		{
			return new PhantomPoint(x + w * 0.5f, y + h * 0.5f);
		}

		public PhantomRect Clone()
		{
			return new PhantomRect(x, y, w, h);
		}

		/// <summary>
		/// Edges count as inside. A rect with a negative size contains nothing.
		/// </summary>
		public bool Contains(PhantomPoint p)
		{
			return p.x >= x && p.x <= x + w && p.y >= y && p.y <= y + h;
		}

		/// <summary>
		/// Returns a new rect of the given size centred on (fMidX, fMidY); this rect is not changed.
		/// </summary>
		public PhantomRect CreateRectFromCenterCoord(float fMidX, float fMidY, float fWidth, float fHeight)
		{
			return new PhantomRect(fMidX - fWidth * 0.5f, fMidY - fHeight * 0.5f, fWidth, fHeight);
		}

		/// <summary>
		/// The part both rects share; zero-sized when they do not overlap.
		/// </summary>
		public PhantomRect Intersect(PhantomRect other)
		{
			float left = Mathf.Max(x, other.x);
			float top = Mathf.Max(y, other.y);
			float right = Mathf.Min(x + w, other.x + other.w);
			float bottom = Mathf.Min(y + h, other.y + other.h);

			if (right < left)
			{
				right = left;
			}
			if (bottom < top)
			{
				bottom = top;
			}
			return new PhantomRect(left, top, right - left, bottom - top);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + w + ", " + h + ")";
		}
	}
}
