// Part of the engine stand-in (stubs/UnityEngine): a 2D texture. Holds its size and format; an image file gives
// a blank texture of the image's size. Nothing is drawn.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		private TextureFormat m_eFormat;

		public Texture2D(int width, int height)
			: this(width, height, TextureFormat.RGBA32, true)
		{
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			m_iWidth = width;
			m_iHeight = height;
			m_eFormat = format;
		}

		public TextureFormat format
		{
			get { return m_eFormat; }
		}

		public bool Resize(int width, int height)
		{
			m_iWidth = width;
			m_iHeight = height;
			return true;
		}

		/// <summary>
		/// Takes the size from a PNG, JPEG, GIF or BMP file; the pixels stay blank. False (and 8x8) if unreadable.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			int w;
			int h;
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
	}
}
