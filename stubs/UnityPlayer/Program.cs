// The start (stubs/UnityPlayer): the command line. Starts the server stand-in, points the client at it,
// boots the chosen Setup variant (or one embedded slot with --sg) and runs the player loop, printing the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace UnityPlayer
{
	public static class Program
	{
		private const string USAGE =
@"usage: dotnet run --project stubs/UnityPlayer -- [Setup|SetupQA|SetupTesting|SetupAndroid|SetupAndroidQA|SetupAndroidTesting] [options]
       dotnet run --project stubs/UnityPlayer -- --sg SDSlotXxxGameController [options]
       dotnet run --project stubs/UnityPlayer -- --pack-bundle <folder> <out.bytes> [version]
       dotnet run --project stubs/UnityPlayer -- --list
options:
  --seconds S         game seconds to run (default 30)
  --frames N          run N frames instead
  --dt S              frame time (default 0.0333)
  --fast              do not pace frames to the wall clock (default: a frame lasts at least dt); only with --sg or
                      --no-server: the server stand-in answers in wall-clock time
  --input FILE|TEXT   input script: 'f30 tap 512,384', 't2.5 key Space', ... (lines or ';')
  --until-scene NAME  stop once that scene has loaded
  --offline           Application.internetReachability = NotReachable
  --screen WxH[@DPI]  screen size (default 1024x768@132)
  --persistent DIR    Application.persistentDataPath
  --prefs FILE        PlayerPrefs file
  --fresh             delete the persistent data and PlayerPrefs first
  --seed N            UnityEngine.Random seed (default 0)
  --no-server         do not start the server stand-in
  --ab NAME=GROUP     A/B test group of the server's new players (repeatable; e.g. TestingSystem=1)
  --player F=VALUE    a field of the server's new players (repeatable; e.g. CheatsEnabled=true)";

		public static int Main(string[] args)
		{
			string variant = "Setup";
			string sg = null;
			float seconds = 30.0f;
			int frames = -1;
			float dt = 1.0f / 30.0f;
			bool pace = true;
			string input = null;
			string untilScene = null;
			bool fresh = false;
			bool server = true;
			int seed = 0;
			List<KeyValuePair<string, string>> abTests = new List<KeyValuePair<string, string>>();
			List<KeyValuePair<string, string>> playerFields = new List<KeyValuePair<string, string>>();

			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					string a = args[i];
					switch (a)
					{
						case "--sg": sg = args[++i]; break;
						case "--seconds": seconds = float.Parse(args[++i], CultureInfo.InvariantCulture); break;
						case "--frames": frames = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
						case "--dt": dt = float.Parse(args[++i], CultureInfo.InvariantCulture); break;
						case "--fast": pace = false; break;
						case "--input": input = args[++i]; break;
						case "--until-scene": untilScene = args[++i]; break;
						case "--offline": EngineLoop.InternetReachability = NetworkReachability.NotReachable; break;
						case "--screen": SetScreen(args[++i]); break;
						case "--persistent": EngineLoop.PersistentDataPath = Path.GetFullPath(args[++i]); break;
						case "--prefs": EngineLoop.PlayerPrefsPath = Path.GetFullPath(args[++i]); break;
						case "--fresh": fresh = true; break;
						case "--seed": seed = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
						case "--no-server": server = false; break;
						case "--ab": abTests.Add(NameValue(args[++i])); break;
						case "--player": playerFields.Add(NameValue(args[++i])); break;
						case "--list": return List();
						case "--pack-bundle":
							BundlePacker.Pack(args[i + 1], args[i + 2], args.Length > i + 3 ? int.Parse(args[i + 3], CultureInfo.InvariantCulture) : 0);
							Console.WriteLine("packed " + args[i + 1] + " -> " + args[i + 2]);
							return 0;
						case "-h":
						case "--help":
							Console.WriteLine(USAGE);
							return 0;
						default:
							if (a.StartsWith("-"))
							{
								throw new ArgumentException("unknown option " + a);
							}
							variant = a;
							break;
					}
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				Console.Error.WriteLine(USAGE);
				return 2;
			}

			if (fresh)
			{
				if (Directory.Exists(EngineLoop.PersistentDataPath))
				{
					Directory.Delete(EngineLoop.PersistentDataPath, true);
				}
				Directory.CreateDirectory(EngineLoop.PersistentDataPath);
				if (File.Exists(EngineLoop.PlayerPrefsPath))
				{
					File.Delete(EngineLoop.PlayerPrefsPath);
				}
			}

			EngineLoop.RealTimePacing = pace || (server && sg == null);
			Player player = new Player();
			player.RandomSeed = seed;
			GameServer.Server gameServer = null;
			try
			{
				if (sg != null)
				{
					player.BootSlot(sg, new SlotHost());
				}
				else
				{
					player.SetupVariant = variant;
					if (server)
					{
						gameServer = GameServer.Server.Start();
						Console.WriteLine("[player] server stand-in at " + gameServer.BaseUrl);
						if (abTests.Count > 0 || playerFields.Count > 0)
						{
							gameServer.Api.NewPlayerSetup = delegate(GameServer.PlayerState p)
							{
								foreach (KeyValuePair<string, string> ab in abTests)
								{
									p.AbTests[ab.Key] = ab.Value;
								}
								foreach (KeyValuePair<string, string> f in playerFields)
								{
									if (!p.Set(f.Key, f.Value))
									{
										Console.WriteLine("[player] the server's player has no field " + f.Key + " taking '" + f.Value + "'");
									}
								}
							};
						}
						Player.PointClientAt(gameServer.BaseUrl);
					}
					player.Boot();
				}
				if (input != null)
				{
					EngineLoop.SetInputScript(Player.LoadInput(input));
				}

				Func<bool> stop = null;
				if (untilScene != null)
				{
					stop = delegate { return EngineLoop.LoadedSceneName == untilScene && !EngineLoop.SceneLoadPending; };
				}
				if (frames >= 0)
				{
					for (int f = 0; f < frames && !EngineLoop.QuitRequested && (stop == null || !stop()); f++)
					{
						EngineLoop.RunFrame(dt);
					}
				}
				else
				{
					Player.Run(seconds, dt, stop);
				}
			}
			finally
			{
				string scene = EngineLoop.LoadedSceneName;
				int frameCount = Time.frameCount;
				float time = Time.time;
				EngineLoop.Quit();
				if (gameServer != null)
				{
					gameServer.Stop();
				}
				Console.WriteLine("[player] ran " + frameCount + " frames, " + time.ToString("F1", CultureInfo.InvariantCulture) + " s of game time; scene "
					+ scene + "; " + EngineLoop.Exceptions.Count + " exception(s) logged");
			}
			return 0;
		}

		private static KeyValuePair<string, string> NameValue(string spec)
		{
			int eq = spec.IndexOf('=');
			if (eq <= 0)
			{
				throw new ArgumentException("expected NAME=VALUE, not '" + spec + "'");
			}
			return new KeyValuePair<string, string>(spec.Substring(0, eq), spec.Substring(eq + 1));
		}

		private static void SetScreen(string spec)
		{
			string size = spec;
			float dpi = Screen.dpi;
			int at = spec.IndexOf('@');
			if (at >= 0)
			{
				size = spec.Substring(0, at);
				dpi = float.Parse(spec.Substring(at + 1), CultureInfo.InvariantCulture);
			}
			string[] wh = size.ToLowerInvariant().Split('x');
			// Unity's Screen size and dpi come from the device and cannot be set; here they are
			// set, and the dpi stays at the current Screen.dpi when the spec has no @ part.
			EngineLoop.SetScreen(int.Parse(wh[0], CultureInfo.InvariantCulture), int.Parse(wh[1], CultureInfo.InvariantCulture), dpi);
		}

		private static int List()
		{
			Player player = new Player();
			Console.WriteLine("Setup variants: " + string.Join(", ", Player.SetupVariants));
			Console.WriteLine("Scenes: " + string.Join(", ", player.SceneNames()));
			Console.WriteLine("Embedded slots (--sg): " + string.Join(", ", Player.SlotControllerNames()));
			return 0;
		}
	}
}
