// Part of the engine stand-in (stubs/UnityEngine): Unity's base object, with Unity's "destroyed equals null" rule.
using System;
using System.Threading;

namespace UnityEngine
{
	/// <summary>
	/// Base class for everything the engine holds: game objects, components and assets.
	/// A destroyed object compares equal to null, as in Unity.
	/// </summary>
	public class Object
	{
		private static int s_iNextInstanceID = 0;

		private readonly int m_iInstanceID;
		private string m_sName = string.Empty;
		internal bool m_bDestroyed;

		public Object()
		{
			m_iInstanceID = Interlocked.Increment(ref s_iNextInstanceID);
		}

		/// <summary>
		/// The object's name. A component shares the name of its game object.
		/// </summary>
		public virtual string name
		{
			get { return m_sName; }
			set { m_sName = value ?? string.Empty; }
		}

		public int GetInstanceID()
		{
			return m_iInstanceID;
		}

		public override int GetHashCode()
		{
			return m_iInstanceID;
		}

		public override bool Equals(object other)
		{
			if (!ReferenceEquals(other, null) && !(other is Object))
			{
				return false;
			}
			return CompareBaseObjects(this, (Object)other);
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		private static bool IsNullOrDestroyed(Object o)
		{
			return ReferenceEquals(o, null) || o.m_bDestroyed;
		}

		private static bool CompareBaseObjects(Object lhs, Object rhs)
		{
			bool lNull = IsNullOrDestroyed(lhs);
			bool rNull = IsNullOrDestroyed(rhs);
			if (lNull && rNull)
			{
				return true;
			}
			if (lNull || rNull)
			{
				return false;
			}
			return ReferenceEquals(lhs, rhs);
		}

		public static bool operator ==(Object x, Object y)
		{
			return CompareBaseObjects(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !CompareBaseObjects(x, y);
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNullOrDestroyed(exists);
		}

		/// <summary>
		/// Destroys the object at the end of the current frame (a game object with its components and children).
		/// </summary>
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0.0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (IsNullOrDestroyed(obj))
			{
				return;
			}
			EngineWorld.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj)
		{
			DestroyImmediate(obj, false);
		}

		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (IsNullOrDestroyed(obj))
			{
				return;
			}
			EngineWorld.DestroyNow(obj);
		}

		/// <summary>
		/// Keeps a root game object (or the game object of a component) alive across level loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			if (IsNullOrDestroyed(target))
			{
				return;
			}
			GameObject go = target as GameObject;
			if (go == null && target is Component)
			{
				go = ((Component)target).gameObject;
			}
			if (go != null)
			{
				go.transform.root.gameObject.m_bDontDestroyOnLoad = true;
			}
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] found = EngineWorld.FindObjectsOfType(type, true);
			return found.Length > 0 ? found[0] : null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}
	}
}
