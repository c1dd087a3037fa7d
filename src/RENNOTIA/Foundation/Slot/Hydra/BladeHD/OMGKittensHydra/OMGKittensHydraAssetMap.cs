/*
 * Defines one slot game's asset map and math model. The asset map registers every file to load in
 * InitAssetConfigs, then InitializeAssets fetches each by the same name into public fields, so
 * both lists must stay in step. The math model's SetHydraClumpSymbols picks a multiplier cat per
 * cat reel set into iCatMultiplierSymbol, which GetHydraClumpSymbol reads to swap in tiles 21 to
 * 23, repeat copies of SymbolA4, B4 and C4 in the asset map's symbol list. A packed cheat value,
 * iIndex, is set by two button handlers, read by SetHydraClumpSymbols and then cleared by
 * GetMultiplierForCat, so clump setup must come first.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra
{
	#region OMG KITTENS ASSETMAP

	/// <summary>
	/// Holds the assets the game draws and plays as public fields; array fields are allocated at
	/// their final sizes here and filled in InitializeAssets, whose loops rely on those sizes (24
	/// animating symbols, a 4 by 3 fireball grid).
	/// </summary>
	public class OMGKittensHydraAssetMap : AssetMap
	{
		// === Textures ===
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
		public PhantomTexture pTexture_ReelPlateDrawable;
		public PhantomTexture pTexture_WinstackPanel;
		public PhantomTexture pTexture_WinstackMiniReelBG;
		public PhantomTexture pTexture_LeftLinePanel;
		public PhantomTexture pTexture_RightLinePanel;
		public PhantomTexture pTexutre_WinstackLogo;
		public PhantomTexture pTexture_TouchToStart;
		public PhantomTexture pTexture_WinStackPopupFlash;
		public PhantomTexture pTexture_Shadow; 
		public PhantomTexture pTexture_ShadowOutline; 
		public PhantomTexture pTexture_BasePaw; 
		public PhantomTexture pTexture_BubblesPlaceholder;
		public PhantomTexture pTexture_TigerPlaceholder; 
		public PhantomTexture pTexture_WhiskersPlaceholder; 
		/// <summary>
		/// Filled with SymbolD, SymbolA1, SymbolB1, SymbolC1 and SymbolScatter, in that order.
		/// </summary>
		public PhantomTexture[] pTextures_CheatButtonGraphics = new PhantomTexture[5];
		/// <summary>
		/// Order is OMG, Multiplier, Scatter, Spins, which differs from the reel popup order below.
		/// </summary>
		public PhantomTexture[] pTextures_WinStackPopups = new PhantomTexture[4];
		/// <summary>
		/// Order is Multiplier, Spins, Scatter, the same column order as the fireball particle
		/// grid.
		/// </summary>
		public PhantomTexture[] pTextures_ReelPopups = new PhantomTexture[3];
		
		// === TileMaps ===
		public PhantomTileMap pTileMap_PPBorders;
		public PhantomTileMap pTileMap_Logo;
		public PhantomTileMap pTileMap_FeatureOverlays;
		public PhantomTileMap pTileMap_MiniCats;
		public PhantomTileMap pTileMapStaticSymbols;
		public PhantomTileMap pTileMap_PPMultiplier;
		/// <summary>
		/// One entry per name in the 24-name symbol list built in InitializeAssets, at the same
		/// index.
		/// </summary>
		public AnimatingTileMap[] animatingSymbols = new AnimatingTileMap[24];
		
		// === Fonts ===
		public PhantomFont pFont_LargeWinstackFont;
		public PhantomFont pFont_SmallWinstackFont;
		public PhantomFont pFont_SymbolFont;
		
		// === Sounds ===
		public PhantomSample pSample_Anticipation;
        public PhantomSample pSample_AnticipationStop;
		public PhantomSample pSample_TigerRoar;
		public PhantomSample pSample_Reel4KittenHit;
		public PhantomSample pSample_Reel5KittenHit;
		public PhantomSample pSample_FreeSpinIntro;
		public PhantomSample pSample_FreeSpinMusic;
		public PhantomSample pSample_FreeSpinOutro;
		public PhantomSample pSample_FreeSpinBangup;
		public PhantomSample pSample_FreeSpinStinger;
		public PhantomSample pSample_SlotIntro;
		/// <summary>
		/// Holds the samples numbered 21 to 24 and 26 to 29; 25 is skipped.
		/// </summary>
		public PhantomSample[] pSample_WhiskersMeow = new PhantomSample[8];
		/// <summary>
		/// Entry k holds the A clip of award k + 1; the hit array below holds the matching B clips.
		/// </summary>
		public PhantomSample[] pSample_FireballFire = new PhantomSample[4];
		public PhantomSample[] pSample_FireballHit = new PhantomSample[4];

		// === AEComps ===
		public AnimatingAEComposition pAEComp_2x;
		public AnimatingAEComposition pAEComp_3x;
		public AnimatingAEComposition pAEComp_5x;
		public AnimatingAEComposition pAEComp_10x;
		public AnimatingAEComposition pAEComp_100x;
		public AnimatingAEComposition pAEComp_BonusSymbol;
		
		// === Particles ===
		public NewPhantomParticleSystem[,] pParticles_Fireballs = new NewPhantomParticleSystem[4, 3];
		/// <summary>
		/// Entries are Frame3Pay, Frame4Pay, Frame5Pay and FramePicturePay.
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_FramePays = new NewPhantomParticleSystem[4];
		public NewPhantomParticleSystem pParticle_FramePicturePay;
		public NewPhantomParticleSystem pParticle_AnticipationFrame;

		// === MathLoaders ===
		public MathLoader mathLoader_OMGK;

		// === CoordLoaders ===
		public CoordLoader coordLoader_OMGK;

		// === PopUp Help Screen Stuffs ===
		public PhantomArrayList<PhantomTexture[]> pList_PayChartTextures = new PhantomArrayList<PhantomTexture[]>();
		public PhantomArrayList<PhantomRect[]> pList_PayChart_Rects = new PhantomArrayList<PhantomRect[]>();
		
		#region Initialization
		
		public OMGKittensHydraAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			// Base configs are kept; this game's config is appended to assetConfigs only at the
			// end.
			base.InitAssetConfigs();
			
			int i;
			// All of this game's files come from one bundle; each AddFileToLoad registers a name
			// that InitializeAssets later looks up.
			AssetConfig unityConfig = new AssetConfig("OMGKittensHD.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(unityConfig, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(unityConfig, "NonAlpha", 4);
			// The single Fonts JSON that GetPhantomFont reads all three fonts from.
			unityConfig.AddFileToLoad(new JsonAssetData("Fonts"));
			// Text assets later read by GetMathLoader and GetCoordLoader under these same names.
			unityConfig.AddFileToLoad(new AssetData("OMGKittensHD96", AssetType.Text));
			unityConfig.AddFileToLoad(new AssetData("OMGKittensCoords", AssetType.Text));

			// Meow numbers skip 25: i 0 to 3 gives 21 to 24, i 4 to 7 gives 26 to 29.
			// InitializeAssets repeats this formula, so a change here must be mirrored there.
			for (i = 0; i < 8; i++)
			{
				if(i < 4)
				{
					unityConfig.AddFileToLoad(new AssetData("SND_MEOW_" + (i + 21), "MEOW_" + (i + 21), AssetType.Audio));
				}
				else
				{
					unityConfig.AddFileToLoad(new AssetData("SND_MEOW_" + (i + 22), "MEOW_" + (i + 22), AssetType.Audio));
				}
			}

            // Registers A and B clips for awards 1 to 4, eight clips in total.
            for(i = 1; i < 5; i++)
            {
				unityConfig.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_" + i + "A", "KITTEN_AWARD_" + i + "A", AssetType.Audio));
				unityConfig.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_" + i + "B", "KITTEN_AWARD_" + i + "B", AssetType.Audio));
			}
			
			unityConfig.AddFileToLoad(new AssetData("SND_ANTICIPATION_HI", "ANTICIPATION_HI", AssetType.Audio));
            unityConfig.AddFileToLoad(new AssetData("SND_ANTICIPATION_STOP", "ANTICIPATION_STOP", AssetType.Audio));
			unityConfig.AddFileToLoad(new AssetData("SND_TIGER_ROAR_1", "TIGER_ROAR_1", AssetType.Audio));
			unityConfig.AddFileToLoad(new AssetData("SND_FOURTH_KITTEN_HIT", "FOURTH_KITTEN_HIT", AssetType.Audio));
			unityConfig.AddFileToLoad(new AssetData("SND_REEL_5_HIT", "REEL_5_HIT", AssetType.Audio));
			unityConfig.AddFileToLoad(new AssetData("SND_OMG_KITTENS_FS_INTRO_LOOP", "OMG_KITTENS_FS_INTRO_LOOP", AssetType.Audio));
			unityConfig.AddFileToLoad(new AssetData("SND_BonusMusicLoop", "BonusMusicLoop", AssetType.Audio));
			unityConfig.AddFileToLoad(new AssetData("SND_OMG_KITTENS_FS_OUTRO", "OMG_KITTENS_FS_OUTRO", AssetType.Audio));
			unityConfig.AddFileToLoad(new AssetData("SND_BonusBangupLoop", "BonusBangupLoop", AssetType.Audio));
			unityConfig.AddFileToLoad(new AssetData("SND_BANGUP_END_OVERLAY", "BANGUP_END_OVERLAY", AssetType.Audio));
			unityConfig.AddFileToLoad(new AssetData("SND_OMG_KITTENS_SLOT_INTRO", "OMG_KITTENS_SLOT_INTRO", AssetType.Audio));
			
			unityConfig.AddFileToLoad(new WrappedAssetData("Frame3Pay", typeof(NewPhantomParticleSystem)));
			unityConfig.AddFileToLoad(new WrappedAssetData("Frame4Pay", typeof(NewPhantomParticleSystem)));
			unityConfig.AddFileToLoad(new WrappedAssetData("Frame5Pay", typeof(NewPhantomParticleSystem)));
			unityConfig.AddFileToLoad(new WrappedAssetData("FramePicturePay", typeof(NewPhantomParticleSystem)));
			unityConfig.AddFileToLoad(new WrappedAssetData("OMG_Kittens_AnticipationFrame", typeof(NewPhantomParticleSystem)));

			// Three particle systems per reel for reels 1 to 4, twelve in all; InitializeAssets
			// reads them back by name, so registration order does not matter.
			for (i = 0; i < 4; i++)
			{
				unityConfig.AddFileToLoad(new WrappedAssetData("Reel" + (i + 1) + "toMultiplier", typeof(NewPhantomParticleSystem)));
				unityConfig.AddFileToLoad(new WrappedAssetData("Reel" + (i + 1) + "toScatter", typeof(NewPhantomParticleSystem)));
				unityConfig.AddFileToLoad(new WrappedAssetData("Reel" + (i + 1) + "toSpins", typeof(NewPhantomParticleSystem)));
			}
			
			// Each composition is registered with the current view size.
			unityConfig.AddFileToLoad(new WrappedAssetData("OMGKittensTwoXMultiplier", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			unityConfig.AddFileToLoad(new WrappedAssetData("OMGKittensThreeXMultiplier", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			unityConfig.AddFileToLoad(new WrappedAssetData("OMGKittensFiveXMultiplier", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			unityConfig.AddFileToLoad(new WrappedAssetData("OMGKittensTenXMultiplier", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			unityConfig.AddFileToLoad(new WrappedAssetData("OMGKittensHundredXMultiplier", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			unityConfig.AddFileToLoad(new WrappedAssetData("OMGKittensBonusSymbol", typeof(AnimatingAEComposition), viewWidth, viewHeight));

			assetConfigs.Add(unityConfig);
		}

		protected override void InitializeAssets()
		{
			// Base assets are resolved first, then this game's assets by the names registered in
			// InitAssetConfigs.
			base.InitializeAssets();
			
			// === Textures ===
			pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("ReelplateFS");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("Reelplate");
			pTexture_WinstackPanel = GetPhantomTextureFromJSON("WinstackPanel");
			pTexture_WinstackMiniReelBG = GetPhantomTextureFromJSON("WinstackMiniReelBG");
			pTexture_LeftLinePanel = GetPhantomTextureFromJSON("LinePanelLeft");
			pTexture_RightLinePanel = GetPhantomTextureFromJSON("LinePanelRight");
			pTexutre_WinstackLogo = GetPhantomTextureFromJSON("WinstackLogo");
			pTexture_TouchToStart = GetPhantomTextureFromJSON("StartButton");
			pTexture_WinStackPopupFlash = GetPhantomTextureFromJSON("WinstackPopupFlash");
			pTexture_Shadow = GetPhantomTextureFromJSON("SymbolShadow");
			pTexture_ShadowOutline = GetPhantomTextureFromJSON("SymbolOutline");
			pTexture_BasePaw = GetPhantomTextureFromJSON("PPMultiplierBG");
			pTexture_BubblesPlaceholder = GetPhantomTextureFromJSON("PPBubbles");
			pTexture_TigerPlaceholder = GetPhantomTextureFromJSON("PPTiger");
			pTexture_WhiskersPlaceholder = GetPhantomTextureFromJSON("PPWhiskers");
			pTextures_CheatButtonGraphics[0] = GetPhantomTextureFromJSON("SymbolD");
			pTextures_CheatButtonGraphics[1] = GetPhantomTextureFromJSON("SymbolA1");
			pTextures_CheatButtonGraphics[2] = GetPhantomTextureFromJSON("SymbolB1");
			pTextures_CheatButtonGraphics[3] = GetPhantomTextureFromJSON("SymbolC1");
			pTextures_CheatButtonGraphics[4] = GetPhantomTextureFromJSON("SymbolScatter");
			pTextures_WinStackPopups[0] = GetPhantomTextureFromJSON("WinstackOMGPopup");
			pTextures_WinStackPopups[1] = GetPhantomTextureFromJSON("WinstackMultiplierPopup");
			pTextures_WinStackPopups[2] = GetPhantomTextureFromJSON("WinstackScatterPopup");
			pTextures_WinStackPopups[3] = GetPhantomTextureFromJSON("WinstackSpinsPopup");
			pTextures_ReelPopups[0] = GetPhantomTextureFromJSON("ReelMultiplierPopup");
			pTextures_ReelPopups[1] = GetPhantomTextureFromJSON("ReelSpinsPopup");
			pTextures_ReelPopups[2] = GetPhantomTextureFromJSON("ReelScatterPopup");
			
			// === TileMaps ===  
			int i;
			// Position in this list is the tile index used by the animating symbols and by the
			// math model: scatter repeats at 15 to 20, and A4, B4, C4 repeat at 21 to 23, which
			// GetHydraClumpSymbol returns on reel 4.
			string[] sAnimArr = { "SymbolA1", "SymbolA2", "SymbolA3", "SymbolA4",
								  "SymbolB1", "SymbolB2", "SymbolB3", "SymbolB4",
								  "SymbolC1", "SymbolC2", "SymbolC3", "SymbolC4",
								  "SymbolD", "SymbolE", "SymbolF", "SymbolScatter",
								  "SymbolScatter", "SymbolScatter", "SymbolScatter",
								  "SymbolScatter", "SymbolScatter", "SymbolA4","SymbolB4","SymbolC4" };

			pTileMapStaticSymbols = GetPhantomTileMap(sAnimArr);
			
			pTileMap_PPMultiplier = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("PPMultiplier_", 5));
			
			// Each animating symbol wraps the static tile map at its own tile index i.
			for (i = 0; i < 24; i++)
			{
				animatingSymbols[i] = new AnimatingTileMap(pTileMapStaticSymbols, null, i, 0, 0, 16f);
			}
			// Slots 17 to 20, four of the repeated scatter entries, are then replaced with default
			// maps, discarding the ones the loop built there.
			animatingSymbols[17] = new AnimatingTileMap();
			animatingSymbols[18] = new AnimatingTileMap();
			animatingSymbols[19] = new AnimatingTileMap();
			animatingSymbols[20] = new AnimatingTileMap();
			
			// === Fonts ===
			pFont_LargeWinstackFont = GetPhantomFont("Fonts", "LargeWinstackFont_");
			pFont_SmallWinstackFont = GetPhantomFont("Fonts", "SmallWinstackFont_");
			pFont_SymbolFont = GetPhantomFont("Fonts", "SymbolFont_");
			
			// === Sounds ===
			for(i = 0; i < 8; i++)
			{
				if(i < 4)
				{
					// Same 21 to 24 and 26 to 29 numbering as the registration loop.
					pSample_WhiskersMeow[i] = GetPhantomSample("SND_MEOW_" + (i + 21));
				}
				else
				{
					pSample_WhiskersMeow[i] = GetPhantomSample("SND_MEOW_" + (i + 22));
				}
			}

            for(i = 1; i < 5; i++)
            {
                // Award n fills index n - 1: A clips go to FireballFire, B clips to FireballHit.
                pSample_FireballFire[i-1] = GetPhantomSample("SND_KITTEN_AWARD_" + i + "A");
				pSample_FireballHit[i-1] = GetPhantomSample("SND_KITTEN_AWARD_" + i + "B");
			}
			
			pSample_Anticipation = GetPhantomSample("SND_ANTICIPATION_HI");
            pSample_AnticipationStop = GetPhantomSample("SND_ANTICIPATION_STOP");
			pSample_TigerRoar = GetPhantomSample("SND_TIGER_ROAR_1");
			pSample_Reel4KittenHit = GetPhantomSample("SND_FOURTH_KITTEN_HIT");
			pSample_Reel5KittenHit = GetPhantomSample("SND_REEL_5_HIT");
			pSample_FreeSpinIntro = GetPhantomSample("SND_OMG_KITTENS_FS_INTRO_LOOP");
			pSample_FreeSpinMusic = GetPhantomSample("SND_BonusMusicLoop");
			pSample_FreeSpinOutro = GetPhantomSample("SND_OMG_KITTENS_FS_OUTRO");
			pSample_FreeSpinBangup = GetPhantomSample("SND_BonusBangupLoop");
			pSample_FreeSpinStinger = GetPhantomSample("SND_BANGUP_END_OVERLAY");
			pSample_SlotIntro = GetPhantomSample("SND_OMG_KITTENS_SLOT_INTRO");
			
			// Fetched here because the compositions and help pages below read their rects from it.
			coordLoader_OMGK = GetCoordLoader("OMGKittensCoords");
			
			// === AE Comps ===
			pAEComp_2x = GetAeComposition("OMGKittensTwoXMultiplier");
			// Every multiplier composition is clipped to coordinate rect 53 and given playback
			// from frame 0 to its end frame at its own frame rate.
			pAEComp_2x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
			pAEComp_2x.SetPlaybackInfo(0, pAEComp_2x.GetEndFrame(), pAEComp_2x.GetFrameRate(), false, 0f, 0, 0);
			pAEComp_3x = GetAeComposition("OMGKittensThreeXMultiplier");
			pAEComp_3x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
			pAEComp_3x.SetPlaybackInfo(0, pAEComp_3x.GetEndFrame(), pAEComp_3x.GetFrameRate(), false, 0f, 0, 0);
			pAEComp_5x = GetAeComposition("OMGKittensFiveXMultiplier");
			pAEComp_5x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
			pAEComp_5x.SetPlaybackInfo(0, pAEComp_5x.GetEndFrame(), pAEComp_5x.GetFrameRate(), false, 0f, 0, 0);
			pAEComp_10x = GetAeComposition("OMGKittensTenXMultiplier");
			pAEComp_10x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
			pAEComp_10x.SetPlaybackInfo(0, pAEComp_10x.GetEndFrame(), pAEComp_10x.GetFrameRate(), false, 0f, 0, 0);
			pAEComp_100x = GetAeComposition("OMGKittensHundredXMultiplier");
			pAEComp_100x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
			pAEComp_100x.SetPlaybackInfo(0, pAEComp_100x.GetEndFrame(), pAEComp_100x.GetFrameRate(), false, 0f, 0, 0);
			pAEComp_BonusSymbol = GetAeComposition("OMGKittensBonusSymbol");
			pAEComp_BonusSymbol.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(53));
			// The bonus symbol stops 9 frames early: an end frame of 60 gives playback from 0 to
			// 51.
			pAEComp_BonusSymbol.SetPlaybackInfo(0, pAEComp_BonusSymbol.GetEndFrame() - 9, pAEComp_BonusSymbol.GetFrameRate(), false, 0f, 0, 0);

			// === Particles ===
			for (i = 0; i < 3; i++)
			{
				// i 0 to 2 gives Frame3Pay, Frame4Pay and Frame5Pay; each frame-pay system gets
				// ActivateFullOffset.
				pParticles_FramePays[i] = GetNewParticleSystem("Frame" + (i + 3) + "Pay");
                pParticles_FramePays[i].ActivateFullOffset();
			}
            // Slot 3 is FramePicturePay; the same name is fetched again below by a separate
            // GetNewParticleSystem call into pParticle_FramePicturePay.
            pParticles_FramePays[3] = GetNewParticleSystem("FramePicturePay");
            pParticles_FramePays[3].ActivateFullOffset();
			for (i = 0; i < 4; i++)
			{
				// Columns are filled by name in the order multiplier 0, spins 1, scatter 2, not in
				// the order they were registered.
				pParticles_Fireballs[i, 0] = GetNewParticleSystem("Reel" + (i + 1) + "toMultiplier");
				pParticles_Fireballs[i, 2] = GetNewParticleSystem("Reel" + (i + 1) + "toScatter");
				pParticles_Fireballs[i, 1] = GetNewParticleSystem("Reel" + (i + 1) + "toSpins");
			}
			pParticle_FramePicturePay = GetNewParticleSystem("FramePicturePay");
			pParticle_AnticipationFrame = GetNewParticleSystem("OMG_Kittens_AnticipationFrame");

			// === HELP SCREEN ===
            PhantomTexture[] tempPayTextures1 = new PhantomTexture[5];
			PhantomRect[] tempRect1 = new PhantomRect[5];
			tempPayTextures1[0] = GetPhantomTextureFromJSON("HelpScreenBG");
			tempRect1[0] = coordLoader_OMGK.GetRect(59);
			tempPayTextures1[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
			tempRect1[1] = coordLoader_OMGK.GetRect(60);
			tempPayTextures1[2] = GetPhantomTextureFromJSON("HelpPaytableTitle");
			tempRect1[2] = coordLoader_OMGK.GetRect(61);
			tempPayTextures1[3] = GetPhantomTextureFromJSON("HelpScatterTitle");
			tempRect1[3] = coordLoader_OMGK.GetRect(62);
			tempPayTextures1[4] = GetPhantomTextureFromJSON("HelpPageOne");
			tempRect1[4] = coordLoader_OMGK.GetRect(63);
			pList_PayChartTextures.Add(tempPayTextures1);
			pList_PayChart_Rects.Add(tempRect1);

			PhantomTexture[] tempPayTextures2 = new PhantomTexture[5];
			PhantomRect[] tempRect2 = new PhantomRect[5];
			tempPayTextures2[0] = GetPhantomTextureFromJSON("HelpScreenBG");
			tempRect2[0] = coordLoader_OMGK.GetRect(59);
			tempPayTextures2[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
			tempRect2[1] = coordLoader_OMGK.GetRect(60);
			tempPayTextures2[2] = GetPhantomTextureFromJSON("HelpPaytableTitle");
			tempRect2[2] = coordLoader_OMGK.GetRect(61);
			tempPayTextures2[3] = GetPhantomTextureFromJSON("HelpScatterTitle");
			tempRect2[3] = coordLoader_OMGK.GetRect(62);
			tempPayTextures2[4] = GetPhantomTextureFromJSON("HelpPageTwo");
			tempRect2[4] = coordLoader_OMGK.GetRect(64);
			pList_PayChartTextures.Add(tempPayTextures2);
			pList_PayChart_Rects.Add(tempRect2);

			// Page three has seven parts: the shared header, a continued title in rect 65 and two
			// body parts.
			PhantomTexture[] tempPayTextures3 = new PhantomTexture[7];
			PhantomRect[] tempRect3 = new PhantomRect[7];
			tempPayTextures3[0] = GetPhantomTextureFromJSON("HelpScreenBG");
			tempRect3[0] = coordLoader_OMGK.GetRect(59);
			tempPayTextures3[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
			tempRect3[1] = coordLoader_OMGK.GetRect(60);
			tempPayTextures3[2] = GetPhantomTextureFromJSON("HelpPaytableTitle");
			tempRect3[2] = coordLoader_OMGK.GetRect(61);
			tempPayTextures3[3] = GetPhantomTextureFromJSON("HelpScatterTitle");
			tempRect3[3] = coordLoader_OMGK.GetRect(62);
			tempPayTextures3[4] = GetPhantomTextureFromJSON("HelpContdTitle");
			tempRect3[4] = coordLoader_OMGK.GetRect(65);
			tempPayTextures3[5] = GetPhantomTextureFromJSON("HelpPageThreeA");
			tempRect3[5] = coordLoader_OMGK.GetRect(66);
			tempPayTextures3[6] = GetPhantomTextureFromJSON("HelpPageThreeB");
			tempRect3[6] = coordLoader_OMGK.GetRect(67);
			pList_PayChartTextures.Add(tempPayTextures3);
			pList_PayChart_Rects.Add(tempRect3);

			// Page four has six parts and no scatter title.
			PhantomTexture[] tempPayTextures4 = new PhantomTexture[6];
			PhantomRect[] tempRect4 = new PhantomRect[6];
			tempPayTextures4[0] = GetPhantomTextureFromJSON("HelpScreenBG");
			tempRect4[0] = coordLoader_OMGK.GetRect(59);
			tempPayTextures4[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
			tempRect4[1] = coordLoader_OMGK.GetRect(60);
			tempPayTextures4[2] = GetPhantomTextureFromJSON("HelpPaytableTitle");
			tempRect4[2] = coordLoader_OMGK.GetRect(61);
			tempPayTextures4[3] = GetPhantomTextureFromJSON("HelpPageFourA");
			tempRect4[3] = coordLoader_OMGK.GetRect(68);
			tempPayTextures4[4] = GetPhantomTextureFromJSON("HelpPageFourB");
			tempRect4[4] = coordLoader_OMGK.GetRect(69);
			tempPayTextures4[5] = GetPhantomTextureFromJSON("HelpPageFourC");
			tempRect4[5] = coordLoader_OMGK.GetRect(70);
			pList_PayChartTextures.Add(tempPayTextures4);
			pList_PayChart_Rects.Add(tempRect4);

			// Pages five and six use the free-spins title in rect 71 instead of the paytable
			// title.
			PhantomTexture[] tempPayTextures5 = new PhantomTexture[5];
			PhantomRect[] tempRect5 = new PhantomRect[5];
			tempPayTextures5[0] = GetPhantomTextureFromJSON("HelpScreenBG");
			tempRect5[0] = coordLoader_OMGK.GetRect(59);
			tempPayTextures5[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
			tempRect5[1] = coordLoader_OMGK.GetRect(60);
			tempPayTextures5[2] = GetPhantomTextureFromJSON("HelpFreeSpinsTitle");
			tempRect5[2] = coordLoader_OMGK.GetRect(71);
			tempPayTextures5[3] = GetPhantomTextureFromJSON("HelpPageFiveA");
			tempRect5[3] = coordLoader_OMGK.GetRect(72);
			tempPayTextures5[4] = GetPhantomTextureFromJSON("HelpPageFiveB");
			tempRect5[4] = coordLoader_OMGK.GetRect(73);
			pList_PayChartTextures.Add(tempPayTextures5);
			pList_PayChart_Rects.Add(tempRect5);

			PhantomTexture[] tempPayTextures6 = new PhantomTexture[7];
			PhantomRect[] tempRect6 = new PhantomRect[7];
			tempPayTextures6[0] = GetPhantomTextureFromJSON("HelpScreenBG");
			tempRect6[0] = coordLoader_OMGK.GetRect(59);
			tempPayTextures6[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
			tempRect6[1] = coordLoader_OMGK.GetRect(60);
			tempPayTextures6[2] = GetPhantomTextureFromJSON("HelpFreeSpinsTitle");
			tempRect6[2] = coordLoader_OMGK.GetRect(71);
			tempPayTextures6[3] = GetPhantomTextureFromJSON("HelpContdTitle");
			tempRect6[3] = coordLoader_OMGK.GetRect(74);
			tempPayTextures6[4] = GetPhantomTextureFromJSON("HelpPageSixA");
			tempRect6[4] = coordLoader_OMGK.GetRect(75);
			tempPayTextures6[5] = GetPhantomTextureFromJSON("HelpPageSixB");
			tempRect6[5] = coordLoader_OMGK.GetRect(76);
			tempPayTextures6[6] = GetPhantomTextureFromJSON("HelpPageSixC");
			tempRect6[6] = coordLoader_OMGK.GetRect(77);
			pList_PayChartTextures.Add(tempPayTextures6);
			pList_PayChart_Rects.Add(tempRect6);

			// Page seven has no title, only three body parts after the background and logo.
			PhantomTexture[] tempPayTextures7 = new PhantomTexture[5];
			PhantomRect[] tempRect7 = new PhantomRect[5];
			tempPayTextures7[0] = GetPhantomTextureFromJSON("HelpScreenBG");
			tempRect7[0] = coordLoader_OMGK.GetRect(59);
			tempPayTextures7[1] = GetPhantomTextureFromJSON("HelpScreenLogo");
			tempRect7[1] = coordLoader_OMGK.GetRect(60);
			tempPayTextures7[2] = GetPhantomTextureFromJSON("HelpPageSevenA");
			tempRect7[2] = coordLoader_OMGK.GetRect(78);
			tempPayTextures7[3] = GetPhantomTextureFromJSON("HelpPageSevenB");
			tempRect7[3] = coordLoader_OMGK.GetRect(79);
			tempPayTextures7[4] = GetPhantomTextureFromJSON("HelpPageSevenC");
			tempRect7[4] = coordLoader_OMGK.GetRect(80);
			pList_PayChartTextures.Add(tempPayTextures7);
			pList_PayChart_Rects.Add(tempRect7);
			
			// === MathLoaders ===
			mathLoader_OMGK = GetMathLoader("OMGKittensHD96", false, false);
		}

		#endregion
	}

	#endregion

	#region OMG KITTENS MATHCLASS

	/// <summary>
	/// Extends the base math model with cat reel sets: reel set ids 2 and 3 draw stops aligned to
	/// CAT_HEIGHT blocks, and on those sets a chosen multiplier cat shows a separate tile on reel
	/// 4.
	/// </summary>
	public class OMGKittensHydraMathClass : HydraPhantomMathModel
	{
        #region CONSTANTS / NAMINGS / CLUMP VALUES

		protected const int CAT_HEIGHT = 4;          // number of symbols in a cat when clumped
		#endregion
		#region PRIVATE VARS & OBJECTS

		// === Cat Cheats ===
        private string[] sCatCheats = { "None", "Tiger", "Bubbles", "Whiskers" };
		/// <summary>
		/// Cheat multiplier values; iIndex &gt;&gt; 2 indexes this array, 0 to 4.
		/// </summary>
		private int[]	 iCatCheats = { 2, 3, 5, 10, 100 };
		/// <summary>
		/// Packed cheat state: the low two bits choose a cat (0 none, 1 to 3 index sCatCheats) and
		/// iIndex &gt;&gt; 2 picks an iCatCheats entry. For example 9 means Tiger (9 &amp; 3 = 1)
		/// at 5x (9 &gt;&gt; 2 = 2).
		/// </summary>
		private int		 iIndex;

		/// <summary>
		/// Indexed by reel set id, the multiplier cat symbol for the current spin or -1;
		/// SetHydraClumpSymbols rebuilds it each spin, leaving entries 0 and 1 at -1.
		/// </summary>
		protected int[] iCatMultiplierSymbol;
		protected int iTallSymbolTracker;
		
		#endregion

		public OMGKittensHydraMathClass()
		{
            // Weight tables read by SetHydraClumpSymbols for the cat and by GetMultiplierForCat
            // for its value.
            sWeightKeys.Add("MultiplierSymbol");
			sWeightKeys.Add("MultiplierValue");
			sWeightKeys.Add("FSMultiplierSymbol");
			sWeightKeys.Add("FSMultiplierValue");

			// Value tables read by GetMixedPay, GetFSMultiplierByCatLanded and
			// GetFSScatterPayByCatLanded.
			sValueKeys.Add("MixedPay");
			sValueKeys.Add("Multiplier");
			sValueKeys.Add("CreditAward");
			
			sFSKeys.Add("InitialSpins");

			sFSKeys.Add("InitialSpins");

			// The order here, main, FS, main cat, FS cat, lines up with the reel set ids the
			// overrides use, where 2 and 3 are the cat sets.
			sReelProbKeys.Add("Main Reels");
			sReelProbKeys.Add("FS Reels");
			
			sReelProbKeys.Add("Main Cat Reels");
			sReelProbKeys.Add("FS Cat Reels");
		}
		
		#region Custom OMGK Stuffs
		
		// === Getters ===

        /// <summary>
        /// Get the symbol for the Multiplier Cat ID
        /// </summary>
        /// <param name="bDoingFreeSpins"> whether or not we are doing a free spin</param>
        /// <returns> integer of the cat ID</returns>
        public int GetCatForMultiplier(bool bDoingFreeSpins)
		{
			// This local index shadows the cheat field: 3 is the FS cat reel set, 2 the main one.
			// SetHydraClumpSymbols must have run first, since it allocates iCatMultiplierSymbol.
			int iIndex = (bDoingFreeSpins) ? 3 : 2;
			return iCatMultiplierSymbol[iIndex];
		}

        /// <summary>
        /// Get the multiplier value for the cat of the corresponding reel set (main or free spin)
        /// </summary>
        /// <param name="bDoingFreeSpins"> whether or not we are doing a free spin</param>
        /// <returns> </returns>
        public int GetMultiplierForCat(bool bDoingFreeSpins) // get a multiplier to put on the multiplier symbol
        {
            string weightTable = (bDoingFreeSpins) ? "FSMultiplierValue" : "MultiplierValue";

            int result;
            // A cat cheat is active when the low two bits are non-zero; the value then comes from
            // iCatCheats instead of the weight table, e.g. iIndex 17 gives iCatCheats[4] = 100.
            if ((iIndex & 3) > 0)
                result = iCatCheats[iIndex >> 2];
            else
                result = (pwtWeightTables.Get(weightTable) as PhantomWeightTable).GetRandomID();

            // Clears the whole cheat after one use, so it applies to one spin;
            // SetHydraClumpSymbols must read iIndex before this runs or the chosen cat is lost.
            iIndex = 0;
            return result;
        }

        /// <summary>
        /// Get the free spin multiplier for the number of cats landed
        /// </summary>
        /// <param name="numCatLanded"></param>
        /// <returns></returns>
        public int GetFSMultiplierByCatLanded(int numCatLanded) 
        {
            // Indexed directly by the count, so entry 0 is for zero cats; there is no range check,
            // unlike GetMixedPay.
            return (palValueTables.Get("Multiplier") as PhantomArrayList<int>).At(numCatLanded);
        }

        /// <summary>
        /// Get the free spin credit award for the number of cats landed
        /// </summary>
        /// <param name="numCatLanded"></param>
        /// <returns></returns>
        public int GetFSScatterPayByCatLanded(int numCatLanded)
        {
            // Same direct, unchecked indexing as the multiplier lookup, here into the CreditAward
            // table.
            return (palValueTables.Get("CreditAward") as PhantomArrayList<int>).At(numCatLanded);
        }

        /// <summary>
        /// get the mixed pay amount based on the number of the cats landed (1-Indexed)
        /// </summary>
        /// <param name="numCatLanded"> Should only be between 1-5</param>
        /// <returns></returns>
		public int GetMixedPay(int numCatLanded)
		{
			// Counts outside 1 to 5 pay nothing and never reach the table.
			if (numCatLanded < 1 || numCatLanded > 5)
			{
				return 0;
			}

			// Shifts to zero-based: 3 cats reads entry 2.
			return (palValueTables.Get("MixedPay") as PhantomArrayList<int>).At(numCatLanded-1);
		}

        #endregion

        #region ONVERRIDES AND HELPERS.

        /// <summary>
        /// Picks a random stop on the strip of the given reel set. On the normal sets every stop is
        /// possible; on cat sets 2 and 3 only stops that are one before a multiple of CAT_HEIGHT
        /// can come up, so four-tall blocks line up. Stops beyond the last full block of a strip
        /// whose length is not a multiple of 4 are never chosen, and an empty strip would divide by
        /// zero.
        /// </summary>
        public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			int iComplement = iReelProbs[iReelSetId][iReel].Length;

			int symbolHeight = 1;

			if (iReelSetId == 2 || iReelSetId == 3)
				symbolHeight = CAT_HEIGHT;

			// For a 40-stop cat strip, Range(0, 10) gives k from 0 to 9, and (4k - 1 + 40) % 40
			// yields 39, 3, 7 and so on up to 35; adding the length first keeps k = 0 from giving
			// -1.
			return ((UnityEngine.Random.Range(0, iComplement / symbolHeight) * symbolHeight) - 1 + iComplement) % iComplement;
		}

		/// <summary>
		/// Without an active cheat, the main and FS cat sets each draw a cat from their own weight
		/// table; with one, both get (iIndex &amp; 3) - 1, so Tiger, Bubbles and Whiskers become 0,
		/// 1 and 2. The base clump setup runs after the choice is stored.
		/// </summary>
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins) 
        {
			iCatMultiplierSymbol = new int[] { -1, -1, -1, -1 };

			iCatMultiplierSymbol[2] = ((iIndex & 3) <= 0) ? (pwtWeightTables.Get("MultiplierSymbol") as PhantomWeightTable).GetRandomID() : (iIndex & 3) - 1;
			iCatMultiplierSymbol[3] = ((iIndex & 3) <= 0) ? (pwtWeightTables.Get("FSMultiplierSymbol") as PhantomWeightTable).GetRandomID() : (iIndex & 3) - 1;
			
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}
		
		/// <summary>
		/// upper is zero exactly when iClumpIndex = 4 × cat + 3, the last tile of that cat's block
		/// (3, 7 or 11 for cats 0 to 2). On reel 4 only, that tile becomes 21 + cat, e.g. cat 1
		/// turns 7 into 22, the second SymbolB4. With cat -1 every index passes through.
		/// </summary>
		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			int iCatMultiplier = iCatMultiplierSymbol[iReelSetId];

            int upper = (iClumpIndex - (4 * (iCatMultiplier + 1)) + 1);

			if (iReel == 4 && iCatMultiplier != -1 && upper == 0)
				return 21 + iCatMultiplier;

			return iClumpIndex;
		}

        #endregion
		#region CHEATS

		// === CHEATS ===
		public int GetCatReelStop(int iReelSetID, int iReelID, int iCatID)
		{
			// Main reel cheat stops
			if (iReelID == 0)
			{
				// Hard-coded cheat stops per reel and cat id; each is 3 more than a multiple of 4,
				// the same alignment GetNextReelStop produces on cat reels. Only reel 4 accepts
				// cat 4.
				switch (iCatID)
				{
					case 0:
						return 7;
					case 1:
						return 19;
					case 2:
						return 11;
					case 3:
						return 27;
				}
			}
			else if (iReelID == 1)
			{
				switch (iCatID)
				{
					case 0:
						return 7;
					case 1:
						return 23;
					case 2:
						return 31;
					case 3:
						return 15;
				}
			}
			else if (iReelID == 2)
			{
				switch (iCatID)
				{
					case 0:
						return 7;
					case 1:
						return 19;
					case 2:
						return 27;
					case 3:
						return 11;
				}
			}
			else if (iReelID == 3)
			{
				switch (iCatID)
				{
					case 0:
						return 7;
					case 1:
						return 27;
					case 2:
						return 11;
					case 3:
						return 19;
				}
			}
			else if (iReelID == 4)
			{
				switch (iCatID)
				{
					case 0:
						return 7;
					case 1:
						return 3;
					case 2:
						return 27;
					case 3:
						return 35;
					case 4:
						return 19;
				}
			}

			// Also the result for any reel or cat id not listed above.
			return 3;
		}


		#endregion
		
		#region META

		/// <summary>
		/// Fixed payout by Whiskers count, doubling from 50: 1, 2, 3 and 4 give 50, 100, 200 and
		/// 400; 0, negatives and counts above 4 give 0.
		/// </summary>
		public int GetWhiskersScatterPayout(int iTriggeredNumberOfWhiskers)
		{
			switch (iTriggeredNumberOfWhiskers)
			{
				case 0:
					return 0;
				case 1:
					return 50;
				case 2:
					return 100;
				case 3:
					return 200;
				case 4:
					return 400;
				default:
					return 0;
			}
		}

        /// <summary>
        /// Button handler that steps the cat choice through None, Tiger, Bubbles and Whiskers. When
        /// the low bits wrap to 0 the whole value resets, dropping the multiplier choice too:
        /// iIndex 7 (Whiskers at 3x) becomes 8 and then 0.
        /// </summary>
        public void SetCatForMult(ButtonEvent e)
        {
            iIndex++;
            if ((iIndex & 3) == 0)
                iIndex = 0;
            Debug.Log(sCatCheats[iIndex & 3]);
        }

        /// <summary>
        /// Button handler that steps the multiplier index in the upper bits. (iIndex &amp; 20) ==
        /// 20 catches index 5, one past iCatCheats, and wraps to index 0 while keeping the cat;
        /// with no cat chosen the step is undone, so a cat must be chosen first. With Tiger, iIndex
        /// runs 5, 9, 13, 17, then 21 wraps to 1, logging 3X, 5X, 10X, 100X and 2X.
        /// </summary>
        public void SetMultForCat(ButtonEvent e)
        {
            iIndex += 4;
            if ((iIndex & 20) == 20 || (iIndex & 3) == 0)
                iIndex &= 3;            
            Debug.Log(iCatCheats[iIndex >> 2] + "X");
        }
        #endregion
    }

    #endregion
}
