using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityPlayer;
using Xunit;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Goldfish;

/// <summary>
/// The small packets, each sent by the client's own caller to the server stand-in with
/// its reply landing in the client's state, and the error path of a request that gets no answer.
/// </summary>
public class ServerPacketTests
{
	private static void Send(ClientRun run, Packet packet)
	{
		PersistentMonobehavior.instance.packetList.Add(packet, false);
		run.Settle();
	}

	[Fact]
	public void SoundSettingFromTheSettingsMenu()
	{
		using(ClientRun run = new ClientRun())
		{
			run.RunToLobby();
			Assert.True(StaticClient.bSoundOn);
			PopupManager.AddPopup(new PopupSettingsMenu());
			run.RunFor(1.0f);

			// The menu's sound button (533,320 300x80) turns the sound off, then on again.
			run.Tap(533 + 150, 320 + 40);
			run.Settle();
			Assert.False(StaticClient.bSoundOn);
			Assert.Equal(0f, AudioListener.volume);
			Assert.False(run.server.Player.SoundOn);
			Assert.Equal("false", run.server.Player.Settings["sound_on"]);

			run.Tap(533 + 150, 320 + 40);
			run.Settle();
			Assert.True(StaticClient.bSoundOn);
			Assert.True(run.server.Player.SoundOn);
			Assert.Equal("true", run.server.Player.Settings["sound_on"]);
			PopupManager.Clear();
			run.AssertNoExceptions();
		}
	}

	[Fact]
	public void SpecialAwardAddsToTheSlotsCredits()
	{
		using(ClientRun run = new ClientRun())
		{
			GoldfishSlotGame game = run.LaunchGoldfish();
			long lBefore = run.server.Player.Credits;

			// A slot's award outside its paytable, as a game announces it.
			SlotEventDispatcher.Broadcast(new SlotEventSpecialAward(12345));
			Assert.True(StaticClient.GetWaitingForServerResponse());
			run.Settle();

			Assert.False(StaticClient.GetWaitingForServerResponse());
			Assert.Equal(lBefore + 12345, run.server.Player.Credits);
			Assert.Equal(lBefore + 12345, StaticClient.GetPlayerBankroll());
			Assert.Equal(lBefore + 12345, game.GetCredits());
			run.AssertNoExceptions();
		}
	}

	[Fact]
	public void LevelUpSpinOpensThePickemAndPaysThePick()
	{
		using(ClientRun run = new ClientRun())
		{
			GoldfishSlotGame game = run.LaunchGoldfish();
			// One experience point short of level 2: the next spin levels up.
			run.server.WithState(delegate(GameServer.ServerApi api) { api.Players[0].Experience = GameServer.Levels.MaxXp(1) - 1; });
			bool bCreditsEvent = false;
			GameEventDispatcher.EventHandler onCredits = delegate(object e) { bCreditsEvent = true; };
			try
			{
				game.bInstaSpinsEnabled = true;
				run.Tap(1226 + 65, 674 + 44);
				Assert.True(run.RunUntil(delegate { return PopupManager.NumberOfPopupsInQueue() == 1; }, 30.0f), "no pick'em after the level-up");
				run.Settle();
				Assert.Equal(2, StaticClient.GetPlayerLevel());
				List<long> offered = new List<long>(run.server.Player.PendingPickem);
				long lBefore = StaticClient.GetPlayerBankroll();
				Assert.Equal(run.server.Player.Credits, lBefore);

				// The first pick (393,290 180x150) pays one of the offered awards, once.
				GameEventDispatcher.AddGameEventListener(typeof(CreditsChangeEvent), onCredits);
				run.RunFor(0.2f);
				run.Tap(393 + 90, 290 + 75);
				run.Settle();
				Assert.Equal(0, PopupManager.NumberOfPopupsInQueue());
				Assert.Contains(run.server.Player.Credits - lBefore, offered);
				Assert.Null(run.server.Player.PendingPickem);
				Assert.Equal(run.server.Player.Credits, StaticClient.GetPlayerBankroll());
				Assert.True(bCreditsEvent);
			}
			finally
			{
				GameEventDispatcher.RemoveGameEventListener(typeof(CreditsChangeEvent), onCredits);
			}
			run.AssertNoExceptions();
		}
	}

	/// <summary>
	/// The lobby's preview tile (placeholder slot1 of the preview track at 1008,200, its icon at
	/// 5,0 280x280), then the unlock button (533,500 300x70) of the popup a locked tile opens.
	/// </summary>
	private static void TapPreviewTileThenUnlock(ClientRun run)
	{
		run.Tap(1008 + 5 + 140, 200 + 140);
		run.RunFor(0.2f);
		Assert.Equal(1, PopupManager.NumberOfPopupsInQueue());
		run.Tap(533 + 150, 500 + 35);
		run.Settle();
	}

	[Fact]
	public void TimedUnlockFromThePreviewTileNeedsAFullRubyMeterAndResetsIt()
	{
		using(ClientRun run = new ClientRun())
		{
			run.RunToLobby();
			// The promo slot is on offer, shown in the preview location.
			SlotGameInfo promo = GameListManager.Instance.GetSlotGameInfo(PromoSlots.iGameID);
			Assert.True(promo.IsInLocation(SlotGameInfo.Locations.Preview));
			long lRubiesMax = StaticClient.rubies_max;
			Assert.True(lRubiesMax > 0);
			Assert.Equal(0L, StaticClient.rubies_total);

			// While the meter is not full the popup offers no unlock.
			TapPreviewTileThenUnlock(run);
			Assert.Equal(TimeSpan.Zero, promo.timeRemainingToPlay);
			Assert.Equal(1, PopupManager.NumberOfPopupsInQueue());
			PopupManager.Clear();

			// The QA tool fills the meter; the player info it asks for shows it full.
			Send(run, new PlayerDataSetupPacket("fill_ruby_meter"));
			Assert.Equal(lRubiesMax, StaticClient.rubies_total);

			TapPreviewTileThenUnlock(run);
			Assert.Equal(0, PopupManager.NumberOfPopupsInQueue());
			double fSeconds = promo.timeRemainingToPlay.TotalSeconds;
			Assert.InRange(fSeconds, run.server.Player.FifoUnlockDuration - 5, run.server.Player.FifoUnlockDuration);
			Assert.Equal(0L, StaticClient.rubies_total);
			Assert.Equal(run.server.Player.RubiesMax, StaticClient.rubies_max);
			Assert.True(StaticClient.rubies_max > lRubiesMax);
			run.AssertNoExceptions();
		}
	}

	[Fact]
	public void UnlockWithoutAnAnswerGoesToLostConnection()
	{
		using(ClientRun run = new ClientRun())
		{
			run.RunToLobby();
			Send(run, new PlayerDataSetupPacket("fill_ruby_meter"));

			// A server that takes the connection and never answers.
			TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
			silent.Start();
			List<TcpClient> held = new List<TcpClient>();
			silent.BeginAcceptTcpClient(Hold, new object[] { silent, held });
			try
			{
				Player.PointClientAt("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/");
				// The preview tile's popup sends the unlock; the popup closes with it.
				run.Tap(1008 + 5 + 140, 200 + 140);
				run.RunFor(0.2f);
				run.Tap(533 + 150, 500 + 35);
				Assert.True(PersistentMonobehavior.instance.packetList.HasPacketOfType(Player.FindGameType("SubmitFIFOGameUnlockPacket")));
				PopupManager.AddPopup(new PopupLockedSlotInfo());

				// Three attempts of 30 s each: game time, run without waiting for the wall clock.
				Assert.True(run.RunUntil(delegate { return EngineLoop.LoadedSceneName == "LostConnection" && !EngineLoop.SceneLoadPending; }, 120.0f, ClientRun.Pace.Never));
				Assert.Equal(0, PopupManager.NumberOfPopupsInQueue());
				Assert.Equal(TimeSpan.Zero, GameListManager.Instance.GetSlotGameInfo(PromoSlots.iGameID).timeRemainingToPlay);
				Assert.True(Time.time > 90.0f);
			}
			finally
			{
				silent.Stop();
				lock(held)
				{
					foreach(TcpClient c in held)
					{
						c.Close();
					}
				}
			}
			run.AssertNoExceptions();
		}
	}

	[Fact]
	public void NewPlayersFirstSpinIsReportedAfterTheSlotLogsInAgain()
	{
		using(ClientRun run = new ClientRun())
		{
			// The slot scene logs in again before its first spin; the player made at the first log-in stays new.
			GoldfishSlotGame game = run.LaunchGoldfish();
			game.bInstaSpinsEnabled = true;
			run.Tap(1226 + 65, 674 + 44);
			run.Settle();
			List<KeyValuePair<string, string>> events = null;
			Assert.True(run.RunUntil(delegate
			{
				run.server.WithState(delegate(GameServer.ServerApi api) { events = new List<KeyValuePair<string, string>>(api.Players[0].AnalyticsEvents); });
				return events.Exists(delegate(KeyValuePair<string, string> e) { return e.Key == "spin_started"; });
			}, 10.0f, ClientRun.Pace.Always));
			Assert.Single(events.FindAll(delegate(KeyValuePair<string, string> e) { return e.Key == "spin_started_first_time"; }));
			run.AssertNoExceptions();
		}
	}

	private static void Hold(IAsyncResult result)
	{
		object[] state = (object[])result.AsyncState;
		TcpListener listener = (TcpListener)state[0];
		List<TcpClient> held = (List<TcpClient>)state[1];
		try
		{
			TcpClient client = listener.EndAcceptTcpClient(result);
			lock(held)
			{
				held.Add(client);
			}
			listener.BeginAcceptTcpClient(Hold, state);
		}
		catch(ObjectDisposedException)
		{
		}
		catch(SocketException)
		{
		}
	}
}
