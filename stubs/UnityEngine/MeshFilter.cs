// Part of the engine stand-in (stubs/UnityEngine): holds the mesh a renderer would draw.
namespace UnityEngine
{
	public sealed class MeshFilter : Component
	{
		private Mesh m_mesh;

		/// <summary>
		/// The filter's mesh; a new empty one is made on first use if none was set.
		/// </summary>
		public Mesh mesh
		{
			get
			{
				if (m_mesh == null)
				{
					m_mesh = new Mesh();
				}
				return m_mesh;
			}
			set { m_mesh = value; }
		}

		public Mesh sharedMesh
		{
			get { return m_mesh; }
			set { m_mesh = value; }
		}
	}
}
