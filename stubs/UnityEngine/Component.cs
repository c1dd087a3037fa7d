// Part of the engine stand-in (stubs/UnityEngine): a component attached to a game object.
using System;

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

		public Component GetComponent(Type type)
		{
			return m_gameObject != null ? m_gameObject.GetComponent(type) : null;
		}

		public T GetComponent<T>()
		{
			return m_gameObject != null ? m_gameObject.GetComponent<T>() : default(T);
		}
	}
}
