// Part of the engine stand-in (stubs/UnityEngine): finds and calls script messages by reflection, as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Looks up a message (Awake, Update, OnApplicationPause...) on a script's class and its bases,
	/// public or not, and calls it; an exception in a message is logged and the loop goes on.
	/// </summary>
	internal static class ScriptMessages
	{
		private const BindingFlags LOOKUP = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private static readonly Dictionary<string, MethodInfo> s_cache = new Dictionary<string, MethodInfo>();
		private static readonly object s_lock = new object();

		/// <summary>
		/// The most derived method of that name with paramCount parameters (-1: none preferred, else one).
		/// </summary>
		internal static MethodInfo FindMethod(Type type, string name, int paramCount)
		{
			string key = type.AssemblyQualifiedName + "|" + name + "|" + paramCount;
			lock (s_lock)
			{
				MethodInfo cached;
				if (s_cache.TryGetValue(key, out cached))
				{
					return cached;
				}
				MethodInfo found = null;
				for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
				{
					MethodInfo best = null;
					foreach (MethodInfo m in t.GetMethods(LOOKUP))
					{
						if (m.Name != name || m.IsGenericMethodDefinition)
						{
							continue;
						}
						int n = m.GetParameters().Length;
						if (paramCount >= 0 ? n == paramCount : n <= 1)
						{
							if (best == null || n < best.GetParameters().Length)
							{
								best = m;
							}
						}
					}
					if (best != null)
					{
						found = best;
						break;
					}
				}
				s_cache[key] = found;
				return found;
			}
		}

		/// <summary>
		/// Calls a message without arguments. Returns what it returned (Start may be a coroutine).
		/// </summary>
		internal static object Send(object target, string name)
		{
			MethodInfo m = FindMethod(target.GetType(), name, 0);
			if (m == null)
			{
				return null;
			}
			return Invoke(target, m, null);
		}

		/// <summary>
		/// Calls a one-argument message (OnApplicationPause(bool)...), or its no-argument form.
		/// </summary>
		internal static bool SendWithValue(object target, string name, object value)
		{
			MethodInfo m = FindMethod(target.GetType(), name, 1);
			if (m != null)
			{
				Invoke(target, m, new object[] { value });
				return true;
			}
			m = FindMethod(target.GetType(), name, 0);
			if (m != null)
			{
				Invoke(target, m, null);
				return true;
			}
			return false;
		}

		internal static object Invoke(object target, MethodInfo method, object[] args)
		{
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				EngineLoop.ReportException(e.InnerException ?? e);
			}
			catch (ArgumentException e)
			{
				EngineLoop.ReportException(e);
			}
			return null;
		}
	}
}
