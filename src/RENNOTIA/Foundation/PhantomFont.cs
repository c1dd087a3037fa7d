using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A bitmap font: one image per character on a font texture, with its width in pixels. The
	/// pixel sizes are turned into screen units with the font's pixels-per-screen size (the screen
	/// size the font was made for).
	///
	/// Three kinds of layout:
	/// - a grid: AddCharacter(c, width) fills the next cell of a regular grid (cell size and cells per
	///   row given to the constructor), the glyph taking the left width pixels of its cell;
	/// - free rects: AddCharacter(c, uvRect) gives each glyph's place on the texture (0..1);
	/// - a TexturePacker sheet: every sprite whose name starts with a prefix is a glyph, the rest of
	///   the name naming the character ("Font_A", "Font_065", "Font_dollar").
	/// </summary>
	public class PhantomFont
	{
		private Dictionary<char, PhantomFontWidthInfo> m_glyphs = new Dictionary<char, PhantomFontWidthInfo>();
		private Dictionary<char, Texture2D> m_glyphTextures = new Dictionary<char, Texture2D>();
		private Dictionary<char, Vector2> m_glyphSheetSizes = new Dictionary<char, Vector2>();
		private Dictionary<char, int> m_glyphHeights = new Dictionary<char, int>();

		private Texture2D m_texture;
		private float m_fTextureWidth;
		private float m_fTextureHeight;

		// Grid layout.
		private int m_iCellWidth;
		private int m_iCellHeight;
		private int m_iCellsPerRow;
		private int m_iNextCell;

		private float m_fPixelsPerScreenWidth = PhantomTexture.REFERENCE_SCREEN_WIDTH;
		private float m_fPixelsPerScreenHeight = PhantomTexture.REFERENCE_SCREEN_HEIGHT;
		private int m_iOverlapX;
		private int m_iOverlapY;
		private int m_iMaxCharacterHeight;
		private bool m_bPersist;

		#region Constructors

		/// <summary>
		/// A font whose glyphs are placed with AddCharacter(c, uvRect) on a texture of the given
		/// pixel size.
		/// </summary>
		public PhantomFont(Texture2D texture, float fTextureWidth, float fTextureHeight)
		{
			m_texture = texture;
			m_fTextureWidth = fTextureWidth;
			m_fTextureHeight = fTextureHeight;
		}

		/// <summary>
		/// A grid font: cells of iCellWidth x iCellHeight pixels, iCellsPerRow to a row, filled in
		/// the order of the AddCharacter(c, width) calls.
		/// </summary>
		public PhantomFont(Texture2D texture, int iCellWidth, int iCellHeight, int iCellsPerRow, float fTextureWidth, float fTextureHeight)
			: this(texture, fTextureWidth, fTextureHeight)
		{
			m_iCellWidth = iCellWidth;
			m_iCellHeight = iCellHeight;
			m_iCellsPerRow = (iCellsPerRow > 0) ? iCellsPerRow : 1;
			m_iMaxCharacterHeight = iCellHeight;
		}

		/// <summary>
		/// The glyphs whose sprite names start with prefix on the sheet jsonFile (a text asset in the
		/// bundle, under directory) laid out on texture; sized for a iScreenWidth x iScreenHeight
		/// screen.
		/// </summary>
		public PhantomFont(PhantomAssetBundle bundle, string jsonFile, string directory, string prefix, Texture2D texture,
		                   int iScreenWidth, int iScreenHeight)
		{
			PhantomJSONData jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFile, directory, texture);
			m_texture = texture;
			InitFromJSON(jsonData, prefix, iScreenWidth, iScreenHeight);
		}

		/// <summary>
		/// The glyphs whose sprite names start with prefix in already loaded sheets.
		/// </summary>
		public PhantomFont(PhantomJSONData jsonData, string prefix, int iScreenWidth, int iScreenHeight)
		{
			InitFromJSON(jsonData, prefix, iScreenWidth, iScreenHeight);
		}

		private void InitFromJSON(PhantomJSONData jsonData, string prefix, int iScreenWidth, int iScreenHeight)
		{
			if (iScreenWidth > 0 && iScreenHeight > 0)
			{
				SetPixelPerScreenDimensions(iScreenWidth, iScreenHeight);
			}
			if (jsonData == null || prefix == null)
			{
				return;
			}

			List<string> names = jsonData.GetNamesWithPrefix(prefix);
			for (int i = 0; i < names.Count; i++)
			{
				char c;
				if (!TryGetCharacter(names[i].Substring(prefix.Length), out c))
				{
					continue;
				}
				PhantomJSONData.Entry entry = jsonData.GetEntry(names[i]);
				TexturePackerSpriteFrameJSONModel frame = entry.frame;
				TexturePackerSpriteFrameJSONModel.PixelRect area = frame.Frame;
				TexturePackerSpriteFrameJSONModel.PixelRect trimmed = frame.SpriteSourceSize;
				float fSheetWidth = entry.fSheetWidth > 0.0f ? entry.fSheetWidth : 1.0f;
				float fSheetHeight = entry.fSheetHeight > 0.0f ? entry.fSheetHeight : 1.0f;
				float fAreaWidth = frame.Rotated ? area.h : area.w;
				float fAreaHeight = frame.Rotated ? area.w : area.h;

				PhantomRect uv = new PhantomRect(area.x / fSheetWidth, area.y / fSheetHeight, fAreaWidth / fSheetWidth, fAreaHeight / fSheetHeight);
				PhantomFontWidthInfo info = new PhantomFontWidthInfo(c, uv, new PhantomPoint(trimmed.x, trimmed.y), frame.SourceSize.w, frame.Rotated);
				info.width = frame.SourceSize.w;
				AddGlyph(info, entry.texture, new Vector2(fSheetWidth, fSheetHeight), frame.SourceSize.h);
				if (m_texture == null)
				{
					m_texture = entry.texture;
				}
			}
		}

		/// <summary>
		/// The character a sprite name ends in: the character itself, its code in digits ("065"),
		/// or a word for a sign ("dollar", "comma", "period").
		/// </summary>
		private static bool TryGetCharacter(string suffix, out char c)
		{
			c = ' ';
			if (string.IsNullOrEmpty(suffix))
			{
				return false;
			}
			if (suffix.Length == 1)
			{
				c = suffix[0];
				return true;
			}
			int iDot = suffix.LastIndexOf('.');
			if (iDot > 0)
			{
				suffix = suffix.Substring(0, iDot);
			}
			// A prefix given without its separator ("Font" for "Font_A", "Font/A").
			if (suffix.Length > 1 && (suffix[0] == '_' || suffix[0] == '/' || suffix[0] == '-'))
			{
				suffix = suffix.Substring(1);
			}
			if (suffix.Length == 1)
			{
				c = suffix[0];
				return true;
			}
			int iCode;
			if (int.TryParse(suffix, out iCode) && iCode > 0 && iCode < 65536)
			{
				c = (char)iCode;
				return true;
			}
			switch (suffix.ToLowerInvariant())
			{
				case "dollar": c = '$'; return true;
				case "comma": c = ','; return true;
				case "period":
				case "dot": c = '.'; return true;
				case "space": c = ' '; return true;
				case "percent": c = '%'; return true;
				case "plus": c = '+'; return true;
				case "minus":
				case "dash": c = '-'; return true;
				case "colon": c = ':'; return true;
				case "slash": c = '/'; return true;
				case "exclamation": c = '!'; return true;
				case "question": c = '?'; return true;
			}
			return false;
		}

		#endregion

		#region Building

		/// <summary>
		/// A grid glyph: the next cell of the grid, iWidth pixels of it used.
		/// </summary>
		public void AddCharacter(char c, int iWidth)
		{
			int iCell = m_iNextCell++;
			int iPerRow = (m_iCellsPerRow > 0) ? m_iCellsPerRow : 1;
			float fTexWidth = (m_fTextureWidth > 0.0f) ? m_fTextureWidth : 1.0f;
			float fTexHeight = (m_fTextureHeight > 0.0f) ? m_fTextureHeight : 1.0f;
			float x = (iCell % iPerRow) * m_iCellWidth;
			float y = (iCell / iPerRow) * m_iCellHeight;

			PhantomFontWidthInfo info = new PhantomFontWidthInfo(c, iWidth);
			info.uvRect = new PhantomRect(x / fTexWidth, y / fTexHeight, iWidth / fTexWidth, m_iCellHeight / fTexHeight);
			AddGlyph(info, m_texture, new Vector2(fTexWidth, fTexHeight), m_iCellHeight);
		}

		/// <summary>
		/// A glyph at uvRect (fractions of the texture, top-left origin).
		/// </summary>
		public void AddCharacter(char c, PhantomRect uvRect)
		{
			float fTexWidth = (m_fTextureWidth > 0.0f) ? m_fTextureWidth : 1.0f;
			float fTexHeight = (m_fTextureHeight > 0.0f) ? m_fTextureHeight : 1.0f;
			PhantomFontWidthInfo info = new PhantomFontWidthInfo(c, uvRect);
			info.width = Mathf.RoundToInt(uvRect.w * fTexWidth);
			AddGlyph(info, m_texture, new Vector2(fTexWidth, fTexHeight), Mathf.RoundToInt(uvRect.h * fTexHeight));
		}

		private void AddGlyph(PhantomFontWidthInfo info, Texture2D texture, Vector2 sheetSize, int iHeight)
		{
			m_glyphs[info.letter] = info;
			m_glyphTextures[info.letter] = texture;
			m_glyphSheetSizes[info.letter] = sheetSize;
			m_glyphHeights[info.letter] = iHeight;
			if (iHeight > m_iMaxCharacterHeight)
			{
				m_iMaxCharacterHeight = iHeight;
			}
		}

		/// <summary>
		/// Pixels the glyphs overlap: iX between neighbours, iY between lines.
		/// </summary>
		public void SetOverlap(int iX, int iY)
		{
			m_iOverlapX = iX;
			m_iOverlapY = iY;
		}

		public int GetOverlapX()
		{
			return m_iOverlapX;
		}

		public int GetOverlapY()
		{
			return m_iOverlapY;
		}

		/// <summary>
		/// The screen size in pixels the font was drawn for; pixel sizes divide by it.
		/// </summary>
		public void SetPixelPerScreenDimensions(float fWidth, float fHeight)
		{
			if (fWidth > 0.0f)
			{
				m_fPixelsPerScreenWidth = fWidth;
			}
			if (fHeight > 0.0f)
			{
				m_fPixelsPerScreenHeight = fHeight;
			}
		}

		public float GetPixelsPerScreenWidth()
		{
			return m_fPixelsPerScreenWidth;
		}

		public float GetPixelsPerScreenHeight()
		{
			return m_fPixelsPerScreenHeight;
		}

		/// <summary>
		/// Kept between scenes.
		/// </summary>
		public void Persist()
		{
			m_bPersist = true;
		}

		public bool IsPersistent()
		{
			return m_bPersist;
		}

		public Texture2D GetTexture()
		{
			return m_texture;
		}

		#endregion

		#region Metrics

		public bool HasCharacter(char c)
		{
			return m_glyphs.ContainsKey(c);
		}

		public PhantomFontWidthInfo GetCharacterInfo(char c)
		{
			PhantomFontWidthInfo info;
			if (m_glyphs.TryGetValue(c, out info))
			{
				return info;
			}
			return null;
		}

		/// <summary>
		/// How far a character moves the pen, in pixels; 0 for a character the font lacks. A space
		/// the font does not draw is as wide as a '0' (or half the tallest glyph).
		/// </summary>
		public int GetCharacterFullWidth(char c)
		{
			PhantomFontWidthInfo info;
			if (m_glyphs.TryGetValue(c, out info))
			{
				if (info.fullWidth > 0)
				{
					return info.fullWidth;
				}
				if (info.width > 0)
				{
					return info.width;
				}
				Vector2 sheet = m_glyphSheetSizes[c];
				return Mathf.RoundToInt((info.rotated ? info.uvRect.h : info.uvRect.w) * sheet.x);
			}
			if (c == ' ')
			{
				if (m_glyphs.ContainsKey('0'))
				{
					return GetCharacterFullWidth('0');
				}
				return m_iMaxCharacterHeight / 2;
			}
			return 0;
		}

		/// <summary>
		/// Pixel height of the character's image.
		/// </summary>
		public int GetCharacterHeight(char c)
		{
			int iHeight;
			if (m_glyphHeights.TryGetValue(c, out iHeight))
			{
				return iHeight;
			}
			return 0;
		}

		/// <summary>
		/// Pixel height of the tallest glyph: the line height.
		/// </summary>
		public int GetMaxCharacterHeight()
		{
			return m_iMaxCharacterHeight;
		}

		/// <summary>
		/// Width of the string in pixels: the sum of the advances less the overlaps between
		/// neighbours.
		/// </summary>
		public int GetStringPixelWidth(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return 0;
			}
			int iWidth = 0;
			for (int i = 0; i < text.Length; i++)
			{
				iWidth += GetCharacterFullWidth(text[i]);
				if (i > 0)
				{
					iWidth -= m_iOverlapX;
				}
			}
			return iWidth;
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Draws one character with its top-left corner at (x, y) screen units, fScaleX/fScaleY
		/// times its pixel size, tinted by the transform.
		/// </summary>
		public void DrawCharacter(char c, float x, float y, float fScaleX, float fScaleY, RenderTransform transform)
		{
			PhantomFontWidthInfo info;
			if (!m_glyphs.TryGetValue(c, out info))
			{
				return;
			}
			Texture2D texture = m_glyphTextures[c];
			Vector2 sheet = m_glyphSheetSizes[c];

			float fPixelWidth = (info.rotated ? info.uvRect.h : info.uvRect.w) * sheet.x;
			float fPixelHeight = (info.rotated ? info.uvRect.w : info.uvRect.h) * sheet.y;
			float fWidth = fPixelWidth / m_fPixelsPerScreenWidth * fScaleX;
			float fHeight = fPixelHeight / m_fPixelsPerScreenHeight * fScaleY;
			float fOffsetX = info.offset.x / m_fPixelsPerScreenWidth * fScaleX;
			float fOffsetY = info.offset.y / m_fPixelsPerScreenHeight * fScaleY;

			PhantomTexture glyph = new PhantomTexture(texture, fWidth, fHeight, info.uvRect);
			glyph.rotated = info.rotated;
			glyph.Draw(new PhantomRect(x + fOffsetX, y + fOffsetY, fWidth, fHeight), info.uvRect, transform);
		}

		#endregion
	}
}
