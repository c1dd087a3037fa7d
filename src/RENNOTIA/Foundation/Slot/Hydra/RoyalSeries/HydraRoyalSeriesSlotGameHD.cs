/*
 * Shared base for five-reel, three-row slot games that layers bonus-symbol free spins, retriggers,
 * an end-of-feature tally and optional three-level progressive jackpots on top of
 * HydraReelSlotGame. Initialization reads 37 layout rects from the Royal asset map's coordinate
 * loader and places every sprite, reel and reel set from them, so InitializeAssetMaps must run
 * before InitBaseGameCoords, and that before InitPhantomSprites and InitReelSet. During a spin
 * each landed reel stops the next one and counts bonus symbols for landing sounds. The pre-pay and
 * post-pay queue builders push bonus tasks tagged 96 to 99, 110 and 111, which InitBonus and
 * UpdateBonus dispatch on, while win-line and banner display is carried by the fade levels of
 * shared sprites. Small virtual hooks returning false, -1 or an empty string by default let each
 * game switch on adjacent triggers, progressives or a spoofed free-spin offset countup.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
	/// <summary>
	/// This is an abstract class for games that have a main reelset with bonuses and an optional secondary reelset (like Throne of Egypt).
	/// It should not be instantiated on its own.
	/// </summary>
	public abstract class HydraRoyalSeriesSlotGameHD : HydraReelSlotGame
	{
		/// <summary>
		/// Created in InitializeAssetMaps; its coordLoader, textures, fonts and samples feed every
		/// other initializer, so it must exist before InitBaseGameCoords runs.
		/// </summary>
		protected HydraRoyalSeriesAssetMapHD assetMap_RoyalSeries;
		/// <summary>
		/// Delegate last picked by GetHandlerFunctionForReelSet; only reel set 0 assigns it.
		/// </summary>
		public HydraReelSet.DelegateHandleReelLandedEvent handler;
		/// <summary>
		/// Reels with at least one bonus symbol counted as they land this spin; zeroed in
		/// ResetSpinBasedVariables and InitFreeSpinsTriggered, and used as the index into the
		/// bonus-landing sound array.
		/// </summary>
		protected int iNumberOfBonusSymbolsLanded;
		/// <summary>
		/// Set when a retrigger is queued during free spins so AddPostPayBonusRoundsToQueue skips
		/// the tally on that same spin; cleared at each spin reset.
		/// </summary>
		protected bool bHasRetriggered;
		/// <summary>
		/// Which half of the click-to-continue blink comes next: true means the next timer tick
		/// shows the spins-awarded banner and hides the touch prompt.
		/// </summary>
		protected bool bIsDisplayingTouchToStart;
		/// <summary>
		/// Flipped on every spin reset, so on spins with no celebration value the reel plate
		/// alternates between the progressive meters and the info box.
		/// </summary>
		protected bool bShouldDisplayProgressives;
		/// <summary>
		/// True from the end of the tally bonus until the next spin reset; while set,
		/// HandleShowWinningLine labels non-payline lines as initiating spin or bonus pay.
		/// </summary>
		protected bool bJustTransitionedOutOfFS;
		/// <summary>
		/// Copy of iFreeSpinWinOffset taken at the free-spin trigger in spoofing games; shown in
		/// the extra "Trigger pays" line and cleared at a spin reset outside free spins.
		/// </summary>
		protected long i64SpoofFreeSpinWinOffset;

		/// <summary>
		/// Reel and row counts used for reel creation, bonus counting, landing checks and the
		/// background colour boxes.
		/// </summary>
		protected int iNumberOfReels = 5;
		protected int iNumberOfRows = 3;

		/// <summary>
		/// Filled with exactly 37 rects, indices 0 to 36, by InitBaseGameCoords; every At(n) in
		/// this class indexes into it.
		/// </summary>
		protected PhantomArrayList<PhantomRect> pList_RoyalBaseCoords = new PhantomArrayList<PhantomRect>();

		/// <summary>
		/// Components are written as 0 to 255 values divided by 255 to normalise them to 0 to 1,
		/// with alpha 1.
		/// </summary>
		protected PhantomColor pColor_BackgroundColor = new PhantomColor(215 / 255.0f, 231 / 255.0f, 255 / 255.0f, 1.0f);

		/// <summary>
		/// Sprites used only for their action queues: QueueDummyAction plus ActionsComplete give
		/// the bonus updates a wait timer.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();
		protected PhantomSprite pSprite_TouchToStartTimer = new PhantomSprite();


		/// <summary>
		/// Most banner and text sprites start at fade level 0 and are raised to 1 by the win-line
		/// and bonus handlers; the win meter, info box, credits-awarded font and win font start at
		/// 1.
		/// </summary>
		protected PhantomSprite pSprite_BonusPay = new PhantomSprite();
		protected PhantomSprite pSprite_BonusTriggered = new PhantomSprite();
		protected PhantomSprite pSprite_CreditsAwarded = new PhantomSprite();
		protected PhantomSprite pSprite_CreditsAwardedFont = new PhantomSprite();
		protected PhantomSprite pSprite_FreeSpinsAwarded = new PhantomSprite();
		protected PhantomSprite pSprite_FreeSpinsAwardedNumbers = new PhantomSprite();
		protected PhantomSprite pSprite_InitiatingSpin = new PhantomSprite();
		protected PhantomSprite pSprite_InfoBox = new PhantomSprite();
		protected PhantomSprite pSprite_RetriggerAwarded = new PhantomSprite();
		protected PhantomSprite pSprite_RetriggerAwardedNumbers = new PhantomSprite();
		protected PhantomSprite pSprite_ScatterPay = new PhantomSprite();
		protected PhantomSprite pSprite_TouchToStart = new PhantomSprite();
		protected PhantomSprite pSprite_TriggerPay = new PhantomSprite();
		protected PhantomSprite pSprite_WinOnLine = new PhantomSprite();
		protected PhantomSprite pSprite_WinOnLineFont = new PhantomSprite();
		protected PhantomSprite pSprite_PayDetailsCountFont = new PhantomSprite();
		protected PhantomSprite pSprite_PayDetailsSymbolFont = new PhantomSprite();
		protected PhantomSprite pSprite_PayDetailsFont = new PhantomSprite();
		protected PhantomSprite pSprite_WinFont = new PhantomSprite();
		protected PhantomSprite pSprite_WinMeter = new PhantomSprite();

		/// <summary>
		/// Arrays indexed by progressive level 0 to 2; InitializeTextureSprites gives level 0 the
		/// Grand textures, level 1 Major and level 2 Minor.
		/// </summary>
		protected PhantomSprite[] pSprites_ProgressiveAwardedBackgrounds = new PhantomSprite[3];
		protected PhantomSprite[] pSprites_ProgressiveAwardedLevel = new PhantomSprite[3];
		/// <summary>
		/// Stored per-level value that GetProgressivePayout multiplies by m_iBetPerLine;
		/// ResetProgressiveAwardValue refills it from the math model.
		/// </summary>
		protected long[] i64CurrentProgressiveValues = new long[3];
		protected PhantomSprite[] pSprites_ProgressiveMeter = new PhantomSprite[3];
		protected PhantomSprite[] pSprites_ProgressiveFonts = new PhantomSprite[3];

		protected HydraRoyalSeriesSlotGameHD() : base()
		{
		}

		#region Initialization Methods
		/// <summary>
		/// Loads rects 0 to 36 from the Royal coordinate loader, then replaces the first base Hydra
		/// coord with Royal rect 1 so base-class layout uses this game's position for that entry.
		/// </summary>
		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();

			for (int i = 0; i < 37; i++)
			{
				PhantomRect pRect = assetMap_RoyalSeries.coordLoader.GetNewRect(i);
				pList_RoyalBaseCoords.Add(pRect);
			}

			pList_HydraBaseCoords[0] = pList_RoyalBaseCoords.At(1);
		}

		/// <summary>
		/// Base maps are built first; the Royal map is created from the same atlas and registered
		/// with the manager.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_RoyalSeries = new HydraRoyalSeriesAssetMapHD(atlas);
			assetMapManager.Add(assetMap_RoyalSeries);
		}

		/// <summary>
		/// Textures, then fonts, then tile maps; each reads positions from pList_RoyalBaseCoords,
		/// so InitBaseGameCoords must already have run.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			InitializeTextureSprites();
			InitializeFontSprites();
			InitializeTilemapSprites();
		}

		/// <summary>
		/// The spins-awarded and retrigger number sprites share the same number tile map; the tile
		/// shown is chosen later through GetFreeSpinsAwardedTile.
		/// </summary>
		private void InitializeTilemapSprites()
		{
			PhantomPoint pPoint = pList_RoyalBaseCoords.At(24).Center();
			SetPhantomTileMapSprite(pSprite_FreeSpinsAwardedNumbers, assetMap_RoyalSeries.pTileMap_FreeSpinsAwardedNumber, pPoint, 0f);

			pPoint = pList_RoyalBaseCoords.At(25).Center();
			SetPhantomTileMapSprite(pSprite_RetriggerAwardedNumbers, assetMap_RoyalSeries.pTileMap_FreeSpinsAwardedNumber, pPoint, 0f);
		}

		/// <summary>
		/// Creates text sprites centred on layout rects and capped to the rect width where one is
		/// passed; the win-line number and progressive fonts get width 1.
		/// </summary>
		private void InitializeFontSprites()
		{
			PhantomFont pPayDetailsFont = GetPayDetailsFont();
			PhantomPoint pPoint;
			float fWidth;

			PhantomPoint infoBoxSubTextPoint1 = pList_RoyalBaseCoords.At(32).Center();
			PhantomPoint infoBoxSubTextPoint2 = pList_RoyalBaseCoords.At(33).Center();
			PhantomPoint infoBoxSubTextPoint3 = pList_RoyalBaseCoords.At(34).Center();
			// Maps progressive level to the text point inside its meter: level 0 at rect 32, level
			// 1 at 33, level 2 at 34.
			Dictionary<int, PhantomPoint> infoBoxSubTextPointDictionary = new Dictionary<int, PhantomPoint>()
			{
				{0, infoBoxSubTextPoint1},
				{1, infoBoxSubTextPoint2},
				{2, infoBoxSubTextPoint3}
			};

			pPoint = pList_RoyalBaseCoords.At(29).Center();
			fWidth = pList_RoyalBaseCoords.At(29).w;
			SetPhantomFontSprite(pSprite_CreditsAwardedFont, assetMap_RoyalSeries.pFont_TallyFont, pPoint, fWidth, 1f);

			pPoint = pList_RoyalBaseCoords.At(26).Center();
			fWidth = pList_RoyalBaseCoords.At(26).w;
			SetPhantomFontSprite(pSprite_PayDetailsCountFont, pPayDetailsFont, pPoint, fWidth, 0f);

			pPoint = pList_RoyalBaseCoords.At(30).Center();
			SetPhantomFontSprite(pSprite_WinOnLineFont, assetMap_RoyalSeries.pFont_WinLineFont, pPoint, 1f, 0f);

			pPoint = pList_RoyalBaseCoords.At(27).Center();
			fWidth = pList_RoyalBaseCoords.At(27).w;
			SetPhantomFontSprite(pSprite_PayDetailsSymbolFont, pPayDetailsFont, pPoint, fWidth, 0f);

			pPoint = pList_RoyalBaseCoords.At(28).Center();
			fWidth = pList_RoyalBaseCoords.At(28).w;
			SetPhantomFontSprite(pSprite_PayDetailsFont, pPayDetailsFont, pPoint, fWidth, 0f);

			pPoint = pList_RoyalBaseCoords.At(35).Center();
			fWidth = pList_RoyalBaseCoords.At(35).w;
			SetPhantomFontSprite(pSprite_WinFont, assetMap_RoyalSeries.pFont_MeterFont, pPoint, fWidth, 1f);

			// One font sprite per progressive level, each with that level's meter font, starting
			// at full fade.
			for (int i = 0; i < 3; i++)
			{
				pSprites_ProgressiveFonts[i] = new PhantomSprite();
				SetPhantomFontSprite(pSprites_ProgressiveFonts[i], assetMap_RoyalSeries.pFonts_ProgressiveMeterFonts[i], infoBoxSubTextPointDictionary[i], 1f, 1f);
			}
		}

		/// <summary>
		/// Creates the banner sprites and, for each progressive level, an awarded label, an awarded
		/// background and a meter.
		/// </summary>
		private void InitializeTextureSprites()
		{
			// Level-to-texture maps: dtexture for the awarded label, dtexture2 for the awarded
			// background.
			Dictionary<int, PhantomTexture> dtexture = new Dictionary<int, PhantomTexture>()
			{
				{0, assetMap_RoyalSeries.pTexture_GrandProgressiveAwarded},
				{1, assetMap_RoyalSeries.pTexture_MajorProgressiveAwarded},
				{2, assetMap_RoyalSeries.pTexture_MinorProgressiveAwarded}
			};
			Dictionary<int, PhantomTexture> dtexture2 = new Dictionary<int, PhantomTexture>()
			{
				{0, assetMap_RoyalSeries.pTexture_GrandProgressiveInfoBox},
				{1, assetMap_RoyalSeries.pTexture_MajorProgressiveInfoBox},
				{2, assetMap_RoyalSeries.pTexture_MinorProgressiveInfoBox}
			};
			PhantomPoint infoBoxCenterPoint = pList_RoyalBaseCoords.At(9).Center();
			PhantomPoint infoBoxLeftPoint = pList_RoyalBaseCoords.At(10).Center();
			PhantomPoint infoBoxRightPoint = pList_RoyalBaseCoords.At(11).Center();
			// Level 0's meter sits at rect 10, level 1 at rect 11 and level 2 at the centre rect
			// 9.
			Dictionary<int, PhantomPoint> infoBoxPointDictionary = new Dictionary<int, PhantomPoint>()
			{
				{0, infoBoxLeftPoint},
				{1, infoBoxRightPoint},
				{2, infoBoxCenterPoint}
			};

			PhantomPoint pPoint = pList_RoyalBaseCoords.At(36).Center();
			SetPhantomTextureSprite(pSprite_CreditsAwarded, assetMap_RoyalSeries.pTexture_CreditsAwarded, pPoint, 0f);

			pPoint = pList_RoyalBaseCoords.At(19).Center();
			SetPhantomTextureSprite(pSprite_InitiatingSpin, assetMap_RoyalSeries.pTexture_InitiatingSpinWin, pPoint, 0f);

			pPoint = pList_RoyalBaseCoords.At(22).Center();
			SetPhantomTextureSprite(pSprite_FreeSpinsAwarded, assetMap_RoyalSeries.pTexture_FreeSpinsAwarded, pPoint, 0f);

			pPoint = pList_RoyalBaseCoords.At(23).Center();
			SetPhantomTextureSprite(pSprite_RetriggerAwarded, assetMap_RoyalSeries.pTexture_RetriggerAwarded, pPoint, 0f);

			pPoint = pList_RoyalBaseCoords.At(21).Center();
			SetPhantomTextureSprite(pSprite_ScatterPay, assetMap_RoyalSeries.pTexture_ScatterPay, pPoint, 0f);

			pPoint = pList_RoyalBaseCoords.At(18).Center();
			SetPhantomTextureSprite(pSprite_TouchToStart, assetMap_RoyalSeries.pTexture_TouchToStart, pPoint, 0f);

			pPoint = pList_RoyalBaseCoords.At(20).Center();
			SetPhantomTextureSprite(pSprite_TriggerPay, assetMap_RoyalSeries.pTexture_TriggerPay, pPoint, 0f);

			// Trigger pay and bonus pay share rect 20, scatter pay and win-on-line share rect 21,
			// and bonus triggered, info box and the awarded backgrounds share rect 13; they occupy
			// the same spot and are told apart by which fade level the handlers raise.
			pPoint = pList_RoyalBaseCoords.At(20).Center();
			SetPhantomTextureSprite(pSprite_BonusPay, assetMap_RoyalSeries.pTexture_BonusPay, pPoint, 0f);

			pPoint = pList_RoyalBaseCoords.At(13).Center();
			SetPhantomTextureSprite(pSprite_BonusTriggered, assetMap_RoyalSeries.pTexture_BonusTriggered, pPoint, 0f);

			pPoint = pList_RoyalBaseCoords.At(12).Center();
			SetPhantomTextureSprite(pSprite_WinMeter, assetMap_RoyalSeries.pTexture_Win, pPoint, 1f);

			pPoint = pList_RoyalBaseCoords.At(13).Center();
			SetPhantomTextureSprite(pSprite_InfoBox, assetMap_RoyalSeries.pTexture_InfoBox, pPoint, 1f);

			pPoint = pList_RoyalBaseCoords.At(21).Center();
			SetPhantomTextureSprite(pSprite_WinOnLine, assetMap_RoyalSeries.pTexture_WinOnLine, pPoint, 0f);

			for (int i = 0; i < 3; i++)
			{
				pSprites_ProgressiveAwardedLevel[i] = new PhantomSprite();
				pPoint = pList_RoyalBaseCoords.At(16).Center();
				SetPhantomTextureSprite(pSprites_ProgressiveAwardedLevel[i], dtexture[i], pPoint, 0f);

				pSprites_ProgressiveAwardedBackgrounds[i] = new PhantomSprite();
				pPoint = pList_RoyalBaseCoords.At(13).Center();
				SetPhantomTextureSprite(pSprites_ProgressiveAwardedBackgrounds[i], dtexture2[i], pPoint, 0f);

				pSprites_ProgressiveMeter[i] = new PhantomSprite();
				SetPhantomTextureSprite(pSprites_ProgressiveMeter[i], assetMap_RoyalSeries.pTextures_ProgressiveMeters[i], infoBoxPointDictionary[i], 1f);
			}
		}

		/// <summary>
		/// The fade parameter defaults to 1, but both callers here pass 0.
		/// </summary>
		private void SetPhantomTileMapSprite(PhantomSprite sprite, PhantomTileMap tileMap, PhantomPoint midPoint, float fadeLevl = 1.0f)
		{
			sprite.CreateFromTileMap(tileMap);
			sprite.SetMidPosition(midPoint);
			sprite.SetFadeLevel(fadeLevl);
		}

		/// <summary>
		/// Starts with empty text unless initialText is given, centres the sprite and caps drawing
		/// to the given width.
		/// </summary>
		private void SetPhantomFontSprite(PhantomSprite sprite, PhantomFont font, PhantomPoint midPoint, float width = 1.0f, float fadeLevel = 1.0f, string initialText = "")
		{
			sprite.CreateFromText(initialText, font);
			sprite.SetMidPosition(midPoint);
			sprite.SetFadeLevel(fadeLevel);
			sprite.SetDrawWithinWidth(width);
		}

		/// <summary>
		/// When midPoint is null the position is left as CreateFromPhantomTexture set it.
		/// </summary>
		private void SetPhantomTextureSprite(PhantomSprite sprite, PhantomTexture texture, PhantomPoint? midPoint = null, float fadeLevel = 1.0f)
		{
			sprite.CreateFromPhantomTexture(texture);

			if (midPoint.HasValue)
			{
				sprite.SetMidPosition(midPoint.Value);
			}

			sprite.SetFadeLevel(fadeLevel);
		}

		/// <summary>
		/// After the base set-up, builds one HydraRoyalSeriesReelSetHD per call and appends it to
		/// pListReelSets, so a set's list position follows call order while its ID comes from
		/// iSetID.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			// Rect 28 is the same plate HandleShowWinningLine uses for payline text; the reel set
			// gets it as its dashboard message area.
			PhantomRect plateCoords = pList_RoyalBaseCoords.At(28);

			HydraPaylineRenderer pPaylineRenderer = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
			pPaylineRenderer.SetPaylineThickness(12f);

			HydraReelSet pReelSet = new HydraRoyalSeriesReelSetHD();
			// Landing events go to the handler for this set ID, which drives the cascade of reel
			// stops in HandleReelLandedEvent.
			pReelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.SetDashboardMessageRect(plateCoords);
			pReelSet.SetUseConstantPaylineCycleRate(true);
			pReelSet.AttachPaylineRenderer(pPaylineRenderer);
			pReelSet.SetIsActive(true);
			pReelSet.SetIsVisible(true);
			pReelSet.SetDoBroadcastLineInfo(true);

			// One HydraSlotReel per column with its own probability row reelProbs[j] and the rect
			// from GetRectForReel, so reelProbs needs at least iNumberOfReels rows.
			for (int j = 0; j < iNumberOfReels; j++)
			{
				PhantomRect pCellRect = GetRectForReel(iSetID, j);
				HydraSlotReel pReel = new HydraSlotReel(j, symbols, reelProbs[j], iNumberOfRows, pCellRect);
				pReel.SetReelStopSound(assetMap_RoyalSeries.pSample_CORE_REELSTOP_V2);
				pReelSet.Add(pReel);
			}

			// Background color boxes dimensions
			PhantomRect tempRect = assetMap_RoyalSeries.coordLoader.GetRect(3);
			float fBoxWidth = tempRect.w;
			float fBoxHeight = tempRect.h;

			// Reel Set specific formatting
			HydraRoyalSeriesReelSetHD pCastedReelSet = pReelSet as HydraRoyalSeriesReelSetHD;
			// The cast above yields a non-null set because pReelSet was created as
			// HydraRoyalSeriesReelSetHD.
			PhantomPoint infoBoxBackgroundSpriteMidPoint = pList_RoyalBaseCoords.At(14).Center();
			pCastedReelSet.SetupInfoBoxBackgroundSprite(assetMap_RoyalSeries.pTexture_BlackInfoBox, infoBoxBackgroundSpriteMidPoint);
			pCastedReelSet.SetupBackgroundColorSprites(assetMap_RoyalSeries.pTexture_WhiteBox, pColor_BackgroundColor, iNumberOfReels, iNumberOfRows, fBoxWidth, fBoxHeight);

			// Init runs only after reels, renderer, delegates and sprites are attached.
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		/// <summary>
		/// For progressive games, fills all three level values from the math model and turns off
		/// line changing.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			if (DoesGameHaveProgressivePayout())
			{
				for (int i = 0; i < 3; i++)
				{
					ResetProgressiveAwardValue(i);
				}

				bAllowLineChanging = false;
			}
		}

		/// <summary>
		/// For set 0, stores and returns HandleReelLandedEventForMainSet.
		/// </summary>
		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int reelSetID)
		{
			switch (reelSetID)
			{
				case 0:
					handler = HandleReelLandedEventForMainSet;
					break;
			}
			return handler;
		}

		/// <summary>
		/// Virtual so a game can route main-set landings differently; by default it forwards to
		/// HandleReelLandedEvent.
		/// </summary>
		protected virtual void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
		{
			HandleReelLandedEvent(iSetID, iReelID);
		}

		/// <summary>
		/// Reels 0 to 4 map to rects 4 to 8; any other reel ID gets a unit rect at the origin.
		/// </summary>
		protected virtual PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			switch (iReelID)
			{
			case 0:
				{
					return pList_RoyalBaseCoords.At(4);
				}
			case 1:
				{
					return pList_RoyalBaseCoords.At(5);
				}
			case 2:
				{
					return pList_RoyalBaseCoords.At(6);
				}
			case 3:
				{
					return pList_RoyalBaseCoords.At(7);
				}
			case 4:
				{
					return pList_RoyalBaseCoords.At(8);
				}
			}
			return new PhantomRect(0f, 0f, 1f, 1f);
		}

		#endregion

		#region Logic Methods

		/// <summary>
		/// Each landed reel stops the next one with a delay argument of iReelID * 100, so reel 0
		/// stops reel 1 with 0 and reel 3 stops reel 4 with 300; the last reel stops nothing.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);

			float time = iReelID * 100;
			if (iReelID < iNumberOfReels - 1)
			{
				pListReelSets.At(iSetID).StopReel(iReelID + 1, time);
			}

			// Bonus symbols are checked only while three are still reachable: reels left including
			// this one plus reels already counted must exceed 2. With 5 reels and none counted,
			// reels 0 to 2 pass (5, 4, 3) but reel 3 gives 2 + 0 and is skipped; with two counted,
			// reel 4 gives 1 + 2 = 3 and is checked.
			if (((iNumberOfReels - iReelID) + iNumberOfBonusSymbolsLanded) > 2)
			{
				HandlePossibilityOfBonusSymbolLanding(iSetID, iReelID);
			}
		}

		/// <summary>
		/// Counts a reel once however many bonus symbols it shows, playing the landing sound before
		/// incrementing.
		/// </summary>
		protected virtual void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID)
		{
			if (GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0)
			{
				PlayBonusLanding(iSetID, iReelID);
				iNumberOfBonusSymbolsLanded++;
			}
		}

		/// <summary>
		/// The sound index is the count before this reel is added, so the first bonus reel plays
		/// entry 0, the second entry 1, and so on.
		/// </summary>
		protected virtual void PlayBonusLanding(int iSetID, int iReelID)
		{
			assetMap_RoyalSeries.pSamples_BONUS_SYMBOL_v3[iNumberOfBonusSymbolsLanded].Play();
		}

		/// <summary>
		/// Runs at each spin start: clears per-spin bonus state, drops the spoofed and real
		/// free-spin offsets only outside free spins, and toggles the progressive/info-box display.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			bJustTransitionedOutOfFS = false;
			iNumberOfBonusSymbolsLanded = 0;
			bHasRetriggered = false;

			if (!m_bDoingFreeSpins && DoesGameSpoofFreeSpinWinOffsetCountup())
			{
				i64SpoofFreeSpinWinOffset = 0;
			}

			if (!m_bDoingFreeSpins && iFreeSpinWinOffset > 0)
			{
				ClearFreeSpinWinOffset();
			}

			// After UpdateFSTallyBonus sets the flag false, the next reset turns it back on.
			if (bShouldDisplayProgressives)
			{
				bShouldDisplayProgressives = false;
			}
			else
			{
				bShouldDisplayProgressives = true;
			}
		}

		/// <summary>
		/// Font used by the three pay-details text sprites.
		/// </summary>
		protected virtual PhantomFont GetPayDetailsFont()
		{
			return assetMap_HydraBase.pFont_BaseText;
		}
		#endregion

		#region Initialization Methods

		/// <summary>
		/// Replaces the base celebration manager with the Royal one; RenderReelPlateLayer casts it
		/// back to this type.
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();

			pSlotCelebrationManager = new HydraRoyalSeriesCelebrationsHD(m_bShowAsCash);
			HydraRoyalSeriesCelebrationsHD pCelebrationManager = pSlotCelebrationManager as HydraRoyalSeriesCelebrationsHD;

			// The celebration plate uses rect 2 and the colours from the current payline
			// configuration.
			PhantomRect plateCoords = pList_RoyalBaseCoords.At(2);
			PhantomColor[] paylineColors = pPaylineConfiguration.GetPaylineColors();
			pCelebrationManager.SetBangups(assetMap_RoyalSeries.pSamples_CORE_BANGUPS);
			pCelebrationManager.SetBigWinSound(assetMap_RoyalSeries.pSample_BIG_WIN_3B);
			pCelebrationManager.AddMainParticleSystem(assetMap_RoyalSeries.particle_CoinSpray, 1);
            pCelebrationManager.SetupCelebrationSprites(assetMap_RoyalSeries.pTexture_WhiteBox, plateCoords, paylineColors);
			pCelebrationManager.SetDoesFreeSpinWinsCountupInstantly(DoesGameInstantlyCountUpFreeSpins());
		}

		/// <summary>
		/// Does not call the base; builds a fresh paychart drawn over the reel plate rect with the
		/// help sound.
		/// </summary>
		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
			m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
		}

		protected override void InitPaychartCoords()
		{
			base.InitPaychartCoords();
		}

		#endregion

		#region Render Methods
		/// <summary>
		/// After the base logo and banners, draws the info-box background of each active reel set.
		/// </summary>
		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();

			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				HydraRoyalSeriesReelSetHD setX = pListReelSets.At(i) as HydraRoyalSeriesReelSetHD;

				if (setX.GetIsActive())
				{
					setX.RenderInfoBoxBackgroundColorSprites();
				}
			}
		}

		/// <summary>
		/// Draws the clipped black box over the active set, then the progressive awarded
		/// backgrounds and labels, then the bonus and win-line banners and texts; later draws land
		/// on top.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			HydraReelSet setActive = pListReelSets.At(GetAppropriateReelSet());

			// Updating the timer sprites each frame keeps their action queues advancing while a
			// bonus waits on ActionsComplete.
			pSprite_DummyTimer.Update();
			pSprite_TouchToStartTimer.Update();

			PhantomRect pRenderRect = setActive.GetClipRect();
			pRenderRect.h *= 1.010f; // Fit rect to center of reel height
			DrawUtils.SetClipRect(pRenderRect);

			// The black box is centred on the unscaled clip rect while drawing is clipped to the
			// slightly taller one.
			pSprite_BlackBox.SetMidPosition(setActive.GetClipRect().Center());
			pSprite_BlackBox.Update();
			pSprite_BlackBox.Draw();

			DrawUtils.UnSetClipRect();

			for (int i = 0; i < 3; i++)
			{
				pSprites_ProgressiveAwardedBackgrounds[i].Update();
				pSprites_ProgressiveAwardedBackgrounds[i].Draw();
			}

			for (int i = 0; i < 3; i++)
			{
				pSprites_ProgressiveAwardedLevel[i].Update();
				pSprites_ProgressiveAwardedLevel[i].Draw();
			}

			pSprite_CreditsAwarded.Update();
			pSprite_CreditsAwarded.Draw();

			pSprite_CreditsAwardedFont.Update();
			pSprite_CreditsAwardedFont.Draw();

			pSprite_FreeSpinsAwarded.Update();
			pSprite_FreeSpinsAwarded.Draw();

			pSprite_FreeSpinsAwardedNumbers.Update();
			pSprite_FreeSpinsAwardedNumbers.Draw();

			pSprite_InitiatingSpin.Update();
			pSprite_InitiatingSpin.Draw();

			pSprite_RetriggerAwarded.Update();
			pSprite_RetriggerAwarded.Draw();

			pSprite_RetriggerAwardedNumbers.Update();
			pSprite_RetriggerAwardedNumbers.Draw();

			pSprite_ScatterPay.Update();
			pSprite_ScatterPay.Draw();

			pSprite_BonusTriggered.Update();
			pSprite_BonusTriggered.Draw();

			pSprite_TouchToStart.Update();
			pSprite_TouchToStart.Draw();

			pSprite_TriggerPay.Update();
			pSprite_TriggerPay.Draw();

			pSprite_BonusPay.Update();
			pSprite_BonusPay.Draw();

			pSprite_WinOnLine.Update();
			pSprite_WinOnLine.Draw();

			pSprite_WinOnLineFont.Update();
			pSprite_WinOnLineFont.Draw();

			pSprite_PayDetailsCountFont.Update();
			pSprite_PayDetailsCountFont.Draw();

			pSprite_PayDetailsSymbolFont.Update();
			pSprite_PayDetailsSymbolFont.Draw();

			pSprite_PayDetailsFont.Update();
			pSprite_PayDetailsFont.Draw();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();

			//Render progressive meter if conditions are met
			//Each render layer stands alone, so we need to make sure the progressive renders as well.
			long iCelebrationValue = pSlotCelebrationManager.GetCurrentValue();

			HydraRoyalSeriesCelebrationsHD pRoyalCelebrationManager = pSlotCelebrationManager as HydraRoyalSeriesCelebrationsHD;

			pRoyalCelebrationManager.RenderReelPlateTopCelebration();

			// Zero means no celebration amount is showing, so either the progressive meters or the
			// info box is drawn, depending on the per-spin toggle; any other value shows the info
			// box, the win meter and the amount.
			if (iCelebrationValue == 0)
			{
				if (bShouldDisplayProgressives)
				{
					for (int i = 0; i < 3; i++)
					{
						pSprites_ProgressiveMeter[i].Update();
						pSprites_ProgressiveMeter[i].Draw();

						string sProgressivePayout;
						// Payouts below 100000000 use the denomination-aware credits string;
						// larger ones use the money string from pennies.
						if (GetProgressivePayout(i) < 100000000)
						{
							long iProgressivePayout = GetProgressivePayout(i);
							SlotMachineDenominations buildDenom = (SlotMachineDenominations)m_eCurrentDenomination;
							sProgressivePayout = PhantomSlotUtil.GetCreditsString(iProgressivePayout, buildDenom, m_bShowAsCash, false,
							 (m_iBetPerLine < 100L), m_iBetPerLine);
							pSprites_ProgressiveFonts[i].SetText(sProgressivePayout);
						}
						else
						{
							long iProgressivePayout = GetProgressivePayout(i);
							sProgressivePayout = HydraUtil.GetMoneyStringFromPennies(iProgressivePayout, true, m_iBetPerLine >= 100,
							 true, 1);
							pSprites_ProgressiveFonts[i].SetText(sProgressivePayout);
						}

						pSprites_ProgressiveFonts[i].Update();
						pSprites_ProgressiveFonts[i].Draw();
					}
				}
				else
				{
					RenderInfoBox();
				}
			}
			else
			{
				RenderInfoBox();
				pSprite_WinMeter.Update();
				pSprite_WinMeter.Draw();

				SlotMachineDenominations buildDenom = (SlotMachineDenominations)m_eCurrentDenomination;
				string sCurrentValue = PhantomSlotUtil.GetCreditsString(iCelebrationValue, buildDenom, m_bShowAsCash, false,
				 (m_iBetPerLine < 100L), m_iBetPerLine);

				pSprite_WinFont.SetText(sCurrentValue);
				pSprite_WinFont.Update();
				pSprite_WinFont.Draw();
			}
		}

		/// <summary>
		/// Virtual so a game can draw more with the info box.
		/// </summary>
		public virtual void RenderInfoBox()
		{
			pSprite_InfoBox.Update();
			pSprite_InfoBox.Draw();
		}

		/// <summary>
		/// Does not call the base: every reel set, active or not, draws its background colour boxes
		/// before its symbols.
		/// </summary>
		public override void RenderSymbolsLayer()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				HydraRoyalSeriesReelSetHD setX = pListReelSets.At(i) as HydraRoyalSeriesReelSetHD;

				setX.RenderBackgroundColorSprites();
				setX.Render();
			}
		}

		#endregion

		#region Line Cycle & Highlighting Methods

		/// <summary>
		/// Ends cycling on active sets, resets their background sprites, and sets every win-line,
		/// pay-detail and progressive-awarded sprite to fade level 0.
		/// </summary>
		protected override void EndPaylineCycling()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				HydraRoyalSeriesReelSetHD setX = pListReelSets.At(i) as HydraRoyalSeriesReelSetHD;

				if (setX.GetIsActive())
				{
					setX.EndPaylineCycle();
					setX.ResetBackgroundSprites();
				}
			}

			pSprite_ScatterPay.SetFadeLevel(0f);
			pSprite_InitiatingSpin.SetFadeLevel(0f);
			pSprite_BonusPay.SetFadeLevel(0f);
			pSprite_WinOnLine.SetFadeLevel(0f);
			pSprite_WinOnLineFont.SetFadeLevel(0f);
			pSprite_PayDetailsFont.SetFadeLevel(0f);
			pSprite_PayDetailsCountFont.SetFadeLevel(0f);
			pSprite_PayDetailsSymbolFont.SetFadeLevel(0f);

			for (int i = 0; i < 3; i++)
			{
				pSprites_ProgressiveAwardedLevel[i].SetFadeLevel(0f);
				pSprites_ProgressiveAwardedBackgrounds[i].SetFadeLevel(0f);
			}
		}

		#endregion

		#region Free Spins Methods
		/// <summary>
		/// Free spins trigger at three or more counted bonus symbols on the active set, under the
		/// counting rules of GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel.
		/// </summary>
		protected virtual bool FreeSpinTriggerConditionsMet()
		{
			int iSetID = GetAppropriateReelSet();
			return GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID) >= 3;
		}

		protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iSetID)
		{
			int iNumberOfBonusSymbolsOnTriggeringReels = 0;

			iNumberOfBonusSymbolsOnTriggeringReels = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, iNumberOfReels);

			return iNumberOfBonusSymbolsOnTriggeringReels;
		}

		/// <summary>
		/// Sums bonus symbols on reels 0 to iCurReelID - 1. With adjacent triggers, it stops after
		/// the first reel where the running total differs from the reels counted so far: bonuses on
		/// reels 0, 1 and 3 give 1, 2, then reel 2 adds 0, 2 differs from 3 and the result is 2; a
		/// reel 0 with none returns 0 at once.
		/// </summary>
		protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(int iSetID, int iCurReelID)
		{
			int iTotalNumberOfBonusSymbols = 0;
			for (int i = 0; i < iCurReelID; i++)
			{
				iTotalNumberOfBonusSymbols += GetNumberOfBonusSymbolsOnReel(iSetID, i);

				if (GameDoesAdjacentBonusTriggers() && i + 1 != iTotalNumberOfBonusSymbols)
				{
					break;
				}
			}

			return iTotalNumberOfBonusSymbols;
		}

        /// <summary>
        /// Builds one SPECIFIC_SYMBOLS line marking each qualifying bonus cell, stores it in
        /// pBonusInfo.line, and adds it to the set's winning lines only when the bonus shows
        /// payline info.
        /// </summary>
        protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol symbol = null;
			int iSetID = iSetIDToQuery;

			WinningLineInfo winningLine = new WinningLineInfo();
			winningLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			HydraReelSet pSetToQuery = pListReelSets.At(iSetID);

			for (int n = 0; n < pSetToQuery.GetNumberOfReels(); n++)
			{
				// Count over reels before n; under adjacent triggers a symbol on reel n qualifies
				// only when this equals n. With bonuses on reels 0, 1, 2 and 4, reel 4 gets 3
				// (counting stops at reel 3), so its symbol is left out.
				int iBonusCapCheckReel = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, n);
				// Rows are 1-based, from 1 to the visible row count inclusive.
				for (int iRow = 1; iRow < pSetToQuery.GetNumberOfVisibleRowsForReel(n) + 1; iRow++)
				{
					symbol = pSetToQuery.GetHydraSymbolImage(n, iRow);

					if (symbol.IsBonusSymbol())
					{
						if (!GameDoesAdjacentBonusTriggers() || iBonusCapCheckReel == n)
						{
							winningLine.AddSymbolOfInterest(n, iRow);
							winningLine.SetWinningHydraSymbol(symbol);
							symbols.Add(symbol);
						}
					}
				}
			}

			// The count is the number of marked cells; the winning symbol is the last bonus symbol
			// marked.
			winningLine.winningSymbolCount = symbols.Size();
			winningLine.SetSymbolsInPayline(symbols);
			winningLine.payboxColor = new PhantomColor(0.99215686f, 0.54901963f, 0.0f, 1f);

			if (pBonusInfo.bNeedsToShowPaylineInfo)
			{
				pSetToQuery.AddWinningLine(winningLine);
			}

			pBonusInfo.line = winningLine;
		}

		/// <summary>
		/// Counts bonus images in rows 1 to iNumberOfRows of one reel; with
		/// OneTriggerSymbolPerReelMax the result is capped at 1.
		/// </summary>
		protected virtual int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
		{
			int retVal = 0;
			HydraReelSet pSetToQuery = pListReelSets.At(iSetID);

			for (int nRow = 1; nRow <= iNumberOfRows; nRow++)
			{
				HydraSymbol pCheckSymbol = pSetToQuery.GetHydraSymbolImage(iReelID, nRow);
				if (pCheckSymbol.IsBonusSymbol())
				{
					retVal++;

					if (OneTriggerSymbolPerReelMax())
					{
						break;
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Override to use the old logic of one bonus symbol on the reel maximum (mermaids).
		/// </summary>
		protected virtual bool OneTriggerSymbolPerReelMax()
		{
			return false;
		}

		/// <summary>
		/// Override to use adjacent bonus symbol logic in place of the old 3 any reels logic (i.e. Throne of Egypt).
		/// </summary>
		protected virtual bool GameDoesAdjacentBonusTriggers()
		{
			return false;
		}

        /// <summary>
        /// Rewrites the given line as the free-spin total, with no symbols, on the active set; in
        /// spoof mode a zero-credit "Trigger pays" line for the stored offset is added ahead of it.
        /// </summary>
        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			HydraReelSet pTarget = pListReelSets.At(GetAppropriateReelSet());

			if (DoesGameSpoofFreeSpinWinOffsetCountup())
			{
				WinningLineInfo Spoofline = new WinningLineInfo();
				Spoofline.creditsWon = 0;
				Spoofline.text = "Trigger pays " + HydraUtil.GetMoneyStringFromPennies(i64SpoofFreeSpinWinOffset, true, m_iBetPerLine >= 100, true, 1);
				Spoofline.winningSymbolCount = 0;
				Spoofline.payboxColor = new PhantomColor(0f, 0f, 0f, 1f);
				Spoofline.SetSymbolsInPayline(new PhantomArrayList<HydraSymbol>());
				Spoofline.SetWinningHydraSymbol(line.GetWinningHydraSymbol());
				pTarget.AddWinningLine(Spoofline);
			}
			line.creditsWon = m_i64FreeSpinWinAmount;
			line.text = GetFreeSpinsPaidText(line.creditsWon);
			line.winningSymbolCount = 0;
			line.symbolsOfInterest.Clear();
			line.SetSymbolsInPayline(new PhantomArrayList<HydraSymbol>());
			pTarget.AddWinningLine(line);
		}
		#endregion

		#region Bonus Methods
		/// <summary>
		/// A retrigger is queued when trigger conditions hold during free spins, setting
		/// bHasRetriggered for the post-pay step of the same spin; progressive games then queue one
		/// bonus 110 per qualifying payline.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			if (FreeSpinTriggerConditionsMet() && m_bDoingFreeSpins)
			{
				bHasRetriggered = true;
				AddRetriggerBonusToQueue(theQueue);
			}

			if (DoesGameHaveProgressivePayout())
			{
				PhantomArrayList<WinningLineInfo> paylinesWithProgressivePays = GetPaylinesAwardingProgressivePays();
				for (int i = 0; i < paylinesWithProgressivePays.Size(); i++)
				{
					WinningLineInfo line = paylinesWithProgressivePays.At(i);
					AddProgressiveBonusToQueue(theQueue, line);
				}
			}
		}

		/// <summary>
		/// Outside free spins a trigger queues the free-spins bonus and then a payout event. During
		/// free spins, once the count is 0 and this spin did not retrigger, the tally (98) and the
		/// line clear (111) are queued in that order.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (FreeSpinTriggerConditionsMet() && !m_bDoingFreeSpins)
			{
				AddFreeSpinsBonusToQueue(theQueue);
				AddPostPayFreeSpinPayoutEventToQueue(theQueue);
			}

			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
			{
				AddTallyBonusToQueue(theQueue);
				AddClearFSWinningLinesBonusToQueue(theQueue);
			}
		}

		/// <summary>
		/// Bonus 96: the spin count comes from the math model for the counted bonus symbols, the
		/// click-to-continue bonus 99 goes into this bonus's own task queue rather than theQueue,
		/// and the triggering symbols are marked before queueing.
		/// </summary>
		protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int iBonusID = 96;
			int iSetID = GetAppropriateReelSet();

			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.bNeedToShowTriggeredText = true;
			bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
			bonusInfo.iUniqueID = iBonusID; //iniBonus ID	
			bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInfo.iUniqueID);
			bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInfo.iUniqueID);
			bonusInfo.m_bUsePayoutTaskQueue = true;
			bonusInfo.iFreeSpinCount = GetNumberOfFreeSpinsAwarded(iSetID);
			bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            AddClickToContinueBonusToFreeSpinsQueue(bonusInfo.m_TaskQueue);
			SetWinningLinesForBonus(bonusInfo, iSetID);
			AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// Payout-only entry with its payline, scatter and bonus-only payout flags all off.
		/// </summary>
		protected virtual void AddPostPayFreeSpinPayoutEventToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.PAYOUT;
			bonusInfo.bAddPaylinePayoutsEvent = false;
			bonusInfo.bAddScatterPayoutsEvent = false;
			bonusInfo.bAddBonusOnlyPayoutEvent = false;

			AddBonusToQueue(bonusInfo, theQueue);
		}

        protected virtual void AddClickToContinueBonusToFreeSpinsQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int iBonusID = 99;

			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.bNeedToShowTriggeredText = false;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = iBonusID; //iniBonus ID	
			bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInfo.iUniqueID);
			bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInfo.iUniqueID);
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// Bonus = The bonus object used for all bonus rounds.. see WinningLineInfo bonus types for different bonuses & their IDs
		/// </summary>
		protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int iBonusID = 97;

			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.bNeedToShowTriggeredText = true;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = iBonusID; //iniBonus ID	
			bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInfo.iUniqueID);
			bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInfo.iUniqueID);
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// Bonus 98, queued at the end of free spins and run by InitFSTallyBonus and
		/// UpdateFSTallyBonus.
		/// </summary>
		protected virtual void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int iBonusID = 98;

			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.bNeedToShowTriggeredText = false;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = iBonusID; //iniBonus ID	
			bonusInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(bonusInfo.iUniqueID);
			bonusInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(bonusInfo.iUniqueID);
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// Bonus 111 has zero show and transition times; InitBonus clears lines and checks payout
		/// status at once, with no update step.
		/// </summary>
		protected virtual void AddClearFSWinningLinesBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int iBonusID = 111;

			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = false;
			bonusInfo.bNeedToShowTriggeredText = false;
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;
			bonusInfo.iUniqueID = iBonusID; //iniBonus ID	
			bonusInfo.fTimeToShowTriggered = 0;
			bonusInfo.fTimeToTransitionOutOf = 0;
			bonusInfo.m_bUsePayoutTaskQueue = false;
			bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// Bonus 96 shows its triggered state for 3000 and the other known IDs for 10; unknown IDs
		/// use 10 with insta-spins, else 3000.
		/// </summary>
		protected virtual float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			switch (iBonusID)
			{
				case 96:
					return 3000.0f;
				case 97:
					return 10.0f;
				case 99:
					return 10.0f;
				case 98:
					return 10.0f;
				case 111:
					return 10.0f;
				default:
					return bInstaSpinsEnabled ? 10.0f : 3000.0f;
			}
		}

		/// <summary>
		/// All five known IDs transition out in 10; others follow the insta-spins rule.
		/// </summary>
		protected virtual float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			switch (iBonusID)
			{
				case 96:
				case 97:
				case 98:
				case 99:
				case 111:
					return 10.0f;
				default:
					return bInstaSpinsEnabled ? 10.0f : 3000.0f;
			}
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
            return 10.0f;
		}

		/// <summary>
		/// Dispatches on the current bonus ID: 111 and 110 finish inside this call through
		/// CheckPayoutStatus, while 99, 97 and 98 continue in UpdateBonus.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();

			int iBonusID = GetCurrentBonusID();

			if (iBonusID == 99)
			{
				InitFSClickToContinue();
			}
			else if (iBonusID == 97)
			{
				InitFSRetrigger();
			}
			else if (iBonusID == 98)
			{
				InitFSTallyBonus();
			}
			else if (iBonusID == 111)
			{
				ClearWinningLines();
				ClearWinningLinesOnActiveSets();
				CheckPayoutStatus();
			}
			else if (iBonusID == 110)
			{
				InitProgressivePayBonus();
			}
		}

		/// <summary>
		/// Reads the payout for the line's level before resetting that level, so the award is the
		/// pre-reset value times the bet per line.
		/// </summary>
		protected virtual void InitProgressivePayBonus()
		{
			BonusInformation tempObj = m_CurrentBonusStack.Last();
			WinningLineInfo line = tempObj.line;

			int iProgressiveLevel = GetProgressiveAwardLevelFromWinningLineInfo(line);
			m_i64BonusWinAmount = GetProgressivePayout(iProgressiveLevel);

			ResetProgressiveAwardValue(iProgressiveLevel);

			CheckPayoutStatus();
		}

		/// <summary>
		/// Clears the blink timer and banner queues, picks the number tile for m_iNumberOfFreeSpins
		/// and hides the bonus-triggered banner.
		/// </summary>
		protected virtual void InitFSClickToContinue()
		{
			bIsDisplayingTouchToStart = true;
			pSprite_TouchToStartTimer.ClearActionsQueue();
			pSprite_FreeSpinsAwardedNumbers.ClearActionsQueue();
            pSprite_FreeSpinsAwarded.ClearActionsQueue();
            pSprite_TouchToStart.ClearActionsQueue();

            int iTilePicked = GetFreeSpinsAwardedTile(m_iNumberOfFreeSpins);
			pSprite_FreeSpinsAwardedNumbers.SetCurrentTile(iTilePicked);
			pSprite_BonusTriggered.SetFadeLevel(0.0f);
		}

		/// <summary>
		/// Shows the retrigger banner and number, starts a 3000 wait (10 with insta-spins) for
		/// UpdateFSRetrigger, and adds the spins through AdjustNumberOfFreeSpins; the count uses
		/// the same math-model lookup as the initial award.
		/// </summary>
		protected virtual void InitFSRetrigger()
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			int iNumberOfSpinsAwarded = GetNumberOfRetriggerSpinsAwarded();
			
			assetMap_RoyalSeries.pSample_BONUS_TRIGGERED.Play();
			pSprite_RetriggerAwardedNumbers.ClearActionsQueue();
			pSprite_RetriggerAwarded.ClearActionsQueue();
			pSprite_RetriggerAwardedNumbers.SetFadeLevel(1.0f);
			pSprite_RetriggerAwarded.SetFadeLevel(1.0f);

			int iTilePicked = GetFreeSpinsAwardedTile(iNumberOfSpinsAwarded);
			pSprite_RetriggerAwardedNumbers.SetCurrentTile(iTilePicked);

			pSprite_DummyTimer.QueueDummyAction(fStartTime, bInstaSpinsEnabled ? 10.0f : 3000.0f);

			AdjustNumberOfFreeSpins(iNumberOfSpinsAwarded, true);
		}

		/// <summary>
		/// Stops line cycling, shows the credits-awarded banner with the free-spin win plus offset
		/// over a black box at 0.7, and starts a 4000 wait (10 with insta-spins).
		/// </summary>
		protected virtual void InitFSTallyBonus()
		{
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			EndPaylineCycling();
			pSprite_CreditsAwarded.ClearActionsQueue();
			pSprite_CreditsAwardedFont.ClearActionsQueue();
			pSprite_BlackBox.ClearActionsQueue();

			string sCreditsAwarded = HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, true, m_iBetPerLine >= 100, true, 1);
			pSprite_CreditsAwardedFont.SetText(sCreditsAwarded);
			pSprite_CreditsAwarded.SetFadeLevel(1.0f);
			pSprite_CreditsAwardedFont.SetFadeLevel(1.0f);
			pSprite_BlackBox.SetFadeLevel(0.7f);
			pSprite_DummyTimer.QueueDummyAction(fStartTime, bInstaSpinsEnabled ? 10.0f : 4000.0f);
		}

		/// <summary>
		/// SetFreeSpinWinOffset runs first; spoofing games copy the offset and skip the base
		/// trigger logic, others run it. Both then end cycling, reset the landed-bonus count and
		/// show the triggered banner.
		/// </summary>
		public override void InitFreeSpinsTriggered()
		{
			SetFreeSpinWinOffset();

			if (DoesGameSpoofFreeSpinWinOffsetCountup())
			{
				i64SpoofFreeSpinWinOffset = iFreeSpinWinOffset;
			}
			else
			{
				base.InitFreeSpinsTriggered();
			}
			
			EndPaylineCycling();
			iNumberOfBonusSymbolsLanded = 0;
			assetMap_RoyalSeries.pSample_BONUS_TRIGGERED.Play();
			pSprite_BonusTriggered.SetFadeLevel(1.0f);
		}

		/// <summary>
		/// Only bonuses 99, 97 and 98 have per-frame updates.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();

			int iBonusID = GetCurrentBonusID();

			if (iBonusID == 99)
			{
				UpdateFSClickToContinue();
			}
			else if (iBonusID == 97)
			{
				UpdateFSRetrigger();
			}
			else if (iBonusID == 98)
			{
				UpdateFSTallyBonus();
			}
		}

		/// <summary>
		/// Each time the blink timer finishes, the banner and touch prompt swap and a new 1500 wait
		/// (10 with insta-spins) is queued. A mouse-button release, or insta-spins, hides all three
		/// sprites and ends the bonus.
		/// </summary>
		protected virtual void UpdateFSClickToContinue()
		{
			if (pSprite_TouchToStartTimer.ActionsComplete())
			{									
                if (bIsDisplayingTouchToStart)
                {
                    pSprite_FreeSpinsAwardedNumbers.SetFadeLevel(1.0f);
                    pSprite_FreeSpinsAwarded.SetFadeLevel(1.0f);
					pSprite_TouchToStart.SetFadeLevel(0.0f);
                    bIsDisplayingTouchToStart = false;
                }
                else
                {
					pSprite_FreeSpinsAwardedNumbers.SetFadeLevel(0.0f);
					pSprite_FreeSpinsAwarded.SetFadeLevel(0.0f);
                    pSprite_TouchToStart.SetFadeLevel(1.0f);
                    bIsDisplayingTouchToStart = true;
                }
				pSprite_TouchToStartTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), bInstaSpinsEnabled ? 10.0f : 1500.0f);
			}

			if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
			{
				bIsDisplayingTouchToStart = true;
				pSprite_TouchToStartTimer.ClearActionsQueue();
				pSprite_FreeSpinsAwardedNumbers.ClearActionsQueue();
                pSprite_FreeSpinsAwarded.ClearActionsQueue();
                pSprite_TouchToStart.ClearActionsQueue();
                pSprite_FreeSpinsAwardedNumbers.SetFadeLevel(0.0f);
				pSprite_FreeSpinsAwarded.SetFadeLevel(0.0f);
                pSprite_TouchToStart.SetFadeLevel(0.0f);
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Waits on the timer started in InitFSRetrigger, then hides the retrigger banner and ends
		/// the bonus.
		/// </summary>
		protected virtual void UpdateFSRetrigger()
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				pSprite_RetriggerAwardedNumbers.SetFadeLevel(0);
				pSprite_RetriggerAwarded.SetFadeLevel(0);
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// After the tally timer, marks the transition out of free spins and hides the progressive
		/// meters until the next spin reset toggles them back.
		/// </summary>
		protected virtual void UpdateFSTallyBonus()
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				pSprite_CreditsAwardedFont.SetFadeLevel(0f);
				pSprite_CreditsAwarded.SetFadeLevel(0f);
				pSprite_BlackBox.SetFadeLevel(0f);
				bJustTransitionedOutOfFS = true;
				bShouldDisplayProgressives = false;
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Only 15, 30 and 50 spins have number tiles (0, 1, 2); any other count yields -1.
		/// </summary>
		protected virtual int GetFreeSpinsAwardedTile(int numOfFreeSpins)
		{
			switch (numOfFreeSpins)
			{
				case 15: return 0;
				case 30: return 1;
				case 50: return 2;
				default: return -1;
			}
		}

		protected virtual int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			int iNumberOfBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID);
			return mathModel.GetNumberOfInitialFreeSpins(iNumberOfBonusSymbols);
		}

		/// <summary>
		/// Retrigger spins count bonus symbols on the active set just as the initial award does.
		/// </summary>
		protected virtual int GetNumberOfRetriggerSpinsAwarded()
		{
			int iNumberOfBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet());
			return mathModel.GetNumberOfInitialFreeSpins(iNumberOfBonusSymbols);
		}

		/// <summary>
		/// Draws the normal game layers after the base bonus rendering.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			RenderGameLayers();
		}
		#endregion

		#region SlotGame Overrides

		/// <summary>
		/// Every active-set lookup in this class goes through here; the default is set 0.
		/// </summary>
		protected virtual int GetAppropriateReelSet()
		{
			return 0;
		}
		#endregion

		#region Slot Event Methods

		/// <summary>
		/// The external next, previous and return requests are bound through base. to the base
		/// implementations, not to the sound-only overrides below; only the open request uses
		/// HandleOpenPaycharts.
		/// </summary>
		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();

			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, HandleOpenPaycharts);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, base.HandleNextPaychart);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, base.HandlePreviousPaychart);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, base.HandleReturnToGamePaychart);
		}

		/// <summary>
		/// Removes the same four delegates, built the same way, so they match the ones added.
		/// </summary>
		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();

			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, HandleOpenPaycharts);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, base.HandleNextPaychart);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, base.HandlePreviousPaychart);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, base.HandleReturnToGamePaychart);
		}

		/// <summary>
		/// Hides the progressive awarded sprites, then fills the plate for the line at
		/// currentShowingIndex; a paylineIndex of 0 or more takes the payline path, a negative one
		/// the scatter or bonus path.
		/// </summary>
		protected override void HandleShowWinningLine(SlotEvent e)
		{
			SlotEventShowWinningLine showEvent = e as SlotEventShowWinningLine;

			for (int i = 0; i < 3; i++)
			{
				pSprites_ProgressiveAwardedLevel[i].SetFadeLevel(0);
				pSprites_ProgressiveAwardedBackgrounds[i].SetFadeLevel(0);
			}

			WinningLineInfo lineToShow = showEvent.winningLines.At(showEvent.currentShowingIndex);
			int iPaylineID = lineToShow.paylineIndex;
			long i64CreditsWon = lineToShow.creditsWon;
			HydraSymbol iSymbolWon = lineToShow.GetWinningHydraSymbol();
			int iNumOnPayline = lineToShow.GetWinningSymbol();
			int symCount = lineToShow.winningSymbolCount;
			int iPaylineMultiplier = lineToShow.iPaylineMultiplier;

			if (iPaylineID >= 0) // Payline winning line
			{
				pSprite_ScatterPay.SetFadeLevel(0f);
				pSprite_InitiatingSpin.SetFadeLevel(0f);
				pSprite_BonusPay.SetFadeLevel(0f);
				pSprite_WinOnLine.SetFadeLevel(1f);

				pSprite_WinOnLineFont.SetFadeLevel(1f);
				// The payline number is shown 1-based.
				pSprite_WinOnLineFont.SetText((iPaylineID + 1).ToString());

				pSprite_PayDetailsCountFont.SetFadeLevel(1f);
				pSprite_PayDetailsCountFont.SetText(symCount.ToString());

				pSprite_PayDetailsSymbolFont.SetFadeLevel(1f);
				string winningSymbolString = GetSymbolsStringRepresentation(iNumOnPayline);
				pSprite_PayDetailsSymbolFont.SetText(winningSymbolString);

				pSprite_PayDetailsFont.SetFadeLevel(1f);

				PhantomPoint plateMidPoint = pList_RoyalBaseCoords.At(28).Center();
				pSprite_PayDetailsFont.SetMidPosition(plateMidPoint);
				string lineMessage = GetLinePayTextForPayline(iPaylineID, i64CreditsWon, iPaylineMultiplier,
				 iNumOnPayline, symCount);

				pSprite_PayDetailsFont.SetText(lineMessage);
			}
			else
			{
				// Non-payline text uses GetScatterPaySymbol, -1 by default, which skips the pay
				// text below.
				iNumOnPayline = GetScatterPaySymbol();

				if (DoesGameHaveProgressivePayout())
				{
					// A progressive win hides the other plate sprites, shows the level's awarded
					// art and puts the amount at rect 31.
					if (IsSymbolEligibleForProgressive(iSymbolWon.GetIndex()))
					{
						int iProgressiveLevel = GetProgressiveAwardLevelFromWinningLineInfo(lineToShow);
						pSprites_ProgressiveAwardedLevel[iProgressiveLevel].SetFadeLevel(1f);
						pSprites_ProgressiveAwardedBackgrounds[iProgressiveLevel].SetFadeLevel(1f);

						pSprite_WinOnLine.SetFadeLevel(0f);
						pSprite_WinOnLineFont.SetFadeLevel(0f);
						pSprite_ScatterPay.SetFadeLevel(0f);
						pSprite_InitiatingSpin.SetFadeLevel(0f);
						pSprite_BonusPay.SetFadeLevel(0f);
						pSprite_PayDetailsCountFont.SetFadeLevel(0f);
						pSprite_PayDetailsSymbolFont.SetFadeLevel(0f);
						pSprite_PayDetailsFont.SetFadeLevel(1f);

						PhantomPoint plateMidPoint = pList_RoyalBaseCoords.At(31).Center();
						pSprite_PayDetailsFont.SetMidPosition(plateMidPoint);
						string lineMessage = HydraUtil.GetMoneyStringFromPennies(i64CreditsWon, true, m_iBetPerLine >= 100, true, 1);
						pSprite_PayDetailsFont.SetText(lineMessage);
					}
					else
					{
						pSprite_WinOnLine.SetFadeLevel(0f);
						pSprite_WinOnLineFont.SetFadeLevel(0f);
						pSprite_PayDetailsFont.SetFadeLevel(1f);
						PhantomPoint plateMidPoint = pList_RoyalBaseCoords.At(28).Center();
						pSprite_PayDetailsFont.SetMidPosition(plateMidPoint);

						if (iNumOnPayline != -1)
						{
							string winningSymbolString = GetLinePayTextForPayline(iPaylineID, i64CreditsWon, iPaylineMultiplier,
							 iNumOnPayline, symCount);
							pSprite_PayDetailsFont.SetText(winningSymbolString);
						}

						// After the tally, payline-type lines show as initiating spin with
						// iFreeSpinWinOffset as the amount and SPECIFIC_SYMBOLS lines as bonus
						// pay; the amount moves to rect 31.
						if (bJustTransitionedOutOfFS)
						{ 
							if (lineToShow.winningLineType == WinningLineTypes.PAYLINE)
							{
								pSprite_InitiatingSpin.SetFadeLevel(1f);
								pSprite_BonusPay.SetFadeLevel(0f);
								i64CreditsWon = iFreeSpinWinOffset;
							}
							else if (lineToShow.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
							{
								pSprite_BonusPay.SetFadeLevel(1f);
								pSprite_InitiatingSpin.SetFadeLevel(0f);
							}
							pSprite_ScatterPay.SetFadeLevel(0f);
							pSprite_PayDetailsCountFont.SetFadeLevel(0f);
							pSprite_PayDetailsSymbolFont.SetFadeLevel(0f);

							plateMidPoint = pList_RoyalBaseCoords.At(31).Center();
							pSprite_PayDetailsFont.SetMidPosition(plateMidPoint);
							string lineMessage = HydraUtil.GetMoneyStringFromPennies(i64CreditsWon, true, m_iBetPerLine >= 100, true, 1);
							pSprite_PayDetailsFont.SetText(lineMessage);
						}
						else
						{
							pSprite_InitiatingSpin.SetFadeLevel(0f);
							pSprite_BonusPay.SetFadeLevel(0f);
							pSprite_ScatterPay.SetFadeLevel(1f);
							pSprite_PayDetailsCountFont.SetFadeLevel(1f);
							pSprite_PayDetailsCountFont.SetText(symCount.ToString());

							pSprite_PayDetailsSymbolFont.SetFadeLevel(1f);
							string winningSymbolString = GetSymbolsStringRepresentation(iNumOnPayline);
							pSprite_PayDetailsSymbolFont.SetText(winningSymbolString);
						}
					}
				}
				else
				{
					pSprite_WinOnLine.SetFadeLevel(0f);
					pSprite_WinOnLineFont.SetFadeLevel(0f);
					pSprite_PayDetailsFont.SetFadeLevel(1f);
					PhantomPoint plateMidPoint = pList_RoyalBaseCoords.At(28).Center();
					pSprite_PayDetailsFont.SetMidPosition(plateMidPoint);

					if (iNumOnPayline != -1)
					{
						string winningSymbolString = GetLinePayTextForPayline(iPaylineID, i64CreditsWon, iPaylineMultiplier,
						 iNumOnPayline, symCount);
						pSprite_PayDetailsFont.SetText(winningSymbolString);
					}

					// Same as the progressive-game branch, except payline-type lines keep their
					// own creditsWon.
					if (bJustTransitionedOutOfFS)
					{
						if (lineToShow.winningLineType == WinningLineTypes.PAYLINE)
						{
							pSprite_InitiatingSpin.SetFadeLevel(1f);
							pSprite_BonusPay.SetFadeLevel(0f);
						}
						else if (lineToShow.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
						{
							pSprite_BonusPay.SetFadeLevel(1f);
							pSprite_InitiatingSpin.SetFadeLevel(0f);
						}
						pSprite_ScatterPay.SetFadeLevel(0f);
						pSprite_PayDetailsCountFont.SetFadeLevel(0f);
						pSprite_PayDetailsSymbolFont.SetFadeLevel(0f);

						plateMidPoint = pList_RoyalBaseCoords.At(31).Center();
						pSprite_PayDetailsFont.SetMidPosition(plateMidPoint);
						string lineMessage = HydraUtil.GetMoneyStringFromPennies(i64CreditsWon, true, m_iBetPerLine >= 100, true, 1);
						pSprite_PayDetailsFont.SetText(lineMessage);
					}
					else
					{
						pSprite_InitiatingSpin.SetFadeLevel(0f);
						pSprite_BonusPay.SetFadeLevel(0f);
						pSprite_ScatterPay.SetFadeLevel(1f);
						pSprite_PayDetailsCountFont.SetFadeLevel(1f);
						pSprite_PayDetailsCountFont.SetText(symCount.ToString());

						pSprite_PayDetailsSymbolFont.SetFadeLevel(1f);
						string winningSymbolString = GetSymbolsStringRepresentation(iNumOnPayline);
						pSprite_PayDetailsSymbolFont.SetText(winningSymbolString);
					}
				}
			}
		}

		/// <summary>
		/// -1 means no scatter symbol, and HandleShowWinningLine then sets no pay text.
		/// </summary>
		protected virtual int GetScatterPaySymbol()
		{
			return -1;
		}

		/// <summary>
		/// Ending cycling hides every win-line sprite.
		/// </summary>
		protected virtual void HandleClearWinningLine(SlotEvent e)
		{
			EndPaylineCycling();
		}

		/// <summary>
		/// Builds " PAYS " plus the amount; with a multiplier above 1 the base amount is creditsWon
		/// / multiplier by integer division. For creditsWon 500 and multiplier 2 the text is " PAYS
		/// " + money(250) + " X 2 = " + money(500).
		/// </summary>
		public string GetLinePayTextForPayline(int iPaylineIndex, long creditsWon, int iPaylineMultiplier,
		 int iWinningSymbol, int iWinningSymbolCount)
		{
			string retVal = string.Empty;
			string sTimesText = string.Empty;

			# region Line Pay Text Generation
            
            if (iPaylineMultiplier > 1)
            {
                sTimesText = HydraUtil.GetMoneyStringFromPennies((creditsWon / iPaylineMultiplier),
                 true, m_iBetPerLine >= 100, true, 1) + " X " + iPaylineMultiplier.ToString() + " = ";
            }

			retVal = " PAYS " + sTimesText +
			 HydraUtil.GetMoneyStringFromPennies(creditsWon, true, m_iBetPerLine >= 100, true, 1);

			# endregion

			return retVal;
		}

		/// <summary>
		/// Text for the symbol in the pay details; empty by default.
		/// </summary>
		protected virtual string GetSymbolsStringRepresentation(int iSymbolInput)
		{
			return string.Empty;
		}
		#endregion

		#region Progressive Pay Methods
		protected virtual bool DoesGameHaveProgressivePayout()
		{
			return false;
		}

		/// <summary>
		/// Finds paylines on the active set that become five-of-a-kind progressive wins. Lines come
		/// from GetDummyPaylines; for each qualifying one, the symbol on the last reel at the
		/// payline's row decides, and if eligible the line is cloned with its count raised to the
		/// reel count.
		/// </summary>
		protected PhantomArrayList<WinningLineInfo> GetPaylinesAwardingProgressivePays()
		{
			WinningLineInfo line = null;
			WinningLineInfo convertedToFiveOfAKind = null;
			PhantomArrayList<WinningLineInfo> retVal = new PhantomArrayList<WinningLineInfo>();

			HydraReelSet currentlySpinningSet = pListReelSets.At(GetAppropriateReelSet());
			int numReels = currentlySpinningSet.GetNumberOfReels();
			PhantomArrayList<WinningLineInfo> spinLines = currentlySpinningSet.GetDummyPaylines(
			 GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);

			for (int i = 0; i < spinLines.Size(); i++)
			{
				line = spinLines.At(i);
				if (IsProgressivePossibleOnPayline(line))
				{
					// Entry 4 of the payline shape is the row on reel index 4.
					int reelPositionOfPayline = pPaylineConfiguration.GetPaylineShapes() [line.paylineIndex] [4];
					HydraSymbol lastSymbolShowing = currentlySpinningSet.GetHydraSymbolImage(
					 numReels - 1, reelPositionOfPayline);

					if (IsSymbolEligibleForProgressive(lastSymbolShowing.GetIndex()))
					{
						convertedToFiveOfAKind = line.Clone();
						convertedToFiveOfAKind.winningSymbolCount = numReels;
						PhantomArrayList<HydraSymbol> symbolsInPayline = line.GetSymbolsInPayline();

						// A four-symbol line gets the last-reel symbol appended so the clone lists
						// one symbol per reel.
						if (symbolsInPayline.Size() < numReels)
						{
							symbolsInPayline.Add(lastSymbolShowing);
							convertedToFiveOfAKind.SetSymbolsInPayline(symbolsInPayline);
						}

						convertedToFiveOfAKind.SetWinningHydraSymbol(lastSymbolShowing);
						retVal.Add(convertedToFiveOfAKind);
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Throws unless overridden; it is only called on progressive paths, so a game that returns
		/// true from DoesGameHaveProgressivePayout must override it.
		/// </summary>
		protected virtual bool IsSymbolEligibleForProgressive(int iSymbolImageIndex)
		{
			throw new NotImplementedException("Please override IsSymbolEligibleForProgressive in your child"
			 + " class that has progressive pays");
		}

		/// <summary>
		/// Qualifies a line whose winning symbol is eligible with 5 matches, or with 4 matches when
		/// the winning symbol is wild.
		/// </summary>
		private bool IsProgressivePossibleOnPayline(WinningLineInfo payline)
		{
			return IsSymbolEligibleForProgressive(payline.GetWinningSymbol()) &&
			 (payline.winningSymbolCount == 5 || (payline.winningSymbolCount == 4 &&
			  payline.GetWinningHydraSymbol().SymbolIsWild()));
		}

		/// <summary>
		/// Bonus 110 copies the line's symbols, marks one cell per reel along the payline shape,
		/// and adds that line to the active set before queueing.
		/// </summary>
		private void AddProgressiveBonusToQueue(PhantomArrayList<BonusInformation> theQueue, WinningLineInfo paylineWithProgressiveWin)
		{
			BonusInformation bonusInfo = new BonusInformation();
			bonusInfo.eTaskType = BonusRoundTasks.BONUS;	
			bonusInfo.iUniqueID = 110; //iniBonus ID	
			bonusInfo.bHideHUDItems = false;
			bonusInfo.bNeedsToShowPaylineInfo = true;
			bonusInfo.fTimeToShowTriggered = 0;
			bonusInfo.fTimeToTransitionOutOf = 0;
			bonusInfo.m_bUsePayoutTaskQueue = true;
			bonusInfo.line.winningLineType = WinningLineTypes.BONUS;

			bonusInfo.line.winningSymbolCount = paylineWithProgressiveWin.winningSymbolCount;
			bonusInfo.line.payboxColor = paylineWithProgressiveWin.payboxColor;
			bonusInfo.line.SetWinningHydraSymbol(paylineWithProgressiveWin.GetWinningHydraSymbol());
			bonusInfo.line.SetSymbolsInPayline(paylineWithProgressiveWin.GetSymbolsInPayline());
			bonusInfo.line.winningSymbolTypes.Add(paylineWithProgressiveWin.GetWinningSymbol());
			for (int i = 0; i < pPaylineConfiguration.GetPaylineShapes() [paylineWithProgressiveWin.paylineIndex].Length; i++)
			{
				bonusInfo.line.AddSymbolOfInterest(i, pPaylineConfiguration.GetPaylineShapes() [paylineWithProgressiveWin.paylineIndex] [i]);
			}
			HydraReelSet setToDisplayPayoutOn = pListReelSets.At(GetAppropriateReelSet());
			setToDisplayPayoutOn.AddWinningLine(bonusInfo.line);

			AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// The level must be 0 to 2 to index the value array.
		/// </summary>
		private long GetProgressivePayout(int iProgressiveLevel)
		{
			return i64CurrentProgressiveValues[iProgressiveLevel] * m_iBetPerLine;
		}

		/// <summary>
		/// The level comes from the first non-wild symbol on the line; if every symbol is wild, the
		/// last one is used.
		/// </summary>
		protected virtual int GetProgressiveAwardLevelFromWinningLineInfo(WinningLineInfo tempLine)
		{
			PhantomArrayList<HydraSymbol> symbolsInWinningLine = tempLine.GetSymbolsInPayline();
			HydraSymbol tempSymbol = null;

			for (int i = 0; i < symbolsInWinningLine.Size(); i++)
			{
				tempSymbol = symbolsInWinningLine.At(i);
				if (!tempSymbol.SymbolIsWild())
				{
					break;
				}
			}

			return GetProgressiveAwardLevelFromSymbolIndex(tempSymbol.GetIndex());
		}

		/// <summary>
		/// Games with progressives map symbol indices to levels 0 to 2 here.
		/// </summary>
		protected virtual int GetProgressiveAwardLevelFromSymbolIndex(int iSymbolIndex)
		{
			return -1;
		}

		/// <summary>
		/// Requires mathModel to be a HydraRoyalSeriesMathClassHD.
		/// </summary>
		protected virtual void ResetProgressiveAwardValue(int iProgressiveLevel)
		{
			HydraRoyalSeriesMathClassHD royalSeriesMath = mathModel as HydraRoyalSeriesMathClassHD;
			i64CurrentProgressiveValues[iProgressiveLevel] = royalSeriesMath.GetProgressiveResetValue(iProgressiveLevel);
		}
		#endregion

		#region Free Spin Win Offset Countup
		/// <summary>
		/// When true, the trigger pay is held in i64SpoofFreeSpinWinOffset and shown as a separate
		/// line, and SetSlotToPayout takes its own path.
		/// </summary>
		protected virtual bool DoesGameSpoofFreeSpinWinOffsetCountup()
		{
			return false;
		}

		/// <summary>
		/// Passed to the celebration manager in InitCelebrations.
		/// </summary>
		protected virtual bool DoesGameInstantlyCountUpFreeSpins()
		{
			return false;
		}

		/// <summary>
		/// Non-spoofing games use the base payout. The spoof path pays lines and scatters as asked,
		/// broadcasts a payout event with the total win, updates session stats only outside free
		/// spins, and routes the result to HandleWinningSpin or HandleLosingSpin before restarting
		/// the state timer.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
		{
			if (!DoesGameSpoofFreeSpinWinOffsetCountup())
			{
				base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
			}
			else
            { 
				m_bPaidOutThisSpin = true;
				m_bDoingSkillStop = false;

				if (bDoPaylinePayouts)
					DoPaylinePayouts();

				if (bDoScatterPayouts)
					SetScatterPayout();

				// CAUTION: DO NOT CHANGE ORDER OF EVENTS
				if (SlotGame.CONFIG_AntiCheatEnabled)
				{
					UnityEngine.Debug.Log("Comparing bet per line");
					valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
					slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
				}
				long totalWinAmount = GetTotalWinAmount();
				SlotEventPayout payoutEvent = new SlotEventPayout(totalWinAmount, GetTotalBetAmount(showChargedPaidLines: true), m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin());
				SlotEventDispatcher.Broadcast(payoutEvent);
				if (!m_bDoingFreeSpins)
					UpdateSessionStats(PaidForSpin());

				if (totalWinAmount > 0)
				{
					HandleWinningSpin(totalWinAmount);
				}
				else if (m_bDoingFreeSpins)
				{
					m_eGameState = GameStates.SHOWING_PAYOUTS;
					m_bShownAllWinningPaylines = true;
					HandleLosingSpin();
				}
				else
					HandleLosingSpin();

				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		/// <summary>
		/// A spin that meets the trigger conditions plays the bonus-triggered sound in place of the
		/// base winning-symbol sound.
		/// </summary>
		public override void PlayWinningSymbolSound()
		{
			if (FreeSpinTriggerConditionsMet())
			{
				assetMap_RoyalSeries.pSample_BONUS_TRIGGERED.Play();
			}
			else
			{
				base.PlayWinningSymbolSound();
			}
		}
		#endregion

		#region Spin Calibration
		public override void CalibrateNormalSpins()
		{
		}
		#endregion

		#region Paychart Overrides
		/// <summary>
		/// These paychart overrides only play the help sounds at index 1.
		/// </summary>
		public override void HandleNextPaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_helpNext[1].Play();
		}

		public override void HandlePreviousPaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_helpPrevious[1].Play();
		}

		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
		}

		public void HandleOpenPaycharts(SlotEvent e)
		{
			assetMap_HydraBase.pSample_help.Play();
		}
		#endregion
	}
}
