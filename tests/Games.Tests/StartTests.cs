using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using UnityEngine;
using UnityPlayer;
using Xunit;
using RENNOTIA;
using RENNOTIA.Foundation;

/// <summary>
/// The start. Setup unpacks the theme bundles of src/Resources into persistentDataPath once and asks
/// for the first scene; Compression packs and unpacks LZMA streams on its worker threads.
/// </summary>
public class StartTests
{
	private const float FRAME = 1.0f / 30.0f;

	/// <summary>
	/// Runs frames until the condition holds, for at most maxSeconds of wall time (the work runs on worker
	/// threads, so frames keep to the wall clock).
	/// </summary>
	private static bool RunUntil(Func<bool> condition, float maxSeconds)
	{
		Stopwatch wall = Stopwatch.StartNew();
		EngineLoop.RealTimePacing = true;
		try
		{
			while(!condition())
			{
				if(wall.Elapsed.TotalSeconds > maxSeconds)
				{
					return false;
				}
				EngineLoop.RunFrame(FRAME);
			}
			return true;
		}
		finally
		{
			EngineLoop.RealTimePacing = false;
		}
	}

	/// <summary>
	/// Boots the player (the boot scene with Setup) and runs until Setup has moved to another scene; returns it.
	/// </summary>
	private static string StartUntilSetupLeaves()
	{
		Player player = new Player();
		player.Boot();
		Assert.True(RunUntil(delegate { return EngineLoop.LoadedSceneName != Player.BOOT_SCENE && !EngineLoop.SceneLoadPending; }, 60.0f),
			"Setup did not leave its scene");
		Assert.Empty(EngineLoop.Exceptions);
		return EngineLoop.LoadedSceneName;
	}

	[Fact]
	public void SetupUnpacksItsBundlesOnceThenAsksForLogInOrLostConnection()
	{
		string sDir = Path.Combine(Path.GetTempPath(), "starttests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(sDir);
		EngineLoop.LogToConsole = false;
		EngineLoop.PersistentDataPath = sDir;
		EngineLoop.PlayerPrefsPath = Path.Combine(sDir, "playerprefs.txt");
		// The client keeps the first bundle folder it saw (it never changes in an app): set to this one.
		StreamingDownloader.DestinationPath = sDir + Path.DirectorySeparatorChar;
		GameServer.Server server = GameServer.Server.Start();
		Player.PointClientAt(server.BaseUrl);

		List<string> texts = new List<string>();
		GameEventDispatcher.EventHandler onText = delegate(object e) { texts.Add(((LoadingScreenTextEvent)e).sText); };
		GameEventDispatcher.AddGameEventListener(typeof(LoadingScreenTextEvent), onText);
		try
		{
			EngineLoop.InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Assert.Equal("LogIn", StartUntilSetupLeaves());
			int iSettingUp = texts.IndexOf("Setting up resources...");
			Assert.True(iSettingUp >= 0 && iSettingUp < texts.IndexOf("Checking network connectivity..."), string.Join(" | ", texts));

			// Each packed bundle (5 LZMA property bytes, its unpacked length as 8 little-endian bytes, the data)
			// is unpacked to <name>.unity3d, a zip archive of that length, beside its version file.
			string[] versionFiles = Directory.GetFiles(EngineLoop.ResourcesPath, "_VERSION_*.txt");
			Assert.NotEmpty(versionFiles);
			Dictionary<string, DateTime> written = new Dictionary<string, DateTime>();
			foreach(string sVersionFile in versionFiles)
			{
				string sName = Path.GetFileNameWithoutExtension(sVersionFile).Substring("_VERSION_".Length);
				byte[] packed = File.ReadAllBytes(Path.Combine(EngineLoop.ResourcesPath, sName + ".bytes"));
				string sUnpacked = Path.Combine(sDir, sName + ".unity3d");
				Assert.True(File.Exists(sUnpacked), sName + " not unpacked");
				byte[] unpacked = File.ReadAllBytes(sUnpacked);
				Assert.True(BitConverter.ToInt64(packed, 5) == unpacked.LongLength, sName + " unpacked to " + unpacked.LongLength + " bytes");
				Assert.Equal("PK", Encoding.ASCII.GetString(unpacked, 0, 2));
				string sStoredVersion = File.ReadAllText(Path.Combine(sDir, "_VERSION_" + sName + ".unity3d")).Split(',')[0];
				Assert.Equal(File.ReadAllText(sVersionFile).Trim(), sStoredVersion);
				written[sUnpacked] = File.GetLastWriteTimeUtc(sUnpacked);
			}

			// A second start, off the network: the bundles are found in their versions and left as they are, and
			// Setup asks for the lost-connection screen.
			EngineLoop.InternetReachability = NetworkReachability.NotReachable;
			Assert.Equal("LostConnection", StartUntilSetupLeaves());
			foreach(KeyValuePair<string, DateTime> bundle in written)
			{
				Assert.True(bundle.Value == File.GetLastWriteTimeUtc(bundle.Key), bundle.Key + " unpacked again");
			}
		}
		finally
		{
			GameEventDispatcher.RemoveGameEventListener(typeof(LoadingScreenTextEvent), onText);
			EngineLoop.Reset();
			EngineLoop.InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			server.Stop();
			StreamingDownloader.DestinationPath = null;
			Directory.Delete(sDir, true);
		}
	}

	[Fact]
	public void CompressionPacksAndUnpacksLzmaOnItsWorkerThreads()
	{
		EngineLoop.Reset();
		EngineLoop.LogToConsole = false;
		EngineLoop.SeedRandom(11);

		// Repeated text (which packs well) with random bytes between the repeats.
		MemoryStream sourceStream = new MemoryStream();
		byte[] line = Encoding.ASCII.GetBytes("Setting up resources... ");
		for(int i = 0; i < 400; i++)
		{
			sourceStream.Write(line, 0, line.Length);
			sourceStream.WriteByte((byte)UnityEngine.Random.Range(0, 256));
		}
		byte[] source = sourceStream.ToArray();

		Exception error = null;
		CompressionErrorDelegate onError = delegate(Stream src, Stream dst, Exception ex) { error = ex; };

		MemoryStream packedStream = new MemoryStream();
		bool bPacked = false;
		SGMonoBehaviourSingleton<Compression>.Instance.Compress(new MemoryStream(source), packedStream, null, null,
			delegate(Stream src, Stream dst, long size) { bPacked = true; }, onError);
		Assert.True(RunUntil(delegate { return bPacked || error != null; }, 30.0f), "compression did not end");
		Assert.Null(error);

		// The header the decompressor reads: 5 coder property bytes, then the source length, little-endian.
		byte[] packed = packedStream.ToArray();
		Assert.Equal(source.LongLength, BitConverter.ToInt64(packed, 5));
		Assert.True(packed.Length < source.Length, "packed " + packed.Length + " of " + source.Length + " bytes");

		MemoryStream unpackedStream = new MemoryStream();
		bool bUnpacked = false;
		SGMonoBehaviourSingleton<Compression>.Instance.Decompress(new MemoryStream(packed), unpackedStream, null, null,
			delegate(Stream src, Stream dst, long size) { bUnpacked = true; }, onError);
		Assert.True(RunUntil(delegate { return bUnpacked || error != null; }, 30.0f), "decompression did not end");
		Assert.Null(error);
		Assert.Equal(source, unpackedStream.ToArray());
		Assert.Empty(EngineLoop.Exceptions);
		EngineLoop.Reset();
	}

	[Fact]
	public void ASlotDownloadCutShortIsReportedAndCancelled()
	{
		EngineLoop.Reset();
		EngineLoop.LogToConsole = false;
		string sDir = Path.Combine(Path.GetTempPath(), "starttests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(sDir);
		StreamingDownloader.DestinationPath = sDir + Path.DirectorySeparatorChar;
		try
		{
			// A reply of three bytes, unpacked as the downloader does: the header is too short, so no worker
			// thread starts, and the failed request is cancelled.
			StreamingDownloader downloader = new StreamingDownloader();
			SGMonoBehaviourSingleton<Compression>.Instance.StartCoroutine(downloader.DoDecompressToFile(new byte[] { 0x5d, 0, 0 }, "Goldfish.unity3d"));
			Assert.True(RunUntil(delegate { return downloader.DownloadError(); }, 10.0f), "the short reply was not reported");
			Assert.Empty(EngineLoop.Exceptions);
		}
		finally
		{
			EngineLoop.Reset();
			StreamingDownloader.DestinationPath = null;
			Directory.Delete(sDir, true);
		}
	}
}
