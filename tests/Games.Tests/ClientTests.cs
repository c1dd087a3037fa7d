using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityPlayer;
using Xunit;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Goldfish;
using Theming;
using Theming.ThemableComponents;

/// <summary>
/// The program as the player starts it: the server stand-in on a free port, the client pointed at
/// it through its own server setting, the boot scene and the player loop, in a fresh data folder.
/// The screen is 1366x768, the themes' own size, so a theme's pixel is a screen pixel.
/// </summary>
internal sealed class ClientRun : IDisposable
{
	public const float FRAME = 1.0f / 30.0f;

	public GameServer.Server server;

	private string sDataFolder = Path.Combine(Path.GetTempPath(), "clienttests-" + Guid.NewGuid().ToString("N"));

	public ClientRun()
	{
		EngineLoop.Reset();
		EngineLoop.LogToConsole = false;
		EngineLoop.PersistentDataPath = Path.Combine(sDataFolder, "persistent");
		// The bundle folder is taken from persistentDataPath once and kept (it never changes in an
		// app): set to this run's.
		RENNOTIA.Foundation.StreamingDownloader.DestinationPath = EngineLoop.PersistentDataPath + Path.DirectorySeparatorChar;
		EngineLoop.PlayerPrefsPath = Path.Combine(sDataFolder, "playerprefs.txt");
		EngineLoop.InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		EngineLoop.SetScreen(1366, 768, 132f);

		// What the client keeps across scenes (statics) is left as an earlier run ended it; the themes too,
		// with the downloads that run's end cut short.
		PopupManager.Clear();
		ThemeManager.Release();
		StaticClient.SetWaitingForServerResponse(false);

		server = GameServer.Server.Start();
		Player.PointClientAt(server.BaseUrl);

		Player player = new Player();
		player.RandomSeed = 7;
		player.Boot();
	}

	public void Dispose()
	{
		EngineLoop.RealTimePacing = false;
		EngineLoop.Reset();
		server.Stop();
		RENNOTIA.Foundation.StreamingDownloader.DestinationPath = null;
		Directory.Delete(sDataFolder, true);
	}

	/// <summary>
	/// Runs frames until the condition holds or maxSeconds of game time have passed. Frames keep to
	/// the wall clock while the client waits for the server (packet time-outs count game time) and
	/// run as fast as they can otherwise.
	/// </summary>
	public bool RunUntil(Func<bool> condition, float maxSeconds)
	{
		return RunUntil(condition, maxSeconds, Pace.WhileWaitingForServer);
	}

	/// <summary>
	/// When frames keep to the wall clock: while the client waits for the server (the default);
	/// always (for what counts down on the wall clock, as unlocks and promotions do); never (so
	/// time-outs come at once).
	/// </summary>
	public enum Pace
	{
		WhileWaitingForServer,
		Always,
		Never
	}

	public bool RunUntil(Func<bool> condition, float maxSeconds, Pace pace)
	{
		// Work on other threads (unpacking bundles, the server) takes wall time whatever the
		// frames do, so the limit is in both clocks.
		float fEnd = Time.time + maxSeconds;
		System.Diagnostics.Stopwatch wall = System.Diagnostics.Stopwatch.StartNew();
		while(!condition())
		{
			if(Time.time >= fEnd && wall.Elapsed.TotalSeconds >= maxSeconds)
			{
				return false;
			}
			EngineLoop.RealTimePacing = pace == Pace.Always || (pace == Pace.WhileWaitingForServer && WaitingForServer());
			EngineLoop.RunFrame(FRAME);
		}
		return true;
	}

	public void RunFor(float seconds)
	{
		float fEnd = Time.time + seconds;
		RunUntil(delegate { return Time.time >= fEnd; }, seconds + 1.0f);
	}

	/// <summary>
	/// Runs until every request of the main packet list has been answered.
	/// </summary>
	public void Settle()
	{
		Assert.True(RunUntil(delegate { return !WaitingForServer(); }, 60.0f), "requests still waiting for the server");
	}

	private static bool WaitingForServer()
	{
		PersistentMonobehavior persistent = UnityEngine.Object.FindObjectOfType<PersistentMonobehavior>();
		if(persistent != null && persistent.packetList.Count > 0)
		{
			return true;
		}
		AssetBundleManager bundles = UnityEngine.Object.FindObjectOfType<AssetBundleManager>();
		return bundles != null && bundles.bLoadingSlotBundle;
	}

	/// <summary>
	/// A tap at a theme pixel (top-left origin); the input script counts from the bottom.
	/// </summary>
	public void Tap(float x, float y)
	{
		EngineLoop.SetInputScript(InputScript.Parse("f" + (Time.frameCount + 1) + " tap " + (int)x + "," + (int)(768 - y)));
		EngineLoop.RunFrame(FRAME);
		EngineLoop.RunFrame(FRAME);
	}

	public void AssertNoExceptions()
	{
		Assert.True(EngineLoop.Exceptions.Count == 0, "exceptions logged: " + string.Join("\n", EngineLoop.Exceptions));
	}

	public MobileLobby Lobby
	{
		get { return UnityEngine.Object.FindObjectOfType<MobileLobby>(); }
	}

	public LevelSlotTrackComponent LevelTrack
	{
		get { return (LevelSlotTrackComponent)Lobby.GetComponentManager().GetLobbyComponentByType(typeof(LevelSlotTrackComponent)); }
	}

	public GoldfishGameController SlotController
	{
		get { return UnityEngine.Object.FindObjectOfType<GoldfishGameController>(); }
	}

	public void RunToLobby()
	{
		Assert.True(RunUntil(delegate
		{
			return EngineLoop.LoadedSceneName == "MobileLobby" && !EngineLoop.SceneLoadPending && Lobby != null && Lobby.doneLoadingAssets;
		}, 60.0f), "the lobby did not load; scene " + EngineLoop.LoadedSceneName);
		// The promotion's popup, sent with a spin reply, would come between a test's taps: its own test asks for it.
		server.WithState(delegate(GameServer.ServerApi api) { api.Players.ForEach(delegate(GameServer.PlayerState p) { p.Promotions["xp_multiplier"].PopupSent = true; }); });
	}

	/// <summary>
	/// From the lobby: taps the level track's first tile (Goldfish, game 39) to download the slot,
	/// taps it again to launch it, and runs until the slot has loaded and taken its bankroll.
	/// </summary>
	public GoldfishSlotGame LaunchGoldfish()
	{
		RunToLobby();
		SlotGameInfo goldfish = GameListManager.Instance.GetSlotGameInfo(39);
		Assert.Equal(SlotGameInfo.States.CanDownload, goldfish.state);

		// Tile 1 of the level track: placeholder slot1 at 63,200 and its icon at 5,0 (280x280).
		Tap(63 + 5 + 140, 200 + 140);
		Assert.True(RunUntil(delegate { return goldfish.state == SlotGameInfo.States.ReadyToPlay; }, 30.0f), "bundles not installed: " + goldfish.state);
		Tap(63 + 5 + 140, 200 + 140);
		Assert.True(RunUntil(delegate
		{
			return EngineLoop.LoadedSceneName == "Goldfish" && SlotController != null && !SlotController.bDrawLoadingScreen;
		}, 60.0f), "the Goldfish slot did not load; scene " + EngineLoop.LoadedSceneName);
		Assert.Equal(39, GoldFishSceneManager.Instance.iCurrentSceneID);
		Settle();
		return (GoldfishSlotGame)SlotController.myGame;
	}
}

/// <summary>
/// A base launcher module that tells its state: the lock rules are SlotGameLauncherBaseModule's own
/// code, run by its Update.
/// </summary>
internal class LockProbeModule : SlotGameLauncherBaseModule
{
	public LockProbeModule(SlotGameLauncher launcher, ThemablePlaceholderComponent placeholder) : base(launcher, placeholder)
	{
	}

	public string StateAfterUpdate()
	{
		Update();
		return state.ToString();
	}
}

/// <summary>
/// Log-in to the lobby, the launcher's lock rules, spin data reaching the server, and
/// the cash-out back to the lobby.
/// </summary>
public class ClientTests
{
	[Fact]
	public void LogInAsGuestReachesTheLobby()
	{
		using(ClientRun run = new ClientRun())
		{
			List<string> scenes = new List<string>();
			Assert.True(run.RunUntil(delegate
			{
				if(!EngineLoop.SceneLoadPending && (scenes.Count == 0 || scenes[scenes.Count - 1] != EngineLoop.LoadedSceneName))
				{
					scenes.Add(EngineLoop.LoadedSceneName);
				}
				return run.Lobby != null && run.Lobby.doneLoadingAssets;
			}, 60.0f));

			Assert.Equal(new string[] { "Setup", "LogIn", "MobileLobby" }, scenes.ToArray());

			// One guest account, made for this device, and the client holds its state.
			Assert.Single(run.server.Api.Players);
			GameServer.PlayerState guest = run.server.Player;
			Assert.Equal(SystemInfo.deviceUniqueIdentifier, guest.DeviceUuid);
			Assert.Equal(guest.PlayerId, StaticClient.GetPlayerID());
			Assert.Equal(guest.Credits, StaticClient.GetPlayerBankroll());
			Assert.Equal(1, StaticClient.GetPlayerLevel());

			// The level track starts with the lowest level's game.
			Assert.Equal(0, GameListManager.Instance.iLevelTrackIndex);
			Assert.Equal(39, GameListManager.Instance.GetSlotGamesInLocation(SlotGameInfo.Locations.Level)[0].iGameID);
			run.AssertNoExceptions();
		}
	}

	[Fact]
	public void LauncherLockRules()
	{
		using(ClientRun run = new ClientRun())
		{
			run.RunToLobby();
			LevelSlotTrackComponent track = run.LevelTrack;
			ThemablePlaceholderComponent place = (ThemablePlaceholderComponent)track.theme.GetComponentCollection("level_slot_track")
				.GetComponentList("slot", ThemableComponentCollection.ComponentTypes.Placeholder)[0];

			SlotGameInfo goldfish = GameListManager.Instance.GetSlotGameInfo(39);
			SlotGameInfo garmeRen = GameListManager.Instance.GetSlotGameInfo(35);
			Assert.True(garmeRen.iRequiredLevel > 1);

			LockProbeModule goldfishQuick = new LockProbeModule(new SlotGameLauncher(track, goldfish, SlotGameInfo.Locations.QuickSpin, place), place);
			LockProbeModule quick = new LockProbeModule(new SlotGameLauncher(track, garmeRen, SlotGameInfo.Locations.QuickSpin, place), place);
			LockProbeModule level = new LockProbeModule(new SlotGameLauncher(track, garmeRen, SlotGameInfo.Locations.Level, place), place);

			// A new player: no spins yet, level 1. Game 39 is open all the same, even force-locked.
			Assert.Equal(0, StaticClient.GetTotalLifetimeSpins());
			Assert.Equal("NotDownloaded", goldfishQuick.StateAfterUpdate());
			track.bForceLocked = true;
			Assert.Equal("NotDownloaded", goldfishQuick.StateAfterUpdate());
			track.bForceLocked = false;

			// Level: even at the required level nothing opens before the first spin; after it, the
			// quick-spin launcher opens at the required level, the level track's does not.
			StaticClient.level = garmeRen.iRequiredLevel;
			Assert.Equal("Locked", quick.StateAfterUpdate());
			StaticClient.total_lifetime_spins = 1;
			Assert.Equal("NotDownloaded", quick.StateAfterUpdate());
			Assert.Equal("Locked", level.StateAfterUpdate());
			StaticClient.level = garmeRen.iRequiredLevel - 1;
			Assert.Equal("Locked", quick.StateAfterUpdate());

			// A timed unlock opens the game in every location while it runs.
			garmeRen.timeRemainingToPlay = TimeSpan.FromMinutes(5);
			Assert.Equal("NotDownloaded", quick.StateAfterUpdate());
			Assert.Equal("NotDownloaded", level.StateAfterUpdate());
			track.bForceLocked = true;
			Assert.Equal("Locked", level.StateAfterUpdate());
			track.bForceLocked = false;

			// Maintenance, and a game not released on mobile, win over the download states.
			garmeRen.bUnderMaintenance = true;
			Assert.Equal("UnderMaintenance", level.StateAfterUpdate());
			garmeRen.bUnderMaintenance = false;
			Assert.Equal("NotDownloaded", level.StateAfterUpdate());
			SlotReleaseSystemJSONModel notReleased = new SlotReleaseSystemJSONModel();
			notReleased.bReleasedOnMobile = false;
			AssetBundleManager.Instance.slotAssetBundleMap.SetReleaseInfo(35, notReleased);
			Assert.Equal("UnderMaintenance", level.StateAfterUpdate());

			// The unlock over, the game locks again.
			garmeRen.timeRemainingToPlay = TimeSpan.Zero;
			Assert.Equal("Locked", level.StateAfterUpdate());
			run.AssertNoExceptions();
		}
	}

	[Fact]
	public void SpinBetAndWinReachTheServer()
	{
		using(ClientRun run = new ClientRun())
		{
			GoldfishSlotGame game = run.LaunchGoldfish();
			game.bInstaSpinsEnabled = true;
			long lStartCredits = run.server.Player.Credits;
			Assert.Equal(lStartCredits, game.GetCredits());

			long lBet = 0;
			long lGameCreditsAtEnd = -1;
			SlotEventDispatcher.EventHandler onSpin = delegate(SlotEvent e) { lBet += ((SlotEventSpinStarted)e).bFreeSpin ? 0 : ((SlotEventSpinStarted)e).totalBetAmount; };
			SlotEventDispatcher.EventHandler onReady = delegate(SlotEvent e) { lGameCreditsAtEnd = game.GetCredits(); };
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, onSpin);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, onReady);
			try
			{
				bool bWon = false;
				for(int iSpin = 1; iSpin <= 40 && !bWon; ++iSpin)
				{
					long lServerBefore = run.server.Player.Credits;
					long lGameBefore = game.GetCredits();
					lBet = 0;
					lGameCreditsAtEnd = -1;

					// The slot bar's spin button.
					run.Tap(1226 + 65, 674 + 44);
					Assert.True(run.RunUntil(delegate { return lGameCreditsAtEnd >= 0; }, 30.0f), "spin " + iSpin + " did not end");
					run.Settle();

					long lWon = lGameCreditsAtEnd - (lGameBefore - lBet);
					bWon = lWon > 0;
					Assert.Equal(game.GetTotalBetAmount(), lBet);
					// The server booked the game's own bet and win, and the game shows its answer.
					Assert.Equal(lServerBefore - lBet + lWon, run.server.Player.Credits);
					Assert.Equal(iSpin, run.server.Player.TotalLifetimeSpins);
					Assert.Equal(run.server.Player.Credits, StaticClient.GetPlayerBankroll());
					Assert.Equal(run.server.Player.Credits, game.GetCredits());
				}
				Assert.True(bWon, "no winning spin in 40");
			}
			finally
			{
				SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, onSpin);
				SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, onReady);
			}
			run.AssertNoExceptions();
		}
	}

	/// <summary>
	/// The pay tables: the slot bar's pays button opens them over the reels and the bar hides behind them; the
	/// game's page keys turn them, "previous" on the first page returns to the game, and the bar's spin button
	/// spins again.
	/// </summary>
	[Fact]
	public void PayTablesOpenTurnTheirPagesAndReturnToTheGame()
	{
		using(ClientRun run = new ClientRun())
		{
			run.LaunchGoldfish();
			List<int> events = new List<int>();
			SlotEventDispatcher.EventHandler record = delegate(SlotEvent e) { events.Add(e.eventType); };
			int[] types = new int[] { SlotEventTypes.SHOW_PAYCHARTS, SlotEventTypes.CLOSE_PAYCHARTS, SlotEventTypes.SPIN_STARTED };
			Action<string> key = delegate(string name)
			{
				EngineLoop.SetInputScript(InputScript.Parse("f" + (Time.frameCount + 1) + " key " + name));
				run.RunFor(0.2f);
			};
			foreach(int type in types)
			{
				SlotEventDispatcher.AddSlotEventListener(type, record);
			}
			try
			{
				// The pays button (1246,70, 110x50); the spin button under the charts is not drawn or taken.
				run.Tap(1246 + 55, 70 + 25);
				Assert.Equal(new int[] { SlotEventTypes.SHOW_PAYCHARTS }, events.ToArray());
				run.Tap(1226 + 65, 674 + 44);
				key("Period");
				key("Comma");
				Assert.Single(events);
				key("Comma");
				Assert.Equal(new int[] { SlotEventTypes.SHOW_PAYCHARTS, SlotEventTypes.CLOSE_PAYCHARTS }, events.ToArray());

				run.Tap(1226 + 65, 674 + 44);
				Assert.Equal(SlotEventTypes.SPIN_STARTED, events[events.Count - 1]);
			}
			finally
			{
				foreach(int type in types)
				{
					SlotEventDispatcher.RemoveSlotEventListener(type, record);
				}
			}
			run.Settle();
			run.AssertNoExceptions();
		}
	}

	[Fact]
	public void CashOutReturnsToTheLobby()
	{
		using(ClientRun run = new ClientRun())
		{
			run.LaunchGoldfish();
			int iCallsBefore = KontagentList.Instance.iCallsQueued;

			// The slot bar's lobby button.
			run.Tap(10 + 55, 680 + 38);
			run.RunToLobby();

			Assert.Null(run.SlotController);
			Assert.True(GoldFishSceneManager.Instance.bPlayerIsInLobby);
			Assert.Equal(iCallsBefore + 1, KontagentList.Instance.iCallsQueued);
			Assert.Equal(run.server.Player.Credits, StaticClient.GetPlayerBankroll());
			run.AssertNoExceptions();
		}
	}

	/// <summary>
	/// The lobby's quick-spin track (placeholders slot2 at 378,486 and slot3 at 693,486, icons at 5,0, 280x280):
	/// a level-1 player's locked tile opens the locked-slot popup and nothing else; at level 55 the track shows
	/// Samurai Master (66) third, and its tile downloads and launches it.
	/// </summary>
	[Fact]
	public void QuickSpinTrackOpensSlotsByLevel()
	{
		using(ClientRun run = new ClientRun())
		{
			run.RunToLobby();
			run.Tap(378 + 5 + 140, 486 + 140);
			run.RunFor(1.0f);
			Assert.Equal(1, PopupManager.NumberOfPopupsInQueue());
			Assert.Equal(SlotGameInfo.States.CanDownload, GameListManager.Instance.GetSlotGameInfo(35).state);
			Assert.Equal("MobileLobby", EngineLoop.LoadedSceneName);
		}

		using(ClientRun run = new ClientRun())
		{
			run.server.Api.NewPlayerSetup = delegate(GameServer.PlayerState p) { p.Level = 55; p.TotalLifetimeSpins = 5; };
			run.RunToLobby();
			SlotGameInfo samurai = GameListManager.Instance.GetSlotGameInfo(66);
			run.Tap(693 + 5 + 140, 486 + 140);
			Assert.True(run.RunUntil(delegate { return samurai.state == SlotGameInfo.States.ReadyToPlay; }, 30.0f), "bundles not installed: " + samurai.state);
			run.Tap(693 + 5 + 140, 486 + 140);
			Assert.True(run.RunUntil(delegate { return EngineLoop.LoadedSceneName == "SamuraiMaster" && !EngineLoop.SceneLoadPending; }, 60.0f), "scene " + EngineLoop.LoadedSceneName);
			Assert.Equal(66, GoldFishSceneManager.Instance.iCurrentSceneID);
			run.AssertNoExceptions();
		}
	}
}
