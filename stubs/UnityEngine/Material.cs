// Part of the engine stand-in (stubs/UnityEngine): a material; holds its shader, textures, colours and values.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		private readonly Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();
		private readonly Dictionary<string, Color> m_colors = new Dictionary<string, Color>();
		private readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();
		private readonly Dictionary<string, Vector4> m_vectors = new Dictionary<string, Vector4>();
		private readonly Dictionary<string, Vector2> m_offsets = new Dictionary<string, Vector2>();
		private readonly Dictionary<string, Vector2> m_scales = new Dictionary<string, Vector2>();

		public Material(Shader shader)
		{
			this.shader = shader;
			if (shader != null)
			{
				name = shader.name;
			}
		}

		public Material(Material source)
		{
			CopyPropertiesFromMaterial(source);
			shader = source.shader;
			name = source.name;
			renderQueue = source.renderQueue;
		}

		public Shader shader { get; set; }

		public int renderQueue { get; set; }

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public Vector2 mainTextureOffset
		{
			get { return GetTextureOffset("_MainTex"); }
			set { SetTextureOffset("_MainTex", value); }
		}

		public Vector2 mainTextureScale
		{
			get { return GetTextureScale("_MainTex"); }
			set { SetTextureScale("_MainTex", value); }
		}

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public void SetTexture(string propertyName, Texture texture)
		{
			m_textures[propertyName] = texture;
		}

		public Texture GetTexture(string propertyName)
		{
			Texture t;
			return m_textures.TryGetValue(propertyName, out t) ? t : null;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			m_offsets[propertyName] = offset;
		}

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 v;
			return m_offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero;
		}

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			m_scales[propertyName] = scale;
		}

		public Vector2 GetTextureScale(string propertyName)
		{
			Vector2 v;
			return m_scales.TryGetValue(propertyName, out v) ? v : Vector2.one;
		}

		public void SetColor(string propertyName, Color color)
		{
			m_colors[propertyName] = color;
		}

		public Color GetColor(string propertyName)
		{
			Color c;
			return m_colors.TryGetValue(propertyName, out c) ? c : Color.white;
		}

		public void SetFloat(string propertyName, float value)
		{
			m_floats[propertyName] = value;
		}

		public float GetFloat(string propertyName)
		{
			float f;
			return m_floats.TryGetValue(propertyName, out f) ? f : 0f;
		}

		public void SetInt(string propertyName, int value)
		{
			SetFloat(propertyName, value);
		}

		public int GetInt(string propertyName)
		{
			return (int)GetFloat(propertyName);
		}

		public void SetVector(string propertyName, Vector4 vector)
		{
			m_vectors[propertyName] = vector;
		}

		public Vector4 GetVector(string propertyName)
		{
			Vector4 v;
			return m_vectors.TryGetValue(propertyName, out v) ? v : Vector4.zero;
		}

		public bool HasProperty(string propertyName)
		{
			return m_textures.ContainsKey(propertyName) || m_colors.ContainsKey(propertyName) || m_floats.ContainsKey(propertyName)
				|| m_vectors.ContainsKey(propertyName) || propertyName == "_MainTex" || propertyName == "_Color";
		}

		public void CopyPropertiesFromMaterial(Material mat)
		{
			foreach (KeyValuePair<string, Texture> kv in mat.m_textures) m_textures[kv.Key] = kv.Value;
			foreach (KeyValuePair<string, Color> kv in mat.m_colors) m_colors[kv.Key] = kv.Value;
			foreach (KeyValuePair<string, float> kv in mat.m_floats) m_floats[kv.Key] = kv.Value;
			foreach (KeyValuePair<string, Vector4> kv in mat.m_vectors) m_vectors[kv.Key] = kv.Value;
			foreach (KeyValuePair<string, Vector2> kv in mat.m_offsets) m_offsets[kv.Key] = kv.Value;
			foreach (KeyValuePair<string, Vector2> kv in mat.m_scales) m_scales[kv.Key] = kv.Value;
		}

		public bool SetPass(int pass)
		{
			return true;
		}
	}
}
