/*
 * Sets up one slot game on top of OBDERELMoneyBurstSlotGame2. It fixes the payline and paychart
 * layout, loads every texture, atlas sheet and sound for the game from one asset bundle in a
 * coroutine that reports progress step by step, and builds the symbol tile maps and animations
 * from the loaded atlas data. The init overrides fill fields that later ones read:
 * InitAssetBundles fills jsonData and the textures, InitPhantomTileMaps builds maps from jsonData,
 * and InitAnimatingTileMaps and InitPhantomSprites wrap those maps. Reel strips, pays and
 * free-spin reels come from mathModel, which receives a symbol-code mapping and the slotReels to
 * fill. Between spins the class rotates an info banner and, during free spins, refreshes the
 * free-spin reel probabilities; the symbol art is swapped between base and free-spin sets by the
 * change methods.
 */
namespace RENNOTIA.Foundation.Slot.JungleWildII
{
	using UnityEngine;
	using System.Collections;
	
	/// <summary>
	/// Jungle Wild II game built on OBDERELMoneyBurstSlotGame2. It loads its assets from one
	/// bundle, supplies its own symbol art, sounds and info banners, and hands reel and pay data to
	/// JungleWildIIMathClass.
	/// </summary>
	public class JungleWildIISlotGame : OBDERELMoneyBurstSlotGame2
	{		
		// Constants and Enums
		protected const int SCREEN_WIDTH = 1280;
		protected const int SCREEN_HEIGHT = 720;
		/// <summary>
		/// Indexes pSample_JungleWildIIHighestPayingSymbols, not symbol ids: WILD is slot 0 here
		/// while JW2_SYMBOL_WILD is 12, and IDOL is slot 1 here but symbol 0, so
		/// PlayWinningSymbolSound converts from symbol to slot through its switch.
		/// </summary>
		protected enum HighPayingSymbols
		{
			WILD,
			IDOL,
			SHIELD,
			COUNT
		}

		// Symbol Constants
		protected const int JW2_SYMBOL_IDOL = 0;
		/// <summary>
		/// Symbol ids index tileMapSymbols, tileMapFSSymbols, animatingSymbols and iSymbolRank;
		/// JW2_SYMBOL_COUNT (13) matches the literal 13 used to size the tile map arrays, and
		/// InitMathModel maps the math model's codes onto these ids.
		/// </summary>
		protected const int JW2_SYMBOL_SHIELD = 1;
		protected const int JW2_SYMBOL_NECKLACE = 2;
		protected const int JW2_SYMBOL_PENDANT = 3;
		protected const int JW2_SYMBOL_HEADDRESS = 4;
		protected const int JW2_SYMBOL_FROG = 5;
		protected const int JW2_SYMBOL_MONKEY = 6;
		protected const int JW2_SYMBOL_TOUCAN = 7;
		protected const int JW2_SYMBOL_BIRD = 8;
		protected const int JW2_SYMBOL_FLOWER = 9;
		protected const int JW2_SYMBOL_ORCHID = 10;
		protected const int JW2_SYMBOL_BONUS = 11;
		protected const int JW2_SYMBOL_WILD = 12;
		protected const int JW2_SYMBOL_COUNT = 13;

		/// <summary>
		/// Passed with the bundle file name to bundle.Init in InitAssetBundles.
		/// </summary>
		protected static int JungleWildIISlotGameBundleVersion = 1;

		// Jungle Wild II Game-Specific Math Model
		public JungleWildIIMathClass mathModel;
		
		// Custom Game Variables
		protected int bonusSymbolsLanded;
		/// <summary>
		/// iInfoSpinTracker counts finished spins up to 4 and iInfoTextTracker selects the banner
		/// segment (0 to 7); both change only in ResetSpinBasedVariables.
		/// </summary>
		protected int iInfoSpinTracker;
		protected int iInfoTextTracker;
		/// <summary>
		/// Start frames of the info banner segments: segment k animates from entry k to entry k+1,
		/// so the nine entries bound eight segments and the last entry serves only as an end frame.
		/// </summary>
		protected int[] iFramesForInfoText = new int[9];
		
		// Asset Lists
		protected PhantomAssetBundle bundle;
		/// <summary>
		/// Filled in InitAssetBundles and read by every PhantomTileMap constructor in
		/// InitPhantomTileMaps.
		/// </summary>
		protected PhantomJSONData jsonData;
		
		// Textures
		protected PhantomTexture pTexture_ReelPlateCash;
		protected PhantomTexture pTexture_ReelPlateCredits;
		protected PhantomTexture pTexture_HelpScreenCash;
		protected PhantomTexture pTexture_HelpScreenCredits;

		// Tile Maps
		protected PhantomTileMap[] tileMapSymbols = new PhantomTileMap[13];
		/// <summary>
		/// Same slots as tileMapSymbols but with free-spin art; ChangeToFreeSpinSymbols points
		/// animatingSymbols at these.
		/// </summary>
		protected PhantomTileMap[] tileMapFSSymbols = new PhantomTileMap[13];
		protected PhantomTileMap tileMapAnimatedSymbols;
		protected PhantomTileMap pTileMap_InfoText;
		/// <summary>
		/// Slot 0 holds the 20MoreFSAwarded_ art and slot 1 the 5MoreFSAwarded_ art; the base class
		/// gets the array through GetFreeSpinsRetriggerTileMap.
		/// </summary>
		protected PhantomTileMap[] pTileMap_Retrigger = new PhantomTileMap[2];
		protected PhantomTileMap pTileMap_FreeSpinsTransitionMessage;
		
		// Animating Tile Maps
		protected AnimatingTileMap pAnims_FreeSpinsTransitionRedBall;
		
		// Phantom Sprites
		protected PhantomSprite pSpr_InfoText;
		
		// SFX/Samples
		protected PhantomSample pSample_JungleWildIIFreeSpinMusic;
		protected PhantomSample pSample_JungleWildIIFreeSpinBangupLoops;
		protected PhantomSample pSample_JungleWildIIFreeSpinBangupStingers;
		protected PhantomSample pSample_JungleWildIIBonusIntroLoop;
		protected PhantomSample pSample_JungleWildIIBonusEnd;

		// Custom JW2 SFX
		protected PhantomSample[] pSample_JungleWildIIAmbience = new PhantomSample[2];
		/// <summary>
		/// The lengths of the bonus-trigger and win-line arrays set how many sounds
		/// InitAssetBundles loads (JG_Bonus_Trig1 to 3, JW2_BASEGAME_WINLINE_1 to 16) and are added
		/// into the progress weight in AddInitAssetBundlesMethods, so resizing either one keeps the
		/// count in step.
		/// </summary>
		protected PhantomSample[] pSample_JungleWildIIBonusTrigger = new PhantomSample[3];
		protected PhantomSample[] pSample_JungleWildIIWinLine = new PhantomSample[16];
		/// <summary>
		/// Each of the seven base-game bangup loop and stinger slots gets its own PhantomSample,
		/// all loading the same sound name.
		/// </summary>
		protected PhantomSample[] pSample_JungleWildIIBaseGameBangupLoops = new PhantomSample[7];
		protected PhantomSample[] pSample_JungleWildIIBaseGameBangupStingers = new PhantomSample[7];
		protected PhantomSample[] pSample_JungleWildIIHighestPayingSymbols = new PhantomSample[3];
		protected PhantomSample pSample_JungleWildIIAnticipationSound;

		// Overrides
		#region Overrides
		public override string GetSlotName()
		{
			return "Jungle Wild II";
		}
		
		/// <summary>
		/// Ids 0, 1 and 2 share one label, id 5 gets the retrigger label, and any other id,
		/// including 3 and 4, yields an empty string.
		/// </summary>
		public static string GetBonusStatsName( int iUniqueID )
		{
			switch( iUniqueID )
			{
			case 0:
				return "Free Spins";
			case 1:
				return "Free Spins";
			case 2:
				return "Free Spins";
			case 5:
				return "Free Spins Retriggered!";
			}
			return string.Empty;
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// animatingSymbolCount is 13, the same size InitAnimatingTileMaps gives
			// animatingSymbols.
			animatingSymbolCount = JW2_SYMBOL_COUNT;
			m_iNumberOfPaycharts = 6;

			// All 60 paylines count toward the bet; m_iLinesPerBet is 2 and the bet per line
			// starts at the shared FiveReelSlotGame default.
			m_iNumberOfPaylines = 60;
			m_iPaylinesBetCount = 60;
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
			m_iLinesPerBet = 2;

			// Paycharts
			paychartDrawRect = new PhantomRect(0.13046876f, 0.011111111f, 0.75f, 0.78194445f);
			paychartButtonPanelDrawRect = new PhantomRect(0.3359375f, 0.7152778f, 0.32734376f, 0.06111111f);
			paychartPrevButtonMODrawRect = new PhantomRect(0.3453125f, 0.7236111f, 0.0375f, 0.030555556f);
			paychartPrevButtonTouchZone = new PhantomRect(0.3078125f, 0.7236111f, 0.075f, 0.030555556f);
			paychartPrevButtonDisabledDrawRect = new PhantomRect(0.0328125f, 0.7236111f, 0.0375f, 0.030555556f);
			paychartReturnButtonMODrawRect = new PhantomRect(0.4421875f, 0.7236111f, 0.11484375f, 0.033333335f);
			paychartReturnButtonTouchZone = new PhantomRect(0.4421875f, 0.7236111f, 0.11484375f, 0.033333335f);
			paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.7236111f, 0.11484375f, 0.033333335f);
			paychartNextButtonMODrawRect = new PhantomRect(0.61640626f, 0.7236111f, 0.0375f, 0.030555556f);
			paychartNextButtonTouchZone = new PhantomRect(0.61640626f, 0.7236111f, 0.075f, 0.030555556f);
			paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f, 0.7236111f, 0.0375f, 0.030555556f);
			
			// Info Text
			iFramesForInfoText[0] = 0;
			iFramesForInfoText[1] = 6;
			iFramesForInfoText[2] = 11;
			iFramesForInfoText[3] = 18;
			iFramesForInfoText[4] = 23;
			iFramesForInfoText[5] = 29;
			iFramesForInfoText[6] = 34;
			iFramesForInfoText[7] = 41;
			iFramesForInfoText[8] = 46;
		}

		#region Init Asset Bundles
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();

			// The weight 33 + 3 + 16 = 52 equals the number of InitCoroutineQueue.Increment calls
			// in InitAssetBundles: 33 fixed steps plus one for each bonus-trigger sample and one
			// for each win-line sample.
			InitCoroutineQueue.Add(
				InitAssetBundles(),
				33 + pSample_JungleWildIIBonusTrigger.Length + pSample_JungleWildIIWinLine.Length );
		}

		/// <summary>
		/// Initializes the asset bundles coroutine.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			// Create and load asset bundle.
			bundle = new PhantomAssetBundle();
			// Nothing is loaded until ReadyForLoad reports true; after that each step yields one
			// frame, so loading is spread over frames.
			bundle.Init( "JungleWildII.unity3d", JungleWildIISlotGameBundleVersion );

			// Wait for the bundle to load before continuing initialization.
			while( !bundle.ReadyForLoad() )
				yield return null;
			
			
			// The ten sheet names are used twice, first as the texture assets loaded from the
			// bundle and then as the JSON names passed with those textures to jsonData.Load, so
			// textureArray follows the order of this list.
			string[] jsonFilenameArray =
			{
				"AlphaAssets1", "AlphaAssets2", "AlphaAssets3",
				"NonAlphaAssets1", "NonAlphaAssets2", "NonAlphaAssets3", "NonAlphaAssets4", "NonAlphaAssets5", "NonAlphaAssets6", "NonAlphaAssets7"
			};
			
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			for( int i=0;i<jsonFilenameArray.Length;++i )
			{
				textureArray[i] = (Texture2D) bundle.Load( jsonFilenameArray[i], typeof(Texture2D) );

				InitCoroutineQueue.Increment();
				yield return null;
			}
			
			jsonData = new PhantomJSONData();
			jsonData.Load( bundle, jsonFilenameArray, string.Empty, textureArray );

			InitCoroutineQueue.Increment();
			yield return null;
			
			// Reel plates and the six paytable pages are kept as raw Texture2D here;
			// InitPhantomTextures wraps them in drawables.
			reelPlateTexture = (Texture2D) bundle.Load( "BaseGameReelPlate" );

			InitCoroutineQueue.Increment();
			yield return null;
			
			freeSpinReelPlateTexture = (Texture2D) bundle.Load( "FSReelPlate" );

			InitCoroutineQueue.Increment();
			yield return null;

			payglass1Texture = (Texture2D) bundle.Load( "Page1" );

			InitCoroutineQueue.Increment();
			yield return null;

			payglass2Texture = (Texture2D) bundle.Load( "Page2" );

			InitCoroutineQueue.Increment();
			yield return null;

			payglass3Texture = (Texture2D) bundle.Load( "Page3" );

			InitCoroutineQueue.Increment();
			yield return null;

			payglass4Texture = (Texture2D) bundle.Load( "Page4" );

			InitCoroutineQueue.Increment();
			yield return null;

			payglass5Texture = (Texture2D) bundle.Load( "Page5" );

			InitCoroutineQueue.Increment();
			yield return null;

			payglass6Texture = (Texture2D) bundle.Load( "Page6" );

			InitCoroutineQueue.Increment();
			yield return null;
			
			// The enum picks the array slot, and the sound name matches that symbol.
			pSample_JungleWildIIHighestPayingSymbols[(int) HighPayingSymbols.WILD] = new PhantomSample();
			pSample_JungleWildIIHighestPayingSymbols[(int) HighPayingSymbols.WILD].LoadSound(
				bundle, "JW2_WILD" );

			InitCoroutineQueue.Increment();
			yield return null;

			pSample_JungleWildIIHighestPayingSymbols[(int) HighPayingSymbols.IDOL] = new PhantomSample();
			pSample_JungleWildIIHighestPayingSymbols[(int) HighPayingSymbols.IDOL].LoadSound(
				bundle, "JW2_IDOL" );

			InitCoroutineQueue.Increment();
			yield return null;

			pSample_JungleWildIIHighestPayingSymbols[(int) HighPayingSymbols.SHIELD] = new PhantomSample();
			pSample_JungleWildIIHighestPayingSymbols[(int) HighPayingSymbols.SHIELD].LoadSound(
				bundle, "JW2_SHIELD" );

			InitCoroutineQueue.Increment();
			yield return null;

			// Slots 0 and 1 form the ambient set that GetAmbientMusicSample returns and
			// AmbientMusicFadeIn fades in together.
			pSample_JungleWildIIAmbience[0] = new PhantomSample();
			pSample_JungleWildIIAmbience[0].LoadSound(
				bundle, "JungleWild_Reelspin_Drums_LOOP" );

			InitCoroutineQueue.Increment();
			yield return null;

			pSample_JungleWildIIAmbience[1] = new PhantomSample();
			pSample_JungleWildIIAmbience[1].LoadSound(
				bundle, "JungleWild_Reelspin_SFX_LOOP" );

			InitCoroutineQueue.Increment();
			yield return null;

			pSample_JungleWildIIBonusIntroLoop = new PhantomSample();
			pSample_JungleWildIIBonusIntroLoop.LoadSound(
				bundle, "BONUS_INTRO" );

			InitCoroutineQueue.Increment();
			yield return null;

			pSample_JungleWildIIBonusEnd = new PhantomSample();
			pSample_JungleWildIIBonusEnd.LoadSound(
				bundle, "BONUS_OUTRO" );

			InitCoroutineQueue.Increment();
			yield return null;

			pSample_JungleWildIIFreeSpinMusic = new PhantomSample();
			pSample_JungleWildIIFreeSpinMusic.LoadSound(
				bundle, "BONUS_LOOP" );
			
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_JungleWildIIAnticipationSound = new PhantomSample();
			pSample_JungleWildIIAnticipationSound.LoadSound(
				bundle, "ANTICIPATION" );
			
			InitCoroutineQueue.Increment();
			yield return null;
			
			// This step loads nothing; it is one of the 33 fixed steps counted in
			// AddInitAssetBundlesMethods, so removing it would leave the progress total one short.
			InitCoroutineQueue.Increment();
			yield return null;
			
			// reelstop and reelstopchunk are not created here; only their sound is loaded from the
			// bundle into the existing fields.
			reelstop.LoadSound( bundle, "REELSTOP" );
			InitCoroutineQueue.Increment();
			yield return null;

			reelstopchunk.LoadSound( bundle, "CHUNKREELSTOP" );
			InitCoroutineQueue.Increment();
			yield return null;

			for( int i=0;i<pSample_JungleWildIIBonusTrigger.Length;++i )
			{
				pSample_JungleWildIIBonusTrigger[i] = new PhantomSample();
				// i+1 makes the names 1-based: JG_Bonus_Trig1 to JG_Bonus_Trig3.
				pSample_JungleWildIIBonusTrigger[i].LoadSound( bundle, "JG_Bonus_Trig" + (i+1).ToString() );

				InitCoroutineQueue.Increment();
				yield return null;
			}

			for( int i=0;i<pSample_JungleWildIIWinLine.Length;++i )
			{
				pSample_JungleWildIIWinLine[i] = new PhantomSample();
				pSample_JungleWildIIWinLine[i].LoadSound( bundle, "JW2_BASEGAME_WINLINE_" + (i+1).ToString() );
				
				InitCoroutineQueue.Increment();
				yield return null;
			}

			InitBangupLoopSamples();

			InitCoroutineQueue.Increment();
			yield return null;

			InitBangupStingerSamples();

			InitCoroutineQueue.Increment();
			yield return null;

			// Unload asset bundle.
			bundle.Unload();
			
			InitCoroutineQueue.EndInitCoroutine();
		}

		/// <summary>
		/// One free-spin loop plus seven base-game loop instances, all read from bundle, so this
		/// runs before bundle.Unload; the whole method counts as a single progress step.
		/// </summary>
		private void InitBangupLoopSamples()
		{
			pSample_JungleWildIIFreeSpinBangupLoops = new PhantomSample();
			pSample_JungleWildIIFreeSpinBangupLoops.LoadSound( bundle, "Bonus_Bangup_LOOP" );
			
			for( int i=0;i<pSample_JungleWildIIBaseGameBangupLoops.Length;++i )
			{
				pSample_JungleWildIIBaseGameBangupLoops[i] = new PhantomSample();
				pSample_JungleWildIIBaseGameBangupLoops[i].LoadSound( bundle, "Base_Bangup_LOOP" );
			}
		}
		
		private void InitBangupStingerSamples()
		{
			pSample_JungleWildIIFreeSpinBangupStingers = new PhantomSample();
			pSample_JungleWildIIFreeSpinBangupStingers.LoadSound( bundle, "Bonus_Bangup_STINGER" );
			
			for( int i=0;i<pSample_JungleWildIIBaseGameBangupStingers.Length;++i )
			{
				pSample_JungleWildIIBaseGameBangupStingers[i] = new PhantomSample();
				pSample_JungleWildIIBaseGameBangupStingers[i].LoadSound( bundle, "Base_Bangup_STINGER" );
			}
		}
		#endregion

		/// <summary>
		/// Initialize all PhantomTextures.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			// Base and free-spin reel plates use identical scale and source rectangle, so only the
			// texture differs between them.
			reelPlateDrawable		= new PhantomTexture(	reelPlateTexture,		0.75f,		0.8333333f,	new PhantomRect( 0f, 0f, 0.9375f, 0.5859375f ) );
			freeSpinReelPlateDrawable = new PhantomTexture(	freeSpinReelPlateTexture, 0.75f,		0.8333333f,	new PhantomRect( 0f, 0f, 0.9375f, 0.5859375f ) );

			payglass1Drawable		= new PhantomTexture(	payglass1Texture,		1f,		1f, new PhantomRect( 0.008203125f, 0.00069444446f, 1f, 1f ) );
			payglass2Drawable		= new PhantomTexture(	payglass2Texture,		1f,		1f, new PhantomRect( 0.008203125f, 0.00069444446f, 1f, 1f ) );
			payglass3Drawable		= new PhantomTexture(	payglass3Texture,		1f,		1f, new PhantomRect( 0.008203125f, 0.00069444446f, 1f, 1f ) );
			payglass4Drawable		= new PhantomTexture(	payglass4Texture,		1f,		1f, new PhantomRect( 0.008203125f, 0.00069444446f, 1f, 1f ) );
			payglass5Drawable		= new PhantomTexture(	payglass5Texture,		1f,		1f, new PhantomRect( 0.008203125f, 0.00069444446f, 1f, 1f ) );
			payglass6Drawable		= new PhantomTexture(	payglass6Texture,		1f,		1f, new PhantomRect( 0.008203125f, 0.00069444446f, 1f, 1f ) );
		}
		
		/// <summary>
		/// Initialize all PhantomTileMaps.
		/// </summary>
		public override void InitPhantomTileMaps()
		{			
			base.InitPhantomTileMaps();

			// Names are prefixes looked up in jsonData, and the index is the symbol id, so id 12
			// (wild) takes the Logo_ art and id 11 (bonus) the Bonus_ art.
			tileMapSymbols[JW2_SYMBOL_IDOL] = new PhantomTileMap( jsonData, "DietyHead_", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_SHIELD] = new PhantomTileMap( jsonData, "Shield_", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_NECKLACE] = new PhantomTileMap( jsonData, "Necklace", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_PENDANT] = new PhantomTileMap( jsonData, "Pendant", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_HEADDRESS] = new PhantomTileMap( jsonData, "Headdress", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_FROG] = new PhantomTileMap( jsonData, "Frog", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_MONKEY] = new PhantomTileMap( jsonData, "Monkey", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_TOUCAN] = new PhantomTileMap( jsonData, "Toucan", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_BIRD] = new PhantomTileMap( jsonData, "GreenBird", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_FLOWER] = new PhantomTileMap( jsonData, "Flower", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_ORCHID] = new PhantomTileMap( jsonData, "Orchid", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_WILD] = new PhantomTileMap( jsonData, "Logo_", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapSymbols[JW2_SYMBOL_BONUS] = new PhantomTileMap( jsonData, "Bonus_", SCREEN_WIDTH, SCREEN_HEIGHT ); 

			tileMapFSSymbols[JW2_SYMBOL_IDOL] = new PhantomTileMap( jsonData, "FS_idol", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_SHIELD] = new PhantomTileMap( jsonData, "FS_shield", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_NECKLACE] = new PhantomTileMap( jsonData, "FS_necklace", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_PENDANT] = new PhantomTileMap( jsonData, "FS_pendant", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_HEADDRESS] = new PhantomTileMap( jsonData, "FS_headdress", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_FROG] = new PhantomTileMap( jsonData, "FS_frog", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_MONKEY] = new PhantomTileMap( jsonData, "FS_monkey", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_TOUCAN] = new PhantomTileMap( jsonData, "FS_toucan", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_BIRD] = new PhantomTileMap( jsonData, "FS_bird", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_FLOWER] = new PhantomTileMap( jsonData, "FS_flower", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_ORCHID] = new PhantomTileMap( jsonData, "FS_orchid", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_WILD] = new PhantomTileMap( jsonData, "FS_wild", SCREEN_WIDTH, SCREEN_HEIGHT );
			tileMapFSSymbols[JW2_SYMBOL_BONUS] = new PhantomTileMap( jsonData, "FS_pyramid", SCREEN_WIDTH, SCREEN_HEIGHT );
			
			pTileMap_InfoText = new PhantomTileMap( jsonData, "InfoText_", SCREEN_WIDTH, SCREEN_HEIGHT );

			pTileMap_Retrigger[0] = new PhantomTileMap( jsonData, "20MoreFSAwarded_", SCREEN_WIDTH, SCREEN_HEIGHT );
			pTileMap_Retrigger[1] = new PhantomTileMap( jsonData, "5MoreFSAwarded_", SCREEN_WIDTH, SCREEN_HEIGHT );
			
			pTileMap_FreeSpinsTransitionMessage = new PhantomTileMap( jsonData, "TransMessage_", SCREEN_WIDTH, SCREEN_HEIGHT );
		}
		
		/// <summary>
		/// Maps the free-spin method to a tile of pTileMap_FreeSpinsTransitionMessage: method 0
		/// shows tile 2, method 1 tile 0, method 2 tile 1, and any other value falls back to the
		/// base class.
		/// </summary>
		protected override int GetFreeSpinTransitionMessageTile()
		{
			switch( iCurrentFreeSpinMethod )
			{
			case 0:
				return 2;
			case 1:
				return 0;
			case 2:
				return 1;
			default:
				return base.GetFreeSpinTransitionMessageTile();
			}
		}

		protected override PhantomTileMap GetFreeSpinTransitionMessageTileMap()
		{
			return pTileMap_FreeSpinsTransitionMessage;
		}

		/// <summary>
		/// Initialize all AnimatingTileMaps.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();

			// Replaces animatingSymbols with a fresh array of 13 after the base call.
			animatingSymbols = new AnimatingTileMap[JW2_SYMBOL_COUNT];

			// Idol, shield, wild and bonus pass their own tile map as the second argument with a
			// nonzero fifth argument (37, or 45 for bonus); the other nine pass null and 0.
			// ChangeToBaseSymbols restores exactly these pairs, so a change here needs the same
			// change there.
			animatingSymbols[JW2_SYMBOL_IDOL] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_IDOL], tileMapSymbols[JW2_SYMBOL_IDOL], 0, 0, 37, 16 );
			animatingSymbols[JW2_SYMBOL_SHIELD] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_SHIELD], tileMapSymbols[JW2_SYMBOL_SHIELD], 0, 0, 37, 16 );
			animatingSymbols[JW2_SYMBOL_NECKLACE] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_NECKLACE], null, 0, 0, 0, 16 );
			animatingSymbols[JW2_SYMBOL_PENDANT] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_PENDANT], null, 0, 0, 0, 16 );
			animatingSymbols[JW2_SYMBOL_HEADDRESS] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_HEADDRESS], null, 0, 0, 0, 16 );
			animatingSymbols[JW2_SYMBOL_FROG] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_FROG], null, 0, 0, 0, 16 );
			animatingSymbols[JW2_SYMBOL_MONKEY] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_MONKEY], null, 0, 0, 0, 16 );
			animatingSymbols[JW2_SYMBOL_TOUCAN] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_TOUCAN], null, 0, 0, 0, 16 );
			animatingSymbols[JW2_SYMBOL_BIRD] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_BIRD], null, 0, 0, 0, 16 );
			animatingSymbols[JW2_SYMBOL_FLOWER] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_FLOWER], null, 0, 0, 0, 16 );
			animatingSymbols[JW2_SYMBOL_ORCHID] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_ORCHID], null, 0, 0, 0, 16 );
			animatingSymbols[JW2_SYMBOL_WILD] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_WILD], tileMapSymbols[JW2_SYMBOL_WILD], 0, 0, 37, 16 );
			animatingSymbols[JW2_SYMBOL_BONUS] = new AnimatingTileMap( tileMapSymbols[JW2_SYMBOL_BONUS], tileMapSymbols[JW2_SYMBOL_BONUS], 0, 0, 45, 16 );
		}
		
		/// <summary>
		/// Initialize all PhantomFonts.
		/// </summary>
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
		}
		
		/// <summary>
		/// Initialize all PhantomTexts.
		/// </summary>
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		}
		
		/// <summary>
		/// Initialize all PhantomSprites.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			// The info banner starts at tile 0, fully faded in; it is updated every frame but
			// drawn only outside free spins.
			pSpr_InfoText = new PhantomSprite( pTileMap_InfoText );
			pSpr_InfoText.SetCurrentTile( 0 );
			pSpr_InfoText.SetFadeLevel( 1.0f );
			pSpr_InfoText.SetMidPositionXY( 0.3203125f, 0.0944444464f );

			// The credit, win and bet texts start with a fade level of 0.
			creditsText.SetFadeLevel(0f);
			winText.SetFadeLevel(0f);
			betText.SetFadeLevel(0f);
		}
		
		/// <summary>
		/// Initialize all PhantomButtons.
		/// </summary>
		public override void InitButtons()
		{
			base.InitButtons();
		}
		
		/// <summary>
		/// Initialize all other assets.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
		}
		
		/// <summary>
		/// Initialize any class vars after assets have been loaded.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
		}
		
		public override void InitMathModel()
		{
			// Lookup from the math model's symbol code to this class's symbol id, 248 entries
			// long: codes 8 through 18 map in order to ids 0 through 10 (idol to orchid), code 0
			// to 12 (wild) and code 42 to 11 (bonus); every other entry keeps the default 0.
			// Example: code 14 shows as id 6, the monkey.
			int[] symbolImageIndices = new int[248];
			symbolImageIndices[8] = 0;
			symbolImageIndices[9] = 1;
			symbolImageIndices[10] = 2;
			symbolImageIndices[11] = 3;
			symbolImageIndices[12] = 4;
			symbolImageIndices[13] = 5;
			symbolImageIndices[14] = 6;
			symbolImageIndices[15] = 7;
			symbolImageIndices[16] = 8;
			symbolImageIndices[17] = 9;
			symbolImageIndices[18] = 10;
			symbolImageIndices[0] = 12;
			symbolImageIndices[42] = 11;

			// The mapping is handed to mathModel before InitMathVars is called.
			mathModel.SetSymbolImageIndices( symbolImageIndices );
			mathModel.InitMathVars();
		}
		
		/// <summary>
		/// Initializes any vars this instance needs.
		/// </summary>
		public override void Init()
		{
			// After the base Init: payline renderer, then pays, reels, reel probabilities from
			// mathModel and saved reel positions, with InitBonusCoords last.
			base.Init();
			
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();
			
			InitBonusCoords();
		}
		
		/// <summary>
		/// Initialize animating tilemaps that require an opengl context to be focused.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
		}
		
		/// <summary>
		/// Initialize phantom texts that require an opengl context to be focused.
		/// </summary>
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
		}
		
		/// <summary>
		/// Initialize phantom sprites that require an opengl context to be focused.
		/// </summary>
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
		}
		
		/// <summary>
		/// Kill all particle systems.
		/// </summary>
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}
		
		/// <summary>
		/// Flushes all textures on the video card after fTime seconds (useful for freeing video card memory).
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);

			// Besides the base flush, flushes bundle as well.
			bundle.Flush();
		}
		
		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString = "$Id: JungleWildIISlotGame.cs 10932 2013-04-17 14:31:52Z devuser $:";
			PhantomDebug.Log( PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo() );
		}
		
		/// <summary>
		/// Initizalize the SymbolPay array.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();

			// Ranks the eight top symbols from wild (0) down to monkey (7); toucan, bird, flower,
			// orchid and bonus keep whatever rank the base InitSymbolPays gave them. symbolPays is
			// then passed to mathModel.
			iSymbolRank[(int) JW2_SYMBOL_WILD] = 0;
			iSymbolRank[(int) JW2_SYMBOL_IDOL] = 1;
			iSymbolRank[(int) JW2_SYMBOL_SHIELD] = 2;
			iSymbolRank[(int) JW2_SYMBOL_NECKLACE] = 3;
			iSymbolRank[(int) JW2_SYMBOL_PENDANT] = 4;
			iSymbolRank[(int) JW2_SYMBOL_HEADDRESS] = 5;
			iSymbolRank[(int) JW2_SYMBOL_FROG] = 6;
			iSymbolRank[(int) JW2_SYMBOL_MONKEY] = 7;

			mathModel.InitSymbolPays( symbolPays );
		}
		
		/// <summary>
		/// Initialize SlotReelProbs for all 5 reels.
		/// </summary>
		public override void InitReelProbs()
		{
			base.InitReelProbs();

			// Hands slotReels to mathModel for the base-game reel probabilities.
			mathModel.InitReelProbs( slotReels );
		}
		
		/// <summary>
		/// Initialize SlotReelProbs for all 5 reels in the free spin.
		/// </summary>
		public override void InitFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();
			
			// Only free-spin methods 0 and 2 get math-model reels; for method 1 the reels stay as
			// the base call left them.
			if( iCurrentFreeSpinMethod == 0 || iCurrentFreeSpinMethod == 2 )
			{
				mathModel.InitFreeSpinReelProbs( slotReels, iCurrentFreeSpinMethod );
			}
		}
		
		/// <summary>
		/// Runs from ResetSpinBasedVariables after each spin during free spins, with the same
		/// method filter as InitFreeSpinReelProbs and a final argument of false.
		/// </summary>
		private void SetFreeSpinReelProbs()
		{
			if( iCurrentFreeSpinMethod == 0 || iCurrentFreeSpinMethod == 2 )
			{
				mathModel.SetFreeSpinReelProbs( slotReels, iCurrentFreeSpinMethod, false );
			}
		}
		
		public override void PlayWinningSymbolSound()
		{
			// Plays at most one symbol sound and never during free spins or a big win. Only
			// traditional winning lines are scanned, and only idol, shield and wild can select a
			// sound.
			if( m_bDoingFreeSpins || bShowingBigWin ) return;
			
			long iHighestPayingLineValue = 0;
			int iHighestPayingSymbol = -1;
			
			for( int i = 0; i < currentWinningLines.Size(); i++ )
			{
				if( currentWinningLines[i].winningLineType == PhantomWin.Types.TRADITIONAL )
				{
					int iSymbol;
					for( int j = 0; j < currentWinningLines[i].winningSymbolCount; j++ )
					{
						iSymbol = currentWinningLines[i].GetWinningSymbol( j );
						// An idol or shield counts only if its line pays at least the best value
						// so far; the lower symbol id then wins, so idol (0) beats shield (1).
						// Example: a 20-credit shield line then a 20-credit idol line selects
						// idol.
						if( iSymbol == JW2_SYMBOL_IDOL || iSymbol == JW2_SYMBOL_SHIELD )
						{
							if( currentWinningLines[i].creditsWon >= iHighestPayingLineValue )
							{
								iHighestPayingLineValue = currentWinningLines[i].creditsWon;
								if( iHighestPayingSymbol == -1 || iHighestPayingSymbol > iSymbol )
								{
									iHighestPayingSymbol = iSymbol;
								}
							}
						}
						else if( iSymbol == GetWildSymbol() )
						{
							// A wild on any scanned traditional line wins outright: the inner
							// break stops that line's symbols and the check after the loop stops
							// scanning further lines.
							iHighestPayingSymbol = GetWildSymbol();
							break;
						}
					}
				}
				
				if( iHighestPayingSymbol == GetWildSymbol() ) break;
			}
			
			if( iHighestPayingSymbol != -1 )
			{
				// Converts the chosen symbol id to its HighPayingSymbols slot before playing.
				switch( iHighestPayingSymbol )
				{
				case JW2_SYMBOL_WILD:
					pSample_JungleWildIIHighestPayingSymbols[(int) HighPayingSymbols.WILD].Play();
					break;
				case JW2_SYMBOL_IDOL:
					pSample_JungleWildIIHighestPayingSymbols[(int) HighPayingSymbols.IDOL].Play();
					break;
				case JW2_SYMBOL_SHIELD:
					pSample_JungleWildIIHighestPayingSymbols[(int) HighPayingSymbols.SHIELD].Play();
					break;
				}
			}
		}
		
		protected override void AmbientMusicFadeIn()
		{
			// During free spins the ambient loops are left alone; otherwise SetFadeIn(100) is
			// called only on samples that are not already playing.
			if( m_bDoingFreeSpins ) return;
			
			if( m_pSample_AmbientMusicSamples != null )
			{
				for( int i = 0; i < m_pSample_AmbientMusicSamples.Length; ++i )
				{
					if( !m_pSample_AmbientMusicSamples[i].IsPlaying() )
					{
						m_pSample_AmbientMusicSamples[i].SetFadeIn( 100.0f );
					}
				}
			}
		}

		protected override PhantomSample GetBigWinBonusSample()
		{
			// Big-win bonus music reuses the free-spin music sample.
			return pSample_JungleWildIIFreeSpinMusic;
		}
		
		protected override PhantomSample GetAnticipationSound()
		{
			return pSample_JungleWildIIAnticipationSound;
		}
		#endregion
		#region abstract functions
		
		/// <summary>
		/// Get the sound name for this game.
		/// </summary>
		/// <returns> File name string. </returns>
		public override PhantomSample GetSlotSoundFilename( SoundTypes eSoundType )
		{
			// Every sound type, including the default, returns null.
			switch( eSoundType )
			{
			case SoundTypes.INTRO:
				return null;
			case SoundTypes.LEVER_PULL:
				return null;
			case SoundTypes.REEL_STOP:
				return null;
			case SoundTypes.SMALL_JACKPOT:
				return null;
			case SoundTypes.LARGE_JACKPOT:
				return null;
			default:
				return null;
			}
		}

		protected override PhantomSample[] GetAmbientMusicSample()
		{
			return pSample_JungleWildIIAmbience;
		}
		
		/// <summary>
		/// Get the bonus triggered sound.
		/// </summary>
		/// <param name="triggeringSymbol"> UiSymbol type. </param>
		/// <returns> File name string. </returns>
		public override PhantomSample GetTriggeredFeatureSoundFilename( int triggeringSymbol )
		{
			return base.GetTriggeredFeatureSoundFilename( triggeringSymbol );
		}

		/// <summary>
		/// Gets the counter loop beat time in miliseconds.
		/// </summary>
		/// <returns> The counter loop beat time in miliseconds. </returns>
		public override float GetCounterLoopBeatTime( CreditCounterLoopTypes eType )
		{
			// Generic ding and unknown types return 125; normal and both jackpot types return 500.
			switch( eType )
			{
			case CreditCounterLoopTypes.GENERIC_DING:
				return 125;	// single
			case CreditCounterLoopTypes.NORMAL:
				return 500;	// timed
			case CreditCounterLoopTypes.SMALL_JACKPOT:
				return 500;	// timed
			case CreditCounterLoopTypes.LARGE_JACKPOT:
				return 500;	// timed
			}
			return 125f;	// single
		}
		
		/// <summary>
		/// Called right before a spin begins, before any credits for the spin are awarded.
		/// </summary>
		public override void PreSpinCleanUp()
		{
			base.PreSpinCleanUp();
			
			// Any highest-paying symbol sound still playing from the last win is faded out over
			// 250 when a new spin starts.
			for( int i=0;i<pSample_JungleWildIIHighestPayingSymbols.Length;++i )
			{
				if( pSample_JungleWildIIHighestPayingSymbols[i].IsPlaying() )
				{
					pSample_JungleWildIIHighestPayingSymbols[i].SetFadeOut( 250f );
				}
			}
		}
		
		/// <summary>
		/// Called after a spin is complete, when just the spin-related variables should be reset.
		/// </summary>
		public override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			
			// Every fourth finished spin shows the next banner segment: the sprite jumps to the
			// segment's start frame and queues an animation to the next start frame at 16, then
			// iInfoTextTracker advances and wraps at 8. Example: tracker 7 plays frames 41 to 46
			// and then wraps to 0.
			float fCurTimeMS = PhantomUtil.PhantomGetTimeMS();
			
			++iInfoSpinTracker;
			
			if( iInfoSpinTracker >= 4 )
			{
				iInfoSpinTracker = 0;
				pSpr_InfoText.SetCurrentTile( iFramesForInfoText[iInfoTextTracker] );
				pSpr_InfoText.QueueTileMapAnimation( fCurTimeMS, iFramesForInfoText[iInfoTextTracker], iFramesForInfoText[iInfoTextTracker + 1], 16f );
				++iInfoTextTracker;
				if( iInfoTextTracker >= 8 )
				{
					iInfoTextTracker = 0;
				}
			}
			
			// Reel probabilities for free spins are set again after each free spin.
			if( m_bDoingFreeSpins )
			{
				SetFreeSpinReelProbs();
			}
		}
		#endregion
		#region pure virtual functions
		
		/// <summary>
		/// Gets the UiSymbol of WildSymbol.
		/// </summary>
		/// <returns> UiSymbol WildSymbol. </returns>
		public override int GetWildSymbol()
		{
			return JW2_SYMBOL_WILD;
		}
		
		/// <summary>
		/// Gets the UiSymbol of FreeSpinSymbol.
		/// </summary>
		/// <returns> UiSymbol FreeSpinSymbol. </returns>
		public override int GetFreeSpinSymbol()
		{
			// Returns -1 instead of a symbol id.
			return -1;
		}
		
		/// <summary>
		/// Gets the UiSymbol of BonusSymbol.
		/// </summary>
		/// <returns> UiSymbol BonusSymbol. </returns>
		public override int GetBonusSymbol()
		{
			return JW2_SYMBOL_BONUS;
		}
		
		/// <summary>
		/// Gets the Last symbol of the list of symbols.
		/// </summary>
		/// <returns> UiSymbol LastSymbol. </returns>
		public override int GetLastSymbol()
		{
			// Wild (12) is the highest symbol id, one below JW2_SYMBOL_COUNT.
			return JW2_SYMBOL_WILD;
		}
		
		/// <summary>
		/// Gets the symbol count.
		/// </summary>
		/// <returns> symbol count. </returns>
		public override int GetSymbolCount()
		{
			// Returns -1 instead of a symbol count.
			return -1;
		}
		#endregion
		#region BonusRounds
		
		/// <summary>
		/// Adds any bonus rounds to the queue after the pay animation has been played.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> pQueue )
		{
			base.AddPrePayBonusRoundsToQueue( pQueue );
		}
		
		/// <summary>
		/// Adds any bonus rounds to the queue after the pay animation has been played. If you didn't override AddPrePayBonusRoundsToQueue, then don't override this function neither.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
		{
			base.AddPostPayBonusRoundsToQueue( theQueue );
		}
		
		/// <summary>
		/// Render the bonus round.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
		}
		#endregion
	 
		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			
			// The info banner sits on the reel plate only in the base game.
			if( !m_bDoingFreeSpins )
			{
				pSpr_InfoText.Draw();
			}
		}
		
		public override void UpdateReelPlateLayer()
		{
			// Updates logo and info banners through the base method and advances the info sprite
			// every frame, also during free spins when the sprite is not drawn.
			base.UpdateGameLogoAndInfoBanners();
			pSpr_InfoText.Update();
		}
		
		#region Render Layers
		public override void RenderPaylineLayer()
		{
			base.RenderPaylineLayer();
		}
		
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
		}
		
		public override void UpdateGameOverlayLayer()
		{
			base.UpdateGameOverlayLayer();
		}
		
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
		}
		
		public override void UpdateSymbolOverlayLayer()
		{
			base.UpdateSymbolOverlayLayer();
		}
		
		#endregion
		#region Bonus Handler Specific

		/// <summary>
		/// Left empty, so no base bonus input handling runs here.
		/// </summary>
		public override void HandleBonusInput()
		{
		}

		public override int GetSymbolImageIndex( int reel, int row )
		{
			return base.GetSymbolImageIndex( reel, row );
		}

		/// <summary>
		/// Starts a bonus round and places any important state code here.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
		}

		/// <summary>
		/// Updates a bonus round.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
		}

		/// <summary>
		/// Gets the triggered bonus text.
		/// </summary>
		/// <returns> The triggered bonus text. </returns>
		public override string GetTriggeredBonusText()
		{
			// Always an empty string for this game.
			return string.Empty;
		}
		#endregion
		
		public override PhantomSample GetWinningWildSoundFilename()
		{
			return base.GetWinningWildSoundFilename();
		}
		
		public override void PlayBonusLandSound( int reel )
		{
			base.PlayBonusLandSound( reel );
		}
		
		public override void HandleReelLandedEvent( int reel, int row )
		{
			base.HandleReelLandedEvent( reel, row );
		}

		protected override void ChangeToFreeSpinSymbols()
		{
			// Every symbol switches to its free-spin art with null as the second tile map,
			// including the four that have one in the base set.
			animatingSymbols[JW2_SYMBOL_IDOL].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_IDOL], null );
			animatingSymbols[JW2_SYMBOL_SHIELD].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_SHIELD], null );
			animatingSymbols[JW2_SYMBOL_NECKLACE].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_NECKLACE], null );
			animatingSymbols[JW2_SYMBOL_PENDANT].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_PENDANT], null );
			animatingSymbols[JW2_SYMBOL_HEADDRESS].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_HEADDRESS], null );
			animatingSymbols[JW2_SYMBOL_FROG].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_FROG], null );
			animatingSymbols[JW2_SYMBOL_MONKEY].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_MONKEY], null );
			animatingSymbols[JW2_SYMBOL_TOUCAN].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_TOUCAN], null );
			animatingSymbols[JW2_SYMBOL_BIRD].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_BIRD], null );
			animatingSymbols[JW2_SYMBOL_FLOWER].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_FLOWER], null );
			animatingSymbols[JW2_SYMBOL_ORCHID].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_ORCHID], null );
			animatingSymbols[JW2_SYMBOL_WILD].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_WILD], null );
			animatingSymbols[JW2_SYMBOL_BONUS].SetPhantomTileMap( tileMapFSSymbols[JW2_SYMBOL_BONUS], null );
		}
		
		protected override void ChangeToBaseSymbols()
		{
			animatingSymbols[JW2_SYMBOL_IDOL].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_IDOL], tileMapSymbols[JW2_SYMBOL_IDOL] );
			animatingSymbols[JW2_SYMBOL_SHIELD].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_SHIELD], tileMapSymbols[JW2_SYMBOL_SHIELD] );
			animatingSymbols[JW2_SYMBOL_NECKLACE].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_NECKLACE], null );
			animatingSymbols[JW2_SYMBOL_PENDANT].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_PENDANT], null );
			animatingSymbols[JW2_SYMBOL_HEADDRESS].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_HEADDRESS], null );
			animatingSymbols[JW2_SYMBOL_FROG].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_FROG], null );
			animatingSymbols[JW2_SYMBOL_MONKEY].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_MONKEY], null );
			animatingSymbols[JW2_SYMBOL_TOUCAN].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_TOUCAN], null );
			animatingSymbols[JW2_SYMBOL_BIRD].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_BIRD], null );
			animatingSymbols[JW2_SYMBOL_FLOWER].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_FLOWER], null );
			animatingSymbols[JW2_SYMBOL_ORCHID].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_ORCHID], null );
			animatingSymbols[JW2_SYMBOL_WILD].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_WILD], tileMapSymbols[JW2_SYMBOL_WILD] );
			animatingSymbols[JW2_SYMBOL_BONUS].SetPhantomTileMap( tileMapSymbols[JW2_SYMBOL_BONUS], tileMapSymbols[JW2_SYMBOL_BONUS] );
		}
		
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			// The same sample is also returned by GetBigWinBonusSample.
			return pSample_JungleWildIIFreeSpinMusic;
		}

		public override void ContinueFreeSpinMusic()
		{
			// Continuing free-spin music goes through StartFreeSpinMusic.
			StartFreeSpinMusic();
		}
		
		protected override PhantomSample[] GetBonusTriggerLandingSample()
		{
			return pSample_JungleWildIIBonusTrigger;
		}

		protected override PhantomSample[] GetWinLineSample()
		{
			return pSample_JungleWildIIWinLine;
		}
		
		/// <summary>
		/// Returns the two-slot retrigger array built in InitPhantomTileMaps.
		/// </summary>
		protected override PhantomTileMap[] GetFreeSpinsRetriggerTileMap()
		{
			return pTileMap_Retrigger;
		}

		protected override PhantomSample[] GetBaseGameBangupLoopSample()
		{
			// The base-game loop and stinger arrays each hold seven instances of one sound, loaded
			// in InitBangupLoopSamples and InitBangupStingerSamples.
			return pSample_JungleWildIIBaseGameBangupLoops;
		}

		protected override PhantomSample[] GetBaseGameBangupStingerSample()
		{
			return pSample_JungleWildIIBaseGameBangupStingers;
		}

		protected override PhantomSample GetFreeSpinBangupLoopSample()
		{
			return pSample_JungleWildIIFreeSpinBangupLoops;
		}

		protected override PhantomSample GetFreeSpinBangupStingerSample()
		{
			return pSample_JungleWildIIFreeSpinBangupStingers;
		}

		protected override PhantomSample GetBonusIntroLoopSample()
		{
			return pSample_JungleWildIIBonusIntroLoop;
		}

		protected override PhantomSample GetBonusEndSample()
		{
			return pSample_JungleWildIIBonusEnd;
		}
		
		protected override PhantomSample GetRetriggerSample()
		{
			return base.GetRetriggerSample();
		}
	}
}
