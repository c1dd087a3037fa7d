using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityPlayer;
using Xunit;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.RenderingEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.JewelsOfTheNight;

/// <summary>
/// An embeddable slot (SGSlotGameController&lt;T&gt;) in the player's --sg shell: one object with the game and its
/// controller, the shell's SlotInterface handed in, the loop run and an input script. None of the ten embeddable
/// slots has its reel strips and pays in this project; Jewels of the Night goes furthest (it loads on the
/// five-reel engine and idles, taking no spin; the Hydra ones never finish loading without their math), and its
/// controller switches its view on free spins.
/// </summary>
public class EmbeddedSlotTests
{
	private const float FRAME = 1.0f / 30.0f;

	[Fact]
	public void JewelsOfTheNightRunsInItsShell()
	{
		EngineLoop.Reset();
		string dir = Path.Combine(Path.GetTempPath(), "sgtests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		EngineLoop.PersistentDataPath = dir;
		EngineLoop.PlayerPrefsPath = Path.Combine(dir, "playerprefs.txt");
		EngineLoop.LogToConsole = false;
		SlotEventDispatcher.RemoveAllListeners();
		try
		{
			SlotHost host = new SlotHost();
			MonoBehaviour controller = new Player().BootSlot("SDSlotJewelsOfTheNightGameController", host);
			JewelsOfTheNightSlotGame game = controller.GetComponent<JewelsOfTheNightSlotGame>();
			GameRenderer renderer = controller.GetComponent<GameRenderer>();

			// The scene's regions: the base view on the left half of the canvas, the free spins view on all of it.
			PhantomRect baseView = new PhantomRect(0.0f, 0.0f, 0.5f, 1.0f);
			PhantomRect freeSpinsView = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
			Region(controller, "m_subregionRect").Default = baseView;
			Region(controller, "m_freeSpinsSubregionRect").Default = freeSpinsView;

			// The game reports its meters each time it is updated: kept with the draw region it is updated in.
			int updates = 0;
			long betPerLine = 0;
			PhantomRect view = new PhantomRect();
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DASH_INFO, delegate(SlotEvent e)
			{
				updates++;
				betPerLine = ((SlotEventDashInfo)e).betPerLine;
				view = DrawUtils.GetDrawRegionRect();
			});

			// Until the shell hands its interface in, the game loads but is neither updated nor drawn.
			((ISGSlotGameController)controller).SlotInterface = null;
			Assert.True(EngineLoop.RunUntil(delegate { return game.doneLoadingAssets; }, 600, FRAME), "the slot did not load");
			EngineLoop.RunFrames(3, FRAME);
			Assert.Equal(0, updates);
			Assert.Equal(0, renderer.DrawCallCount);

			host.Attach(controller);
			EngineLoop.RunFrame(FRAME);
			Assert.True(updates > 0);
			Assert.Equal(baseView, view);
			Assert.True(renderer.DrawCallCount > 0);

			// The dashboard's N key raises the bet per line, only while the shell lets the slot take input; a hidden
			// slot is updated but not drawn.
			long bet = betPerLine;
			host.HandleInput = false;
			host.Visible = false;
			EngineLoop.SetInputScript(InputScript.Parse("f" + (Time.frameCount + 1) + " key N"));
			EngineLoop.RunFrames(3, FRAME);
			Assert.Equal(bet, betPerLine);
			Assert.Equal(0, renderer.DrawCallCount);
			host.HandleInput = true;
			host.Visible = true;
			EngineLoop.SetInputScript(InputScript.Parse("f" + (Time.frameCount + 1) + " key N"));
			EngineLoop.RunFrames(3, FRAME);
			Assert.Equal(bet + 1, betPerLine);

			// Free spins switch the view to the free spins region, their end back to the base one.
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted(0, 10, 0));
			EngineLoop.RunFrame(FRAME);
			Assert.Equal(freeSpinsView, view);
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(0, 0, false, 0));
			EngineLoop.RunFrame(FRAME);
			Assert.Equal(baseView, view);

			// Pause and focus come from the shell: the game clock stands still while paused.
			int pauseFrame = Time.frameCount + 1;
			EngineLoop.SetInputScript(InputScript.Parse("f" + pauseFrame + " focus false; f" + pauseFrame + " pause true; f"
				+ (pauseFrame + 60) + " pause false; f" + (pauseFrame + 60) + " focus true"));
			EngineLoop.RunFrame(FRAME);
			float clockAtPause = PhantomUtil.PhantomGetTimeMS();
			Assert.True(Flag(game, "isPaused"));
			Assert.False(Flag(game, "hasFocus"));
			EngineLoop.RunFrames(60, FRAME);
			Assert.Equal(clockAtPause, PhantomUtil.PhantomGetTimeMS(), 1);
			Assert.False(Flag(game, "isPaused"));
			Assert.True(Flag(game, "hasFocus"));
			Assert.Empty(EngineLoop.Exceptions);
		}
		finally
		{
			// What the controller leaves in statics that the scene controllers of other tests do not set back.
			PhantomUtil.timeOffset = 0.0f;
			RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_UsingInGameDashboard = true;
			SlotEventDispatcher.RemoveAllListeners();
			EngineLoop.Reset();
			RENNOTIA.Foundation.StreamingDownloader.DestinationPath = null;
			Directory.Delete(dir, true);
		}
	}

	/// <summary>
	/// A region the scene sets on the controller (serialized, private to SGSlotGameController or the title's own).
	/// </summary>
	private static SGSlotGameSubregionRect Region(MonoBehaviour controller, string field)
	{
		for(Type t = controller.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
			if(f != null)
			{
				return (SGSlotGameSubregionRect)f.GetValue(controller);
			}
		}
		throw new ArgumentException(field);
	}

	private static bool Flag(FiveReelSlotGame game, string field)
	{
		return (bool)typeof(FiveReelSlotGame).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
	}
}
