using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Shared helpers: the game clock, per-frame input in draw-region units, and rect, point and
	/// money-string arithmetic.
	/// </summary>
	public class PhantomUtil
	{
		public const float kDegreesToRadians = 0.0174532924f;
		public const float kRadiansToDegrees = 57.29578f;

		/// <summary>
		/// Seconds taken off Time.time by PhantomGetTimeMS. The SG host adds the time spent paused,
		/// so timers do not jump when the application resumes.
		/// </summary>
		public static float timeOffset = 0.0f;

		#region Input state sampled once per frame

		private static bool bInputInformationSet = false;
		private static Vector3 vMousePosition = Vector3.zero;
		private static bool bMouseButtonDown = false;
		private static bool bMouseButtonUp = false;
		private static bool bMouseButtonHeld = false;
		private static uint uKeyReleased = NO_KEY_RELEASED;

		/// <summary>
		/// What GetKeyReleased answers when no key was released: never a button's key bind (0 when unbound).
		/// </summary>
		public const uint NO_KEY_RELEASED = uint.MaxValue;
		private static Array keyCodes = null;

		#endregion

		/// <summary>
		/// The game clock in milliseconds: Time.time minus the paused time.
		/// </summary>
		public static float PhantomGetTimeMS()
		{
			return (Time.time - timeOffset) * 1000.0f;
		}

		#region Input

		/// <summary>
		/// Samples mouse and keyboard once, at the start of a frame, so everything that asks during
		/// the frame sees the same state. Paired with ResetInputData at the end of the frame.
		/// </summary>
		public static void SetInputInformation()
		{
			vMousePosition = Input.mousePosition;
			bMouseButtonDown = Input.GetMouseButtonDown(0);
			bMouseButtonUp = Input.GetMouseButtonUp(0);
			bMouseButtonHeld = Input.GetMouseButton(0);
			uKeyReleased = ReadKeyReleased();
			bInputInformationSet = true;
		}

		/// <summary>
		/// Ends the frame's sample; until the next SetInputInformation the live input is read.
		/// </summary>
		public static void ResetInputData()
		{
			bMouseButtonDown = false;
			bMouseButtonUp = false;
			bMouseButtonHeld = false;
			uKeyReleased = NO_KEY_RELEASED;
			bInputInformationSet = false;
		}

		private static uint ReadKeyReleased()
		{
			if (keyCodes == null)
			{
				keyCodes = Enum.GetValues(typeof(KeyCode));
			}
			foreach (KeyCode code in keyCodes)
			{
				if (code != KeyCode.None && Input.GetKeyUp(code))
				{
					return (uint)code;
				}
			}
			return NO_KEY_RELEASED;
		}

		/// <summary>
		/// The key (a KeyCode value) released this frame, or NO_KEY_RELEASED when none was.
		/// </summary>
		public static uint GetKeyReleased()
		{
			if (bInputInformationSet)
			{
				return uKeyReleased;
			}
			return ReadKeyReleased();
		}

		public static bool IsMouseButtonDown()
		{
			return bInputInformationSet ? bMouseButtonDown : Input.GetMouseButtonDown(0);
		}

		public static bool IsMouseButtonUp()
		{
			return bInputInformationSet ? bMouseButtonUp : Input.GetMouseButtonUp(0);
		}

		public static bool IsMouseButtonHeld()
		{
			return bInputInformationSet ? bMouseButtonHeld : Input.GetMouseButton(0);
		}

		/// <summary>
		/// The mouse (or touch) position in the units of the current draw region: (0,0) is its top
		/// left corner and (1,1) its bottom right.
		/// </summary>
		public static PhantomPoint GetCurrentMouseCoord()
		{
			Vector3 pos = bInputInformationSet ? vMousePosition : Input.mousePosition;
			return DrawUtils.ScreenToRegion(new Vector2(pos.x, pos.y));
		}

		#endregion

		#region Geometry

		public static PhantomRect CreateRectFromCenterCoord(float fMidX, float fMidY, float fWidth, float fHeight)
		{
			return new PhantomRect(fMidX - fWidth * 0.5f, fMidY - fHeight * 0.5f, fWidth, fHeight);
		}

		public static PhantomRect CreateRectFromCenterCoord(PhantomPoint mid, float fWidth, float fHeight)
		{
			return CreateRectFromCenterCoord(mid.x, mid.y, fWidth, fHeight);
		}

		public static bool IsPointInRect(PhantomPoint p, PhantomRect r)
		{
			return r.Contains(p);
		}

		/// <summary>
		/// True when p lies inside the triangle or on its edges (same side of all three edges).
		/// </summary>
		public static bool IsPointInTriangle(PhantomPoint p, PhantomTriangle t)
		{
			float d1 = Sign(p, t.a, t.b);
			float d2 = Sign(p, t.b, t.c);
			float d3 = Sign(p, t.c, t.a);

			bool bHasNegative = (d1 < 0) || (d2 < 0) || (d3 < 0);
			bool bHasPositive = (d1 > 0) || (d2 > 0) || (d3 > 0);

			return !(bHasNegative && bHasPositive);
		}

		private static float Sign(PhantomPoint p1, PhantomPoint p2, PhantomPoint p3)
		{
			return (p1.x - p3.x) * (p2.y - p3.y) - (p2.x - p3.x) * (p1.y - p3.y);
		}

		public static float GetDistanceBetweenTwoPoints(PhantomPoint p1, PhantomPoint p2)
		{
			float dx = p2.x - p1.x;
			float dy = p2.y - p1.y;
			return Mathf.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>
		/// Where point lands when everything is scaled by fScale around origin: origin plus the
		/// offset times the scale.
		/// </summary>
		public static PhantomPoint InterpolatePointsGlobally(PhantomPoint point, PhantomPoint origin, float fScale)
		{
			return new PhantomPoint(origin.x + (point.x - origin.x) * fScale,
			                        origin.y + (point.y - origin.y) * fScale);
		}

		/// <summary>
		/// The rect scaled by fScale around origin: its position moves like a point and its size
		/// grows by the same factor.
		/// </summary>
		public static PhantomRect GetGlobalScaledRect(PhantomRect rect, PhantomPoint origin, float fScale)
		{
			PhantomPoint topLeft = InterpolatePointsGlobally(new PhantomPoint(rect.x, rect.y), origin, fScale);
			return new PhantomRect(topLeft.x, topLeft.y, rect.w * fScale, rect.h * fScale);
		}

		#endregion

		#region Strings

		/// <summary>
		/// A money amount from pennies. With bAbbreviate, amounts of 1,000 dollars or more are
		/// shortened to K, M or B with at most iDecimalPlaces decimals (trailing zeros dropped):
		/// 1,234,567 pennies gives "$12.3K". Otherwise the full amount with thousands separators,
		/// and cents unless the amount is whole dollars: "$12,345.67", "$5".
		/// </summary>
		public static string GetAbbreviatedMoneyStringFromPennies(long lPennies, bool bAbbreviate, bool bShowDollarSign, int iDecimalPlaces)
		{
			bool bNegative = lPennies < 0;
			long lAbsolute = bNegative ? -lPennies : lPennies;
			double dDollars = lAbsolute / 100.0;

			string sValue;
			if (bAbbreviate && dDollars >= 1000.0)
			{
				string sSuffix = "K";
				double dDivisor = 1000.0;
				if (dDollars >= 1000000000.0)
				{
					sSuffix = "B";
					dDivisor = 1000000000.0;
				}
				else if (dDollars >= 1000000.0)
				{
					sSuffix = "M";
					dDivisor = 1000000.0;
				}

				if (iDecimalPlaces < 0)
				{
					iDecimalPlaces = 0;
				}
				// Truncated, not rounded, so 999,999 dollars never shows as 1000K.
				double dFactor = Math.Pow(10.0, iDecimalPlaces);
				double dShort = Math.Floor(dDollars / dDivisor * dFactor) / dFactor;
				sValue = dShort.ToString("0." + new string('#', iDecimalPlaces), System.Globalization.CultureInfo.InvariantCulture);
				if (sValue.EndsWith("."))
				{
					sValue = sValue.Substring(0, sValue.Length - 1);
				}
				sValue += sSuffix;
			}
			else if (lAbsolute % 100 == 0)
			{
				sValue = (lAbsolute / 100).ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				sValue = dDollars.ToString("#,0.00", System.Globalization.CultureInfo.InvariantCulture);
			}

			if (bShowDollarSign)
			{
				sValue = "$" + sValue;
			}
			if (bNegative)
			{
				sValue = "-" + sValue;
			}
			return sValue;
		}

		#endregion
	}
}
