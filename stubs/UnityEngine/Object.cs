// Part of the engine stand-in (stubs/UnityEngine): Unity's base object, with Unity's "destroyed equals null" rule.
using System;
using System.Collections.Generic;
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

		internal int m_iInstanceID;
		private string m_sName = string.Empty;
		internal bool m_bDestroyed;
		internal bool m_bDestroyPending;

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

		public HideFlags hideFlags { get; set; }

		/// <summary>
		/// A field-by-field copy with its own instance ID (used by Instantiate for assets and components).
		/// </summary>
		internal Object ShallowCopy()
		{
			Object copy = (Object)MemberwiseClone();
			copy.m_iInstanceID = Interlocked.Increment(ref s_iNextInstanceID);
			copy.m_bDestroyed = false;
			copy.m_bDestroyPending = false;
			return copy;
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

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}

		public static void DestroyObject(Object obj, float t)
		{
			Destroy(obj, t);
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

		public static Object[] FindObjectsOfType(Type type)
		{
			return EngineWorld.FindObjectsOfType(type, false);
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			Object[] found = FindObjectsOfType(typeof(T));
			T[] ret = new T[found.Length];
			for (int i = 0; i < found.Length; i++)
			{
				ret[i] = (T)found[i];
			}
			return ret;
		}

		/// <summary>
		/// Copies a game object (with its components' field values) or an asset.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return EngineWorld.Clone(original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = EngineWorld.Clone(original, null);
			Transform t = null;
			if (copy is GameObject)
			{
				t = ((GameObject)copy).transform;
			}
			else if (copy is Component)
			{
				t = ((Component)copy).transform;
			}
			if (t != null)
			{
				t.position = position;
				t.rotation = rotation;
			}
			return copy;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)EngineWorld.Clone(original, null);
		}
	}
}
