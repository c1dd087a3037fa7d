// Part of the engine stand-in (stubs/UnityEngine): the hook through which the player (stubs/UnityPlayer)
// and the tests drive the engine. Not a Unity API.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace UnityEngine
{
	/// <summary>
	/// Drives the stand-in engine: reset the world, set the scene loader, run frames with a given delta,
	/// feed an input script, and set the device values the game reads (data paths, reachability, screen).
	/// </summary>
	public static class EngineLoop
	{
		private static readonly List<Exception> s_exceptions = new List<Exception>();
		private static readonly List<string> s_sceneNames = new List<string>();
		private static bool s_bQuit;

		#region Settings

		/// <summary>
		/// Builds a scene's objects from its name; returns false when there is no such scene.
		/// Objects made inside it get Awake/OnEnable once it returns, as in a scene load.
		/// </summary>
		public static Func<string, bool> SceneLoader { get; set; }

		/// <summary>
		/// Scene names in build order, for Application.LoadLevel(int) and OnLevelWasLoaded(index).
		/// </summary>
		public static IList<string> SceneNames
		{
			get { return s_sceneNames; }
		}

		/// <summary>
		/// Sleep each frame so frames take at least their delta of wall time (for runs against a server).
		/// </summary>
		public static bool RealTimePacing { get; set; }

		/// <summary>
		/// Rethrow exceptions from script messages and coroutines instead of only logging them.
		/// </summary>
		public static bool RethrowExceptions { get; set; }

		/// <summary>
		/// Exceptions logged from script messages and coroutines since the last Reset.
		/// </summary>
		public static IList<Exception> Exceptions
		{
			get
			{
				lock (s_exceptions)
				{
					return s_exceptions.ToArray();
				}
			}
		}

		/// <summary>
		/// Application.persistentDataPath. The folder is made when set.
		/// </summary>
		public static string PersistentDataPath
		{
			get { return Application.s_sPersistentDataPath; }
			set
			{
				Application.s_sPersistentDataPath = value;
				Directory.CreateDirectory(value);
			}
		}

		/// <summary>
		/// Application.dataPath: the folder that holds the "Resources" folder (default: the program's folder).
		/// </summary>
		public static string DataPath
		{
			get { return Application.s_sDataPath; }
			set { Application.s_sDataPath = value; }
		}

		/// <summary>
		/// The folder Resources.Load reads from (default: DataPath/Resources).
		/// </summary>
		public static string ResourcesPath
		{
			get { return Resources.s_sRoot ?? Path.Combine(DataPath, "Resources"); }
			set { Resources.s_sRoot = value; }
		}

		/// <summary>
		/// The file PlayerPrefs are kept in. Setting it reloads PlayerPrefs from that file.
		/// </summary>
		public static string PlayerPrefsPath
		{
			get { return PlayerPrefs.FilePath; }
			set { PlayerPrefs.FilePath = value; }
		}

		public static NetworkReachability InternetReachability
		{
			get { return Application.s_eInternetReachability; }
			set { Application.s_eInternetReachability = value; }
		}

		public static RuntimePlatform Platform
		{
			get { return Application.s_ePlatform; }
			set { Application.s_ePlatform = value; }
		}

		/// <summary>
		/// Screen size in pixels and dots per inch.
		/// </summary>
		public static void SetScreen(int width, int height, float dpi)
		{
			Screen.s_iWidth = width;
			Screen.s_iHeight = height;
			Screen.s_fDpi = dpi;
		}

		/// <summary>
		/// Sets Random's seed (the world starts from seed 0 after Reset, so runs repeat).
		/// </summary>
		public static void SeedRandom(int seed)
		{
			Random.InitState(seed);
		}

		/// <summary>
		/// Game log lines also go to the console (default true). Application.logMessageReceived always fires.
		/// </summary>
		public static bool LogToConsole { get; set; }

		#endregion

		#region Running

		static EngineLoop()
		{
			LogToConsole = true;
		}

		/// <summary>
		/// Destroys every object (with OnDisable/OnDestroy), stops coroutines, and zeroes time, input,
		/// the scene name, the exception list and the random seed. Paths, screen and loader stay.
		/// </summary>
		public static void Reset()
		{
			EngineWorld.Reset();
			Time.Reset();
			Input.Reset();
			GUI.Reset();
			Random.InitState(0);
			Application.s_sLoadedLevelName = string.Empty;
			s_bQuit = false;
			lock (s_exceptions)
			{
				s_exceptions.Clear();
			}
		}

		/// <summary>
		/// Loads a scene at once: destroys what is not kept with DontDestroyOnLoad, builds the scene through
		/// SceneLoader, then its scripts get Awake and OnEnable. Start comes with the next frame.
		/// </summary>
		public static void LoadScene(string name)
		{
			EngineWorld.LoadLevelNow(name);
		}

		/// <summary>
		/// Makes objects outside any scene load: objects and components made in build() get Awake and
		/// OnEnable once build() is over, so they can find each other in Awake.
		/// </summary>
		public static void Build(Action build)
		{
			EngineWorld.BuildDeferred(build);
		}

		/// <summary>
		/// Runs one frame: time advances by deltaTime, due input is applied, then Start, Update,
		/// coroutines, LateUpdate, OnGUI, end-of-frame coroutines, destruction and any requested level load.
		/// </summary>
		public static void RunFrame(float deltaTime)
		{
			if (s_bQuit)
			{
				return;
			}
			Stopwatch watch = RealTimePacing ? Stopwatch.StartNew() : null;
			EngineWorld.RunFrame(deltaTime);
			if (watch != null)
			{
				int left = (int)(deltaTime * 1000.0f - watch.ElapsedMilliseconds);
				if (left > 0)
				{
					Thread.Sleep(left);
				}
			}
		}

		public static void RunFrames(int count, float deltaTime)
		{
			for (int i = 0; i < count && !s_bQuit; i++)
			{
				RunFrame(deltaTime);
			}
		}

		/// <summary>
		/// Runs frames until the condition holds (checked before each frame) or maxFrames have run.
		/// Returns whether the condition held.
		/// </summary>
		public static bool RunUntil(Func<bool> condition, int maxFrames, float deltaTime)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition())
				{
					return true;
				}
				if (s_bQuit)
				{
					return false;
				}
				RunFrame(deltaTime);
			}
			return condition();
		}

		/// <summary>
		/// Runs frames until the condition holds or the game time has advanced by the given seconds.
		/// </summary>
		public static bool RunFor(float seconds, float deltaTime, Func<bool> condition)
		{
			float end = Time.time + seconds;
			while (Time.time < end && !s_bQuit)
			{
				if (condition != null && condition())
				{
					return true;
				}
				RunFrame(deltaTime);
			}
			return condition != null && condition();
		}

		/// <summary>
		/// The input for the next frames (null: no input).
		/// </summary>
		public static void SetInputScript(InputScript script)
		{
			Input.Script = script;
		}

		public static InputScript InputScript
		{
			get { return Input.Script; }
		}

		/// <summary>
		/// OnApplicationFocus(focus) to every script.
		/// </summary>
		public static void SendApplicationFocus(bool focus)
		{
			EngineWorld.SendToAll("OnApplicationFocus", focus, true);
		}

		/// <summary>
		/// OnApplicationPause(pause) to every script.
		/// </summary>
		public static void SendApplicationPause(bool pause)
		{
			EngineWorld.SendToAll("OnApplicationPause", pause, true);
		}

		/// <summary>
		/// Quits now: OnApplicationQuit to every script, then every object is destroyed. No frames run after.
		/// </summary>
		public static void Quit()
		{
			if (!s_bQuit)
			{
				EngineWorld.QuitNow();
			}
		}

		/// <summary>
		/// True once Application.Quit has been called (at the end of that frame) or Quit() was.
		/// </summary>
		public static bool QuitRequested
		{
			get { return s_bQuit; }
		}

		public static string LoadedSceneName
		{
			get { return Application.s_sLoadedLevelName; }
		}

		public static bool SceneLoadPending
		{
			get { return EngineWorld.LevelLoadPending; }
		}

		public static GameObject[] AllGameObjects()
		{
			return EngineWorld.AllGameObjects();
		}

		public static int RunningCoroutines
		{
			get { return CoroutineScheduler.RunningCount; }
		}

		#endregion

		#region Used by the engine

		internal static void MarkQuit()
		{
			s_bQuit = true;
		}

		internal static int SceneIndexOf(string name)
		{
			for (int i = 0; i < s_sceneNames.Count; i++)
			{
				if (string.Equals(s_sceneNames[i], name, StringComparison.Ordinal))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Logs an exception from game code like Unity does and goes on (or rethrows if asked).
		/// </summary>
		internal static void ReportException(Exception e)
		{
			lock (s_exceptions)
			{
				s_exceptions.Add(e);
			}
			Debug.LogException(e);
			if (RethrowExceptions)
			{
				throw new Exception("Exception in game code: " + e.Message, e);
			}
		}

		#endregion
	}
}
