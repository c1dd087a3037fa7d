using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// One line of text in a PhantomFont, placed at an anchor point with an alignment (bit flags:
	/// one horizontal and one vertical PHANTOM_TEXT_ALIGN_ value). Widths are measured with the
	/// font's glyph widths; a maximum width squeezes wider text horizontally to fit.
	/// </summary>
	public class PhantomText
	{
		public const int PHANTOM_TEXT_ALIGN_LEFT = 1;
		public const int PHANTOM_TEXT_ALIGN_CENTER = 2;
		public const int PHANTOM_TEXT_ALIGN_RIGHT = 4;
		public const int PHANTOM_TEXT_ALIGN_TOP = 8;
		public const int PHANTOM_TEXT_ALIGN_MIDDLE = 16;
		public const int PHANTOM_TEXT_ALIGN_BOTTOM = 32;

		private const int HORIZONTAL_MASK = PHANTOM_TEXT_ALIGN_LEFT | PHANTOM_TEXT_ALIGN_CENTER | PHANTOM_TEXT_ALIGN_RIGHT;
		private const int VERTICAL_MASK = PHANTOM_TEXT_ALIGN_TOP | PHANTOM_TEXT_ALIGN_MIDDLE | PHANTOM_TEXT_ALIGN_BOTTOM;

		/// <summary>
		/// Every text made, held weakly, so UpdateAllObjects can reach them; texts not kept between
		/// scenes leave the list when the scene changes.
		/// </summary>
		private static List<WeakReference> allTexts = new List<WeakReference>();
		private static string sCurrentScene = null;

		private PhantomFont m_font;
		private string m_text = string.Empty;
		private PhantomPoint m_anchor = new PhantomPoint(0.0f, 0.0f);
		private int m_iAlignment = PHANTOM_TEXT_ALIGN_LEFT | PHANTOM_TEXT_ALIGN_TOP;
		private PhantomColor m_color = new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
		private float m_fFadeLevel = 1.0f;
		private float m_fMaxTextWidth = 0.0f;
		private float m_fScale = 1.0f;
		private bool m_bKeepBetweenScenes = false;
		private RenderTransform m_drawTransform = new RenderTransform();

		public PhantomText(PhantomFont font)
		{
			m_font = font;
			allTexts.Add(new WeakReference(this));
		}

		#region All texts

		/// <summary>
		/// Runs Update on every live text once a frame. On a scene change the texts that are not
		/// kept between scenes are let go.
		/// </summary>
		public static void UpdateAllObjects()
		{
			string scene = Application.loadedLevelName;
			bool bSceneChanged = (sCurrentScene != null && scene != sCurrentScene);
			sCurrentScene = scene;

			for (int i = allTexts.Count - 1; i >= 0; i--)
			{
				PhantomText text = allTexts[i].Target as PhantomText;
				if (text == null || (bSceneChanged && !text.m_bKeepBetweenScenes))
				{
					allTexts.RemoveAt(i);
					continue;
				}
				text.Update();
			}
		}

		/// <summary>
		/// Keeps this text in the update list across scene changes.
		/// </summary>
		public void KeepBetweenScenes()
		{
			m_bKeepBetweenScenes = true;
		}

		#endregion

		#region Settings

		public virtual void SetText(string text)
		{
			m_text = (text != null) ? text : string.Empty;
		}

		public string GetText()
		{
			return m_text;
		}

		public void SetFont(PhantomFont font)
		{
			m_font = font;
		}

		public PhantomFont GetFont()
		{
			return m_font;
		}

		public virtual void SetColor(PhantomColor c)
		{
			m_color = c;
		}

		public PhantomColor GetColor()
		{
			return m_color;
		}

		public virtual void SetFadeLevel(float fFade)
		{
			m_fFadeLevel = fFade;
		}

		public float GetFadeLevel()
		{
			return m_fFadeLevel;
		}

		public void SetScale(float fScale)
		{
			m_fScale = fScale;
		}

		public float GetScale()
		{
			return m_fScale;
		}

		public void SetAnchorPosition(PhantomPoint p)
		{
			m_anchor = p;
		}

		public void SetAnchorPosition(float x, float y)
		{
			m_anchor = new PhantomPoint(x, y);
		}

		public PhantomPoint GetAnchorPosition()
		{
			return m_anchor;
		}

		/// <summary>
		/// Text wider than this (screen units) is squeezed to fit; 0 or less means no limit.
		/// </summary>
		public void SetMaxTextWidth(float fWidth)
		{
			m_fMaxTextWidth = fWidth;
		}

		public float GetMaxTextWidth()
		{
			return m_fMaxTextWidth;
		}

		/// <summary>
		/// Sets both alignment flags at once (e.g. LEFT | MIDDLE).
		/// </summary>
		public void SetAlignment(int iAlignment)
		{
			if ((iAlignment & HORIZONTAL_MASK) == 0)
			{
				iAlignment |= (m_iAlignment & HORIZONTAL_MASK);
			}
			if ((iAlignment & VERTICAL_MASK) == 0)
			{
				iAlignment |= (m_iAlignment & VERTICAL_MASK);
			}
			m_iAlignment = iAlignment;
		}

		public int GetAlignment()
		{
			return m_iAlignment;
		}

		public void SetLeftAligned()
		{
			m_iAlignment = (m_iAlignment & VERTICAL_MASK) | PHANTOM_TEXT_ALIGN_LEFT;
		}

		public void SetCenterAligned()
		{
			m_iAlignment = (m_iAlignment & VERTICAL_MASK) | PHANTOM_TEXT_ALIGN_CENTER;
		}

		public void SetRightAligned()
		{
			m_iAlignment = (m_iAlignment & VERTICAL_MASK) | PHANTOM_TEXT_ALIGN_RIGHT;
		}

		public void SetTopAligned()
		{
			m_iAlignment = (m_iAlignment & HORIZONTAL_MASK) | PHANTOM_TEXT_ALIGN_TOP;
		}

		public void SetMiddleAligned()
		{
			m_iAlignment = (m_iAlignment & HORIZONTAL_MASK) | PHANTOM_TEXT_ALIGN_MIDDLE;
		}

		public void SetBottomAligned()
		{
			m_iAlignment = (m_iAlignment & HORIZONTAL_MASK) | PHANTOM_TEXT_ALIGN_BOTTOM;
		}

		#endregion

		#region Measuring

		/// <summary>
		/// Width of sStr in screen units at the text's scale; with fMax above 0, no more than fMax.
		/// </summary>
		public virtual float GetTextWidth(string sStr, float fMax)
		{
			if (m_font == null || string.IsNullOrEmpty(sStr))
			{
				return 0.0f;
			}
			float fWidth = m_font.GetStringPixelWidth(sStr) / m_font.GetPixelsPerScreenWidth() * m_fScale;
			if (fMax > 0.0f && fWidth > fMax)
			{
				return fMax;
			}
			return fWidth;
		}

		/// <summary>
		/// Width of the current text as drawn (squeezed to the maximum width when there is one).
		/// </summary>
		public float GetCurrentTextWidth()
		{
			return GetTextWidth(m_text, m_fMaxTextWidth);
		}

		/// <summary>
		/// Height of a line in screen units at the text's scale.
		/// </summary>
		public float GetTextHeight()
		{
			if (m_font == null)
			{
				return 0.0f;
			}
			return m_font.GetMaxCharacterHeight() / m_font.GetPixelsPerScreenHeight() * m_fScale;
		}

		#endregion

		#region Update and draw

		public virtual void Update()
		{
		}

		public void Draw()
		{
			DrawText(null, m_fMaxTextWidth);
		}

		public void Draw(RenderTransform transform)
		{
			DrawText(transform, m_fMaxTextWidth);
		}

		/// <summary>
		/// Draws the text squeezed into fWidth screen units when it is wider.
		/// </summary>
		public void DrawWithinWidth(float fWidth)
		{
			DrawText(null, fWidth);
		}

		public void DrawWithinWidth(float fWidth, RenderTransform transform)
		{
			DrawText(transform, fWidth);
		}

		/// <summary>
		/// Lays the glyphs out from the anchor by the alignment and draws them one by one; the
		/// transform scales, rotates (around the anchor) and tints the whole line.
		/// </summary>
		protected void DrawText(RenderTransform transform, float fMaxWidth)
		{
			if (m_font == null || string.IsNullOrEmpty(m_text))
			{
				return;
			}
			if (transform == null)
			{
				transform = RenderTransform.Default;
			}

			float fScaleX = m_fScale * transform.globalScale * transform.xScale;
			float fScaleY = m_fScale * transform.globalScale * transform.yScale;

			float fPixelWidth = m_font.GetStringPixelWidth(m_text);
			float fWidth = fPixelWidth / m_font.GetPixelsPerScreenWidth() * fScaleX;
			float fHeight = m_font.GetMaxCharacterHeight() / m_font.GetPixelsPerScreenHeight() * fScaleY;

			// Squeeze horizontally into the maximum width.
			if (fMaxWidth > 0.0f && fWidth > fMaxWidth && fWidth > 0.0f)
			{
				fScaleX *= fMaxWidth / fWidth;
				fWidth = fMaxWidth;
			}

			float fLeft = m_anchor.x;
			if ((m_iAlignment & PHANTOM_TEXT_ALIGN_CENTER) != 0)
			{
				fLeft -= fWidth * 0.5f;
			}
			else if ((m_iAlignment & PHANTOM_TEXT_ALIGN_RIGHT) != 0)
			{
				fLeft -= fWidth;
			}
			float fTop = m_anchor.y;
			if ((m_iAlignment & PHANTOM_TEXT_ALIGN_MIDDLE) != 0)
			{
				fTop -= fHeight * 0.5f;
			}
			else if ((m_iAlignment & PHANTOM_TEXT_ALIGN_BOTTOM) != 0)
			{
				fTop -= fHeight;
			}

			transform.CopyTo(m_drawTransform);
			m_drawTransform.pivot = new PhantomPoint(0.0f, 0.0f);
			m_drawTransform.usePivot = false;
			m_drawTransform.xScale = 1.0f;
			m_drawTransform.yScale = 1.0f;
			m_drawTransform.globalScale = 1.0f;
			m_drawTransform.horizFlip = false;
			m_drawTransform.vertFlip = false;
			m_drawTransform.color = new PhantomColor(m_color.r * transform.color.r,
			                                         m_color.g * transform.color.g,
			                                         m_color.b * transform.color.b,
			                                         m_color.a * m_fFadeLevel * transform.color.a);
			if (m_drawTransform.color.a <= 0.0f)
			{
				return;
			}

			float fRadians = transform.rotate * PhantomUtil.kDegreesToRadians;
			float fPixelToScreenX = fScaleX / m_font.GetPixelsPerScreenWidth();
			float fPixelToScreenY = fScaleY / m_font.GetPixelsPerScreenHeight();
			float x = fLeft;
			for (int i = 0; i < m_text.Length; i++)
			{
				char c = m_text[i];
				int iAdvance = m_font.GetCharacterFullWidth(c);
				float fGlyphWidth = iAdvance * fPixelToScreenX;
				float fGlyphHeight = m_font.GetCharacterHeight(c) * fPixelToScreenY;

				float fGlyphX = x;
				float fGlyphY = fTop;
				if (fRadians != 0.0f)
				{
					// Glyph centres turn around the anchor; each glyph turns by the same angle.
					PhantomPoint centre = new PhantomPoint(x + fGlyphWidth * 0.5f, fTop + fGlyphHeight * 0.5f);
					centre = centre.RotateAroundPointWithAspectRatio(m_anchor, fRadians, DrawUtils.GetAspectRatio());
					fGlyphX = centre.x - fGlyphWidth * 0.5f;
					fGlyphY = centre.y - fGlyphHeight * 0.5f;
				}
				m_font.DrawCharacter(c, fGlyphX, fGlyphY, fScaleX, fScaleY, m_drawTransform);

				x += fGlyphWidth - m_font.GetOverlapX() * fPixelToScreenX;
			}
		}

		#endregion
	}
}
