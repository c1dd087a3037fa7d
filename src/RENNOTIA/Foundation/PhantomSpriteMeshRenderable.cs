using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// A sprite from an atlas (PhantomSpriteAsset) drawn as a one-quad mesh of Size units, placed
	/// around its Pivot (0..1 of the size, 0.5/0.5 the centre).
	/// </summary>
	public class PhantomSpriteMeshRenderable : PhantomMeshRenderable
	{
		/// <summary>
		/// Rounds the quad's corners to whole units, so sprites sit on pixels (set by the slot host).
		/// </summary>
		public static bool UsePixelHack = false;

		[SerializeField, HideInInspector]
		private PhantomSpriteAsset m_sprite;
		[SerializeField, HideInInspector]
		private Vector2 m_size;
		[SerializeField, HideInInspector]
		private Vector2 m_pivot = new Vector2(0.5f, 0.5f);

		public PhantomSpriteAsset Sprite
		{
			get { return m_sprite; }
			set
			{
				if (m_sprite != value)
				{
					m_sprite = value;
					Rebuild = true;
					Rebatch = true;
				}
			}
		}

		/// <summary>
		/// Drawn size; zero means the sprite's own size.
		/// </summary>
		public Vector2 Size
		{
			get { return m_size; }
			set
			{
				if (m_size != value)
				{
					m_size = value;
					Rebuild = true;
				}
			}
		}

		public Vector2 Pivot
		{
			get { return m_pivot; }
			set
			{
				if (m_pivot != value)
				{
					m_pivot = value;
					Rebuild = true;
				}
			}
		}

		protected override Texture2D Texture
		{
			get
			{
				if (m_sprite != null && m_sprite.Atlas != null)
				{
					return m_sprite.Atlas.Texture;
				}
				return null;
			}
		}

		public override Vector2 Bounds
		{
			get
			{
				if (m_size != Vector2.zero)
				{
					return m_size;
				}
				return (m_sprite != null) ? m_sprite.Size : base.Bounds;
			}
		}

		protected override void DoRebuild()
		{
			if (Rebuild && Mesh != null)
			{
				Mesh.Clear();
				if (m_sprite == null)
				{
					base.DoRebuild();
					return;
				}

				Mesh.vertices = new Vector3[4];
				Mesh.uv = new Vector2[4];
				// The asset fills the corners (centred, at its trimmed size) and the UVs.
				m_sprite.Populate(Mesh);

				Vector3[] vertices = Mesh.vertices;
				Vector2 spriteSize = new Vector2(m_sprite.ExtractRect.width, m_sprite.ExtractRect.height);
				Vector2 target = (m_size != Vector2.zero) ? m_size : spriteSize;
				float fScaleX = (spriteSize.x != 0.0f) ? target.x / spriteSize.x : 1.0f;
				float fScaleY = (spriteSize.y != 0.0f) ? target.y / spriteSize.y : 1.0f;
				Vector3 shift = new Vector3((0.5f - m_pivot.x) * target.x, (0.5f - m_pivot.y) * target.y, 0.0f);
				for (int i = 0; i < vertices.Length; i++)
				{
					Vector3 v = new Vector3(vertices[i].x * fScaleX, vertices[i].y * fScaleY, 0.0f) + shift;
					if (UsePixelHack)
					{
						v = new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), 0.0f);
					}
					vertices[i] = v;
				}
				Mesh.vertices = vertices;

				Color32[] colors = new Color32[4];
				for (int i = 0; i < 4; i++)
				{
					colors[i] = Color;
				}
				Mesh.colors32 = colors;
				Mesh.triangles = new int[] { 0, 1, 2, 0, 2, 3 };
			}
			base.DoRebuild();
		}

		public static PhantomSpriteMeshRenderable Create(string name, PhantomSpriteAsset sprite)
		{
			GameObject go = new GameObject(name);
			PhantomSpriteMeshRenderable renderable = go.AddComponent<PhantomSpriteMeshRenderable>();
			renderable.Sprite = sprite;
			return renderable;
		}
	}
}
