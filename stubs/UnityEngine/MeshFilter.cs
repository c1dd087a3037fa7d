// Part of the engine stand-in (stubs/UnityEngine): holds the mesh a renderer would draw.
namespace UnityEngine
{
	public sealed class MeshFilter : Component
	{
		private Mesh m_mesh;

		public Mesh sharedMesh
		{
			get { return m_mesh; }
			set { m_mesh = value; }
		}
	}
}
