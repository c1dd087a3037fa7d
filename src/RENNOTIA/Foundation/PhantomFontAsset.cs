using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A font for mesh text (PhantomTextMeshRenderable): the glyphs on one texture, each with its
	/// size, offset and advance in mesh units, and the line height. ProcessText lays a string out
	/// into lines of glyphs for a box, wrapping and cutting as the wrap modes say.
	/// </summary>
	public class PhantomFontAsset : ScriptableObject
	{
		/// <summary>
		/// One character's image and metrics.
		/// </summary>
		[System.Serializable]
		public class Glyph
		{
			[SerializeField]
			private char m_character;
			[SerializeField]
			private Rect m_uv;
			[SerializeField]
			private Vector2 m_size;
			[SerializeField]
			private Vector2 m_offset;
			[SerializeField]
			private float m_advance;
			[SerializeField]
			private bool m_rotated;

			public Glyph(char character, Rect uv, Vector2 size, Vector2 offset, float advance, bool rotated)
			{
				m_character = character;
				m_uv = uv;
				m_size = size;
				m_offset = offset;
				m_advance = advance;
				m_rotated = rotated;
			}

			public char Character
			{
				get { return m_character; }
			}

			/// <summary>
			/// Place on the texture in pixels, top-left origin (a rotated glyph lies turned).
			/// </summary>
			public Rect UV
			{
				get { return m_uv; }
			}

			public Vector2 Size
			{
				get { return m_size; }
			}

			/// <summary>
			/// Shift from the pen position to the glyph's top-left corner (x right, y down).
			/// </summary>
			public Vector2 Offset
			{
				get { return m_offset; }
			}

			/// <summary>
			/// How far the pen moves after this glyph.
			/// </summary>
			public float Advance
			{
				get { return m_advance; }
			}

			public bool Rotated
			{
				get { return m_rotated; }
			}

			/// <summary>
			/// The glyph's place as fractions of texture (0..1, top-left origin).
			/// </summary>
			public Rect GetTextureUV(Texture2D texture)
			{
				if (texture == null || texture.width == 0 || texture.height == 0)
				{
					return new Rect(0.0f, 0.0f, 0.0f, 0.0f);
				}
				return new Rect(m_uv.x / texture.width, m_uv.y / texture.height,
				                m_uv.width / texture.width, m_uv.height / texture.height);
			}
		}

		/// <summary>
		/// One laid-out line.
		/// </summary>
		public class TextLineGlyphModel
		{
			private int m_lineNumber;
			private List<Glyph> m_glyphs = new List<Glyph>();
			private float m_width;

			public TextLineGlyphModel(int lineNumber)
			{
				m_lineNumber = lineNumber;
			}

			public int LineNumber
			{
				get { return m_lineNumber; }
			}

			public List<Glyph> Glyphs
			{
				get { return m_glyphs; }
			}

			/// <summary>
			/// Sum of the advances less the overlaps.
			/// </summary>
			public float Width
			{
				get { return m_width; }
				set { m_width = value; }
			}
		}

		/// <summary>
		/// A string laid out: its lines, its size and how many glyphs draw (spaces do not).
		/// </summary>
		public class TextGlyphModel
		{
			private List<TextLineGlyphModel> m_lines = new List<TextLineGlyphModel>();
			private Vector2 m_contentSize;
			private int m_totalCharacters;
			private float m_lineHeight;

			public TextGlyphModel(float lineHeight)
			{
				m_lineHeight = lineHeight;
			}

			public List<TextLineGlyphModel> Lines
			{
				get { return m_lines; }
			}

			public Vector2 ContentSize
			{
				get { return m_contentSize; }
				set { m_contentSize = value; }
			}

			public int TotalCharacters
			{
				get { return m_totalCharacters; }
				set { m_totalCharacters = value; }
			}

			public float LineHeight
			{
				get { return m_lineHeight; }
			}

			/// <summary>
			/// Where a line starts (its top-left point, mesh units with y up, the box centred on the
			/// origin) for the anchor, with sizes scaled by ratio. A box size of 0 on an axis means
			/// the content's own size.
			/// </summary>
			public Vector2 GetLineStartPosition(Vector2 size, int lineNumber, TextAnchor anchor, Vector2 ratio)
			{
				float fBoxWidth = (size.x != 0.0f) ? size.x : m_contentSize.x * ratio.x;
				float fBoxHeight = (size.y != 0.0f) ? size.y : m_contentSize.y * ratio.y;
				float fLineWidth = 0.0f;
				for (int i = 0; i < m_lines.Count; i++)
				{
					if (m_lines[i].LineNumber == lineNumber)
					{
						fLineWidth = m_lines[i].Width * ratio.x;
						break;
					}
				}
				float fContentHeight = m_contentSize.y * ratio.y;
				float fLineHeight = m_lineHeight * ratio.y;

				float x;
				switch (anchor)
				{
					case TextAnchor.UpperLeft:
					case TextAnchor.MiddleLeft:
					case TextAnchor.LowerLeft:
						x = -fBoxWidth * 0.5f;
						break;
					case TextAnchor.UpperRight:
					case TextAnchor.MiddleRight:
					case TextAnchor.LowerRight:
						x = fBoxWidth * 0.5f - fLineWidth;
						break;
					default:
						x = -fLineWidth * 0.5f;
						break;
				}

				float fTop;
				switch (anchor)
				{
					case TextAnchor.UpperLeft:
					case TextAnchor.UpperCenter:
					case TextAnchor.UpperRight:
						fTop = fBoxHeight * 0.5f;
						break;
					case TextAnchor.LowerLeft:
					case TextAnchor.LowerCenter:
					case TextAnchor.LowerRight:
						fTop = -fBoxHeight * 0.5f + fContentHeight;
						break;
					default:
						fTop = fContentHeight * 0.5f;
						break;
				}
				return new Vector2(x, fTop - lineNumber * fLineHeight);
			}
		}

		[SerializeField]
		private Texture2D m_texture;
		[SerializeField]
		private float m_lineHeight;
		[SerializeField]
		private float m_spaceAdvance;
		[SerializeField]
		private Vector2 m_overlap;
		[SerializeField]
		private List<Glyph> m_glyphs = new List<Glyph>();

		private Dictionary<char, Glyph> m_glyphMap;

		public Texture2D Texture
		{
			get { return m_texture; }
			set { m_texture = value; }
		}

		/// <summary>
		/// Taken off the pen position after every glyph (x) and between lines (y).
		/// </summary>
		public Vector2 Overlap
		{
			get { return m_overlap; }
			set { m_overlap = value; }
		}

		public float LineHeight
		{
			get { return m_lineHeight; }
			set { m_lineHeight = value; }
		}

		/// <summary>
		/// Advance of a space when the font has no space glyph.
		/// </summary>
		public float SpaceAdvance
		{
			get { return m_spaceAdvance; }
			set { m_spaceAdvance = value; }
		}

		public void AddGlyph(Glyph glyph)
		{
			m_glyphs.Add(glyph);
			m_glyphMap = null;
			if (glyph.Size.y > m_lineHeight)
			{
				m_lineHeight = glyph.Size.y;
			}
		}

		public Glyph GetGlyph(char c)
		{
			if (m_glyphMap == null)
			{
				m_glyphMap = new Dictionary<char, Glyph>();
				for (int i = 0; i < m_glyphs.Count; i++)
				{
					m_glyphMap[m_glyphs[i].Character] = m_glyphs[i];
				}
			}
			Glyph glyph;
			if (m_glyphMap.TryGetValue(c, out glyph))
			{
				return glyph;
			}
			if (c == ' ')
			{
				float fAdvance = (m_spaceAdvance > 0.0f) ? m_spaceAdvance : m_lineHeight * 0.3f;
				glyph = new Glyph(' ', new Rect(0.0f, 0.0f, 0.0f, 0.0f), Vector2.zero, Vector2.zero, fAdvance, false);
				m_glyphMap[' '] = glyph;
				return glyph;
			}
			return null;
		}

		/// <summary>
		/// Lays text out for a box of size (0 on an axis: no limit). Lines break at '\n', and with
		/// HorizontalWrapMode.Wrap also at the last space that keeps a line within the width;
		/// with VerticalWrapMode.Truncate lines below the box are left out. Characters the font
		/// lacks are skipped.
		/// </summary>
		public TextGlyphModel ProcessText(string text, Vector2 size, float lineSpacing, HorizontalWrapMode horizontalMode, VerticalWrapMode verticalMode)
		{
			float fLineHeight = m_lineHeight * ((lineSpacing > 0.0f) ? lineSpacing : 1.0f) - m_overlap.y;
			TextGlyphModel model = new TextGlyphModel(fLineHeight);
			if (string.IsNullOrEmpty(text))
			{
				return model;
			}

			List<List<Glyph>> lines = new List<List<Glyph>>();
			List<Glyph> current = new List<Glyph>();
			float fWidth = 0.0f;
			int iLastSpace = -1;

			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '\r')
				{
					continue;
				}
				if (c == '\n')
				{
					lines.Add(current);
					current = new List<Glyph>();
					fWidth = 0.0f;
					iLastSpace = -1;
					continue;
				}
				Glyph glyph = GetGlyph(c);
				if (glyph == null)
				{
					continue;
				}
				float fStep = glyph.Advance - m_overlap.x;
				if (horizontalMode == HorizontalWrapMode.Wrap && size.x > 0.0f && fWidth + fStep > size.x && current.Count > 0)
				{
					if (c == ' ')
					{
						// The space itself ends the line.
						lines.Add(current);
						current = new List<Glyph>();
						fWidth = 0.0f;
						iLastSpace = -1;
						continue;
					}
					if (iLastSpace >= 0)
					{
						// The word moves down whole; the space it followed is dropped.
						List<Glyph> moved = current.GetRange(iLastSpace + 1, current.Count - iLastSpace - 1);
						current.RemoveRange(iLastSpace, current.Count - iLastSpace);
						lines.Add(current);
						current = moved;
					}
					else
					{
						lines.Add(current);
						current = new List<Glyph>();
					}
					fWidth = MeasureWidth(current);
					iLastSpace = -1;
				}
				if (c == ' ')
				{
					iLastSpace = current.Count;
				}
				current.Add(glyph);
				fWidth += fStep;
			}
			lines.Add(current);

			float fMaxWidth = 0.0f;
			int iTotal = 0;
			for (int l = 0; l < lines.Count; l++)
			{
				if (verticalMode == VerticalWrapMode.Truncate && size.y > 0.0f && (l + 1) * fLineHeight > size.y && l > 0)
				{
					break;
				}
				TextLineGlyphModel line = new TextLineGlyphModel(l);
				line.Glyphs.AddRange(lines[l]);
				line.Width = MeasureWidth(lines[l]);
				fMaxWidth = Mathf.Max(fMaxWidth, line.Width);
				for (int g = 0; g < lines[l].Count; g++)
				{
					if (lines[l][g].Character != ' ')
					{
						iTotal++;
					}
				}
				model.Lines.Add(line);
			}

			model.ContentSize = new Vector2(fMaxWidth, model.Lines.Count * fLineHeight);
			model.TotalCharacters = iTotal;
			return model;
		}

		private float MeasureWidth(List<Glyph> glyphs)
		{
			float fWidth = 0.0f;
			for (int i = 0; i < glyphs.Count; i++)
			{
				fWidth += glyphs[i].Advance - m_overlap.x;
			}
			return fWidth;
		}
	}
}
