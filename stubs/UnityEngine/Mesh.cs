// Part of the engine stand-in (stubs/UnityEngine): a mesh; holds its vertices, uvs, colours and triangles.

namespace UnityEngine
{
	/// <summary>
	/// Mesh data, kept as set (arrays are copied in and out, as in Unity). Nothing is drawn.
	/// </summary>
	public sealed class Mesh : Object
	{
		private Vector3[] m_vertices = new Vector3[0];
		private Vector2[] m_uv = new Vector2[0];
		private Color32[] m_colors32 = new Color32[0];
		private int[] m_triangles = new int[0];
		private Bounds m_bounds;

		private static T[] Copy<T>(T[] a)
		{
			return a == null ? new T[0] : (T[])a.Clone();
		}

		public Vector3[] vertices
		{
			get { return Copy(m_vertices); }
			set
			{
				m_vertices = Copy(value);
				RecalculateBounds();
			}
		}

		public int vertexCount
		{
			get { return m_vertices.Length; }
		}

		public Vector2[] uv
		{
			get { return Copy(m_uv); }
			set { m_uv = Copy(value); }
		}

		public Color32[] colors32
		{
			get { return Copy(m_colors32); }
			set { m_colors32 = Copy(value); }
		}

		public int[] triangles
		{
			get { return Copy(m_triangles); }
			set { m_triangles = Copy(value); }
		}

		public void Clear()
		{
			Clear(true);
		}

		public void Clear(bool keepVertexLayout)
		{
			m_vertices = new Vector3[0];
			m_uv = new Vector2[0];
			m_colors32 = new Color32[0];
			m_triangles = new int[0];
			m_bounds = new Bounds();
		}

		/// <summary>
		/// The box around the vertices.
		/// </summary>
		public void RecalculateBounds()
		{
			if (m_vertices.Length == 0)
			{
				m_bounds = new Bounds();
				return;
			}
			Vector3 min = m_vertices[0];
			Vector3 max = m_vertices[0];
			foreach (Vector3 v in m_vertices)
			{
				min = Vector3.Min(min, v);
				max = Vector3.Max(max, v);
			}
			m_bounds = new Bounds((min + max) * 0.5f, max - min);
		}
	}
}
