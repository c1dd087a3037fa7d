// Part of the engine stand-in (stubs/UnityEngine): base of renderers; holds its materials and flags, draws nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		private Material[] m_materials = new Material[0];
		private bool m_bEnabled = true;
		private bool m_bInstanced;

		public bool enabled
		{
			get { return m_bEnabled; }
			set { m_bEnabled = value; }
		}

		public Material sharedMaterial
		{
			get { return m_materials.Length > 0 ? m_materials[0] : null; }
			set
			{
				if (m_materials.Length == 0)
				{
					m_materials = new Material[1];
				}
				m_materials[0] = value;
				m_bInstanced = false;
			}
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])m_materials.Clone(); }
			set
			{
				m_materials = value == null ? new Material[0] : (Material[])value.Clone();
				m_bInstanced = false;
			}
		}

		/// <summary>
		/// The renderer's own copy of its first material (made on first use, as in Unity).
		/// </summary>
		public Material material
		{
			get
			{
				InstanceMaterials();
				return sharedMaterial;
			}
			set { sharedMaterial = value; }
		}

		public Material[] materials
		{
			get
			{
				InstanceMaterials();
				return sharedMaterials;
			}
			set { sharedMaterials = value; }
		}

		private void InstanceMaterials()
		{
			if (m_bInstanced)
			{
				return;
			}
			for (int i = 0; i < m_materials.Length; i++)
			{
				if (m_materials[i] != null)
				{
					Material copy = new Material(m_materials[i]);
					copy.name = m_materials[i].name + " (Instance)";
					m_materials[i] = copy;
				}
			}
			m_bInstanced = true;
		}

		public int sortingOrder { get; set; }

		public string sortingLayerName { get; set; }

		public int sortingLayerID { get; set; }

		public bool castShadows { get; set; }

		public bool receiveShadows { get; set; }

		public bool isVisible
		{
			get { return m_bEnabled && gameObject != null && gameObject.activeInHierarchy; }
		}

		public Bounds bounds
		{
			get
			{
				MeshFilter filter = GetComponent<MeshFilter>();
				Bounds b = filter != null && filter.sharedMesh != null ? filter.sharedMesh.bounds : new Bounds();
				if (transform != null)
				{
					b.center = transform.TransformPoint(b.center);
				}
				return b;
			}
		}
	}
}
