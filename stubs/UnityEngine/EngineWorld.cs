// Part of the engine stand-in (stubs/UnityEngine): the running world and the player loop's phases.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Holds every live game object and runs the frame: Start, Update, coroutines, LateUpdate, OnGUI,
	/// end-of-frame coroutines, destruction, level load. EngineLoop is its public face.
	/// </summary>
	internal static class EngineWorld
	{
		private class PendingDestroy
		{
			public Object obj;
			public float time;
		}

		private static readonly List<GameObject> s_gameObjects = new List<GameObject>();
		private static readonly List<PendingDestroy> s_destroyQueue = new List<PendingDestroy>();
		private static readonly List<MonoBehaviour> s_deferredAwake = new List<MonoBehaviour>();
		private static int s_iDeferDepth;
		private static string s_sPendingLevel;
		private static bool s_bQuitPending;

		#region Registry

		internal static void Register(GameObject go)
		{
			s_gameObjects.Add(go);
		}

		internal static GameObject[] AllGameObjects()
		{
			return s_gameObjects.ToArray();
		}

		internal static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			bool rootOnly = name[0] == '/';
			string path = rootOnly ? name.Substring(1) : name;
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			string rest = slash < 0 ? null : path.Substring(slash + 1);
			foreach (GameObject go in s_gameObjects.ToArray())
			{
				if (go.m_bDestroyed || go.name != first || !go.activeInHierarchy)
				{
					continue;
				}
				if (rootOnly && go.transform.parent != null)
				{
					continue;
				}
				if (rest == null)
				{
					return go;
				}
				Transform t = go.transform.Find(rest);
				if (t != null && t.gameObject.activeInHierarchy)
				{
					return t.gameObject;
				}
			}
			return null;
		}

		internal static Object[] FindObjectsOfType(Type type, bool firstOnly)
		{
			List<Object> ret = new List<Object>();
			foreach (GameObject go in s_gameObjects.ToArray())
			{
				if (go.m_bDestroyed || !go.activeInHierarchy)
				{
					continue;
				}
				// Asking for Object returns only game objects here, not their components; Unity's
				// FindObjectsOfType(typeof(Object)) returns components and other loaded objects
				// too.
				if (type == typeof(GameObject) || type == typeof(Object))
				{
					ret.Add(go);
				}
				else
				{
					foreach (Component c in go.m_components)
					{
						if (!c.m_bDestroyed && type.IsInstanceOfType(c))
						{
							ret.Add(c);
						}
					}
				}
				if (firstOnly && ret.Count > 0)
				{
					break;
				}
			}
			return ret.ToArray();
		}

		#endregion

		#region Components and messages

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (go.m_bDestroyed)
			{
				Debug.LogError("AddComponent on a destroyed game object");
				return null;
			}
			if (type == null || !typeof(Component).IsAssignableFrom(type))
			{
				Debug.LogError("AddComponent asking for invalid type " + (type == null ? "null" : type.FullName));
				return null;
			}
			if (type.IsAbstract || type.ContainsGenericParameters)
			{
				Debug.LogError("AddComponent: cannot add abstract class '" + type.Name + "' to '" + go.name + "'");
				return null;
			}
			if (type == typeof(Transform))
			{
				return go.transform;
			}

			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				Type[] needed = new Type[] { req.m_Type0, req.m_Type1, req.m_Type2 };
				foreach (Type t in needed)
				{
					if (t != null && go.GetComponent(t) == null && !t.IsAbstract && !t.ContainsGenericParameters)
					{
						AddComponent(go, t);
					}
				}
			}

			Component c;
			try
			{
				c = (Component)Activator.CreateInstance(type, true);
			}
			catch (TargetInvocationException e)
			{
				EngineLoop.ReportException(e.InnerException ?? e);
				return null;
			}
			catch (MissingMethodException e)
			{
				EngineLoop.ReportException(e);
				return null;
			}
			Serialization.ApplyDefaults(c);
			c.m_gameObject = go;
			go.m_components.Add(c);

			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (s_iDeferDepth > 0)
				{
					s_deferredAwake.Add(mb);
				}
				else
				{
					TryAwake(mb);
				}
			}
			return c;
		}

		/// <summary>
		/// Objects made inside build() get Awake/OnEnable only once build() is over, as a scene load does.
		/// </summary>
		internal static void BuildDeferred(Action build)
		{
			s_iDeferDepth++;
			try
			{
				build();
			}
			finally
			{
				s_iDeferDepth--;
			}
			if (s_iDeferDepth == 0)
			{
				MonoBehaviour[] list = s_deferredAwake.ToArray();
				s_deferredAwake.Clear();
				foreach (MonoBehaviour mb in list)
				{
					TryAwake(mb);
				}
			}
		}

		private static void TryAwake(MonoBehaviour mb)
		{
			if (mb.m_bAwoken || mb.m_bDestroyed || mb.m_gameObject == null || !mb.m_gameObject.activeInHierarchy)
			{
				return;
			}
			if (s_iDeferDepth > 0 && s_deferredAwake.Contains(mb))
			{
				return;
			}
			mb.m_bAwoken = true;
			ScriptMessages.Send(mb, "Awake");
			RefreshEnabledState(mb);
		}

		/// <summary>
		/// Sends OnEnable or OnDisable when a script's "awake, enabled and active" state changes.
		/// </summary>
		internal static void RefreshEnabledState(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (ReferenceEquals(mb, null))
			{
				return;
			}
			bool want = mb.m_bAwoken && !mb.m_bDestroyed && mb.enabled && mb.m_gameObject != null && mb.m_gameObject.activeInHierarchy;
			if (want == mb.m_bEnabledState)
			{
				return;
			}
			mb.m_bEnabledState = want;
			ScriptMessages.Send(mb, want ? "OnEnable" : "OnDisable");
		}

		internal static void OnActiveChanged(GameObject go)
		{
			bool active = go.activeInHierarchy;
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (ReferenceEquals(mb, null) || mb.m_bDestroyed)
				{
					continue;
				}
				if (active)
				{
					if (!mb.m_bAwoken)
					{
						TryAwake(mb);
					}
					else
					{
						RefreshEnabledState(mb);
					}
				}
				else
				{
					RefreshEnabledState(mb);
					CoroutineScheduler.StopAll(mb);
				}
			}
			foreach (Transform child in go.transform.ChildList.ToArray())
			{
				if (child.gameObject.m_bActiveSelf)
				{
					OnActiveChanged(child.gameObject);
				}
			}
		}

		/// <summary>
		/// The live scripts, in creation order, on active objects.
		/// </summary>
		private static List<MonoBehaviour> ActiveScripts()
		{
			List<MonoBehaviour> ret = new List<MonoBehaviour>();
			foreach (GameObject go in s_gameObjects.ToArray())
			{
				if (go.m_bDestroyed || !go.activeInHierarchy)
				{
					continue;
				}
				foreach (Component c in go.m_components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (!ReferenceEquals(mb, null) && !mb.m_bDestroyed && mb.m_bAwoken)
					{
						ret.Add(mb);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Sends a message (with an optional argument) to every live script on an active object.
		/// </summary>
		internal static void SendToAll(string message, object value, bool withValue)
		{
			foreach (MonoBehaviour mb in ActiveScripts())
			{
				if (mb.m_bDestroyed)
				{
					continue;
				}
				if (withValue)
				{
					ScriptMessages.SendWithValue(mb, message, value);
				}
				else
				{
					ScriptMessages.Send(mb, message);
				}
			}
		}

		#endregion

		#region Destruction

		internal static void ScheduleDestroy(Object obj, float t)
		{
			PendingDestroy p = new PendingDestroy();
			p.obj = obj;
			p.time = Time.time + Math.Max(0.0f, t);
			s_destroyQueue.Add(p);
		}

		private static void ProcessDestroyQueue()
		{
			foreach (PendingDestroy p in s_destroyQueue.ToArray())
			{
				if (p.time <= Time.time)
				{
					s_destroyQueue.Remove(p);
					DestroyNow(p.obj);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.m_bDestroyed)
			{
				return;
			}
			if (obj is GameObject)
			{
				DestroyGameObject((GameObject)obj);
			}
			else if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not allowed; destroy the game object instead.");
			}
			else if (obj is Component)
			{
				DestroyComponent((Component)obj, true);
			}
			else
			{
				if (obj is ScriptableObject)
				{
					ScriptableObject so = (ScriptableObject)obj;
					if (so.m_bEnabledState)
					{
						so.m_bEnabledState = false;
						ScriptMessages.Send(so, "OnDisable");
					}
					ScriptMessages.Send(so, "OnDestroy");
				}
				obj.m_bDestroyed = true;
			}
		}

		private static void DestroyGameObject(GameObject go)
		{
			if (go.m_bDestroyed)
			{
				return;
			}
			foreach (Transform child in go.transform.ChildList.ToArray())
			{
				DestroyGameObject(child.gameObject);
			}
			foreach (Component c in go.m_components.ToArray())
			{
				if (!(c is Transform))
				{
					DestroyComponent(c, false);
				}
			}
			Transform parent = go.transform.parent;
			if (parent != null)
			{
				parent.RemoveChildOnDestroy(go.transform);
			}
			go.transform.m_bDestroyed = true;
			go.m_bDestroyed = true;
			s_gameObjects.Remove(go);
		}

		private static void DestroyComponent(Component c, bool removeFromObject)
		{
			if (c.m_bDestroyed)
			{
				return;
			}
			MonoBehaviour mb = c as MonoBehaviour;
			if (!ReferenceEquals(mb, null))
			{
				if (mb.m_bEnabledState)
				{
					mb.m_bEnabledState = false;
					ScriptMessages.Send(mb, "OnDisable");
				}
				if (mb.m_bAwoken)
				{
					ScriptMessages.Send(mb, "OnDestroy");
				}
				CoroutineScheduler.StopAll(mb);
			}
			c.m_bDestroyed = true;
			if (removeFromObject && c.m_gameObject != null)
			{
				c.m_gameObject.m_components.Remove(c);
			}
		}

		/// <summary>
		/// Destroys every object (each script gets OnDisable and OnDestroy), also those that the teardown
		/// itself makes (an OnDestroy that reaches a singleton's Instance), so none is left half alive.
		/// </summary>
		internal static void DestroyAll()
		{
			for (int pass = 0; pass < 16 && s_gameObjects.Count > 0; pass++)
			{
				foreach (GameObject go in s_gameObjects.ToArray())
				{
					if (!go.m_bDestroyed && go.transform.parent == null)
					{
						DestroyGameObject(go);
					}
				}
			}
			foreach (GameObject go in s_gameObjects.ToArray())
			{
				// Still made after many passes: gone without messages.
				go.transform.m_bDestroyed = true;
				go.m_bDestroyed = true;
				foreach (Component c in go.m_components)
				{
					c.m_bDestroyed = true;
				}
			}
			s_gameObjects.Clear();
			s_destroyQueue.Clear();
		}

		#endregion

		#region Frame

		internal static void RequestLoadLevel(string name)
		{
			s_sPendingLevel = name;
		}

		internal static bool LevelLoadPending
		{
			get { return s_sPendingLevel != null; }
		}

		internal static void RequestQuit()
		{
			s_bQuitPending = true;
		}

		/// <summary>
		/// Destroys the objects not kept with DontDestroyOnLoad, then builds the named scene through the loader.
		/// </summary>
		internal static void LoadLevelNow(string name)
		{
			s_sPendingLevel = null;
			foreach (GameObject go in s_gameObjects.ToArray())
			{
				if (!go.m_bDestroyed && go.transform.parent == null && !go.m_bDontDestroyOnLoad)
				{
					DestroyGameObject(go);
				}
			}
			s_destroyQueue.RemoveAll(delegate(PendingDestroy p) { return p.obj.m_bDestroyed; });

			int index = EngineLoop.SceneIndexOf(name);
			Application.s_sLoadedLevelName = name;
			Time.OnLevelLoaded();

			bool found = false;
			BuildDeferred(delegate
			{
				if (EngineLoop.SceneLoader != null)
				{
					found = EngineLoop.SceneLoader(name);
				}
			});
			if (!found)
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
			}
			SendToAll("OnLevelWasLoaded", index, true);
		}

		internal static void RunFrame(float deltaTime)
		{
			Time.BeginFrame(deltaTime);
			Input.BeginFrame();

			// Start, before a script's first Update (scripts made by a Start get theirs too).
			for (int pass = 0; pass < 16; pass++)
			{
				bool any = false;
				foreach (MonoBehaviour mb in ActiveScripts())
				{
					if (!mb.m_bStarted && mb.isActiveAndEnabled)
					{
						mb.m_bStarted = true;
						any = true;
						IEnumerator routine = ScriptMessages.Send(mb, "Start") as IEnumerator;
						if (routine != null && !mb.m_bDestroyed)
						{
							mb.StartCoroutine(routine);
						}
					}
				}
				if (!any)
				{
					break;
				}
			}

			// This frame sends no FixedUpdate, unlike Unity, which runs its fixed-step FixedUpdate
			// calls before Update.
			RunPhase("Update");
			CoroutineScheduler.Tick(false);
			RunPhase("LateUpdate");
			GUI.BeginFrame();
			// OnGUI is sent once a frame here; Unity sends it several times a frame, once for each
			// GUI event such as layout and repaint.
			RunPhase("OnGUI");
			CoroutineScheduler.Tick(true);
			ProcessDestroyQueue();

			if (s_sPendingLevel != null)
			{
				LoadLevelNow(s_sPendingLevel);
			}
			if (s_bQuitPending)
			{
				s_bQuitPending = false;
				QuitNow();
			}
		}

		private static void RunPhase(string message)
		{
			foreach (MonoBehaviour mb in ActiveScripts())
			{
				if (mb.m_bStarted && mb.isActiveAndEnabled)
				{
					ScriptMessages.Send(mb, message);
				}
			}
		}

		/// <summary>
		/// OnApplicationQuit to every script, then every object is destroyed.
		/// </summary>
		internal static void QuitNow()
		{
			SendToAll("OnApplicationQuit", null, false);
			DestroyAll();
			EngineLoop.MarkQuit();
		}

		internal static void Reset()
		{
			s_iDeferDepth = 0;
			s_deferredAwake.Clear();
			s_sPendingLevel = null;
			s_bQuitPending = false;
			DestroyAll();
			CoroutineScheduler.Clear();
		}

		#endregion
	}
}
