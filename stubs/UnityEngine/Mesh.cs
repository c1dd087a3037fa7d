// Part of the engine stand-in (stubs/UnityEngine): a mesh; holds its vertices, uvs, colours and triangles.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Mesh data, kept as set (arrays are copied in and out, as in Unity). Nothing is drawn.
	/// </summary>
	public sealed class Mesh : Object
	{
		private Vector3[] m_vertices = new Vector3[0];
		private Vector3[] m_normals = new Vector3[0];
		private Vector4[] m_tangents = new Vector4[0];
		private Vector2[] m_uv = new Vector2[0];
		private Vector2[] m_uv2 = new Vector2[0];
		private Color[] m_colors = new Color[0];
		private Color32[] m_colors32 = new Color32[0];
		private readonly List<int[]> m_subMeshes = new List<int[]>();
		private Bounds m_bounds;

		public Mesh()
		{
			m_subMeshes.Add(new int[0]);
		}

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

		public Vector3[] normals
		{
			get { return Copy(m_normals); }
			set { m_normals = Copy(value); }
		}

		public Vector4[] tangents
		{
			get { return Copy(m_tangents); }
			set { m_tangents = Copy(value); }
		}

		public Vector2[] uv
		{
			get { return Copy(m_uv); }
			set { m_uv = Copy(value); }
		}

		public Vector2[] uv2
		{
			get { return Copy(m_uv2); }
			set { m_uv2 = Copy(value); }
		}

		public Color[] colors
		{
			get
			{
				if (m_colors.Length == 0 && m_colors32.Length > 0)
				{
					Color[] c = new Color[m_colors32.Length];
					for (int i = 0; i < c.Length; i++)
					{
						c[i] = m_colors32[i];
					}
					return c;
				}
				return Copy(m_colors);
			}
			set
			{
				m_colors = Copy(value);
				m_colors32 = new Color32[0];
			}
		}

		public Color32[] colors32
		{
			get
			{
				if (m_colors32.Length == 0 && m_colors.Length > 0)
				{
					Color32[] c = new Color32[m_colors.Length];
					for (int i = 0; i < c.Length; i++)
					{
						c[i] = m_colors[i];
					}
					return c;
				}
				return Copy(m_colors32);
			}
			set
			{
				m_colors32 = Copy(value);
				m_colors = new Color[0];
			}
		}

		public int[] triangles
		{
			get
			{
				List<int> all = new List<int>();
				foreach (int[] s in m_subMeshes)
				{
					all.AddRange(s);
				}
				return all.ToArray();
			}
			set
			{
				m_subMeshes.Clear();
				m_subMeshes.Add(Copy(value));
			}
		}

		public int subMeshCount
		{
			get { return m_subMeshes.Count; }
			set
			{
				while (m_subMeshes.Count < value)
				{
					m_subMeshes.Add(new int[0]);
				}
				while (m_subMeshes.Count > value && m_subMeshes.Count > 1)
				{
					m_subMeshes.RemoveAt(m_subMeshes.Count - 1);
				}
			}
		}

		public void SetTriangles(int[] triangles, int submesh)
		{
			subMeshCount = Math.Max(subMeshCount, submesh + 1);
			m_subMeshes[submesh] = Copy(triangles);
		}

		public int[] GetTriangles(int submesh)
		{
			return Copy(m_subMeshes[submesh]);
		}

		public int[] GetIndices(int submesh)
		{
			return GetTriangles(submesh);
		}

		public Bounds bounds
		{
			get { return m_bounds; }
			set { m_bounds = value; }
		}

		public void Clear()
		{
			Clear(true);
		}

		public void Clear(bool keepVertexLayout)
		{
			m_vertices = new Vector3[0];
			m_normals = new Vector3[0];
			m_tangents = new Vector4[0];
			m_uv = new Vector2[0];
			m_uv2 = new Vector2[0];
			m_colors = new Color[0];
			m_colors32 = new Color32[0];
			m_subMeshes.Clear();
			m_subMeshes.Add(new int[0]);
			m_bounds = new Bounds();
		}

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

		public void RecalculateNormals()
		{
			m_normals = new Vector3[m_vertices.Length];
			for (int i = 0; i < m_normals.Length; i++)
			{
				m_normals[i] = Vector3.back;
			}
		}

		public void MarkDynamic()
		{
		}

		public void Optimize()
		{
		}
	}
}
