// Part of the engine stand-in (stubs/UnityEngine): a data object outside the scene.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A script data object made with CreateInstance; gets Awake and OnEnable when made, OnDisable and OnDestroy when destroyed.
	/// </summary>
	public class ScriptableObject : Object
	{
		internal bool m_bEnabledState;

		public ScriptableObject()
		{
		}

		public static ScriptableObject CreateInstance(Type type)
		{
			if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract)
			{
				Debug.LogError("Instance of " + (type == null ? "null" : type.Name) + " couldn't be created because it is not a ScriptableObject.");
				return null;
			}
			ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
			Serialization.ApplyDefaults(so);
			ScriptMessages.Send(so, "Awake");
			so.m_bEnabledState = true;
			ScriptMessages.Send(so, "OnEnable");
			return so;
		}

		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)CreateInstance(typeof(T));
		}
	}
}
