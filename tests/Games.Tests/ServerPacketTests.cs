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
/// Issue 9: the small packets, each sent to the server stand-in with its reply landing in the
/// client's state, and the error path of a request that gets no answer.
/// </summary>
public class ServerPacketTests
{
	/// <summary>
	/// The first commit's packet classes are internal to the game's assembly: made by name.
	/// </summary>
	private static Packet Make(string sPacketClass, params object[] args)
	{
		return (Packet)Activator.CreateInstance(Player.FindGameType(sPacketClass), args);
	}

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
	public void LevelUpPickemAwardIsPaidOnce()
	{
		using(ClientRun run = new ClientRun())
		{
			run.RunToLobby();
			// The server offers a pick'em, as it does after a level-up.
			run.server.WithState(delegate(GameServer.ServerApi api) { api.Players[0].PendingPickem = new List<long> { 2000, 6000, 20000 }; });
			long lBefore = StaticClient.GetPlayerBankroll();
			bool bCreditsEvent = false;
			GameEventDispatcher.EventHandler onCredits = delegate(object e) { bCreditsEvent = true; };
			GameEventDispatcher.AddGameEventListener(typeof(CreditsChangeEvent), onCredits);
			try
			{
				Send(run, Make("SubmitLevelUpPickemAwardPacket", 6000L));
				Assert.Equal(lBefore + 6000, StaticClient.GetPlayerBankroll());
				Assert.Equal(lBefore + 6000, run.server.Player.Credits);
				Assert.True(bCreditsEvent);

				// The pick'em is spent: a second award is refused and the credits stay.
				Send(run, Make("SubmitLevelUpPickemAwardPacket", 6000L));
				Assert.Equal(lBefore + 6000, StaticClient.GetPlayerBankroll());
				Assert.Equal(lBefore + 6000, run.server.Player.Credits);
			}
			finally
			{
				GameEventDispatcher.RemoveGameEventListener(typeof(CreditsChangeEvent), onCredits);
			}
			run.AssertNoExceptions();
		}
	}

	[Fact]
	public void TimedUnlockNeedsAFullRubyMeterAndResetsIt()
	{
		using(ClientRun run = new ClientRun())
		{
			run.RunToLobby();
			SlotGameInfo garmeRen = GameListManager.Instance.GetSlotGameInfo(35);
			long lRubiesMax = StaticClient.rubies_max;
			Assert.True(lRubiesMax > 0);
			Assert.Equal(0L, StaticClient.rubies_total);

			// Refused while the meter is not full: no unlock.
			Send(run, Make("SubmitFIFOGameUnlockPacket", 35));
			Assert.Equal(TimeSpan.Zero, garmeRen.timeRemainingToPlay);

			// The QA tool fills the meter; the player info it asks for shows it full.
			Send(run, new PlayerDataSetupPacket("fill_ruby_meter"));
			Assert.Equal(lRubiesMax, StaticClient.rubies_total);

			Send(run, Make("SubmitFIFOGameUnlockPacket", 35));
			double fSeconds = garmeRen.timeRemainingToPlay.TotalSeconds;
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
			PopupManager.AddPopup(new PopupLockedSlotInfo());

			// A server that takes the connection and never answers.
			TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
			silent.Start();
			List<TcpClient> held = new List<TcpClient>();
			silent.BeginAcceptTcpClient(Hold, new object[] { silent, held });
			try
			{
				Player.PointClientAt("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/");
				PersistentMonobehavior.instance.packetList.Add(Make("SubmitFIFOGameUnlockPacket", 35), false);

				// Three attempts of 30 s each: game time, run without waiting for the wall clock.
				Assert.True(run.RunUntil(delegate { return EngineLoop.LoadedSceneName == "LostConnection" && !EngineLoop.SceneLoadPending; }, 120.0f, ClientRun.Pace.Never));
				Assert.Equal(0, PopupManager.NumberOfPopupsInQueue());
				Assert.Equal(TimeSpan.Zero, GameListManager.Instance.GetSlotGameInfo(35).timeRemainingToPlay);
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
