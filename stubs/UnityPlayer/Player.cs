// The start (stubs/UnityPlayer): the engine's part of running the game, and no more. Scenes are not
// written as Unity files: the scene table names, per scene, the one object and the components it carries,
// as type names resolved by reflection on the Games assembly, so this compiles whatever Games holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace UnityPlayer
{
	/// <summary>
	/// Boots the game in the engine stand-in: the boot scene, the scene table, the embedded-slot mode, frames
	/// and input. Used by Program (the command line) and by the tests.
	/// </summary>
	public partial class Player
	{
		/// <summary>
		/// One scene: the name of its single object and the components that object carries, in order.
		/// </summary>
		public class SceneSpec
		{
			public string ObjectName;
			public List<string> ComponentTypes = new List<string>();

			public SceneSpec(string objectName, params string[] componentTypes)
			{
				ObjectName = objectName;
				ComponentTypes.AddRange(componentTypes);
			}
		}

		public const string BOOT_SCENE = "Setup";
		public const string CAMERA_OBJECT = "Actual Main Camera";

		private static readonly string[] SETUP_VARIANTS = { "Setup", "SetupQA", "SetupTesting", "SetupAndroid", "SetupAndroidQA", "SetupAndroidTesting" };

		private static Assembly s_games;

		private readonly Dictionary<string, SceneSpec> m_scenes = new Dictionary<string, SceneSpec>();
		private string m_sSetupVariant = "Setup";

		public Player()
		{
			m_scenes["LogIn"] = new SceneSpec("LogIn", "LogInController");
			m_scenes["MobileLobby"] = new SceneSpec("ParentObject", "MobileLobby", "LobbyGameController");
			m_scenes["LostConnection"] = new SceneSpec("LostConnection", "LostConnectionController");
			AddSlotScenes();
		}

		#region Scene table

		/// <summary>
		/// Scene name to its object and components: the client scenes and every slot scene (SceneTable.cs: the
		/// game class first, then its controller). A scene not in the table does not load.
		/// </summary>
		public Dictionary<string, SceneSpec> Scenes
		{
			get { return m_scenes; }
		}

		public void AddScene(string sceneName, string objectName, params string[] componentTypes)
		{
			m_scenes[sceneName] = new SceneSpec(objectName, componentTypes);
		}

		/// <summary>
		/// The Setup variant the boot scene carries (Setup by default).
		/// </summary>
		public string SetupVariant
		{
			get { return m_sSetupVariant; }
			set
			{
				if (Array.IndexOf(SETUP_VARIANTS, value) < 0)
				{
					throw new ArgumentException("Unknown Setup variant '" + value + "'; one of " + string.Join(", ", SETUP_VARIANTS));
				}
				m_sSetupVariant = value;
			}
		}

		/// <summary>
		/// The UnityEngine.Random seed set when the world is reset (default 0), so a run repeats.
		/// </summary>
		public int RandomSeed { get; set; }

		public static string[] SetupVariants
		{
			get { return (string[])SETUP_VARIANTS.Clone(); }
		}

		/// <summary>
		/// The game's scripts (Games.dll).
		/// </summary>
		public static Assembly GamesAssembly
		{
			get
			{
				if (s_games == null)
				{
					s_games = Assembly.Load("Games");
				}
				return s_games;
			}
		}

		/// <summary>
		/// A Games type by full name, else by plain name (the first in name order when several share it); null if none.
		/// </summary>
		public static Type FindGameType(string name)
		{
			Type t = GamesAssembly.GetType(name, false);
			if (t != null)
			{
				return t;
			}
			Type found = null;
			foreach (Type c in LoadableTypes(GamesAssembly))
			{
				if (c.Name == name && (found == null || string.CompareOrdinal(c.FullName, found.FullName) < 0))
				{
					found = c;
				}
			}
			return found;
		}

		private static Type[] LoadableTypes(Assembly asm)
		{
			try
			{
				return asm.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				List<Type> ok = new List<Type>();
				foreach (Type t in e.Types)
				{
					if (t != null)
					{
						ok.Add(t);
					}
				}
				return ok.ToArray();
			}
		}

		/// <summary>
		/// Scene names in build order: the boot scene, the client scenes, then the slot scenes of the table.
		/// </summary>
		public List<string> SceneNames()
		{
			List<string> names = new List<string>();
			names.Add(BOOT_SCENE);
			foreach (string s in new string[] { "LogIn", "MobileLobby", "LostConnection" })
			{
				names.Add(s);
			}
			List<string> rest = new List<string>();
			foreach (string s in m_scenes.Keys)
			{
				if (!names.Contains(s))
				{
					rest.Add(s);
				}
			}
			rest.Sort(StringComparer.Ordinal);
			names.AddRange(rest);
			return names;
		}

		#endregion

		#region Building scenes

		/// <summary>
		/// Points the engine at this player's scenes and resets the world.
		/// </summary>
		public void Install()
		{
			EngineLoop.Reset();
			EngineLoop.SeedRandom(RandomSeed);
			EngineLoop.SceneNames.Clear();
			foreach (string s in SceneNames())
			{
				EngineLoop.SceneNames.Add(s);
			}
			EngineLoop.SceneLoader = BuildScene;
			EngineLoop.Platform = m_sSetupVariant.StartsWith("SetupAndroid") ? RuntimePlatform.Android : RuntimePlatform.IPhonePlayer;
		}

		/// <summary>
		/// The scene loader: builds the named scene's objects; false for an unknown scene.
		/// </summary>
		public bool BuildScene(string sceneName)
		{
			Console.WriteLine("[player] scene " + sceneName);
			if (sceneName == BOOT_SCENE)
			{
				BuildBootScene();
				return true;
			}
			SceneSpec spec;
			if (!m_scenes.TryGetValue(sceneName, out spec))
			{
				return false;
			}
			BuildObject(spec.ObjectName, spec.ComponentTypes);
			return true;
		}

		/// <summary>
		/// "Actual Main Camera" with a Camera and the GameRenderer, and one object with the Setup variant.
		/// The camera outlives the boot scene (only Setup registers its GameRenderer with DrawUtils, and
		/// every later scene draws through it).
		/// </summary>
		private void BuildBootScene()
		{
			GameObject camera = new GameObject(CAMERA_OBJECT);
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			AddByName(camera, "GameRenderer");
			UnityEngine.Object.DontDestroyOnLoad(camera);
			BuildObject(m_sSetupVariant, new List<string> { m_sSetupVariant });
		}

		public static GameObject BuildObject(string objectName, IList<string> componentTypes)
		{
			GameObject go = new GameObject(objectName);
			foreach (string typeName in componentTypes)
			{
				AddByName(go, typeName);
			}
			return go;
		}

		private static Component AddByName(GameObject go, string typeName)
		{
			Type t = FindGameType(typeName);
			if (t == null)
			{
				Debug.LogError("[player] no type '" + typeName + "' in the Games assembly; '" + go.name + "' goes without it");
				return null;
			}
			return go.AddComponent(t);
		}

		#endregion

		#region Starting

		/// <summary>
		/// Sets the client's own server setting (StaticConfig.sServerOverride) to the given base address.
		/// </summary>
		public static void PointClientAt(string baseUrl)
		{
			Type config = FindGameType("StaticConfig");
			FieldInfo f = config != null ? config.GetField("sServerOverride", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static) : null;
			PropertyInfo p = f == null && config != null ? config.GetProperty("sServerOverride", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static) : null;
			if (f != null)
			{
				f.SetValue(null, baseUrl);
			}
			else if (p != null)
			{
				p.SetValue(null, baseUrl, null);
			}
			else
			{
				Debug.LogError("[player] StaticConfig.sServerOverride not found: the client is not pointed at " + baseUrl);
			}
		}

		/// <summary>
		/// Installs the scenes and loads the boot scene; Start comes with the first frame.
		/// </summary>
		public void Boot()
		{
			Install();
			EngineLoop.LoadScene(BOOT_SCENE);
		}

		/// <summary>
		/// The embedded-slot mode: one object with the slot game and its SGSlotGameController, and a host
		/// handed in as its SlotInterface. Returns the controller.
		/// </summary>
		public MonoBehaviour BootSlot(string controllerName, SlotHost host)
		{
			Install();
			Type controllerType = FindGameType(controllerName);
			if (controllerType == null)
			{
				throw new ArgumentException("No slot controller '" + controllerName + "' in the Games assembly");
			}
			Type gameType = SlotGameTypeOf(controllerType);
			if (gameType == null)
			{
				throw new ArgumentException("'" + controllerName + "' is not an SGSlotGameController<T>");
			}
			MonoBehaviour controller = null;
			EngineLoop.Build(delegate
			{
				GameObject go = new GameObject(controllerName);
				go.AddComponent(gameType);
				controller = (MonoBehaviour)go.AddComponent(controllerType);
			});
			host.Attach(controller);
			return controller;
		}

		/// <summary>
		/// T of the controller's SGSlotGameController&lt;T&gt; base.
		/// </summary>
		public static Type SlotGameTypeOf(Type controllerType)
		{
			for (Type t = controllerType; t != null; t = t.BaseType)
			{
				if (t.IsGenericType && t.GetGenericTypeDefinition().Name.StartsWith("SGSlotGameController"))
				{
					return t.GetGenericArguments()[0];
				}
			}
			return null;
		}

		/// <summary>
		/// The embeddable slot controllers in Games (SDSlot* / HDSlot*, on SGSlotGameController&lt;T&gt;).
		/// </summary>
		public static List<string> SlotControllerNames()
		{
			List<string> ret = new List<string>();
			foreach (Type t in LoadableTypes(GamesAssembly))
			{
				if (!t.IsAbstract && SlotGameTypeOf(t) != null)
				{
					ret.Add(t.Name);
				}
			}
			ret.Sort(StringComparer.Ordinal);
			return ret;
		}

		#endregion

		#region Running

		/// <summary>
		/// Runs frames of dt until the game time has advanced by seconds, the condition holds, or the game quits.
		/// </summary>
		public static void Run(float seconds, float dt, Func<bool> stop)
		{
			float end = Time.time + seconds;
			while (Time.time < end && !EngineLoop.QuitRequested)
			{
				if (stop != null && stop())
				{
					break;
				}
				EngineLoop.RunFrame(dt);
			}
		}

		/// <summary>
		/// An input script from a file, or from the text itself when no such file exists.
		/// </summary>
		public static InputScript LoadInput(string fileOrText)
		{
			if (File.Exists(fileOrText))
			{
				return InputScript.Load(fileOrText);
			}
			return InputScript.Parse(fileOrText);
		}

		#endregion
	}
}
