// Part of the engine stand-in (stubs/UnityEngine): the defaults Unity's serializer gives a new script.
// [Serializable] and [NonSerialized] are what Unity reads, obsolete in .NET or not.
#pragma warning disable SYSLIB0050
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unity's serializer never leaves a serialized field of a new script null: a [Serializable] class
	/// gets a new instance, an array an empty array, a List an empty list, a string "". Done here for
	/// public and [SerializeField] fields that are still null after the constructor.
	/// </summary>
	internal static class Serialization
	{
		internal static void ApplyDefaults(object target)
		{
			ApplyDefaults(target, 0);
		}

		private static void ApplyDefaults(object target, int depth)
		{
			if (depth > 7)
			{
				return;
			}
			for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(object); t = t.BaseType)
			{
				if (t.Assembly == typeof(Object).Assembly)
				{
					// Engine classes hold their own state.
					break;
				}
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!IsSerialized(f) || f.GetValue(target) != null)
					{
						continue;
					}
					object value = DefaultFor(f.FieldType, depth);
					if (value != null)
					{
						f.SetValue(target, value);
					}
				}
			}
		}

		private static bool IsSerialized(FieldInfo f)
		{
			if (f.IsInitOnly || f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0)
			{
				return false;
			}
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}

		private static object DefaultFor(Type type, int depth)
		{
			if (type == typeof(string))
			{
				return string.Empty;
			}
			if (type.IsArray)
			{
				Type element = type.GetElementType();
				return type.GetArrayRank() == 1 && IsSerializableType(element) ? Array.CreateInstance(element, 0) : null;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				return IsSerializableType(type.GetGenericArguments()[0]) ? Activator.CreateInstance(type) : null;
			}
			if (IsSerializableClass(type))
			{
				try
				{
					object value = Activator.CreateInstance(type, true);
					ApplyDefaults(value, depth + 1);
					return value;
				}
				catch (Exception)
				{
					return null;
				}
			}
			return null;
		}

		private static bool IsSerializableType(Type type)
		{
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
				|| (type.IsValueType && type.Assembly == typeof(Object).Assembly) || IsSerializableClass(type);
		}

		private static bool IsSerializableClass(Type type)
		{
			return type.IsClass && !type.IsAbstract && !type.IsGenericType && (type.Attributes & TypeAttributes.Serializable) != 0
				&& !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type)
				&& type.Assembly != typeof(object).Assembly && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
		}
	}
}
