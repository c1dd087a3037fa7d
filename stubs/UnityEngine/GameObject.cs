// Part of the engine stand-in (stubs/UnityEngine): a game object in the running world.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A named object in the world that carries a Transform and other components.
	/// Made objects join the world at once; their scripts get Awake and OnEnable when added.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_bActiveSelf = true;
		internal bool m_bDontDestroyOnLoad;
		private readonly Transform m_transform;
		private string m_sTag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_components.Add(m_transform);
			EngineWorld.Register(this);
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			if (components != null)
			{
				foreach (Type t in components)
				{
					AddComponent(t);
				}
			}
		}

		public Transform transform
		{
			get { return m_transform; }
		}

		public bool isStatic { get; set; }

		public string tag
		{
			get { return m_sTag; }
			set { m_sTag = value; }
		}

		#region Active state

		public bool activeInHierarchy
		{
			get
			{
				if (m_bDestroyed || !m_bActiveSelf)
				{
					return false;
				}
				Transform parent = m_transform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		#endregion

		#region Components

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds a component of the type (and first any component its RequireComponent attributes name).
		/// </summary>
		public Component AddComponent(Type componentType)
		{
			return EngineWorld.AddComponent(this, componentType);
		}

		public Component GetComponent(Type type)
		{
			if (type == null)
			{
				return null;
			}
			foreach (Component c in m_components)
			{
				if (!c.m_bDestroyed && type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_components)
			{
				if (!c.m_bDestroyed && c is T)
				{
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> ret = new List<Component>();
			foreach (Component c in m_components)
			{
				if (!c.m_bDestroyed && type.IsInstanceOfType(c))
				{
					ret.Add(c);
				}
			}
			return ret.ToArray();
		}

		public T[] GetComponents<T>()
		{
			List<T> ret = new List<T>();
			foreach (Component c in m_components)
			{
				if (!c.m_bDestroyed && c is T)
				{
					ret.Add((T)(object)c);
				}
			}
			return ret.ToArray();
		}

		#endregion

		#region Finding

		/// <summary>
		/// Finds an active game object by name, or by a path such as "Parent/Child".
		/// </summary>
		public static GameObject Find(string name)
		{
			return EngineWorld.Find(name);
		}

		#endregion
	}
}
