using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.RenderingEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI;

/// <summary>
/// The framework's rules the jobs rest on: queued sprite actions on the engine loop's clock, the draw region,
/// an asset map's lookups, word wrapping by glyph widths, rotating messages, the collectables hooks, and the in-tree helpers (GhostedInteger,
/// RandomWithoutRepeat, PhantomWeightTable, the SG record and keyed-object JSON converters).
/// </summary>
public class FoundationTests
{
	// 1/32 s: every frame time is exact in floats, so the clock lands on the planned milliseconds.
	private const float FRAME = 1.0f / 32.0f;
	private const float FRAME_MS = 31.25f;

	/// <summary>
	/// The boot scene's part that drawing needs, as Setup.Awake does it: "Actual Main Camera" with its
	/// GameRenderer, a 16:9 canvas kept whole on a 1024x768 screen.
	/// </summary>
	private static GameRenderer StartEngine()
	{
		EngineLoop.Reset();
		EngineLoop.LogToConsole = false;
		EngineLoop.SetScreen(1024, 768, 132.0f);
		EngineLoop.SeedRandom(0);
		PhantomUtil.timeOffset = 0.0f;
		GameRenderer renderer = null;
		EngineLoop.Build(delegate
		{
			renderer = new GameObject("Actual Main Camera").AddComponent<GameRenderer>();
		});
		DrawUtils.SetGameRenderer(renderer);
		DrawUtils.SetAspectRatio(16.0f / 9.0f);
		DrawUtils.SetStretchMode(StretchMode.NONE);
		DrawUtils.StartRender();
		return renderer;
	}

	private static void Frames(int count, PhantomSprite sprite)
	{
		for(int i = 0; i < count; i++)
		{
			EngineLoop.RunFrame(FRAME);
			sprite.Update();
		}
	}

	[Fact]
	public void QueuedMoveThenFadeEndWhereAndWhenTheyShould()
	{
		StartEngine();
		PhantomSprite sprite = new PhantomSprite(new PhantomTexture(null, 0.1f, 0.1f));
		PhantomPoint from = new PhantomPoint(0.2f, 0.4f);
		PhantomPoint to = new PhantomPoint(0.6f, 0.2f);
		sprite.SetMidPosition(from);

		float fMoveStart = PhantomUtil.PhantomGetTimeMS() + 4 * FRAME_MS;
		float fMoveTime = 16 * FRAME_MS;
		float fFadeTime = 8 * FRAME_MS;
		sprite.QueueMove(fMoveStart, to, fMoveTime);
		sprite.QueueFade(fMoveStart + fMoveTime, 0.0f, fFadeTime);

		Frames(3, sprite);
		Assert.Equal(from.x, sprite.GetMidPosition().x);
		Assert.Equal(from.y, sprite.GetMidPosition().y);

		// Half way through the move: half way along the line, fade untouched.
		Frames(1 + 8, sprite);
		Assert.Equal((from.x + to.x) / 2.0f, sprite.GetMidPosition().x, 5);
		Assert.Equal((from.y + to.y) / 2.0f, sprite.GetMidPosition().y, 5);
		Assert.Equal(1.0f, sprite.GetFadeLevel());

		// The move ends on its point; the fade, queued from the fade at queue time (1), starts then.
		Frames(8, sprite);
		Assert.Equal(to.x, sprite.GetMidPosition().x, 5);
		Assert.Equal(to.y, sprite.GetMidPosition().y, 5);
		Assert.Equal(1.0f, sprite.GetFadeLevel(), 5);

		Frames(7, sprite);
		Assert.Equal(1.0f - 7.0f / 8.0f, sprite.GetFadeLevel(), 5);
		Assert.False(sprite.ActionsComplete());

		Frames(1, sprite);
		Assert.Equal(0.0f, sprite.GetFadeLevel(), 5);
		Assert.True(sprite.ActionsComplete());
		Assert.Equal(to.x, sprite.GetMidPosition().x, 5);
	}

	/// <summary>
	/// RotatingMessageQueue (no owner in this project): of two messages in one region the first shows for the
	/// display time, fades out, then the second fades in and shows, and round again; removing one leaves the
	/// other showing whole.
	/// </summary>
	[Fact]
	public void RotatingMessagesTakeTurnsInOneRegion()
	{
		StartEngine();
		PhantomSprite first = new PhantomSprite(new PhantomTexture(null, 0.1f, 0.1f));
		PhantomSprite second = new PhantomSprite(new PhantomTexture(null, 0.1f, 0.1f));
		RotatingMessageQueue queue = new RotatingMessageQueue(32 * FRAME_MS, 8 * FRAME_MS);
		queue.Add(first);
		queue.Add(second);
		Action<int> frames = delegate(int count)
		{
			for(int i = 0; i < count; i++)
			{
				EngineLoop.RunFrame(FRAME);
				queue.Update();
			}
		};

		frames(32);
		Assert.Equal(1.0f, first.GetFadeLevel());
		Assert.Equal(0.0f, second.GetFadeLevel());
		// The fade out (8 frames), then the fade in (8 frames), each started on the frame the last one ended.
		frames(20);
		Assert.Equal(0.0f, first.GetFadeLevel(), 5);
		Assert.Equal(1.0f, second.GetFadeLevel(), 5);
		frames(52);
		Assert.Equal(1.0f, first.GetFadeLevel(), 5);
		Assert.Equal(0.0f, second.GetFadeLevel(), 5);

		queue.Remove(first);
		Assert.Equal(1.0f, second.GetFadeLevel());
		frames(64);
		Assert.Equal(1.0f, second.GetFadeLevel());
	}

	/// <summary>
	/// The collectables hooks: a spawn reaches the client's manager only while enabled and unless a reel, symbol
	/// or stop filter blocks it; on a reel's stop the filter handlers run first, so what they filter is despawned
	/// (and loses its renderable) before the client hears of the state; a new client keeps the slot info.
	/// </summary>
	[Fact]
	public void CollectablesSpawnThroughTheFiltersAndStopsDispatchThemFirst()
	{
		SGSlotCollectablesManager manager = new SGSlotCollectablesManager();
		manager.SetClientCollectablesManager(SGCollectablesManager.CreateNull());
		CollectablesSlotInfo slotInfo = new CollectablesSlotInfo(1);
		manager.SetCollectablesSlotInfoObject(slotInfo);
		RecordingCollectablesManager client = ScriptableObject.CreateInstance<RecordingCollectablesManager>();
		manager.SetClientCollectablesManager(client);
		Assert.Same(slotInfo, client.collectableSlotInfo);

		SymbolInfo open = new SymbolInfo(1, 0, 7, 3, 1, 1);
		SymbolInfo onBlockedReel = new SymbolInfo(1, 2, 7, 3, 1, 1);
		SymbolInfo blockedSymbol = new SymbolInfo(1, 0, 8, 5, 1, 1);
		SymbolInfo blockedStop = new SymbolInfo(1, 0, 9, 3, 1, 1);
		manager.filterTableController.ReelFilterAdd(1, 2);
		manager.filterTableController.SymbolFilterAdd(1, 5);
		manager.filterTableController.ReelStopFilterAdd(1, 0, 9);
		foreach(SymbolInfo info in new SymbolInfo[] { open, onBlockedReel, blockedSymbol, blockedStop })
		{
			manager.OnSymbolSpawn(info);
		}
		Assert.Equal(new string[] { "spawn " + open.SUID }, client.calls.ToArray());
		manager.filterTableController.ReelFilterRemove(1, 2);
		manager.OnSymbolSpawn(onBlockedReel);
		manager.bEnabled = false;
		manager.OnSymbolSpawn(open);
		manager.OnReelStateChanged(ReelStates.STOPPED, new SymbolInfo[] { open });
		Assert.Equal(new string[] { "spawn " + open.SUID, "spawn " + onBlockedReel.SUID }, client.calls.ToArray());

		// A handler filters the second symbol of the stopped reel.
		manager.bEnabled = true;
		client.calls.Clear();
		open.slotRenderable = new RecordingCollectablesManager.Renderable();
		onBlockedReel.slotRenderable = new RecordingCollectablesManager.Renderable();
		manager.filterEventController.AddHandleFilterEvent(delegate(ICollectableFilterIterator iterator)
		{
			while(iterator.GetNext())
			{
				if(iterator.iRowID == 2)
				{
					iterator.FilterCurrentSymbol();
				}
			}
		});
		manager.OnReelStateChanged(ReelStates.STOPPED, new SymbolInfo[] { open, onBlockedReel });
		Assert.Equal(new string[] { "despawn " + onBlockedReel.SUID, "STOPPED 2" }, client.calls.ToArray());
		Assert.IsType<NullSlotRenderables>(onBlockedReel.slotRenderable);
		Assert.IsType<RecordingCollectablesManager.Renderable>(open.slotRenderable);
	}

	[Fact]
	public void DrawRegionMapsGameUnitsToScreenPixelsClipsAndTapsBack()
	{
		GameRenderer renderer = StartEngine();
		// 16:9 on 1024x768 keeps the width: 1024 x 576, bars of 96 above and below.
		float fViewTop = (768.0f - 1024.0f * 9.0f / 16.0f) / 2.0f;
		float fViewHeight = 1024.0f * 9.0f / 16.0f;
		PhantomRect region = new PhantomRect(0.5f, 0.25f, 0.5f, 0.5f);
		DrawUtils.SetDrawRegion(region);

		// A 0.2 x 0.4 texture centred in the region lands in the canvas at region origin + game units * region size.
		PhantomSprite sprite = new PhantomSprite(new PhantomTexture(null, 0.2f, 0.4f));
		sprite.SetMidPosition(0.5f, 0.5f);
		sprite.Draw();
		Rect drawn = renderer.DrawCalls[renderer.DrawCalls.Count - 1].screenRect;
		Assert.Equal((region.x + 0.4f * region.w) * 1024.0f, drawn.x, 3);
		Assert.Equal(fViewTop + (region.y + 0.3f * region.h) * fViewHeight, drawn.y, 3);
		Assert.Equal(0.2f * region.w * 1024.0f, drawn.width, 3);
		Assert.Equal(0.4f * region.h * fViewHeight, drawn.height, 3);

		// Nested clips intersect (the left half of the region, then its lower right quarter); the first comes back.
		DrawUtils.AddClipRect(new PhantomRect(0.0f, 0.0f, 0.5f, 1.0f));
		DrawUtils.AddClipRect(new PhantomRect(0.25f, 0.5f, 0.5f, 0.5f));
		sprite.Draw();
		Rect clip = renderer.DrawCalls[renderer.DrawCalls.Count - 1].clipRect.Value;
		Assert.Equal((region.x + 0.25f * region.w) * 1024.0f, clip.x, 3);
		Assert.Equal(fViewTop + (region.y + 0.5f * region.h) * fViewHeight, clip.y, 3);
		Assert.Equal(0.25f * region.w * 1024.0f, clip.width, 3);
		Assert.Equal(0.5f * region.h * fViewHeight, clip.height, 3);
		DrawUtils.RemoveLastClipRectAdded();
		Assert.Equal(0.5f, DrawUtils.GetClipRect().w);

		// A finger on the sprite's centre (Unity pixels, bottom-left origin) reads back as its game point.
		float fCentreX = drawn.x + drawn.width / 2.0f;
		float fCentreY = 768.0f - (drawn.y + drawn.height / 2.0f);
		EngineLoop.SetInputScript(InputScript.Parse("f1 down " + fCentreX + "," + fCentreY));
		Assert.True(EngineLoop.RunUntil(delegate { return Input.GetMouseButton(0); }, 5, FRAME));
		PhantomUtil.SetInputInformation();
		PhantomPoint tapped = PhantomUtil.GetCurrentMouseCoord();
		PhantomUtil.ResetInputData();
		Assert.Equal(0.5f, tapped.x, 3);
		Assert.Equal(0.5f, tapped.y, 3);
	}

	[Fact]
	public void DestroyingOneSpriteAssetLeavesItsAtlasToTheOthers()
	{
		StartEngine();
		Texture2D texture = new Texture2D(512, 256);
		PhantomAtlasAsset atlas = PhantomAtlasAsset.CreateFromJSON(Sheet(512, 256, "Coin", 0, 0, 64, 64, "Star", 64, 0, 64, 64), texture);
		PhantomSpriteMeshRenderable star = null;
		EngineLoop.Build(delegate { star = PhantomSpriteMeshRenderable.Create("Star", atlas.GetSprite("Star")); });

		UnityEngine.Object.DestroyImmediate(atlas.GetSprite("Coin"), true);
		star.Draw(Vector2.zero, new RenderTransform());
		Assert.Same(texture, star.GetComponent<MeshRenderer>().sharedMaterial.mainTexture);
		Assert.NotNull(atlas.GetSprite("Star"));
	}

	/// <summary>
	/// A TexturePacker "JSON (Array)" sheet of size sheetW x sheetH: name, x, y, w, h per sprite (untrimmed).
	/// </summary>
	private static string Sheet(int sheetW, int sheetH, params object[] sprites)
	{
		StringBuilder sb = new StringBuilder("{\"frames\":[");
		for(int i = 0; i < sprites.Length; i += 5)
		{
			sb.AppendFormat("{0}{{\"filename\":\"{1}.png\",\"frame\":{{\"x\":{2},\"y\":{3},\"w\":{4},\"h\":{5}}},\"rotated\":false,\"trimmed\":false,"
				+ "\"spriteSourceSize\":{{\"x\":0,\"y\":0,\"w\":{4},\"h\":{5}}},\"sourceSize\":{{\"w\":{4},\"h\":{5}}}}}",
				i > 0 ? "," : "", sprites[i], sprites[i + 1], sprites[i + 2], sprites[i + 3], sprites[i + 4]);
		}
		sb.AppendFormat("],\"meta\":{{\"size\":{{\"w\":{0},\"h\":{1}}}}}}}", sheetW, sheetH);
		return sb.ToString();
	}

	private static byte[] PngHeader(int w, int h)
	{
		byte[] png = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52, 0, 0, 0, 0, 0, 0, 0, 0 };
		png[16] = (byte)(w >> 24); png[17] = (byte)(w >> 16); png[18] = (byte)(w >> 8); png[19] = (byte)w;
		png[20] = (byte)(h >> 24); png[21] = (byte)(h >> 16); png[22] = (byte)(h >> 8); png[23] = (byte)h;
		return png;
	}

	private static void Entry(ZipArchive zip, string name, byte[] data)
	{
		using(Stream s = zip.CreateEntry(name).Open())
		{
			s.Write(data, 0, data.Length);
		}
	}

	[Fact]
	public void AssetMapFindsItsEntriesInItsBundle()
	{
		GameRenderer renderer = StartEngine();
		string dir = Path.Combine(Path.GetTempPath(), "foundtests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		// The bundle Game of Dragons' map asks for, with one sheet of two symbols, a font sheet and its math text.
		using(ZipArchive zip = ZipFile.Open(Path.Combine(dir, "GameOfDragonsI.unity3d"), ZipArchiveMode.Create))
		{
			Entry(zip, "NonAlpha1.png", PngHeader(1024, 512));
			Entry(zip, "NonAlpha1.json", Encoding.UTF8.GetBytes(Sheet(1024, 512, "Reelplate", 0, 0, 1024, 384, "KoiSymbol", 256, 384, 128, 96)));
			Entry(zip, "Fonts.png", PngHeader(256, 64));
			Entry(zip, "Fonts.json", Encoding.UTF8.GetBytes(Sheet(256, 64, "SymbolFont_065", 0, 0, 40, 64, "SymbolFont_1", 40, 0, 24, 64)));
			Entry(zip, "GameOfDragons96.txt", Encoding.UTF8.GetBytes("{\"Paytable\":[[0,0,10,50,200]]}"));
		}
		StreamingDownloader.DestinationPath = dir + Path.DirectorySeparatorChar;
		try
		{
			GameOfDragonsIAssetMap map = new GameOfDragonsIAssetMap(new Atlas(renderer));
			int iDone = 0;
			map.doneLoadingAssetMapCallBack = delegate { iDone++; };
			map.Load();
			Assert.True(EngineLoop.RunUntil(delegate { return map.loadingState == LoadingState.Loaded; }, 60, FRAME));
			Assert.Equal(1, iDone);

			// Sheet sprites: size over the map's 2048x1152 view, uv over the 1024x512 sheet.
			PhantomTexture plate = map.pTexture_ReelPlateDrawable;
			Assert.Same(map.GetTexture2D("NonAlpha1"), plate.texture);
			Assert.Equal(1024.0f / 2048.0f, plate.GetWidth(), 5);
			Assert.Equal(384.0f / 1152.0f, plate.GetHeight(), 5);
			Assert.Equal(384.0f / 512.0f, plate.GetUVRect().h, 5);

			// The symbol tile map holds one frame per name, in symbol order; a name the sheet lacks is a blank frame.
			PhantomTexture koi = map.pTileMap_MainStaticSymbols.GetTilemapTexture(GameOfDragonsISlotEnums.SYMBOL_KOI);
			Assert.Same(plate.texture, koi.texture);
			Assert.Equal(256.0f / 1024.0f, koi.GetUVRect().x, 5);
			Assert.Equal(384.0f / 512.0f, koi.GetUVRect().y, 5);
			Assert.Equal(128.0f / 2048.0f, koi.GetWidth(), 5);
			Assert.NotSame(plate.texture, map.pTileMap_MainStaticSymbols.GetTilemapTexture(GameOfDragonsISlotEnums.SYMBOL_GIRL).texture);

			// The font takes the glyphs under its prefix (by code or by character) with their pixel widths.
			Assert.Equal(40, map.pFont_SymbolFont.GetCharacterFullWidth('A'));
			Assert.Equal(24, map.pFont_SymbolFont.GetCharacterFullWidth('1'));
			Assert.False(map.pFont_InfoBoxWin.HasCharacter('A'));

			Assert.Equal("{\"Paytable\":[[0,0,10,50,200]]}", map.GetTextAsset("GameOfDragons96").text);
			Assert.False(map.mathLoader_GC.IsBlank());
			Assert.Null(map.GetTextAsset("NoSuchText"));
		}
		finally
		{
			StreamingDownloader.DestinationPath = null;
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void WordWrapBreaksLinesByTheFontsGlyphWidths()
	{
		GameRenderer renderer = StartEngine();
		// Grid font: 'i' and ' ' 16 px, 'W' 64 px, 32 px cells high, sized for a 1024 x 576 screen.
		PhantomFont font = new PhantomFont(null, 64, 32, 4, 256.0f, 64.0f);
		font.AddCharacter('i', 16);
		font.AddCharacter('W', 64);
		font.AddCharacter(' ', 16);
		font.SetPixelPerScreenDimensions(1024.0f, 576.0f);

		// A 128 px wide box, as the Hydra paychart builds its pay text.
		PhantomRect box = new PhantomRect(0.25f, 0.25f, 128.0f / 1024.0f, 0.5f);
		PhantomWordWrapText text = new PhantomWordWrapText(font, box);
		text.SetTextOrientation(PhantomText.PHANTOM_TEXT_ALIGN_LEFT | PhantomText.PHANTOM_TEXT_ALIGN_TOP);
		text.SetText("iiii WW iii W\nW");
		text.SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
		text.Update();
		text.Draw();

		// "iiii " is 80 px and "WW" would take it to 144: a new line. "WW" fills a line alone (128), "iii " is 64 + 16
		// and "W" would make 144: a new line. The newline breaks the last.
		string[] expected = new string[] { "iiii", "WW", "iii", "W", "W" };

		SortedDictionary<float, SortedDictionary<float, char>> lines = new SortedDictionary<float, SortedDictionary<float, char>>();
		foreach(GameRenderer.DrawRecord record in renderer.DrawCalls)
		{
			char c = ' ';
			foreach(char glyph in "iW ")
			{
				if(Mathf.Abs(font.GetCharacterInfo(glyph).uvRect.x - record.uvRect.x) < 0.001f)
				{
					c = glyph;
				}
			}
			float y = Mathf.Round(record.screenRect.y);
			if(!lines.ContainsKey(y))
			{
				lines[y] = new SortedDictionary<float, char>();
			}
			lines[y][record.screenRect.x] = c;
		}

		// Lines start at the box's left edge, one 32 px line below the other (576 px canvas, font made for 576).
		Assert.Equal(expected.Length, lines.Count);
		float fViewTop = (768.0f - 576.0f) / 2.0f;
		int iLine = 0;
		foreach(KeyValuePair<float, SortedDictionary<float, char>> line in lines)
		{
			Assert.Equal(expected[iLine], new string(new List<char>(line.Value.Values).ToArray()));
			float fFirstX = -1.0f;
			foreach(float x in line.Value.Keys)
			{
				fFirstX = x;
				break;
			}
			Assert.Equal(box.x * 1024.0f, fFirstX, 3);
			iLine++;
		}
		List<float> tops = new List<float>(lines.Keys);
		Assert.Equal(32.0f, tops[1] - tops[0], 1);
		Assert.Equal(32.0f * (expected.Length - 1), tops[expected.Length - 1] - tops[0], 1);
		Assert.True(tops[0] >= fViewTop);
	}

	[Fact]
	public void GhostedIntegerCatchesAWriteThatSkipsItsMirror()
	{
		EngineLoop.Reset();
		GhostedInteger credits = new GhostedInteger(500);
		Assert.True(credits.IsValid());

		credits.value = 5000;
		Assert.False(credits.IsValid());
		credits.UpdateGhostVal();
		Assert.True(credits.IsValid());

		credits.ghostVal = 1;
		Assert.False(credits.IsValid());

		// Values made through SetValue, the operators and the conversion carry their mirror, overflow included.
		credits.SetValue(250);
		GhostedInteger sum = credits + 50;
		GhostedInteger difference = sum - new GhostedInteger(100);
		GhostedInteger wrapped = new GhostedInteger(int.MaxValue) + 1;
		GhostedInteger converted = 42;
		Assert.True(credits.IsValid() && sum.IsValid() && difference.IsValid() && wrapped.IsValid() && converted.IsValid());
		Assert.Equal(300, (int)sum);
		Assert.Equal(200, difference.GetValue());
		Assert.Equal(int.MinValue, wrapped.GetValue());
	}

	[Fact]
	public async Task RandomWithoutRepeatNeverGivesTheSameIndexTwiceInARow()
	{
		EngineLoop.Reset();
		EngineLoop.SeedRandom(7);
		RandomWithoutRepeat random = new RandomWithoutRepeat(0, 3);
		int iLast = random.GetCurrentIndex();
		bool[] seen = new bool[3];
		for(int i = 0; i < 300; i++)
		{
			int iNext = random.GetNextIndex();
			Assert.InRange(iNext, 0, 2);
			Assert.NotEqual(iLast, iNext);
			seen[iNext] = true;
			iLast = iNext;
		}
		Assert.True(seen[0] && seen[1] && seen[2]);

		// With one possible index (also above 0) that index comes back rather than waiting for another.
		Task<int> single = Task.Run(delegate
		{
			RandomWithoutRepeat one = new RandomWithoutRepeat(5, 6);
			return one.GetNextIndex();
		});
		Assert.True(await Task.WhenAny(single, Task.Delay(2000)) == single, "GetNextIndex never returned for a one-value range");
		Assert.Equal(5, await single);
	}

	[Fact]
	public void WeightTablePicksTheFirstIdWhoseRunningWeightPassesTheRoll()
	{
		EngineLoop.Reset();
		PhantomWeightTable table = new PhantomWeightTable();
		Assert.Equal(-1, table.GetRandomID());
		table.Add(10, 3);
		table.Add(20, 1);
		table.Add(30, 4);
		Assert.Equal(8, table.GetTotalWeight());

		// Rolls 0-2 are id 10, 3 is id 20, 4-7 are id 30: the same roll drawn again under the same seed.
		int[] idOfRoll = new int[] { 10, 10, 10, 20, 30, 30, 30, 30 };
		bool[] rolled = new bool[8];
		for(int seed = 0; seed < 64; seed++)
		{
			EngineLoop.SeedRandom(seed);
			int iRoll = UnityEngine.Random.Range(0, 8);
			rolled[iRoll] = true;
			EngineLoop.SeedRandom(seed);
			Assert.Equal(idOfRoll[iRoll], table.GetRandomID());
		}
		Assert.DoesNotContain(false, rolled);

		// Removing an id takes its weight out of the draw.
		table.Remove(20);
		Assert.Equal(7, table.GetTotalWeight());
		Assert.Equal(-1, table.GetWeightForUniqueID(20));
		for(int seed = 0; seed < 64; seed++)
		{
			EngineLoop.SeedRandom(seed);
			int iRoll = UnityEngine.Random.Range(0, 7);
			EngineLoop.SeedRandom(seed);
			Assert.Equal(iRoll < 3 ? 10 : 30, table.GetRandomID());
		}
	}

	public class WalletRecord : SGRecord
	{
		public long credits;
		public int level;
	}

	public class WalletHolder
	{
		public int version;
		public WalletRecord wallet;
	}

	[JsonObject(Id = "foundtests_coins")]
	public class CoinsKeyObject : SGConvertibleKeyObject<int>
	{
		public CoinsKeyObject(int value) : base(value)
		{
		}
	}

	[JsonObject(Id = "foundtests_profile")]
	public class ProfileKeyObject : SGKeyObject
	{
		public string nick;
		public int level;
	}

	[Fact]
	public void SGRecordJsonRoundTripFillsTheOneSharedRecord()
	{
		EngineLoop.Reset();
		SGUtils utils = SGUtils.Instance;
		WalletRecord wallet = utils.RecordsConverter.Add<WalletRecord>();
		int iUpdates = 0;
		wallet.OnUpdated.AddListener(delegate { iUpdates++; });
		wallet.credits = 123456789012L;
		wallet.level = 7;

		string json = utils.Serialize(wallet);
		Assert.Equal("{\"credits\":123456789012,\"level\":7}", json);

		wallet.credits = 0;
		wallet.level = 0;
		WalletRecord read = utils.Deserialize<WalletRecord>(json);
		Assert.Same(wallet, read);
		Assert.Equal(123456789012L, wallet.credits);
		Assert.Equal(7, wallet.level);
		Assert.Equal(1, iUpdates);

		// A record inside another object is written in its place and read back into the same shared record.
		WalletHolder holder = new WalletHolder();
		holder.version = 2;
		holder.wallet = wallet;
		string holderJson = utils.Serialize(holder);
		Assert.Equal("{\"version\":2,\"wallet\":{\"credits\":123456789012,\"level\":7}}", holderJson);
		wallet.level = 1;
		WalletHolder readHolder = utils.Deserialize<WalletHolder>(holderJson);
		Assert.Same(wallet, readHolder.wallet);
		Assert.Equal(7, wallet.level);
		Assert.Equal(2, iUpdates);
		utils.RecordsConverter.Remove<WalletRecord>();
	}

	[Fact]
	public void SGKeyObjectsJsonRoundTripKeepsEachObjectUnderItsId()
	{
		EngineLoop.Reset();
		EngineLoop.LogToConsole = false;
		SGUtils utils = SGUtils.Instance;
		Assert.NotNull(utils.KeyObjectsConverter);

		SGKeyObjects objects = new SGKeyObjects();
		ProfileKeyObject profile = new ProfileKeyObject();
		profile.nick = "ace";
		profile.level = 12;
		objects.Add("foundtests_coins", new CoinsKeyObject(250));
		objects.Add("foundtests_profile", profile);

		// A convertible object is written as its bare value, any other as its fields.
		string json = utils.Serialize(objects);
		Assert.Equal("{\"foundtests_coins\":250,\"foundtests_profile\":{\"nick\":\"ace\",\"level\":12}}", json);

		SGKeyObjects read = utils.Deserialize<SGKeyObjects>(json);
		Assert.Equal(250, read.Get<CoinsKeyObject>().Value);
		Assert.Equal("ace", read.Get<ProfileKeyObject>().nick);
		Assert.Equal(12, read.Get<ProfileKeyObject>().level);

		// A key no type claims is logged and kept empty; the rest still reads.
		read = utils.Deserialize<SGKeyObjects>("{\"foundtests_unknown\":{\"x\":1},\"foundtests_coins\":9}");
		Assert.Equal(9, read.Get<CoinsKeyObject>().Value);
		Assert.Null(read["foundtests_unknown"]);
	}
}

/// <summary>
/// A client collectables manager that writes down what reaches it.
/// </summary>
public class RecordingCollectablesManager : SGCollectablesManager
{
	public List<string> calls = new List<string>();

	public class Renderable : ISlotRenderable
	{
	}

	public override void Init()
	{
	}

	public override void OnSymbolSpawn(SymbolInfo info)
	{
		calls.Add("spawn " + info.SUID);
	}

	public override void OnSymbolDeSpawn(SymbolInfo info)
	{
		calls.Add("despawn " + info.SUID);
	}

	public override void OnReelStateChanged(ReelStates iReelState, SymbolInfo[] visableSymbols)
	{
		calls.Add(iReelState + " " + visableSymbols.Length);
	}

	public override void OnSlotDestroy()
	{
	}
}
