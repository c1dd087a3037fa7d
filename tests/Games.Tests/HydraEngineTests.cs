using System.Collections.Generic;
using UnityEngine;
using Xunit;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah;
using RENNOTIA.Foundation.Slot.Hydra.GPlus;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SamuraiMaster;

/// <summary>
/// The Hydra engine (HydraReelSlotGame, its reel sets and the G+ family) through Samurai Master in its scene: of
/// the Hydra titles only SamuraiMaster96Percent has its strips and pays in this project (the others read theirs
/// from math text assets that are not in it). Stops, lines, free spins and credits are worked out from its strips
/// and pays. The cascading family's big win is driven through Invaders Planet Moolah's celebrations, fed a payout
/// as slot events feed them.
/// </summary>
public class HydraEngineTests
{
	private const int SAMURAI_MASTER = 66;

	/// <summary>
	/// SamuraiMaster96Percent, its math set up; its pays as [symbol, count - 1].
	/// </summary>
	private static SamuraiMaster96Percent SamuraiMath(out int[,] pays)
	{
		SamuraiMaster96Percent math = new SamuraiMaster96Percent();
		math.InitMathVars();
		pays = new int[FiveReelSlotGame.MAX_SYMBOLS, 5];
		for(int symbol = 0; symbol < FiveReelSlotGame.MAX_SYMBOLS; symbol++)
		{
			int[] symbolPays = math.GetHydraSymbolPays(symbol);
			for(int count = 1; count < symbolPays.Length && count <= 5; count++)
			{
				pays[symbol, count - 1] = symbolPays[count];
			}
		}
		return math;
	}

	private static int[][] Strips(HydraReelSet set)
	{
		int[][] strips = new int[set.GetNumberOfReels()][];
		for(int reel = 0; reel < strips.Length; reel++)
		{
			strips[reel] = new int[set.GetReel(reel).GetNumberOfStops()];
			System.Array.Copy(set.GetReel(reel).iReelStrip, strips[reel], strips[reel].Length);
		}
		return strips;
	}

	private static int[] Stops(HydraReelSet set)
	{
		int[] stops = new int[set.GetNumberOfReels()];
		for(int reel = 0; reel < stops.Length; reel++)
		{
			stops[reel] = set.GetReel(reel).GetReelPosition();
		}
		return stops;
	}

	private static int[][] Shapes(HydraReelSet set, int lines)
	{
		int[][] shapes = new int[lines][];
		for(int payline = 0; payline < lines; payline++)
		{
			shapes[payline] = set.GetPaylineShape(payline);
		}
		return shapes;
	}

	/// <summary>
	/// What the set shows against the view worked out from the math, as "reel,row:expected/shown" for each
	/// row that differs.
	/// </summary>
	private static List<string> Differences(HydraReelSet set, int[][] view, Dictionary<int, int> imageOf)
	{
		List<string> ret = new List<string>();
		for(int reel = 0; reel < view.Length; reel++)
		{
			for(int row = 1; row < view[reel].Length; row++)
			{
				if(imageOf[view[reel][row]] != set.GetSymbolImageIndex(reel, row))
				{
					ret.Add(reel + "," + row + ":" + imageOf[view[reel][row]] + "/" + set.GetSymbolImageIndex(reel, row));
				}
			}
		}
		return ret;
	}

	/// <summary>
	/// Invaders Planet Moolah's celebrations with their big-win art and the given big-win samples, listening for
	/// slot events; a payout of 30 times the bet and a frame start the big win.
	/// </summary>
	private static InvadersPlanetMoolahCelebrations InvadersBigWin(PhantomSample bangup, PhantomSample stinger, PhantomSample music)
	{
		PhantomRect rect = new PhantomRect(0.4f, 0.4f, 0.2f, 0.1f);
		PhantomTileMap frames = new PhantomTileMap(new PhantomTexture[] { new PhantomTexture(null, 0.2f, 0.1f) });
		InvadersPlanetMoolahCelebrations celebrations = new InvadersPlanetMoolahCelebrations(false);
		celebrations.AddScreenDarkener(new PhantomTexture(null, 0.1f, 0.1f));
		celebrations.AddBigWinGraphic(new AnimatingTileMap(frames, frames, 0, 0, 22, 16f, false, 0f, 0, 0), rect);
		celebrations.AddBigWinMeter(new AnimatingTileMap(frames, frames, 0, 0, 15, 16f, true, 250f, 15, 5), rect);
		celebrations.SetWinMeterFont(new PhantomFont(null, 64, 32, 4, 256.0f, 64.0f), rect);
		celebrations.AddBigWinSamples(bangup, stinger, music);
		celebrations.AddSlotEventListeners();
		SlotEventDispatcher.Broadcast(new SlotEventPayout(30, 1));
		celebrations.RemoveSlotEventListeners();
		celebrations.Update();
		return celebrations;
	}

	[Fact]
	public void SamuraiMaster_SeededSpins_LandOnItsStripsAndPayItsLines()
	{
		int[,] pays;
		SamuraiMaster96Percent math = SamuraiMath(out pays);
		int[][] strips = math.GetReelProbsForSet(HydraGPlusSlotEnums.REEL_SET_MAIN);
		using(SlotSession session = SlotSession.Open(SAMURAI_MASTER, null))
		{
			HydraReelSlotGame game = (HydraReelSlotGame)session.game;
			HydraReelSet set = game.GetReelSet(HydraGPlusSlotEnums.REEL_SET_MAIN);
			Dictionary<int, int> imageOf = SlotSession.ImageOfEachSymbol(strips, Strips(set));
			int wild = SlotSession.SymbolFor(imageOf, SamuraiMasterSlotEnums.SYMBOL_WILD);
			int bonus = SlotSession.SymbolFor(imageOf, SamuraiMasterSlotEnums.SYMBOL_BONUS);
			long credits = session.server.Player.Credits;

			bool bWon = false;
			bool bLost = false;
			for(int seed = 1; seed <= 20 && !(bWon && bLost); seed++)
			{
				session.Spin(seed, SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL);

				Assert.Empty(session.Events<SlotEventFreeSpinsStarted>());
				SlotEventSpinStarted started = session.Events<SlotEventSpinStarted>()[0];
				int[][] view = SlotSession.View(strips, Stops(set), set.GetNumberOfVisibleRowsForReel(0));
				Assert.Empty(Differences(set, view, imageOf));

				long win;
				List<string> expected = SlotSession.ExpectedLines(view, Shapes(set, started.linesBet), started, wild, bonus, pays, imageOf, out win);
				Assert.Equal(expected, SlotSession.Lines(game.GetWinningPaylines()[HydraGPlusSlotEnums.REEL_SET_MAIN]));
				Assert.Equal(win, session.Events<SlotEventPayout>()[0].creditsPaid);
				Assert.Equal(credits - started.totalBetAmount + win, session.Events<SlotEventReadyForNewSpin>()[0].creditsInMachine);
				credits = credits - started.totalBetAmount + win;
				bWon |= win > 0;
				bLost |= win == 0;
			}
			Assert.True(bWon && bLost, "twenty seeded spins should hold a winning and a losing one");
			Assert.Empty(EngineLoop.Exceptions);
		}
	}

	/// <summary>
	/// Three bonus symbols award SamuraiMaster96Percent's free spins for three (retriggers add theirs); they are
	/// played on its free-spin strips, each paid by its lines, cost nothing, and their total is paid at the end.
	/// </summary>
	[Fact]
	public void SamuraiMaster_ThreeBonusSymbols_AwardTheMathsFreeSpinsOnTheFreeSpinStrips()
	{
		int[,] pays;
		SamuraiMaster96Percent math = SamuraiMath(out pays);
		int[][] strips = math.GetReelProbsForSet(HydraGPlusSlotEnums.REEL_SET_MAIN);
		int[][] freeSpinStrips = math.GetReelProbsForSet(HydraGPlusSlotEnums.REEL_SET_FREE);
		using(SlotSession session = SlotSession.Open(SAMURAI_MASTER, delegate(GameServer.PlayerState p) { p.CheatsEnabled = true; }))
		{
			HydraReelSlotGame game = (HydraReelSlotGame)session.game;
			HydraReelSet set = game.GetReelSet(HydraGPlusSlotEnums.REEL_SET_MAIN);
			HydraReelSet freeSpinSet = game.GetReelSet(HydraGPlusSlotEnums.REEL_SET_FREE);
			Dictionary<int, int> imageOf = SlotSession.ImageOfEachSymbol(strips, Strips(set));
			int wild = SlotSession.SymbolFor(imageOf, SamuraiMasterSlotEnums.SYMBOL_WILD);
			int bonus = SlotSession.SymbolFor(imageOf, SamuraiMasterSlotEnums.SYMBOL_BONUS);
			int rows = set.GetNumberOfVisibleRowsForReel(0);
			long credits = session.server.Player.Credits;

			// A bonus symbol in row 1 of reels 0 to 2, none in view on reels 3 and 4.
			int[] stops = new int[strips.Length];
			for(int reel = 0; reel < strips.Length; reel++)
			{
				stops[reel] = SlotSession.StopShowing(strips[reel], 1, delegate(int s) { return (s == bonus) == (reel < 3); });
				while(reel >= 3 && SlotSession.Count(SlotSession.View(new int[][] { strips[reel] }, new int[] { stops[reel] }, rows), bonus) > 0)
				{
					stops[reel]++;
				}
			}

			// Each free spin, as it pays: the free-spin set against the math's free-spin strips, its lines and its pay.
			List<string> differences = new List<string>();
			List<string> linesExpected = new List<string>();
			List<string> linesPaid = new List<string>();
			long freeSpinsTotal = 0;
			int retriggered = 0;
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, delegate(SlotEvent e)
			{
				SlotEventPayout payout = (SlotEventPayout)e;
				if(!payout.bDoingFreeSpins)
				{
					return;
				}
				int[][] view = SlotSession.View(freeSpinStrips, Stops(freeSpinSet), rows);
				differences.AddRange(Differences(freeSpinSet, view, imageOf));
				SlotEventSpinStarted started = session.Events<SlotEventSpinStarted>()[0];
				long win;
				linesExpected.AddRange(SlotSession.ExpectedLines(view, Shapes(freeSpinSet, started.linesBet), started, wild, bonus, pays, imageOf, out win));
				linesExpected.Add("paid " + win);
				linesPaid.AddRange(SlotSession.Lines(game.GetWinningPaylines()[HydraGPlusSlotEnums.REEL_SET_FREE]));
				linesPaid.Add("paid " + payout.creditsPaid);
				freeSpinsTotal += win;
				retriggered += math.GetNumberOfRetriggerFreeSpins(SlotSession.Count(view, bonus));
			});

			SlotEventDispatcher.Broadcast(new SlotEventSetCheatForNextSpin(stops));
			session.Spin(1, SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, 30);

			int[][] baseView = SlotSession.View(strips, Stops(set), rows);
			Assert.Equal(3, SlotSession.Count(baseView, bonus));
			List<SlotEventSpinStarted> spins = session.Events<SlotEventSpinStarted>();
			List<SlotEventPayout> payouts = session.Events<SlotEventPayout>();
			long baseWin;
			SlotSession.ExpectedLines(baseView, Shapes(set, spins[0].linesBet), spins[0], wild, bonus, pays, imageOf, out baseWin);
			Assert.Equal(baseWin, payouts[0].creditsPaid);

			Assert.Equal(math.GetNumberOfInitialFreeSpins(3), session.Events<SlotEventFreeSpinsStarted>()[0].numberOfFreeSpins);
			Assert.Equal(math.GetNumberOfInitialFreeSpins(3) + retriggered, spins.Count - 1);
			for(int i = 1; i < spins.Count; i++)
			{
				Assert.True(spins[i].bFreeSpin);
			}
			Assert.Empty(differences);
			Assert.Equal(linesExpected, linesPaid);
			Assert.Single(session.Events<SlotEventFreeSpinsEnded>());
			Assert.Equal(freeSpinsTotal, payouts[payouts.Count - 1].creditsPaid);
			Assert.Equal(credits - spins[0].totalBetAmount + baseWin + freeSpinsTotal, session.Events<SlotEventReadyForNewSpin>()[0].creditsInMachine);
			Assert.Empty(EngineLoop.Exceptions);
		}
	}

	/// <summary>
	/// With insta spins the free spins' click to continue prompt passes through on its own and leaves the reels
	/// undimmed: the black box stays at fade level 0 through and after the free spins.
	/// </summary>
	[Fact]
	public void SamuraiMaster_InstaSpins_FreeSpinsPromptLeavesTheReelsUndimmed()
	{
		int[,] pays;
		int[][] strips = SamuraiMath(out pays).GetReelProbsForSet(HydraGPlusSlotEnums.REEL_SET_MAIN);
		using(SlotSession session = SlotSession.Open(SAMURAI_MASTER, delegate(GameServer.PlayerState p) { p.CheatsEnabled = true; }))
		{
			HydraReelSlotGame game = (HydraReelSlotGame)session.game;
			HydraReelSet set = game.GetReelSet(HydraGPlusSlotEnums.REEL_SET_MAIN);
			int bonus = SlotSession.SymbolFor(SlotSession.ImageOfEachSymbol(strips, Strips(set)), SamuraiMasterSlotEnums.SYMBOL_BONUS);
			int rows = set.GetNumberOfVisibleRowsForReel(0);
			PhantomSprite blackBox = (PhantomSprite)typeof(HydraReelSlotGame).GetField("pSprite_BlackBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(game);
			game.bInstaSpinsEnabled = true;

			// A bonus symbol in row 1 of reels 0 to 2, none in view on reels 3 and 4.
			int[] stops = new int[strips.Length];
			for(int reel = 0; reel < strips.Length; reel++)
			{
				stops[reel] = SlotSession.StopShowing(strips[reel], 1, delegate(int s) { return (s == bonus) == (reel < 3); });
				while(reel >= 3 && SlotSession.Count(SlotSession.View(new int[][] { strips[reel] }, new int[] { stops[reel] }, rows), bonus) > 0)
				{
					stops[reel]++;
				}
			}
			float fMostDimmed = 0.0f;
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, delegate(SlotEvent e) { fMostDimmed = Mathf.Max(fMostDimmed, blackBox.GetFadeLevel()); });

			SlotEventDispatcher.Broadcast(new SlotEventSetCheatForNextSpin(stops));
			session.Spin(1, SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL);

			Assert.Single(session.Events<SlotEventFreeSpinsStarted>());
			Assert.Single(session.Events<SlotEventFreeSpinsEnded>());
			Assert.Equal(0.0f, fMostDimmed);
			Assert.Equal(0.0f, blackBox.GetFadeLevel());
			Assert.Empty(EngineLoop.Exceptions);
		}
	}

	/// <summary>
	/// Samurai Master by taps on the themes' 1366x768 screen (pixels from the bottom-left): the slot bar's bet up,
	/// before any spin, then max bet, each spin reaching the server as its spin data; the bar's pays button, then the
	/// pays' own next and return buttons turn a page and go back to the game, which spins again; the bar's lobby
	/// button cashes out to the lobby.
	/// </summary>
	[Fact]
	public void SamuraiMaster_SlotBar_ChangesTheBetShowsItsPaysAndCashesOutToTheLobby()
	{
		EngineLoop.SetScreen(1366, 768, 132f);
		// No promotion popup comes between the taps.
		using(SlotSession session = SlotSession.Open(SAMURAI_MASTER, delegate(GameServer.PlayerState p) { p.Promotions["xp_multiplier"].PopupSent = true; }))
		{
			System.Action<string> tap = delegate(string at)
			{
				EngineLoop.SetInputScript(InputScript.Parse("f" + (Time.frameCount + 10) + " tap " + at));
				SlotSession.Until(delegate { return false; }, 20);
			};
			// Bet up (480,700, 60x56): the bar takes it once the game has told it the bet.
			tap("510,40");
			session.Spin(1, SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL);
			Assert.Equal(2, session.Events<SlotEventSpinStarted>()[0].creditsPerLine);
			Assert.Equal(session.Events<SlotEventReadyForNewSpin>()[0].creditsInMachine, session.server.Player.Credits);

			session.Spin(2, SlotEventTypes.REQUEST_MAX_BET_EXTERNAL);
			SlotEventSpinStarted maxBet = session.Events<SlotEventSpinStarted>()[0];
			Assert.True(maxBet.creditsPerLine > 2);
			Assert.Equal(maxBet.maxBetAmount, maxBet.totalBetAmount);
			Assert.Equal(session.Events<SlotEventReadyForNewSpin>()[0].creditsInMachine, session.server.Player.Credits);

			// Pays (1246,70, 110x50), then the pays' next and return buttons, which sit in the slot's region
			// where the five-reel engine puts its paychart buttons.
			List<int> pays = new List<int>();
			SlotEventDispatcher.EventHandler record = delegate(SlotEvent e) { pays.Add(e.eventType); };
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, record);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, record);
			tap("1301,673");
			tap("841,141");
			Assert.Equal(new int[] { SlotEventTypes.SHOW_PAYCHARTS }, pays.ToArray());
			tap("683,142");
			Assert.Equal(new int[] { SlotEventTypes.SHOW_PAYCHARTS, SlotEventTypes.CLOSE_PAYCHARTS }, pays.ToArray());
			session.Spin(3, SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL);
			Assert.Equal(maxBet.totalBetAmount, session.Events<SlotEventSpinStarted>()[0].totalBetAmount);

			// Lobby (10,680, 110x76).
			tap("65,50");
			Assert.True(SlotSession.Until(delegate { return EngineLoop.LoadedSceneName == "MobileLobby"; }, 300), "the cash-out did not go back to the lobby");
			Assert.Equal(session.Events<SlotEventReadyForNewSpin>()[0].creditsInMachine, session.server.Player.Credits);
			Assert.Empty(EngineLoop.Exceptions);
		}
	}

	[Fact]
	public void InvadersBigWin_WithoutBigWinSamplesOrMainAreaAward_StartsAndStops()
	{
		InvadersPlanetMoolahCelebrations celebrations = InvadersBigWin(null, null, null);
		Assert.True(celebrations.IsDoingBigWin());
		celebrations.StopCelebrations();
		Assert.False(celebrations.IsDoingBigWin());
	}

	[Fact]
	public void InvadersBigWin_WithMusicButNoBangup_PlaysTheMusicUntilItStops()
	{
		PhantomSample music = new PhantomSample();
		InvadersPlanetMoolahCelebrations celebrations = InvadersBigWin(null, null, music);
		Assert.True(music.IsPlaying());
		celebrations.StopCelebrations();
		Assert.False(music.IsPlaying());
	}

	/// <summary>
	/// Samurai Master's pays, pages of textures on one sprite: returning to the game from the second page puts the
	/// pays back on the first page, the sprite's texture with it, as it slides out.
	/// </summary>
	[Fact]
	public void SamuraiMaster_PaysReturnToGameFromTheSecondPage_SlidesOutTheFirstPage()
	{
		EngineLoop.SetScreen(1366, 768, 132f);
		using(SlotSession session = SlotSession.Open(SAMURAI_MASTER, delegate(GameServer.PlayerState p) { p.Promotions["xp_multiplier"].PopupSent = true; }))
		{
			System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
			HydraPaychart paychart = (HydraPaychart)typeof(HydraReelSlotGame).GetField("m_pPaychartObject", flags).GetValue(session.game);
			PhantomArrayList<PhantomTexture> pages = (PhantomArrayList<PhantomTexture>)typeof(HydraPaychart).GetField("pList_PayglassDrawables", flags).GetValue(paychart);
			System.Func<PhantomTexture> shown = delegate { return ((PhantomSprite)typeof(HydraPaychart).GetField("pSprite_Payglass", flags).GetValue(paychart)).GetPhantomTexture(); };
			System.Action<string> tap = delegate(string at)
			{
				EngineLoop.SetInputScript(InputScript.Parse("f" + (Time.frameCount + 10) + " tap " + at));
				SlotSession.Until(delegate { return false; }, 20);
			};
			// The bar's pays, then the pays' next and return buttons.
			tap("1301,673");
			tap("841,141");
			Assert.Same(pages.At(1), shown());
			tap("683,142");
			Assert.Same(pages.At(0), shown());
			Assert.Empty(EngineLoop.Exceptions);
		}
	}
}
