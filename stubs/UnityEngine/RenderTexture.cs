// Part of the engine stand-in (stubs/UnityEngine): a render target; holds its size only.
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			m_iWidth = width;
			m_iHeight = height;
			this.depth = depth;
		}

		public int depth { get; set; }

		public static RenderTexture active { get; set; }

		public bool Create()
		{
			return true;
		}

		public void Release()
		{
		}
	}
}
