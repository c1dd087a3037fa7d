using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityPlayer;
using Xunit;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Goldfish;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.JungleWildII;

/// <summary>
/// One slot played as the program plays it: the player boots against the server stand-in, logs in, reaches the
/// lobby and opens the slot's scene (game class and controller on one object); spins are asked for with the slot
/// events the slot bar sends, and the slot events the game broadcasts are kept.
/// </summary>
internal class SlotSession : IDisposable
{
	public const float FRAME = 1.0f / 30.0f;

	public GameServer.Server server;
	public GameObject slotObject;
	public PhantomGame game;
	public List<SlotEvent> events = new List<SlotEvent>();

	private static readonly int[] RECORDED = new int[] { SlotEventTypes.SPIN_STARTED, SlotEventTypes.REEL_LANDED,
		SlotEventTypes.PAYOUT, SlotEventTypes.READY_FOR_NEW_SPIN, SlotEventTypes.INSUFFICIENT_FUNDS_BET,
		SlotEventTypes.FREE_SPINS_STARTED, SlotEventTypes.FREE_SPINS_ENDED };

	/// <summary>
	/// Boots, logs in and enters the slot scene of gameID; prepare changes the server's player before the slot opens.
	/// Returns once the game has loaded (or, a Hydra game whose math data is missing, found it blank).
	/// </summary>
	public static SlotSession Open(int gameID, Action<GameServer.PlayerState> prepare)
	{
		SlotSession session = new SlotSession();
		// A fresh folder for each session; it is left in place, as the client keeps the first path it saw.
		string dir = Path.Combine(Path.GetTempPath(), "slottests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		EngineLoop.PersistentDataPath = dir;
		EngineLoop.PlayerPrefsPath = Path.Combine(dir, "playerprefs.txt");
		EngineLoop.LogToConsole = false;
		SlotEventDispatcher.RemoveAllListeners();
		// What the client keeps across scenes (statics) is left as an earlier run ended it.
		PopupManager.Clear();
		StaticClient.SetWaitingForServerResponse(false);

		session.server = GameServer.Server.Start();
		Player player = new Player();
		Player.PointClientAt(session.server.BaseUrl);
		player.Boot();
		Assert.True(Until(delegate
		{
			GameObject lobby = GameObject.Find("ParentObject");
			return EngineLoop.LoadedSceneName == "MobileLobby" && lobby != null && lobby.GetComponent<PhantomGame>().doneLoadingAssets;
		}, 3000), "the client did not reach the lobby");

		session.server.WithState(delegate(GameServer.ServerApi api)
		{
			GameServer.PlayerState p = api.Players[0];
			p.Unlocks[gameID] = api.Clock().AddHours(1);
			if(prepare != null)
			{
				prepare(p);
			}
		});
		foreach(int type in RECORDED)
		{
			SlotEventDispatcher.AddSlotEventListener(type, session.Record);
		}

		string sceneName = GoldFishSceneManager.Instance.GetSceneName(gameID);
		Assert.True(GoldFishSceneManager.Instance.RequestSlotSceneChange(gameID));
		Assert.True(Until(delegate
		{
			session.slotObject = GameObject.Find(sceneName);
			session.game = session.slotObject != null ? session.slotObject.GetComponent<PhantomGame>() : null;
			if(session.game != null && session.game is HydraReelSlotGame && ((HydraReelSlotGame)session.game).IsBlankPlaceholder())
			{
				return Idle();
			}
			return session.game != null && session.game.doneLoadingAssets && !session.slotObject.GetComponent<GameController>().bDrawLoadingScreen && Idle();
		}, 3000), "the slot scene " + sceneName + " did not load");
		return session;
	}

	private void Record(SlotEvent e)
	{
		events.Add(e);
	}

	public List<T> Events<T>() where T : SlotEvent
	{
		List<T> ret = new List<T>();
		foreach(SlotEvent e in events)
		{
			if(e is T)
			{
				ret.Add((T)e);
			}
		}
		return ret;
	}

	/// <summary>
	/// No packet is out, so the game may take input (the controller copies the waiting flag into the game).
	/// </summary>
	public static bool Idle()
	{
		return PersistentMonobehavior.instance.packetList.Count == 0 && !StaticClient.GetWaitingForServerResponse() && !SlotGame.CONFIG_waitingForServerResponse;
	}

	/// <summary>
	/// Frames of 1/30 s; paced to the wall clock only while a packet is out, since packet time-outs count engine time.
	/// </summary>
	public static bool Until(Func<bool> condition, int maxFrames)
	{
		for(int i = 0; i < maxFrames; i++)
		{
			if(condition())
			{
				return true;
			}
			EngineLoop.RealTimePacing = PersistentMonobehavior.instance.packetList.Count > 0;
			EngineLoop.RunFrame(FRAME);
		}
		EngineLoop.RealTimePacing = false;
		return condition();
	}

	/// <summary>
	/// Once the game is idle, sends the slot bar's event for a spin (seeding the RNG first) and runs until the game
	/// is ready for a new spin and the server has the spin. The events of that spin are left in events.
	/// </summary>
	public void Spin(int seed, int eventType)
	{
		Spin(seed, eventType, 0);
	}

	/// <summary>
	/// As Spin, tapping the middle of the screen every tapEvery frames meanwhile (a prompt the game waits on).
	/// </summary>
	public void Spin(int seed, int eventType, int tapEvery)
	{
		Assert.True(Until(delegate { return Idle() && ReadyToSpin(); }, 600), "the slot does not take a spin");
		events.Clear();
		// Pressed again each frame until the game takes it, as a player would (a Hydra game takes it once it is
		// back to placing bets).
		Assert.True(Until(delegate
		{
			if(Events<SlotEventSpinStarted>().Count > 0)
			{
				return true;
			}
			EngineLoop.SeedRandom(seed);
			SlotEventDispatcher.Broadcast(new SlotEvent(eventType));
			return false;
		}, 60), "the slot did not start the spin");
		Assert.True(Until(delegate
		{
			if(tapEvery > 0 && Time.frameCount % tapEvery == 0)
			{
				EngineLoop.SetInputScript(InputScript.Parse("f" + (Time.frameCount + 1) + " tap " + Screen.width / 2 + "," + Screen.height / 2));
			}
			return Events<SlotEventReadyForNewSpin>().Count > 0;
		}, 20000), "the spin did not end");
		// The controller reports the spin to the server; the game shows its payout meanwhile.
		Assert.True(Until(Idle, 600), "the spin report was not answered");
	}

	private bool ReadyToSpin()
	{
		FiveReelSlotGame fiveReel = game as FiveReelSlotGame;
		return fiveReel == null || fiveReel.OkToFireRepeatBet();
	}

	public void Dispose()
	{
		EngineLoop.RealTimePacing = false;
		SlotEventDispatcher.RemoveAllListeners();
		EngineLoop.Reset();
		server.Stop();
	}

	#region Expected values from the math

	/// <summary>
	/// The image index the game shows each math symbol as, read off the game's strips against the math's: every
	/// stop of every reel must agree, and no two symbols may share an image.
	/// </summary>
	public static Dictionary<int, int> ImageOfEachSymbol(int[][] mathStrips, int[][] gameStrips)
	{
		Dictionary<int, int> map = new Dictionary<int, int>();
		Assert.Equal(mathStrips.Length, gameStrips.Length);
		for(int reel = 0; reel < gameStrips.Length; reel++)
		{
			Assert.Equal(mathStrips[reel].Length, gameStrips[reel].Length);
			for(int stop = 0; stop < mathStrips[reel].Length; stop++)
			{
				int image;
				if(map.TryGetValue(mathStrips[reel][stop], out image))
				{
					Assert.Equal(image, gameStrips[reel][stop]);
				}
				else
				{
					Assert.DoesNotContain(gameStrips[reel][stop], map.Values);
					map[mathStrips[reel][stop]] = gameStrips[reel][stop];
				}
			}
		}
		return map;
	}

	/// <summary>
	/// The strips of five-reel reels (iReelStrip holds spare room past the stops).
	/// </summary>
	public static int[][] Strips(SlotReel[] reels)
	{
		int[][] strips = new int[reels.Length][];
		for(int i = 0; i < reels.Length; i++)
		{
			strips[i] = new int[reels[i].GetNumberOfStops()];
			Array.Copy(reels[i].iReelStrip, strips[i], strips[i].Length);
		}
		return strips;
	}

	public static int SymbolFor(Dictionary<int, int> imageOf, int image)
	{
		foreach(KeyValuePair<int, int> entry in imageOf)
		{
			if(entry.Value == image)
			{
				return entry.Key;
			}
		}
		return -1;
	}

	/// <summary>
	/// Rows 1 to rows of each reel, in math symbols: row r shows strip[(stop + r) % length].
	/// </summary>
	public static int[][] View(int[][] mathStrips, int[] stops, int rows)
	{
		int[][] view = new int[mathStrips.Length][];
		for(int reel = 0; reel < mathStrips.Length; reel++)
		{
			view[reel] = new int[rows + 1];
			for(int row = 1; row <= rows; row++)
			{
				view[reel][row] = mathStrips[reel][(stops[reel] + row) % mathStrips[reel].Length];
			}
		}
		return view;
	}

	/// <summary>
	/// What one payline pays per credit bet: the symbols of one kind in a row from the first reel, the wild
	/// standing in for any but the scatter; the wilds leading the line pay as wilds when that pays more.
	/// pays[symbol, count - 1] as the math class fills it.
	/// </summary>
	public static int LinePay(int[] line, int wild, int scatter, int[,] pays, out int symbol, out int count)
	{
		int lead = 0;
		while(lead < line.Length && line[lead] == wild)
		{
			lead++;
		}
		int wildPay = lead > 0 ? pays[wild, lead - 1] : 0;

		symbol = lead < line.Length ? line[lead] : wild;
		count = 0;
		int pay = 0;
		if(symbol != wild && symbol != scatter)
		{
			while(count < line.Length && (line[count] == symbol || line[count] == wild))
			{
				count++;
			}
			pay = pays[symbol, count - 1];
		}
		if(wildPay > pay)
		{
			symbol = wild;
			count = lead;
			pay = wildPay;
		}
		return pay;
	}

	/// <summary>
	/// Winning lines as "payline:image x count=credits", sorted (payline -1 for a scatter pay).
	/// </summary>
	public static List<string> Lines(PhantomArrayList<WinningLineInfo> lines)
	{
		List<string> ret = new List<string>();
		for(int i = 0; i < lines.Size(); i++)
		{
			ret.Add(lines[i].paylineIndex + ":" + lines[i].GetWinningSymbol(0) + "x" + lines[i].winningSymbolCount + "=" + lines[i].creditsWon);
		}
		ret.Sort(StringComparer.Ordinal);
		return ret;
	}

	/// <summary>
	/// The lines a spin pays, worked out from the symbols in view with the math's pays: each payline bet that has
	/// a shape (shapes[payline] = the row on each reel, null when there is none), times the bet per line, and the
	/// scatter's pay for its count anywhere (at most five) times the total bet. As Lines gives them.
	/// </summary>
	public static List<string> ExpectedLines(int[][] view, int[][] shapes, SlotEventSpinStarted started, int wild, int scatter, int[,] pays, Dictionary<int, int> imageOf, out long win)
	{
		List<string> expected = new List<string>();
		win = 0;
		for(int payline = 0; payline < started.linesBet; payline++)
		{
			if(shapes[payline] == null)
			{
				continue;
			}
			int[] line = new int[view.Length];
			for(int reel = 0; reel < view.Length; reel++)
			{
				line[reel] = view[reel][shapes[payline][reel]];
			}
			int symbol;
			int count;
			long pay = LinePay(line, wild, scatter, pays, out symbol, out count) * started.creditsPerLine;
			if(pay > 0)
			{
				expected.Add(payline + ":" + imageOf[symbol] + "x" + count + "=" + pay);
				win += pay;
			}
		}
		int scatters = Math.Min(Count(view, scatter), 5);
		long scatterPay = scatters > 0 ? pays[scatter, scatters - 1] * started.totalBetAmount : 0;
		if(scatterPay > 0)
		{
			expected.Add("-1:" + imageOf[scatter] + "x" + scatters + "=" + scatterPay);
			win += scatterPay;
		}
		expected.Sort(StringComparer.Ordinal);
		return expected;
	}

	/// <summary>
	/// The first stop at which the given row shows a symbol the test wants (row r shows strip[(stop + r) % length]).
	/// </summary>
	public static int StopShowing(int[] strip, int row, Predicate<int> wanted)
	{
		for(int stop = 0; stop < strip.Length; stop++)
		{
			if(wanted(strip[(stop + row) % strip.Length]))
			{
				return stop;
			}
		}
		throw new InvalidOperationException("no such stop on the strip");
	}

	public static int Count(int[][] view, int symbol)
	{
		int count = 0;
		for(int reel = 0; reel < view.Length; reel++)
		{
			for(int row = 1; row < view[reel].Length; row++)
			{
				if(view[reel][row] == symbol)
				{
					count++;
				}
			}
		}
		return count;
	}

	#endregion
}

/// <summary>
/// The five-reel engine (FiveReelSlotGame and the OBDEREL families) through Goldfish (Goldfish96Percent) and
/// Jungle Wild II (JungleWildII96Percent), in their scenes: stops, lines and credits worked out from the math
/// classes' own strips and pays.
/// </summary>
public class SlotEngineTests
{
	private const int GOLDFISH = 39;
	private const int JUNGLE_WILD_II = 42;

	/// <summary>
	/// Goldfish96Percent's strips (math symbols 0, 8 to 16 and 42) and pays [symbol, count - 1].
	/// </summary>
	private static int[][] GoldfishStrips(out int[,] pays)
	{
		Goldfish96Percent math = new Goldfish96Percent();
		SlotReel[] reels = new SlotReel[5];
		for(int i = 0; i < reels.Length; i++)
		{
			reels[i] = new SlotReel(i, SlotTypes.OBDEREL_CLASSIC_GENERIC);
		}
		math.InitReelProbs(reels);
		pays = new int[FiveReelSlotGame.MAX_SYMBOLS, 5];
		math.InitSymbolPays(pays);
		return SlotSession.Strips(reels);
	}

	/// <summary>
	/// The payline shapes the game set for its cabinet (rows per reel), null where a line has none.
	/// </summary>
	private static int[][] Shapes(FiveReelSlotGame game, int lines)
	{
		int[][] shapes = new int[lines][];
		for(int payline = 0; payline < lines; payline++)
		{
			if(SlotUtilityFunctions.HasPaylineShape(payline, game.GetSlotType()))
			{
				PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(payline, game.GetSlotType());
				shapes[payline] = new int[game.GetSlotReels().Length];
				for(int reel = 0; reel < shapes[payline].Length; reel++)
				{
					shapes[payline][reel] = shape.GetRowForReel(reel);
				}
			}
		}
		return shapes;
	}

	private static int[] LandedStops(SlotSession session, FiveReelSlotGame game)
	{
		SlotReel[] reels = game.GetSlotReels();
		int[] stops = new int[reels.Length];
		List<SlotEventReelLanded> landed = session.Events<SlotEventReelLanded>();
		Assert.Equal(reels.Length, landed.Count);
		foreach(SlotEventReelLanded e in landed)
		{
			stops[e.reel] = e.row;
			Assert.Equal(reels[e.reel].GetReelPosition(), e.row);
			Assert.InRange(e.row, 0, reels[e.reel].GetNumberOfStops() - 1);
		}
		return stops;
	}

	private static void AssertShows(FiveReelSlotGame game, int[][] view, Dictionary<int, int> imageOf)
	{
		for(int reel = 0; reel < view.Length; reel++)
		{
			for(int row = 1; row < view[reel].Length; row++)
			{
				Assert.Equal(imageOf[view[reel][row]], game.GetSymbolImageIndex(reel, row));
			}
		}
	}

	[Fact]
	public void Goldfish_SeededSpins_LandOnItsStripsAndPayItsLinesAndScatters()
	{
		int[,] pays;
		int[][] strips = GoldfishStrips(out pays);
		using(SlotSession session = SlotSession.Open(GOLDFISH, null))
		{
			GoldfishSlotGame game = (GoldfishSlotGame)session.game;
			Dictionary<int, int> imageOf = SlotSession.ImageOfEachSymbol(strips, SlotSession.Strips(game.GetSlotReels()));
			int wild = SlotSession.SymbolFor(imageOf, game.GetWildSymbol());
			int scatter = SlotSession.SymbolFor(imageOf, game.GetScatterSymbol());
			int rows = SlotUtilityFunctions.GetSlotRowCount(game.GetSlotType());

			// The slot bar's bet button: one step up from the default bet per line.
			SlotEventDispatcher.Broadcast(new SlotEvent(SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL));

			bool bWon = false;
			bool bLost = false;
			for(int seed = 1; seed <= 20 && !(bWon && bLost); seed++)
			{
				long before = game.GetCredits();
				session.Spin(seed, SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL);

				SlotEventSpinStarted started = session.Events<SlotEventSpinStarted>()[0];
				Assert.Equal(2, started.creditsPerLine);
				Assert.Equal(started.linesBet * started.creditsPerLine, started.totalBetAmount);
				Assert.False(started.bFreeSpin);

				int[][] view = SlotSession.View(strips, LandedStops(session, game), rows);
				AssertShows(game, view, imageOf);

				long win;
				List<string> expected = SlotSession.ExpectedLines(view, Shapes(game, started.linesBet), started, wild, scatter, pays, imageOf, out win);

				Assert.Equal(expected, SlotSession.Lines(game.GetCurrentWinningLines()));
				Assert.Equal(win, session.Events<SlotEventPayout>()[0].creditsPaid);
				Assert.Equal(before - started.totalBetAmount + win, session.Events<SlotEventReadyForNewSpin>()[0].creditsInMachine);
				Assert.Equal(before - started.totalBetAmount + win, game.GetCredits());
				bWon |= win > 0;
				bLost |= win == 0;
			}
			Assert.True(bWon && bLost, "twenty seeded spins should hold a winning and a losing one");
			Assert.Empty(EngineLoop.Exceptions);
		}
	}

	[Fact]
	public void Goldfish_CheatStops_WildStandsInOnALineAndScattersPayOnTheTotalBet()
	{
		int[,] pays;
		int[][] strips = GoldfishStrips(out pays);
		using(SlotSession session = SlotSession.Open(GOLDFISH, delegate(GameServer.PlayerState p) { p.CheatsEnabled = true; }))
		{
			GoldfishSlotGame game = (GoldfishSlotGame)session.game;
			Dictionary<int, int> imageOf = SlotSession.ImageOfEachSymbol(strips, SlotSession.Strips(game.GetSlotReels()));
			int wild = SlotSession.SymbolFor(imageOf, game.GetWildSymbol());
			int scatter = SlotSession.SymbolFor(imageOf, game.GetScatterSymbol());
			Assert.True(PhantomGame.CONFIG_IsCheatingEnabled);

			// Payline 1 (the centre row, index 0): X, wild, X, neither: three of X.
			int[] stops = new int[5];
			stops[0] = SlotSession.StopShowing(strips[0], 2, delegate(int s) { return s != wild && s != scatter; });
			int x = strips[0][(stops[0] + 2) % strips[0].Length];
			stops[1] = SlotSession.StopShowing(strips[1], 2, delegate(int s) { return s == wild; });
			stops[2] = SlotSession.StopShowing(strips[2], 2, delegate(int s) { return s == x; });
			stops[3] = SlotSession.StopShowing(strips[3], 2, delegate(int s) { return s != x && s != wild; });
			SlotEventDispatcher.Broadcast(new SlotEventSetCheatForNextSpin(stops));
			session.Spin(1, SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL);

			long betPerLine = session.Events<SlotEventSpinStarted>()[0].creditsPerLine;
			Assert.Contains("0:" + imageOf[x] + "x3=" + pays[x, 2] * betPerLine, SlotSession.Lines(game.GetCurrentWinningLines()));

			// Four scatters, on reels 0 to 3 in row 1, none on reel 4: their four-of pay times the total bet.
			for(int reel = 0; reel < 4; reel++)
			{
				stops[reel] = SlotSession.StopShowing(strips[reel], 1, delegate(int s) { return s == scatter; });
			}
			stops[4] = 0;
			while(SlotSession.Count(SlotSession.View(new int[][] { strips[4] }, new int[] { stops[4] }, 3), scatter) > 0)
			{
				stops[4]++;
			}
			SlotEventDispatcher.Broadcast(new SlotEventSetCheatForNextSpin(stops));
			session.Spin(2, SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL);

			int[][] view = SlotSession.View(strips, LandedStops(session, game), 3);
			Assert.Equal(4, SlotSession.Count(view, scatter));
			long totalBet = session.Events<SlotEventSpinStarted>()[0].totalBetAmount;
			Assert.Contains("-1:" + imageOf[scatter] + "x4=" + pays[scatter, 3] * totalBet, SlotSession.Lines(game.GetCurrentWinningLines()));
			Assert.Empty(EngineLoop.Exceptions);
		}
	}

	[Fact]
	public void Goldfish_BetAboveTheCredits_IsRefusedAndTakesNothing()
	{
		using(SlotSession session = SlotSession.Open(GOLDFISH, delegate(GameServer.PlayerState p) { p.Credits = 10; }))
		{
			GoldfishSlotGame game = (GoldfishSlotGame)session.game;
			Assert.Equal(10, game.GetCredits());
			Assert.True(game.GetTotalBetAmount() > 10);
			int[] stops = LandedStopsNow(game);

			session.events.Clear();
			SlotEventDispatcher.Broadcast(new SlotEvent(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL));
			SlotSession.Until(delegate { return false; }, 60);

			Assert.Single(session.Events<SlotEventInsufficientFundsBet>());
			Assert.Empty(session.Events<SlotEventSpinStarted>());
			Assert.Equal(10, game.GetCredits());
			Assert.Equal(stops, LandedStopsNow(game));
			Assert.Empty(EngineLoop.Exceptions);
		}
	}

	/// <summary>
	/// JungleWildII96Percent's base strips (SymbolGame ids) on seven reels, and its free-spin strips for a round won
	/// by scattered bonus symbols alone (method 2); its pays [symbol, count - 1].
	/// </summary>
	private static int[][] JungleWildIIStrips(SlotTypes type, out int[][] freeSpinStrips, out int[,] pays)
	{
		JungleWildII96Percent math = new JungleWildII96Percent();
		SlotReel[] reels = new SlotReel[7];
		SlotReel[] freeSpinReels = new SlotReel[7];
		for(int i = 0; i < reels.Length; i++)
		{
			reels[i] = new SlotReel(i, type);
			freeSpinReels[i] = new SlotReel(i, type);
		}
		math.InitReelProbs(reels);
		math.InitReelProbs(freeSpinReels);
		math.InitFreeSpinReelProbs(freeSpinReels, 2);
		freeSpinStrips = SlotSession.Strips(freeSpinReels);
		pays = new int[FiveReelSlotGame.MAX_SYMBOLS, 5];
		math.InitSymbolPays(pays);
		return SlotSession.Strips(reels);
	}

	[Fact]
	public void JungleWildII_SeededSpin_LandsItsSevenStripsAndTakesTheBet()
	{
		using(SlotSession session = SlotSession.Open(JUNGLE_WILD_II, null))
		{
			JungleWildIISlotGame game = (JungleWildIISlotGame)session.game;
			SlotTypes type = game.GetSlotType();
			int[][] freeSpinStrips;
			int[,] pays;
			int[][] strips = JungleWildIIStrips(type, out freeSpinStrips, out pays);
			Dictionary<int, int> imageOf = SlotSession.ImageOfEachSymbol(strips, SlotSession.Strips(game.GetSlotReels()));
			int bonus = (int)SymbolGame.FUN;
			Assert.Equal(imageOf[(int)SymbolGame.WILD], game.GetWildSymbol());
			Assert.Equal(imageOf[bonus], game.GetBonusSymbol());

			long before = game.GetCredits();
			session.Spin(1, SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL);

			Assert.Empty(session.Events<SlotEventFreeSpinsStarted>());
			SlotEventSpinStarted started = session.Events<SlotEventSpinStarted>()[0];
			int[][] view = SlotSession.View(strips, LandedStops(session, game), SlotUtilityFunctions.GetSlotRowCount(type));
			AssertShows(game, view, imageOf);
			long win;
			Assert.Equal(SlotSession.ExpectedLines(view, Shapes(game, started.linesBet), started, (int)SymbolGame.WILD, bonus, pays, imageOf, out win), SlotSession.Lines(game.GetCurrentWinningLines()));
			Assert.Equal(win, session.Events<SlotEventPayout>()[0].creditsPaid);
			Assert.Equal(before - started.totalBetAmount + win, session.Events<SlotEventReadyForNewSpin>()[0].creditsInMachine);
			Assert.Empty(EngineLoop.Exceptions);
		}
	}

	/// <summary>
	/// Three scattered bonus symbols alone win free spins (JungleWildII96Percent's method 2): every reel spins on
	/// its free-spin strip, or on the all-wild strip for a wild pair of positions (reels 0 and 2, reels 1 and 3,
	/// reel 4, 5 or 6); the free spins take no bet and the base strips come back when they end.
	/// </summary>
	[Fact]
	public void JungleWildII_ThreeScatteredBonusSymbols_RunFreeSpinsOnItsFreeSpinStrips()
	{
		using(SlotSession session = SlotSession.Open(JUNGLE_WILD_II, delegate(GameServer.PlayerState p) { p.CheatsEnabled = true; }))
		{
			JungleWildIISlotGame game = (JungleWildIISlotGame)session.game;
			SlotTypes type = game.GetSlotType();
			int rows = SlotUtilityFunctions.GetSlotRowCount(type);
			int[][] freeSpinStrips;
			int[,] pays;
			int[][] strips = JungleWildIIStrips(type, out freeSpinStrips, out pays);
			Dictionary<int, int> imageOf = SlotSession.ImageOfEachSymbol(strips, SlotSession.Strips(game.GetSlotReels()));
			int wild = (int)SymbolGame.WILD;
			int bonus = (int)SymbolGame.FUN;

			// Reels 4 to 6 show one bonus symbol each in row 1 (the others none); reels 0 and 1 show two
			// different plain symbols on the centre row, so the first four reels do not match.
			int[] stops = new int[7];
			for(int reel = 0; reel < 7; reel++)
			{
				int[] strip = strips[reel];
				if(reel >= 4)
				{
					stops[reel] = SlotSession.StopShowing(strip, 1, delegate(int s) { return s == bonus; });
					while(strip[(stops[reel] + 1) % strip.Length] != bonus || strip[(stops[reel] + 2) % strip.Length] == bonus || strip[(stops[reel] + 3) % strip.Length] == bonus)
					{
						stops[reel]++;
					}
				}
				else
				{
					int other = reel == 1 ? strips[0][(stops[0] + 2) % strips[0].Length] : -1;
					stops[reel] = SlotSession.StopShowing(strip, 2, delegate(int s) { return s != wild && s != bonus && s != other; });
				}
			}
			int[][] cheatView = SlotSession.View(strips, stops, rows);
			Assert.Equal(3, SlotSession.Count(cheatView, bonus));

			// At the end of each free spin: its wild reels, and each row that differs from the math's free-spin
			// strip (or the all-wild strip) as "reel,row:expected/shown".
			List<bool[]> wildReels = new List<bool[]>();
			List<string> differences = new List<string>();
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, delegate(SlotEvent e)
			{
				if(!game.IsDoingFreeSpins())
				{
					return;
				}
				SlotReel[] reels = game.GetSlotReels();
				bool[] wilds = new bool[reels.Length];
				for(int reel = 0; reel < reels.Length; reel++)
				{
					int stop = reels[reel].GetReelPosition();
					wilds[reel] = true;
					for(int i = 0; i < reels[reel].GetNumberOfStops(); i++)
					{
						wilds[reel] &= reels[reel].iReelStrip[i] == imageOf[wild];
					}
					for(int row = 1; row <= rows; row++)
					{
						int symbol = wilds[reel] ? wild : freeSpinStrips[reel][(stop + row) % freeSpinStrips[reel].Length];
						if(imageOf[symbol] != game.GetSymbolImageIndex(reel, row))
						{
							differences.Add(reel + "," + row + ":" + imageOf[symbol] + "/" + game.GetSymbolImageIndex(reel, row));
						}
					}
				}
				wildReels.Add(wilds);
			});

			long before = game.GetCredits();
			SlotEventDispatcher.Broadcast(new SlotEventSetCheatForNextSpin(stops));
			session.Spin(1, SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL);

			Assert.Single(session.Events<SlotEventFreeSpinsStarted>());
			Assert.Single(session.Events<SlotEventFreeSpinsEnded>());
			List<SlotEventSpinStarted> spins = session.Events<SlotEventSpinStarted>();
			Assert.False(spins[0].bFreeSpin);
			Assert.True(spins.Count > 1);
			Assert.Equal(spins.Count - 1, wildReels.Count);
			Assert.Empty(differences);
			for(int spin = 0; spin < wildReels.Count; spin++)
			{
				// The first free spin has the free-spin strips alone; each later one a wild pair of positions.
				bool[] wilds = wildReels[spin];
				Assert.True(spins[spin + 1].bFreeSpin);
				Assert.Equal(wilds[0], wilds[2]);
				Assert.Equal(wilds[1], wilds[3]);
				int positions = (wilds[0] ? 1 : 0) + (wilds[1] ? 1 : 0) + (wilds[4] ? 1 : 0) + (wilds[5] ? 1 : 0) + (wilds[6] ? 1 : 0);
				Assert.Equal(spin == 0 ? 0 : 2, positions);
			}

			// The cabinet's payline shapes are not in this project, so no line pays: the round costs one bet.
			Assert.False(SlotUtilityFunctions.HasPaylineShape(0, type));
			Assert.Equal(before - spins[0].totalBetAmount, session.Events<SlotEventReadyForNewSpin>()[0].creditsInMachine);
			Assert.Equal(imageOf, SlotSession.ImageOfEachSymbol(strips, SlotSession.Strips(game.GetSlotReels())));
			Assert.Empty(EngineLoop.Exceptions);
		}
	}

	private static int[] LandedStopsNow(FiveReelSlotGame game)
	{
		SlotReel[] reels = game.GetSlotReels();
		int[] stops = new int[reels.Length];
		for(int i = 0; i < reels.Length; i++)
		{
			stops[i] = reels[i].GetReelPosition();
		}
		return stops;
	}
}
