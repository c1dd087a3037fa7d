using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A renderable drawn as one mesh on its own GameObject (MeshFilter + MeshRenderer). Derived
	/// classes fill the mesh in DoRebuild and pick the material in DoRebatch; both run lazily,
	/// on the next draw after Rebuild or Rebatch was flagged.
	/// </summary>
	[ExecuteInEditMode]
	public class PhantomMeshRenderable : PhantomRenderable
	{
		private Mesh m_mesh;
		private MeshFilter m_meshFilter;
		private MeshRenderer m_renderer;
		private Shader m_shader;
		private Color m_color = Color.white;
		private bool m_rebuild = true;
		private bool m_rebatch = true;

		#region Properties

		protected Mesh Mesh
		{
			get { return m_mesh; }
		}

		protected MeshRenderer Renderer
		{
			get { return m_renderer; }
		}

		/// <summary>
		/// Set when the mesh must be filled again before the next draw.
		/// </summary>
		public bool Rebuild
		{
			get { return m_rebuild; }
			set { m_rebuild = value; }
		}

		/// <summary>
		/// Set when the material must be picked again before the next draw.
		/// </summary>
		public bool Rebatch
		{
			get { return m_rebatch; }
			set { m_rebatch = value; }
		}

		/// <summary>
		/// The shader asked of the material manager; null lets the manager pick one from the
		/// texture and the colour's alpha.
		/// </summary>
		public Shader Shader
		{
			get { return m_shader; }
			set
			{
				if (m_shader != value)
				{
					m_shader = value;
					Rebatch = true;
				}
			}
		}

		/// <summary>
		/// Vertex colour of the whole mesh.
		/// </summary>
		public Color Color
		{
			get { return m_color; }
			set
			{
				if (m_color != value)
				{
					// An alpha change can change the shader the manager picks.
					if (m_color.a != value.a)
					{
						Rebatch = true;
					}
					m_color = value;
					Rebuild = true;
				}
			}
		}

		protected virtual Texture2D Texture
		{
			get { return null; }
		}

		/// <summary>
		/// The size the content is laid out in; by default the renderable's screen size.
		/// </summary>
		public virtual Vector2 Bounds
		{
			get { return ScreenSize; }
		}

		#endregion

		#region Initialization

		protected override void Initialize()
		{
			base.Initialize();

			m_meshFilter = GetComponent<MeshFilter>();
			if (m_meshFilter == null)
			{
				m_meshFilter = gameObject.AddComponent<MeshFilter>();
			}
			m_renderer = GetComponent<MeshRenderer>();
			if (m_renderer == null)
			{
				m_renderer = gameObject.AddComponent<MeshRenderer>();
			}
			if (m_mesh == null)
			{
				m_mesh = new Mesh();
				m_mesh.name = name;
			}
			m_meshFilter.sharedMesh = m_mesh;

			Rebuild = true;
			Rebatch = true;
		}

		protected override void Reset()
		{
			base.Reset();
			m_color = Color.white;
			m_shader = null;
			Rebuild = true;
			Rebatch = true;
		}

		protected virtual void OnDestroy()
		{
			if (m_mesh != null)
			{
				Destroy(m_mesh);
				m_mesh = null;
			}
		}

		#endregion

		#region Rendering

		/// <summary>
		/// Derived classes fill the mesh and then call this, which clears the flag.
		/// </summary>
		protected virtual void DoRebuild()
		{
			if (m_mesh != null)
			{
				m_mesh.RecalculateBounds();
			}
			Rebuild = false;
		}

		/// <summary>
		/// Takes the shared material for the texture, colour and shader from the material manager.
		/// </summary>
		protected virtual void DoRebatch()
		{
			if (m_renderer != null)
			{
				m_renderer.sharedMaterial = PhantomMaterialManager.Instance[Texture, Color, Shader];
			}
			Rebatch = false;
		}

		/// <summary>
		/// Puts the render transform on the GameObject: rotation (degrees, clockwise on screen),
		/// scale with flips, and the transform's colour times the mesh colour.
		/// </summary>
		protected void DoUpdateRenderTransform(RenderTransform rt)
		{
			if (rt == null || Transform == null)
			{
				return;
			}
			float fScaleX = rt.xScale * rt.globalScale * (rt.horizFlip ? -1.0f : 1.0f);
			float fScaleY = rt.yScale * rt.globalScale * (rt.vertFlip ? -1.0f : 1.0f);
			Transform.localRotation = Quaternion.Euler(0.0f, 0.0f, -rt.rotate);
			Transform.localScale = new Vector3(fScaleX, fScaleY, 1.0f);
			if (m_renderer != null && m_renderer.sharedMaterial != null)
			{
				m_renderer.sharedMaterial.color = new Color(rt.color.r, rt.color.g, rt.color.b, rt.color.a);
			}
		}

		private void Prepare(Vector2? pos, RenderTransform rt)
		{
			if (Rebatch)
			{
				DoRebatch();
			}
			if (Rebuild)
			{
				DoRebuild();
			}
			if (pos.HasValue && Transform != null)
			{
				Transform.localPosition = new Vector3(pos.Value.x, pos.Value.y, Transform.localPosition.z);
			}
			DoUpdateRenderTransform(rt);
			// Shown for this frame; the draw loop in Update hides it again unless it is drawn.
			Visible = true;
		}

		public override void Draw(Vector2? pos, RenderTransform rt)
		{
			if (OverrideUpdateDraw)
			{
				return;
			}
			Prepare(pos, rt);
			base.Draw(pos, rt);
		}

		public override void PostDraw(Vector2? pos, RenderTransform rt, PhantomRect? newClipRect)
		{
			if (OverrideUpdateDraw)
			{
				return;
			}
			Prepare(pos, rt);
			base.PostDraw(pos, rt, newClipRect);
		}

		protected override void Update()
		{
			base.Update();
		}

		#endregion
	}
}
