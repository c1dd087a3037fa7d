// Part of the engine stand-in (stubs/UnityEngine): a 2D texture. Holds its size, format and (once asked for)
// its pixels; an image file gives a blank texture of the image's size. Nothing is drawn.
using System;

namespace UnityEngine
{
	public class Texture2D : Texture
	{
		private TextureFormat m_eFormat;
		private bool m_bMipmap;
		private Color32[] m_pixels;

		public Texture2D(int width, int height)
			: this(width, height, TextureFormat.RGBA32, true)
		{
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			m_iWidth = width;
			m_iHeight = height;
			m_eFormat = format;
			m_bMipmap = mipmap;
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear)
			: this(width, height, format, mipmap)
		{
		}

		public TextureFormat format
		{
			get { return m_eFormat; }
		}

		public int mipmapCount
		{
			get
			{
				if (!m_bMipmap)
				{
					return 1;
				}
				int n = 1;
				int size = Math.Max(m_iWidth, m_iHeight);
				while (size > 1)
				{
					size >>= 1;
					n++;
				}
				return n;
			}
		}

		public static Texture2D whiteTexture
		{
			get
			{
				Texture2D t = new Texture2D(4, 4);
				t.SetPixels32(Filled(16, new Color32(255, 255, 255, 255)));
				return t;
			}
		}

		public static Texture2D blackTexture
		{
			get
			{
				Texture2D t = new Texture2D(4, 4);
				t.SetPixels32(Filled(16, new Color32(0, 0, 0, 255)));
				return t;
			}
		}

		private static Color32[] Filled(int count, Color32 c)
		{
			Color32[] p = new Color32[count];
			for (int i = 0; i < count; i++)
			{
				p[i] = c;
			}
			return p;
		}

		private Color32[] Pixels
		{
			get
			{
				if (m_pixels == null || m_pixels.Length != m_iWidth * m_iHeight)
				{
					m_pixels = new Color32[Math.Max(0, m_iWidth * m_iHeight)];
				}
				return m_pixels;
			}
		}

		public Color GetPixel(int x, int y)
		{
			if (m_iWidth == 0 || m_iHeight == 0)
			{
				return Color.clear;
			}
			x = Math.Max(0, Math.Min(x, m_iWidth - 1));
			y = Math.Max(0, Math.Min(y, m_iHeight - 1));
			return Pixels[y * m_iWidth + x];
		}

		public Color GetPixelBilinear(float u, float v)
		{
			return GetPixel((int)(u * m_iWidth), (int)(v * m_iHeight));
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < m_iWidth && y < m_iHeight)
			{
				Pixels[y * m_iWidth + x] = color;
			}
		}

		public Color[] GetPixels()
		{
			return GetPixels(0, 0, m_iWidth, m_iHeight);
		}

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			Color[] ret = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
			{
				for (int i = 0; i < blockWidth; i++)
				{
					ret[j * blockWidth + i] = GetPixel(x + i, y + j);
				}
			}
			return ret;
		}

		public Color32[] GetPixels32()
		{
			return (Color32[])Pixels.Clone();
		}

		public void SetPixels(Color[] colors)
		{
			SetPixels(0, 0, m_iWidth, m_iHeight, colors);
		}

		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			for (int j = 0; j < blockHeight; j++)
			{
				for (int i = 0; i < blockWidth; i++)
				{
					SetPixel(x + i, y + j, colors[j * blockWidth + i]);
				}
			}
		}

		public void SetPixels32(Color32[] colors)
		{
			Color32[] p = Pixels;
			Array.Copy(colors, p, Math.Min(colors.Length, p.Length));
		}

		public void Apply()
		{
		}

		public void Apply(bool updateMipmaps)
		{
		}

		public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
		{
		}

		public bool Resize(int width, int height)
		{
			m_iWidth = width;
			m_iHeight = height;
			m_pixels = null;
			return true;
		}

		public bool Resize(int width, int height, TextureFormat format, bool hasMipMap)
		{
			m_eFormat = format;
			m_bMipmap = hasMipMap;
			return Resize(width, height);
		}

		public void Compress(bool highQuality)
		{
		}

		/// <summary>
		/// Takes the size from a PNG, JPEG, GIF or BMP file; the pixels stay blank. False (and 8x8) if unreadable.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			int w;
			int h;
			m_pixels = null;
			if (ImageInfo.TryGetSize(data, out w, out h))
			{
				m_iWidth = w;
				m_iHeight = h;
				m_eFormat = TextureFormat.ARGB32;
				return true;
			}
			m_iWidth = 8;
			m_iHeight = 8;
			return false;
		}

		public void ReadPixels(Rect source, int destX, int destY)
		{
		}

		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
		}
	}
}
