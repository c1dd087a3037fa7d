#pragma warning disable 219 // variable assigned but not used

namespace RENNOTIA.Foundation
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;

	/// <summary>
	/// The primary purpose of this class is to devise a method
	/// that when rendering a batched geometry of sprites, text
	/// and primitives. Using a single draw call that materials
	/// (textures/shaders) are going to be unique.
	/// </summary>
	[ExecuteInEditMode]
	public class PhantomMaterialManager : MonoBehaviour, IEnumerable<Material>
	{
		#region Static
		private static object _lock	= new object();
		private static PhantomMaterialManager _instance;

		public static PhantomMaterialManager Instance
		{
			get
			{
				// Check to see if the instance is not assign and call the create singleton method if it is not.
				if (_instance == null)
				{
					CreateSingleton();
				}

				return _instance;
			}
		}

		/// <summary>
		/// Creates a singleton instance.
		/// </summary>
		private static void CreateSingleton()
		{
			// Lock the thread.
			lock (_lock)
			{
				// Checked again inside the lock, since another caller may have created the
				// instance between the unlocked null check and taking the lock.
				if (_instance != null)
					return;

				// A scene object named after the class is adopted before a new one is created.
				var gameObject = GameObject.Find(typeof(PhantomMaterialManager).Name);
				// If an instance does not exist, create one in the scene.
				if (gameObject == null)
				{
					gameObject = new GameObject(typeof(PhantomMaterialManager).Name);
					gameObject.isStatic = true;
				}

				_instance = gameObject.GetComponent<PhantomMaterialManager>();

				// If there is no component of this type, then add it regardless of
				// if we have have a new or existing game object.
				if (_instance == null)
				{
					_instance = gameObject.AddComponent<PhantomMaterialManager>();
				}
				else
				{
					// An existing component is reset: its cached materials are destroyed and the
					// default shaders are looked up again.
					_instance.Reset();
				}
			}
		}

		public static void Release()
		{
			lock(_lock)
			{
				// Check to see if an instance was created.
				if (_instance != null)
				{
					// Get the game object of the instance to we can later destroy it.
					var instanceObject = _instance.gameObject;
					// Destroy the instance.
					GameObject.Destroy(_instance);
					// Set to null for garbage collection.
					_instance = null;
					// Are there other components on the game object?
					// If so, only destroy the instance.
					if (instanceObject.GetComponents<MonoBehaviour>().Length == 0)
					{
						// No? Then destroy the game object.
						GameObject.Destroy(instanceObject);
					}
				}
			}
		}
		#endregion Static

		#region Model
		/// <summary>
		/// Cache key made from the texture and shader instance IDs. A null texture maps to
		/// int.MinValue, so texture-less requests with the same shader share one entry.
		/// </summary>
		private class MaterialModel : IEquatable<MaterialModel>
		{
			private int m_texture;
			private int m_shader;

			public MaterialModel(Texture texture, Shader shader)
			{
				Texture = (texture == null) ? int.MinValue : texture.GetInstanceID();
				Shader = shader.GetInstanceID();
			}

			private int Texture
			{
				get { return m_texture; }
				set { m_texture = value; }
			}
			private int Shader
			{
				get { return m_shader; }
				set { m_shader = value; }
			}

			#region Implementation of IEquatable<MaterialModel>

			public bool Equals(MaterialModel other)
			{
				return Shader == other.Shader && Texture == other.Texture;
			}

			#endregion

			#region Overrides of Object

			public override int GetHashCode()
			{
				// XOR of the two IDs, so equal pairs always hash equally. Equals compares both
				// fields, so distinct pairs with the same hash stay separate.
				return Texture.GetHashCode() ^ Shader.GetHashCode();
			}

			public override bool Equals(object obj)
			{
				if (obj.GetType() != typeof(MaterialModel))
				{
					return false;
				}
				return Equals((MaterialModel) obj);
			}

			#endregion
		}
		#endregion Model

		private Dictionary<MaterialModel, Material> Materials
		{
			get { return m_materials; }
			set { m_materials = value; }
		}

		#region Instance Variables

		private Dictionary<MaterialModel, Material> m_materials;
		private Shader m_textureAdditiveVertexColorTransparent;
		private Shader m_textureVertexColorOpaque;
		private Shader m_textureVertexColorTransparent;
		private Shader m_onlyVertexColorOpaque;
		private Shader m_onlyVertexColorTransparent;
		#endregion Instance Variables

		#region Implementation of IEnumerable

		IEnumerator IEnumerable.GetEnumerator()
		{
			return Materials.Values.GetEnumerator();
		}

		#endregion

		#region Properties

		public Shader TextureAdditiveVertexColorTransparent
		{
			get { return m_textureAdditiveVertexColorTransparent; }
			private set { m_textureAdditiveVertexColorTransparent = value; }
		}

		public Shader TextureVertexColorOpaque
		{
			get { return m_textureVertexColorOpaque; }
			private set { m_textureVertexColorOpaque = value; }
		}

		public Shader TextureVertexColorTransparent
		{
			get { return m_textureVertexColorTransparent; }
			private set { m_textureVertexColorTransparent = value; }
		}

		public Shader OnlyVertexColorOpaque
		{
			get { return m_onlyVertexColorOpaque; }
			private set { m_onlyVertexColorOpaque = value; }
		}

		public Shader OnlyVertexColorTransparent
		{
			get { return m_onlyVertexColorTransparent; }
			private set { m_onlyVertexColorTransparent = value; }
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Hands out one cached material per texture and shader pair, creating it on the first
		/// request. vertexColor matters only when shader is null, where it picks a default.
		/// </summary>
		public Material this[Texture2D texture, Color32 vertexColor, Shader shader]
		{
			get
			{
				if (shader == null)
				{
					shader = GetDefaultShader(texture, vertexColor);
				}

				var model = new MaterialModel(texture, shader);

				Material material;
				if (!Materials.TryGetValue(model, out material))
				{
					material = new Material(shader);
					material.mainTexture = texture;
					Materials.Add(model, material);
				}
				else
				{
					// On a cache hit the key already matched on both instance IDs, so these
					// assignments set the same texture and shader again.
					material.mainTexture = texture;
					material.shader = shader;
				}
				return material;
			}
		}

		#region Misc.

		private void InitializeDefaultShaders()
		{
			// Shader.Find returns null when no shader of that name is in the build, and
			// GetDefaultShader would then hand out that null.
			TextureAdditiveVertexColorTransparent 	= Shader.Find("TextureAdditiveVertexColorTransparent");
			TextureVertexColorTransparent 			= Shader.Find("TextureVertexColorTransparent");
			TextureVertexColorOpaque 				= Shader.Find("TextureVertexColorOpaque");
			OnlyVertexColorTransparent 				= Shader.Find("OnlyVertexColorTransparent");
			OnlyVertexColorOpaque 					= Shader.Find("OnlyVertexColorOpaque");
		}
		private Shader GetDefaultShader(Texture2D texture, Color32 vertexColor)
		{
			// If the texture is null...
			if (texture == null)
			{
				// Alpha value represents the blending.
				// 255 means opaque.
				return (vertexColor.a != 255) ? OnlyVertexColorTransparent : OnlyVertexColorOpaque;
			}
			// Otherwise, we have a texture and we need to select a shader
			// based on the texture's format.

			var format = texture.format;
			// First determine if we're opaque... If so, let's see if
			// the texture uses a format without an alpha channel.
			if (vertexColor.a == 255)
			{
				// An opaque shader is chosen only when vertex alpha is 255 and the texture format
				// has no alpha channel. Alpha in either one selects the transparent shader.
				if (format == TextureFormat.RGB24	   ||
					format == TextureFormat.RGB565     ||
					format == TextureFormat.ETC2_RGB   ||
					format == TextureFormat.ETC_RGB4   ||
					format == TextureFormat.PVRTC_RGB2 ||
					format == TextureFormat.PVRTC_RGB4)
				{
					return TextureVertexColorOpaque;
				}
			}
			// Otherwise use a transparent shader.
			return TextureVertexColorTransparent;
		}

		#endregion Misc.

		#region Implementation of MonoBehaviour

		/// <summary>
		/// Materials made with new Material are engine objects that garbage collection does not
		/// free, so each cached one is destroyed here.
		/// </summary>
		protected virtual void OnDestroy()
		{
			if (Materials != null)
			{
				foreach (var material in Materials.Values)
				{
					Destroy(material);
				}
			}
			Materials = null;
		}

		protected virtual void Reset()
		{
			if (Materials != null)
			{
				foreach (var material in Materials.Values)
				{
					Destroy(material);
				}
			}
			// Materials handed out before a reset have been destroyed by now, so callers must
			// request them again.
			Materials 						= new Dictionary<MaterialModel, Material>();
			InitializeDefaultShaders();
		}

		protected virtual void Awake()
		{
			Reset();
		}

		#endregion Implementation of MonoBehaviour

		#region Implementation of IApplicationQuit

		protected virtual void OnApplicationQuit()
		{
			Release();
		}

		#endregion

		#region Implementation of IEnumerable<Material>

		public IEnumerator<Material> GetEnumerator()
		{
			return Materials.Values.GetEnumerator();
		}

		#endregion

		#endregion Methods
	}
}
