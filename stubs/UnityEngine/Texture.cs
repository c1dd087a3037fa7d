// Part of the engine stand-in (stubs/UnityEngine): base of textures; holds its size and settings, draws nothing.
namespace UnityEngine
{
	public class Texture : Object
	{
		internal int m_iWidth;
		internal int m_iHeight;

		public virtual int width
		{
			get { return m_iWidth; }
			set { m_iWidth = value; }
		}

		public virtual int height
		{
			get { return m_iHeight; }
			set { m_iHeight = value; }
		}

		public FilterMode filterMode { get; set; }

		public TextureWrapMode wrapMode { get; set; }

		public int anisoLevel { get; set; }

		public float mipMapBias { get; set; }

		public Vector2 texelSize
		{
			get { return new Vector2(m_iWidth > 0 ? 1f / m_iWidth : 0f, m_iHeight > 0 ? 1f / m_iHeight : 0f); }
		}
	}
}
