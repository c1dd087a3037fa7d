using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.RenderingEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Keeps the drawing state shared by everything that draws: the renderer, the virtual canvas
	/// (its aspect ratio and how it is laid on the screen), the draw region (a sub-rect of the
	/// canvas that the game's 0..1 coordinates map into) and the clip rects.
	///
	/// Three coordinate spaces are used:
	/// region units - what the game passes: (0,0) top left and (1,1) bottom right of the region;
	/// canvas units - the same for the whole canvas;
	/// screen pixels - the canvas viewport in the render target, top-left origin (GUI style).
	/// </summary>
	public static class DrawUtils
	{
		private static GameRenderer gameRenderer = null;
		private static float fAspectRatio = 16.0f / 9.0f;
		private static StretchMode eStretchMode = StretchMode.NONE;

		private static readonly PhantomRect FullRegion = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		private static PhantomRect drawRegion = FullRegion;
		private static bool bDrawRegionSet = false;

		/// <summary>
		/// Clip rects as given (in the region units of the time) and as canvas rects; the last one
		/// added is the one in force.
		/// </summary>
		private static List<PhantomRect> clipRectsGiven = new List<PhantomRect>();
		private static List<PhantomRect> clipRectsCanvas = new List<PhantomRect>();

		#region Renderer

		public static void SetGameRenderer(GameRenderer renderer)
		{
			gameRenderer = renderer;
		}

		public static GameRenderer GetGameRenderer()
		{
			return gameRenderer;
		}

		/// <summary>
		/// Starts a frame: the renderer's per-frame record is cleared and the draw region and clip
		/// rects from the last frame are dropped.
		/// </summary>
		public static void StartRender()
		{
			if (gameRenderer != null)
			{
				gameRenderer.BeginFrame();
			}
			UnSetDrawRegion();
			UnSetClipRect();
		}

		#endregion

		#region Canvas

		/// <summary>
		/// Width over height of the virtual canvas the game is laid out on (16:9 by default).
		/// </summary>
		public static void SetAspectRatio(float fRatio)
		{
			if (fRatio > 0.0f)
			{
				fAspectRatio = fRatio;
			}
		}

		public static float GetAspectRatio()
		{
			return fAspectRatio;
		}

		public static void SetStretchMode(StretchMode mode)
		{
			eStretchMode = mode;
		}

		public static StretchMode GetStretchMode()
		{
			return eStretchMode;
		}

		/// <summary>
		/// Size in pixels of what is drawn into: the renderer's target size when it has one,
		/// otherwise the screen.
		/// </summary>
		public static Vector2 GetTargetScreenSize()
		{
			if (gameRenderer != null && gameRenderer.TargetScreenSize.x > 0.0f && gameRenderer.TargetScreenSize.y > 0.0f)
			{
				return gameRenderer.TargetScreenSize;
			}
			return new Vector2(Screen.width, Screen.height);
		}

		/// <summary>
		/// Where the canvas lies on the target, in pixels from the top left. With StretchMode.NONE
		/// the canvas keeps its aspect: a 16:9 canvas on a 1024x768 target is 1024x576 at y 96.
		/// </summary>
		public static Rect GetCanvasViewport()
		{
			Vector2 target = GetTargetScreenSize();
			if (target.x <= 0.0f || target.y <= 0.0f)
			{
				return new Rect(0.0f, 0.0f, 0.0f, 0.0f);
			}
			if (eStretchMode == StretchMode.STRETCH)
			{
				return new Rect(0.0f, 0.0f, target.x, target.y);
			}

			float fTargetAspect = target.x / target.y;
			if (fTargetAspect > fAspectRatio)
			{
				// Target wider than the canvas: full height, bars left and right.
				float fWidth = target.y * fAspectRatio;
				return new Rect((target.x - fWidth) * 0.5f, 0.0f, fWidth, target.y);
			}
			else
			{
				float fHeight = target.x / fAspectRatio;
				return new Rect(0.0f, (target.y - fHeight) * 0.5f, target.x, fHeight);
			}
		}

		#endregion

		#region Draw region

		/// <summary>
		/// Maps the game's 0..1 coordinates into this part of the canvas until UnSetDrawRegion.
		/// </summary>
		public static void SetDrawRegion(PhantomRect region)
		{
			drawRegion = region;
			bDrawRegionSet = true;
		}

		public static void UnSetDrawRegion()
		{
			drawRegion = FullRegion;
			bDrawRegionSet = false;
		}

		public static PhantomRect GetDrawRegionRect()
		{
			return drawRegion;
		}

		public static bool IsDrawRegionSet()
		{
			return bDrawRegionSet;
		}

		public static PhantomPoint RegionToCanvas(PhantomPoint p)
		{
			return new PhantomPoint(drawRegion.x + p.x * drawRegion.w, drawRegion.y + p.y * drawRegion.h);
		}

		public static PhantomRect RegionToCanvas(PhantomRect r)
		{
			return new PhantomRect(drawRegion.x + r.x * drawRegion.w, drawRegion.y + r.y * drawRegion.h,
			                       r.w * drawRegion.w, r.h * drawRegion.h);
		}

		public static PhantomRect CanvasToRegion(PhantomRect r)
		{
			float fW = drawRegion.w != 0.0f ? drawRegion.w : 1.0f;
			float fH = drawRegion.h != 0.0f ? drawRegion.h : 1.0f;
			return new PhantomRect((r.x - drawRegion.x) / fW, (r.y - drawRegion.y) / fH, r.w / fW, r.h / fH);
		}

		/// <summary>
		/// A rect in region units to target pixels (top-left origin).
		/// </summary>
		public static Rect RegionToScreen(PhantomRect r)
		{
			PhantomRect canvas = RegionToCanvas(r);
			Rect viewport = GetCanvasViewport();
			return new Rect(viewport.x + canvas.x * viewport.width, viewport.y + canvas.y * viewport.height,
			                canvas.w * viewport.width, canvas.h * viewport.height);
		}

		public static Vector2 RegionToScreen(PhantomPoint p)
		{
			PhantomPoint canvas = RegionToCanvas(p);
			Rect viewport = GetCanvasViewport();
			return new Vector2(viewport.x + canvas.x * viewport.width, viewport.y + canvas.y * viewport.height);
		}

		/// <summary>
		/// A screen position as Unity reports it (pixels, bottom-left origin) to region units.
		/// </summary>
		public static PhantomPoint ScreenToRegion(Vector2 screenPos)
		{
			Vector2 target = GetTargetScreenSize();
			Rect viewport = GetCanvasViewport();
			if (viewport.width <= 0.0f || viewport.height <= 0.0f)
			{
				return new PhantomPoint(0.0f, 0.0f);
			}

			// Input reports pixels of the real screen; scale them to the render target first.
			float fScaleX = Screen.width > 0 ? target.x / Screen.width : 1.0f;
			float fScaleY = Screen.height > 0 ? target.y / Screen.height : 1.0f;
			float fPixelX = screenPos.x * fScaleX;
			float fPixelY = target.y - screenPos.y * fScaleY;

			float fCanvasX = (fPixelX - viewport.x) / viewport.width;
			float fCanvasY = (fPixelY - viewport.y) / viewport.height;

			float fW = drawRegion.w != 0.0f ? drawRegion.w : 1.0f;
			float fH = drawRegion.h != 0.0f ? drawRegion.h : 1.0f;
			return new PhantomPoint((fCanvasX - drawRegion.x) / fW, (fCanvasY - drawRegion.y) / fH);
		}

		#endregion

		#region Clip rects

		/// <summary>
		/// Replaces every clip rect with this one (given in region units).
		/// </summary>
		public static void SetClipRect(PhantomRect clip)
		{
			clipRectsGiven.Clear();
			clipRectsCanvas.Clear();
			AddClipRect(clip);
		}

		public static void UnSetClipRect()
		{
			clipRectsGiven.Clear();
			clipRectsCanvas.Clear();
		}

		/// <summary>
		/// Pushes a clip rect; drawing is clipped to it intersected with the one in force before.
		/// Each call must be matched by RemoveLastClipRectAdded.
		/// </summary>
		public static void AddClipRect(PhantomRect clip)
		{
			PhantomRect canvas = RegionToCanvas(clip);
			if (clipRectsCanvas.Count > 0)
			{
				canvas = canvas.Intersect(clipRectsCanvas[clipRectsCanvas.Count - 1]);
			}
			clipRectsGiven.Add(clip);
			clipRectsCanvas.Add(canvas);
		}

		public static void RemoveLastClipRectAdded()
		{
			if (clipRectsGiven.Count > 0)
			{
				clipRectsGiven.RemoveAt(clipRectsGiven.Count - 1);
				clipRectsCanvas.RemoveAt(clipRectsCanvas.Count - 1);
			}
		}

		public static bool IsClipping()
		{
			return clipRectsGiven.Count > 0;
		}

		/// <summary>
		/// The clip rect in force, in the region units it was given in; the whole region when
		/// nothing clips. Handing it back to SetClipRect restores it.
		/// </summary>
		public static PhantomRect GetClipRect()
		{
			if (clipRectsGiven.Count == 0)
			{
				return FullRegion;
			}
			return clipRectsGiven[clipRectsGiven.Count - 1];
		}

		/// <summary>
		/// The clip in force in target pixels, or null when nothing clips.
		/// </summary>
		public static Rect? GetScreenClipRect()
		{
			if (clipRectsCanvas.Count == 0)
			{
				return null;
			}
			PhantomRect canvas = clipRectsCanvas[clipRectsCanvas.Count - 1];
			Rect viewport = GetCanvasViewport();
			return new Rect(viewport.x + canvas.x * viewport.width, viewport.y + canvas.y * viewport.height,
			                canvas.w * viewport.width, canvas.h * viewport.height);
		}

		#endregion
	}
}
