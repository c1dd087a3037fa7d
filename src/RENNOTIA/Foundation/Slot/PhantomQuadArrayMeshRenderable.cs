using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One mesh made of many quads (a payline drawn as segments). Built by
	/// GameRenderer.GetOrCreateQuadArray and cached there by key; the quads are in screen units
	/// of the draw region they were built for.
	/// </summary>
	public class PhantomQuadArrayMeshRenderable : PhantomMeshRenderable
	{
		private Quad[] m_quads = new Quad[0];

		public Quad[] Quads
		{
			get { return m_quads; }
		}

		public int QuadCount
		{
			get { return m_quads.Length; }
		}

		/// <summary>
		/// Replaces the quads; the mesh is filled again on the next draw.
		/// </summary>
		public void SetQuads(Quad[] quads)
		{
			m_quads = (quads != null) ? quads : new Quad[0];
			Rebuild = true;
		}

		protected override void DoRebuild()
		{
			if (Rebuild && Mesh != null)
			{
				Mesh.Clear();

				Vector3[] vertices = new Vector3[m_quads.Length * 4];
				Vector2[] uvs = new Vector2[m_quads.Length * 4];
				Color32[] colors = new Color32[m_quads.Length * 4];
				int[] triangles = new int[m_quads.Length * 6];

				for (int i = 0; i < m_quads.Length; i++)
				{
					int offset = i * 4;
					Vector2[] corners = m_quads[i].Verticies;
					for (int c = 0; c < 4; c++)
					{
						// Screen units grow downwards; the mesh's y grows upwards.
						vertices[offset + c] = new Vector3(corners[c].x, -corners[c].y, 0.0f);
						colors[offset + c] = Color;
					}
					uvs[offset] = new Vector2(0.0f, 0.0f);
					uvs[offset + 1] = new Vector2(0.0f, 1.0f);
					uvs[offset + 2] = new Vector2(1.0f, 1.0f);
					uvs[offset + 3] = new Vector2(1.0f, 0.0f);

					int offsetTriangle = i * 6;
					triangles[offsetTriangle] = offset;
					triangles[offsetTriangle + 1] = offset + 1;
					triangles[offsetTriangle + 2] = offset + 2;
					triangles[offsetTriangle + 3] = offset;
					triangles[offsetTriangle + 4] = offset + 2;
					triangles[offsetTriangle + 5] = offset + 3;
				}

				Mesh.vertices = vertices;
				Mesh.uv = uvs;
				Mesh.colors32 = colors;
				Mesh.triangles = triangles;
			}
			base.DoRebuild();
		}

		/// <summary>
		/// Draws the quads where they were built (pos in target pixels when given).
		/// </summary>
		public void Draw(Vector2? pos = null)
		{
			Draw(pos, RenderTransform.Default);
		}
	}
}
