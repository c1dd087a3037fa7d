using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A point in screen units: x runs across the draw region (0 = left edge, 1 = right edge) and
	/// y down it (0 = top, 1 = bottom). A value type, so copies never share their coordinates.
	/// </summary>
	public struct PhantomPoint
	{
		public float x;
		public float y;

		public PhantomPoint(float newX, float newY)
		{
			x = newX;
			y = newY;
		}

		/// <summary>
		/// Mutates in place; called on a copy, such as a method result, it leaves the original
		/// unchanged.
		/// </summary>
		public void Init(float newX, float newY)
		{
			x = newX;
			y = newY;
		}

		public PhantomPoint Clone()
		{
			return new PhantomPoint(x, y);
		}

		/// <summary>
		/// The sum of this point and other (this point is not changed).
		/// </summary>
		public PhantomPoint Add(PhantomPoint other)
		{
			return new PhantomPoint(x + other.x, y + other.y);
		}

		/// <summary>
		/// Returns this point turned by fRadians around center, in plain x/y units.
		/// </summary>
		public PhantomPoint RotateAroundPoint(PhantomPoint center, float fRadians)
		{
			float fSin = Mathf.Sin(fRadians);
			float fCos = Mathf.Cos(fRadians);

			float dx = x - center.x;
			float dy = y - center.y;

			return new PhantomPoint(center.x + (dx * fCos - dy * fSin),
			                        center.y + (dx * fSin + dy * fCos));
		}

		/// <summary>
		/// Turns the point around center as it looks on screen. One unit of x is fAspectRatio times
		/// as long as one unit of y, so x is stretched to square units before the rotation and
		/// shrunk back after it.
		/// </summary>
		public PhantomPoint RotateAroundPointWithAspectRatio(PhantomPoint center, float fRadians, float fAspectRatio)
		{
			if (fAspectRatio == 0.0f)
			{
				return RotateAroundPoint(center, fRadians);
			}

			float fSin = Mathf.Sin(fRadians);
			float fCos = Mathf.Cos(fRadians);

			float dx = (x - center.x) * fAspectRatio;
			float dy = y - center.y;

			float rx = dx * fCos - dy * fSin;
			float ry = dx * fSin + dy * fCos;

			return new PhantomPoint(center.x + rx / fAspectRatio, center.y + ry);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ")";
		}
	}
}
