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

		public GameObject() : this("New Game Object")
		{
		}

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

		public GameObject gameObject
		{
			get { return this; }
		}

		public int layer { get; set; }

		public bool isStatic { get; set; }

		public string tag
		{
			get { return m_sTag; }
			set { m_sTag = value; }
		}

		public bool CompareTag(string tag)
		{
			return m_sTag == tag;
		}

		#region Active state

		public bool activeSelf
		{
			get { return m_bActiveSelf; }
		}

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

		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			if (m_bActiveSelf != value)
			{
				m_bActiveSelf = value;
				EngineWorld.OnActiveChanged(this);
			}
		}

		public void SetActiveRecursively(bool state)
		{
			SetActive(state);
			for (int i = 0; i < m_transform.childCount; i++)
			{
				m_transform.GetChild(i).gameObject.SetActiveRecursively(state);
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

		public Component GetComponent(string type)
		{
			foreach (Component c in m_components)
			{
				if (!c.m_bDestroyed && (c.GetType().Name == type || c.GetType().FullName == type))
				{
					return c;
				}
			}
			return null;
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

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			results.AddRange(GetComponents<T>());
		}

		public T GetComponentInChildren<T>()
		{
			T[] found = GetComponentsInChildren<T>(false);
			return found.Length > 0 ? found[0] : default(T);
		}

		public Component GetComponentInChildren(Type type)
		{
			List<Component> ret = new List<Component>();
			CollectInChildren(this, type, false, ret);
			return ret.Count > 0 ? ret[0] : null;
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<Component> found = new List<Component>();
			CollectInChildren(this, typeof(T), includeInactive, found);
			T[] ret = new T[found.Count];
			for (int i = 0; i < found.Count; i++)
			{
				ret[i] = (T)(object)found[i];
			}
			return ret;
		}

		public T GetComponentInParent<T>()
		{
			Transform t = m_transform;
			while (t != null)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null)
				{
					return c;
				}
				t = t.parent;
			}
			return default(T);
		}

		private static void CollectInChildren(GameObject go, Type type, bool includeInactive, List<Component> ret)
		{
			if (!includeInactive && !go.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in go.m_components)
			{
				if (!c.m_bDestroyed && type.IsInstanceOfType(c))
				{
					ret.Add(c);
				}
			}
			for (int i = 0; i < go.m_transform.childCount; i++)
			{
				CollectInChildren(go.m_transform.GetChild(i).gameObject, type, includeInactive, ret);
			}
		}

		#endregion

		#region Messages

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		/// <summary>
		/// Calls the named method on every script of this object that has it.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.m_bDestroyed)
				{
					received |= ScriptMessages.SendWithValue(mb, methodName, value);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public void BroadcastMessage(string methodName)
		{
			BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
			for (int i = 0; i < m_transform.childCount; i++)
			{
				m_transform.GetChild(i).gameObject.BroadcastMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
			}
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

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> ret = new List<GameObject>();
			foreach (GameObject go in EngineWorld.AllGameObjects())
			{
				if (go.activeInHierarchy && go.m_sTag == tag)
				{
					ret.Add(go);
				}
			}
			return ret.ToArray();
		}

		#endregion
	}
}
