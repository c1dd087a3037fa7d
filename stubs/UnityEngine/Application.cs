// Part of the engine stand-in (stubs/UnityEngine): application values and level loading.
// The values the player or tests choose are set through EngineLoop.
using System;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Level loading goes through EngineLoop.SceneLoader at the end of the frame; paths, platform and
	/// reachability are the ones set on EngineLoop.
	/// </summary>
	public sealed class Application
	{
		internal static string s_sLoadedLevelName = string.Empty;
		internal static string s_sPersistentDataPath = Path.Combine(Path.GetTempPath(), "unity-standin", "persistent");
		internal static string s_sDataPath = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
		internal static NetworkReachability s_eInternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		internal static RuntimePlatform s_ePlatform = RuntimePlatform.IPhonePlayer;

		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		/// <summary>
		/// Every Debug.Log line, with its type.
		/// </summary>
		public static event LogCallback logMessageReceived;

		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			LogCallback a = logMessageReceived;
			if (a != null)
			{
				a(condition, stackTrace, type);
			}
		}

		#region Levels

		/// <summary>
		/// Loads the level at the end of this frame: every object not kept with DontDestroyOnLoad is destroyed,
		/// then the scene is built through EngineLoop.SceneLoader.
		/// </summary>
		public static void LoadLevel(string name)
		{
			EngineWorld.RequestLoadLevel(name);
		}

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= EngineLoop.SceneNames.Count)
			{
				Debug.LogError("Level '" + index + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			EngineWorld.RequestLoadLevel(EngineLoop.SceneNames[index]);
		}

		public static string loadedLevelName
		{
			get { return s_sLoadedLevelName; }
		}

		#endregion

		#region Values

		public static string persistentDataPath
		{
			get
			{
				Directory.CreateDirectory(s_sPersistentDataPath);
				return s_sPersistentDataPath;
			}
		}

		/// <summary>
		/// The folder that holds the Resources folder.
		/// </summary>
		public static string dataPath
		{
			get { return s_sDataPath; }
		}

		public static NetworkReachability internetReachability
		{
			get { return s_eInternetReachability; }
		}

		public static RuntimePlatform platform
		{
			get { return s_ePlatform; }
		}

		public static bool isEditor
		{
			get { return false; }
		}

		public static string unityVersion
		{
			get { return "4.6.9f1"; }
		}

		public static string version
		{
			get { return "1.0"; }
		}

		#endregion

		/// <summary>
		/// Quits at the end of this frame: OnApplicationQuit to every script, then every object is destroyed.
		/// </summary>
		public static void Quit()
		{
			EngineWorld.RequestQuit();
		}
	}
}
