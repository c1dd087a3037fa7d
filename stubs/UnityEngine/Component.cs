// Part of the engine stand-in (stubs/UnityEngine): a component attached to a game object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Base class for everything attached to a game object.
	/// </summary>
	public class Component : Object
	{
		internal GameObject m_gameObject;

		public GameObject gameObject
		{
			get { return m_gameObject; }
		}

		public Transform transform
		{
			get { return m_gameObject != null ? m_gameObject.transform : null; }
		}

		public override string name
		{
			get { return m_gameObject != null ? m_gameObject.name : base.name; }
			set
			{
				if (m_gameObject != null)
				{
					m_gameObject.name = value;
				}
				else
				{
					base.name = value;
				}
			}
		}

		public string tag
		{
			get { return m_gameObject != null ? m_gameObject.tag : "Untagged"; }
			set
			{
				if (m_gameObject != null)
				{
					m_gameObject.tag = value;
				}
			}
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public Component GetComponent(Type type)
		{
			return m_gameObject != null ? m_gameObject.GetComponent(type) : null;
		}

		public T GetComponent<T>()
		{
			return m_gameObject != null ? m_gameObject.GetComponent<T>() : default(T);
		}

		public Component GetComponent(string type)
		{
			return m_gameObject != null ? m_gameObject.GetComponent(type) : null;
		}

		public Component[] GetComponents(Type type)
		{
			return m_gameObject != null ? m_gameObject.GetComponents(type) : new Component[0];
		}

		public T[] GetComponents<T>()
		{
			return m_gameObject != null ? m_gameObject.GetComponents<T>() : new T[0];
		}

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			results.AddRange(GetComponents<T>());
		}

		public T GetComponentInChildren<T>()
		{
			return m_gameObject != null ? m_gameObject.GetComponentInChildren<T>() : default(T);
		}

		public Component GetComponentInChildren(Type type)
		{
			return m_gameObject != null ? m_gameObject.GetComponentInChildren(type) : null;
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return m_gameObject != null ? m_gameObject.GetComponentsInChildren<T>(includeInactive) : new T[0];
		}

		public T GetComponentInParent<T>()
		{
			return m_gameObject != null ? m_gameObject.GetComponentInParent<T>() : default(T);
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (m_gameObject != null)
			{
				m_gameObject.SendMessage(methodName, value, options);
			}
		}

		public void BroadcastMessage(string methodName)
		{
			BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			if (m_gameObject != null)
			{
				m_gameObject.BroadcastMessage(methodName, parameter, options);
			}
		}
	}
}
