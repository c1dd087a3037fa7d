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
	}
}
