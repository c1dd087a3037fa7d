/*
 * Declares the texture, tile-map, animated-symbol and sound handles for one slot game, and fills
 * them in two overridden steps. InitAssetConfigs registers one bundle, WildStampede.unity3d, with
 * sixteen JSON files, two textures and eight audio clips, then adds it to the inherited
 * assetConfigs list. InitializeAssets looks up handles by those same names. It builds frame-name
 * arrays, turns them into tile maps, and wraps the static and animated tile maps into two 17-entry
 * AnimatingTileMap arrays indexed by the WildStampedeSlotEnums symbol constants, then fetches the
 * audio samples. The base-game and free-spin sets follow the same layout and differ only in which
 * tile maps they draw from.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WildStampede
{
	#region WildStampedeAssetMap
	
	/// <summary>
	/// Game Asset map, contains all configs and mapping to game assets.
	/// </summary>
	public class WildStampedeAssetMap : AssetMap
	{
		#region Asset Handles

		/// <summary>
		/// These handle fields are assigned in InitializeAssets, not in the constructor. The two
		/// texture handles here are the base and free-spin reel plates.
		/// </summary>
		public PhantomTexture pTexture_ReelPlateDrawable;
		public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
		/// <summary>
		/// The two static symbol tile maps hold one name per symbol in WildStampedeSlotEnums order.
		/// The remaining tile maps hold frame sequences for the reel effect, wild hit, transition,
		/// bonus symbol and the four horse symbols, and most have a free-spin twin with an FS
		/// prefix.
		/// </summary>
		public PhantomTileMap pTileMap_MainStaticSymbols;
		public PhantomTileMap pTileMap_FreeStaticSymbols;
		public PhantomTileMap pTileMap_WSBrand;	
		public PhantomTileMap pTileMap_WildHitAnimation;
		public PhantomTileMap pTileMap_FSWildHitAnimation;
		public PhantomTileMap pTileMap_TransitionInAnimation;
		public PhantomTileMap pTileMap_BonusSymbol;
		public PhantomTileMap pTileMap_FSBonusSymbol;
		public PhantomTileMap pTileMap_HorseOne;
		public PhantomTileMap pTileMap_HorseTwo;
		public PhantomTileMap pTileMap_HorseThree;
		public PhantomTileMap pTileMap_HorseFour;
		public PhantomTileMap pTileMap_FSHorseOne;
		public PhantomTileMap pTileMap_FSHorseTwo;
		public PhantomTileMap pTileMap_FSHorseThree;
		public PhantomTileMap pTileMap_FSHorseFour;
		/// <summary>
		/// Each table has SYMBOL_COUNT entries indexed by the symbol constants. Main pairs every
		/// symbol with the base tile maps, and Free pairs it with the FS ones.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Main;
		public AnimatingTileMap[] pAnimTilemap_Free;
		/// <summary>
		/// Each sample handle is looked up in InitializeAssets under the same string that
		/// InitAssetConfigs registers as an Audio asset.
		/// </summary>
		public PhantomSample pSample_Music_WildStampede_Loop;
		public PhantomSample pSample_Music_WildStampede_Outro;
		public PhantomSample pSample_Music_WildStampedeIntro;
		public PhantomSample pSample_Nudge;
		public PhantomSample pSample_NUDGE_TRIGGER;
		public PhantomSample pSample_NudgeTriggerEnd;
		public PhantomSample pSample_WS_BonusIntro;
		public PhantomSample pSample_WS_NudgeAnimationBrand;
        #endregion Asset Handles
		
		/// <summary>
		/// Passes the atlas to AssetMap and does no work of its own; all handles are filled by the
		/// overrides below.
		/// </summary>
		public WildStampedeAssetMap(Atlas atlas) : base(atlas)
		{
		}
		
		#region Asset Init/Loading
		/// <summary>
		/// Adds configs to the class.
		/// </summary>
		protected override void InitAssetConfigs()
		{	
			// Every asset for this game is registered against this one bundle. The config only
			// joins the map's list once it is added to assetConfigs at the end of the method.
			AssetConfig config = new AssetConfig("WildStampede.unity3d");
			
			// Eight AlphaAssets and then eight NonAlphaAssets JSON files, numbered 1 to 8, are
			// registered in that order.
			config.AddFileToLoad(new JsonAssetData("AlphaAssets1"));
            config.AddFileToLoad(new JsonAssetData("AlphaAssets2"));
            config.AddFileToLoad(new JsonAssetData("AlphaAssets3"));
            config.AddFileToLoad(new JsonAssetData("AlphaAssets4"));
            config.AddFileToLoad(new JsonAssetData("AlphaAssets5"));
            config.AddFileToLoad(new JsonAssetData("AlphaAssets6"));
            config.AddFileToLoad(new JsonAssetData("AlphaAssets7"));
            config.AddFileToLoad(new JsonAssetData("AlphaAssets8"));
			
			config.AddFileToLoad(new JsonAssetData("NonAlphaAssets1"));
			config.AddFileToLoad(new JsonAssetData("NonAlphaAssets2"));
            config.AddFileToLoad(new JsonAssetData("NonAlphaAssets3"));
            config.AddFileToLoad(new JsonAssetData("NonAlphaAssets4"));
            config.AddFileToLoad(new JsonAssetData("NonAlphaAssets5"));
            config.AddFileToLoad(new JsonAssetData("NonAlphaAssets6"));
            config.AddFileToLoad(new JsonAssetData("NonAlphaAssets7"));
            config.AddFileToLoad(new JsonAssetData("NonAlphaAssets8"));
			
				#region Paytable, Help, Other Scenes			
				
			// Main game scene
			config.AddFileToLoad(new AssetData("BaseReelPlate", AssetType.Texture));
			// BaseReelPlate and FSReelPlate are the same strings passed to GetPhantomTexture in
			// InitializeAssets.
			config.AddFileToLoad(new AssetData("FSReelPlate", AssetType.Texture));

			// BG Music Tracks
			config.AddFileToLoad(new AssetData("Music_WildStampede_Loop", AssetType.Audio));
			// The three music tracks and the five effects below are all typed Audio, and each name
			// reappears in one GetPhantomSample call.
			config.AddFileToLoad(new AssetData("Music_WildStampede_Outro", AssetType.Audio));
			config.AddFileToLoad(new AssetData("Music_WildStampedeIntro", AssetType.Audio));

			// SFX
			config.AddFileToLoad(new AssetData("Nudge", AssetType.Audio));
			config.AddFileToLoad(new AssetData("NUDGE_TRIGGER", AssetType.Audio));
			config.AddFileToLoad(new AssetData("NudgeTriggerEnd", AssetType.Audio));
			config.AddFileToLoad(new AssetData("WS_BonusIntro", AssetType.Audio));
			config.AddFileToLoad(new AssetData("WS_NudgeAnimationBrand", AssetType.Audio));
			
			#endregion
			
			// Adding the config is the last step, so the list receives it only after all 26 files
			// are registered.
			assetConfigs.Add(config);
		}
		
		/// <summary>
		/// Init all UnityObject asset properties.
		/// </summary>
		protected override void InitializeAssets()
		{
			#region init objects
			// Subtitutions for TileMaps
			string[] strSymbolsWild = new string[] {
				"Horse",
				"Indian",
				"Buffalo",
				"Bear",
				"Wolf",
				"Eagle",
				"HeadPiece",
				"Necklace",
				"Axe",		//Hatchet
				"Knife",
				"Drum",
				"DreamCatcher",
				"Horses01",
				"Horses02",
				"Horses03",
				"Horses04",
				"Moon"
			};
			
			// This is the free-spin counterpart of strSymbolsWild: the same 17 names in the same
			// order, each with an FS prefix. In both lists, position k holds the symbol whose
			// WildStampedeSlotEnums constant is k. For example, Horse is at 0 (SYMBOL_WILD) and
			// Moon is at 16 (SYMBOL_BONUS).
			string[] strSymbolsWildFS = new string[] {
				"FSHorse",	
				"FSIndian",	
				"FSBuffalo",	
				"FSBear",		
				"FSWolf",
				"FSEagle",
				"FSHeadPiece",
				"FSNecklace",
				"FSAxe",		
				"FSKnife",
				"FSDrum",
				"FSDreamCatcher",
				"FSHorses01",
				"FSHorses02",
				"FSHorses03",
				"FSHorses04",
				"FSMoon"
			};

			// Each frame-name array is sized to its frame count: 17 reel-effect frames, 26
			// horse-hit frames, 15 transition frames, 23 moon frames, and 16 for each of the eight
			// Horses0N sequences.
			string[]	strAnimWildStampede = new string[17];
			string[]	strAnimWildStampede_Horse = new string[26];
			string[]	strFSHorseAnim = new string[26];
			string[]	strAnimWildStampede_Transition = new string[15];
			string[]	strAnimWildStampede_Moon = new string[23];
			string[]	strFSMoonAnim = new string[23];
			string[]	strAnimWildStampede_Horses01 = new string[16];
			string[]	strAnimWildStampede_Horses02 = new string[16];
			string[]	strAnimWildStampede_Horses03 = new string[16];
			string[]	strAnimWildStampede_Horses04 = new string[16];
			string[]	strAnimWildStampede_FSHorses01 = new string[16];
			string[]	strAnimWildStampede_FSHorses02 = new string[16];
			string[]	strAnimWildStampede_FSHorses03 = new string[16];
			string[]	strAnimWildStampede_FSHorses04 = new string[16];
			
			// Frames 1 to 9 need a leading zero, so this loop fills indices 0 to 8 of every array
			// using the "_0" prefix. For example, i = 0 gives ReelEffect_01 and i = 8 gives
			// ReelEffect_09. Every array is at least 15 long, so all nine writes stay in range.
			for (int i = 0; i < 9; i++)
			{
				strAnimWildStampede[i] = "ReelEffect_0" + (i + 1).ToString();
				strAnimWildStampede_Horse[i] = "HorseAnim_0" + (i + 1).ToString();
				strFSHorseAnim[i] = "FSHorseAnim_0" + (i + 1).ToString();
				strAnimWildStampede_Transition[i] = "Transition_0" + (i + 1).ToString();
				strAnimWildStampede_Moon[i] = "MoonAnim_0" + (i + 1).ToString();
				strFSMoonAnim[i] = "FSMoonAnim_0" + (i + 1).ToString();
				strAnimWildStampede_Horses01[i] = "Horses01Anim_0" + (i + 1).ToString();
				strAnimWildStampede_Horses02[i] = "Horses02Anim_0" + (i + 1).ToString();
				strAnimWildStampede_Horses03[i] = "Horses03Anim_0" + (i + 1).ToString();
				strAnimWildStampede_Horses04[i] = "Horses04Anim_0" + (i + 1).ToString();
				strAnimWildStampede_FSHorses01[i] = "FSHorses01Anim_0" + (i + 1).ToString();
				strAnimWildStampede_FSHorses02[i] = "FSHorses02Anim_0" + (i + 1).ToString();
				strAnimWildStampede_FSHorses03[i] = "FSHorses03Anim_0" + (i + 1).ToString();
				strAnimWildStampede_FSHorses04[i] = "FSHorses04Anim_0" + (i + 1).ToString(); 
			}
			
			// From index 9 on, the number already has two digits, so only the underscore is added.
			// For example, i = 9 gives ReelEffect_10, and i = 16, the last of 17, gives
			// ReelEffect_17. Each of these loops stops at its arrays' length, which fills every
			// remaining entry.
			for (int i = 9; i < 17; i++)
			{
				strAnimWildStampede[i] = "ReelEffect_" + (i + 1).ToString();
			}
			
			// Both horse-hit arrays have 26 entries, ending at HorseAnim_26 and FSHorseAnim_26.
			for (int i = 9; i < 26; i++)
			{
				strAnimWildStampede_Horse[i] = "HorseAnim_" + (i + 1).ToString();
				strFSHorseAnim[i] = "FSHorseAnim_" + (i + 1).ToString();
			}
			
			// The transition array ends at Transition_15, its fifteenth entry.
			for (int i = 9; i < 15; i++)
			{
				strAnimWildStampede_Transition[i] = "Transition_" + (i + 1).ToString();
			}
			
			for (int i = 9; i < 23; i++)
			{
				strAnimWildStampede_Moon[i] = "MoonAnim_" + (i + 1).ToString();
				strFSMoonAnim[i] = "FSMoonAnim_" + (i + 1).ToString();
			}
			
			// All eight Horses0N arrays are 16 long, so their names run up to Anim_16, for example
			// FSHorses04Anim_16.
			for (int i = 9; i < 16; i++)
			{
				strAnimWildStampede_Horses01[i] = "Horses01Anim_" + (i + 1).ToString();
				strAnimWildStampede_Horses02[i] = "Horses02Anim_" + (i + 1).ToString();
				strAnimWildStampede_Horses03[i] = "Horses03Anim_" + (i + 1).ToString();
				strAnimWildStampede_Horses04[i] = "Horses04Anim_" + (i + 1).ToString();
				strAnimWildStampede_FSHorses01[i] = "FSHorses01Anim_" + (i + 1).ToString();
				strAnimWildStampede_FSHorses02[i] = "FSHorses02Anim_" + (i + 1).ToString();
				strAnimWildStampede_FSHorses03[i] = "FSHorses03Anim_" + (i + 1).ToString();
				strAnimWildStampede_FSHorses04[i] = "FSHorses04Anim_" + (i + 1).ToString();
			}
			
			// Cache a tile map handle
			pTileMap_WSBrand			= GetPhantomTileMap(strAnimWildStampede);
			// Each frame-name array is passed whole to GetPhantomTileMap. The reel-effect names go
			// to pTileMap_WSBrand, and the 26 horse-hit names go to the base and FS wild-hit tile
			// maps.
			pTileMap_WildHitAnimation	= GetPhantomTileMap(strAnimWildStampede_Horse);
			pTileMap_FSWildHitAnimation	= GetPhantomTileMap(strFSHorseAnim);
			pTileMap_TransitionInAnimation = GetPhantomTileMap(strAnimWildStampede_Transition);
			pTileMap_BonusSymbol = GetPhantomTileMap(strAnimWildStampede_Moon);
			pTileMap_BonusSymbol = GetPhantomTileMap(strAnimWildStampede_Moon);
			pTileMap_FSBonusSymbol = GetPhantomTileMap(strFSMoonAnim);
			pTileMap_HorseOne = GetPhantomTileMap(strAnimWildStampede_Horses01);
			pTileMap_HorseTwo = GetPhantomTileMap(strAnimWildStampede_Horses02);
			pTileMap_HorseThree = GetPhantomTileMap(strAnimWildStampede_Horses03);
			pTileMap_HorseFour = GetPhantomTileMap(strAnimWildStampede_Horses04);
			pTileMap_FSHorseOne = GetPhantomTileMap(strAnimWildStampede_FSHorses01);
			pTileMap_FSHorseTwo = GetPhantomTileMap(strAnimWildStampede_FSHorses02);
			pTileMap_FSHorseThree = GetPhantomTileMap(strAnimWildStampede_FSHorses03);
			pTileMap_FSHorseFour = GetPhantomTileMap(strAnimWildStampede_FSHorses04);
			
			// These maps are built from the two 17-name lists. Every AnimatingTileMap below takes
			// one of them as its first argument.
			pTileMap_MainStaticSymbols	= GetPhantomTileMap(strSymbolsWild);	
			pTileMap_FreeStaticSymbols  = GetPhantomTileMap(strSymbolsWildFS);	
			
			// Both reel plates use the same scale values and the same PhantomRect, so a layout
			// change has to be made in both calls.
			pTexture_ReelPlateDrawable	= GetPhantomTexture("BaseReelPlate", 0.75f, 0.8333333f, 
											new PhantomRect(0.0f, 0.0f, .9375f, 0.5859375f));
			
			pTexture_FreeSpinReelPlateDrawable	= GetPhantomTexture("FSReelPlate", 0.75f, 0.8333333f, 
											new PhantomRect(0.0f, 0.0f, .9375f, 0.5859375f));
			
			#endregion init objects
			
			#region Animating Tile Maps

			// The array is sized to SYMBOL_COUNT (17), and each symbol constant from 0 to 16 gets
			// exactly one entry below, so no index is left unassigned.
			pAnimTilemap_Main		= new AnimatingTileMap[WildStampedeSlotEnums.SYMBOL_COUNT];

			// The eleven ordinary symbols (constants 1 to 11) get only the static tile map, with
			// null as the second tile map and 0, 0 as the frame pair. Every entry in both tables
			// passes 16.0f.
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_DOUG_DICKEN]		= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_DOUG_DICKEN, 
																	0, 0, 16.0f );
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_BUFFALO]		= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_BUFFALO, 
																	0, 0, 16.0f );
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_BEAR]		= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_BEAR, 
																	0, 0, 16.0f );
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_WOLF]		= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_WOLF, 
																	0, 0, 16.0f );
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_EAGLE]		= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_EAGLE, 
																	0, 0, 16.0f );
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_HEADDRESS]	= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_HEADDRESS, 
																	0, 0, 16.0f );
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_NECKLACE]	= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_NECKLACE, 
																	0, 0, 16.0f );
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_HATCHET]	= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_HATCHET, 
																	0, 0, 16.0f );
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_KNIFE]	= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_KNIFE, 
																	0, 0, 16.0f );
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_DRUMS]	= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_DRUMS, 
																	0, 0, 16.0f );
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_DREAM_CATCHER]	= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_DREAM_CATCHER, 
																	0, 0, 16.0f );
			// Each horse symbol gets its own 16-frame tile map. It passes 0 and Length - 1 = 15 as
			// its frame pair, and 15 again as the second-to-last argument. All four entries read
			// the length from the Horses01 array, which gives the right value because every
			// Horses0N array is 16 long.
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_HORSE_ONE]	= new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_HorseOne, WildStampedeSlotEnums.SYMBOL_HORSE_ONE, 
																	0, (strAnimWildStampede_Horses01.Length - 1), 16.0f, false, 0.0f, (strAnimWildStampede_Horses01.Length - 1), 0);
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_HORSE_TWO]	= new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_HorseTwo, WildStampedeSlotEnums.SYMBOL_HORSE_TWO, 
																	0, (strAnimWildStampede_Horses01.Length - 1), 16.0f, false, 0.0f, (strAnimWildStampede_Horses01.Length - 1), 0);
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_HORSE_THREE]	= new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_HorseThree, WildStampedeSlotEnums.SYMBOL_HORSE_THREE, 
																	0, (strAnimWildStampede_Horses01.Length - 1), 16.0f, false, 0.0f, (strAnimWildStampede_Horses01.Length - 1), 0);
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_HORSE_FOUR]	= new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_HorseFour, WildStampedeSlotEnums.SYMBOL_HORSE_FOUR, 
																	0, (strAnimWildStampede_Horses01.Length - 1), 16.0f, false, 0.0f, (strAnimWildStampede_Horses01.Length - 1), 0);
			// The wild symbol gets no second tile map and zero for every frame value.
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_WILD]		= new AnimatingTileMap(pTileMap_MainStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_WILD, 
																	0, 0, 16.0f, false, 0.0f, 0, 0);
			// The bonus symbol uses the 23 moon frames, with a frame pair of 0 to 22. Unlike the
			// horses, it passes 0 rather than the last frame as the second-to-last argument.
			pAnimTilemap_Main[WildStampedeSlotEnums.SYMBOL_BONUS]	= new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_BonusSymbol, WildStampedeSlotEnums.SYMBOL_BONUS, 
																	0, (strAnimWildStampede_Moon.Length - 1), 16.0f, false, 0.0f, 0, 0);

			// FS Reels
			pAnimTilemap_Free		= new AnimatingTileMap[WildStampedeSlotEnums.SYMBOL_COUNT];

			// This table follows the same layout as pAnimTilemap_Main but is built on
			// pTileMap_FreeStaticSymbols. Only the horse and bonus entries switch to the FS
			// animation tile maps.
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_DOUG_DICKEN]		= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_DOUG_DICKEN, 
																	0, 0, 16.0f );
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_BUFFALO]		= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_BUFFALO, 
																	0, 0, 16.0f );
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_BEAR]		= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_BEAR, 
																	0, 0, 16.0f );
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_WOLF]		= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_WOLF, 
																	0, 0, 16.0f );
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_EAGLE]		= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_EAGLE, 
																	0, 0, 16.0f );
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_HEADDRESS]	= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_HEADDRESS, 
																	0, 0, 16.0f );
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_NECKLACE]	= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_NECKLACE, 
																	0, 0, 16.0f );
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_HATCHET]	= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_HATCHET, 
																	0, 0, 16.0f );
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_KNIFE]	= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_KNIFE, 
																	0, 0, 16.0f );
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_DRUMS]	= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_DRUMS, 
																	0, 0, 16.0f );
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_DREAM_CATCHER]	= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_DREAM_CATCHER, 
																	0, 0, 16.0f );
			// The FS horse arrays are also 16 long, so taking the length from
			// strAnimWildStampede_Horses01 gives the same 15 here.
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_HORSE_ONE]	= new AnimatingTileMap(pTileMap_FreeStaticSymbols, pTileMap_FSHorseOne, WildStampedeSlotEnums.SYMBOL_HORSE_ONE, 
																	0, (strAnimWildStampede_Horses01.Length - 1), 16.0f, false, 0.0f, (strAnimWildStampede_Horses01.Length - 1), 0);
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_HORSE_TWO]	= new AnimatingTileMap(pTileMap_FreeStaticSymbols, pTileMap_FSHorseTwo, WildStampedeSlotEnums.SYMBOL_HORSE_TWO, 
																	0, (strAnimWildStampede_Horses01.Length - 1), 16.0f, false, 0.0f, (strAnimWildStampede_Horses01.Length - 1), 0);
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_HORSE_THREE]	= new AnimatingTileMap(pTileMap_FreeStaticSymbols, pTileMap_FSHorseThree, WildStampedeSlotEnums.SYMBOL_HORSE_THREE, 
																	0, (strAnimWildStampede_Horses01.Length - 1), 16.0f, false, 0.0f, (strAnimWildStampede_Horses01.Length - 1), 0);
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_HORSE_FOUR]	= new AnimatingTileMap(pTileMap_FreeStaticSymbols, pTileMap_FSHorseFour, WildStampedeSlotEnums.SYMBOL_HORSE_FOUR, 
																	0, (strAnimWildStampede_Horses01.Length - 1), 16.0f, false, 0.0f, (strAnimWildStampede_Horses01.Length - 1), 0);
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_WILD]		= new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, WildStampedeSlotEnums.SYMBOL_WILD, 
																	0, 0, 16.0f, false, 0.0f, 0, 0);
			// strFSMoonAnim has the same 23 entries as strAnimWildStampede_Moon, so the 0-to-22
			// frame pair fits the FS bonus tile map too.
			pAnimTilemap_Free[WildStampedeSlotEnums.SYMBOL_BONUS]	= new AnimatingTileMap(pTileMap_FreeStaticSymbols, pTileMap_FSBonusSymbol, WildStampedeSlotEnums.SYMBOL_BONUS, 
																	0, (strAnimWildStampede_Moon.Length - 1), 16.0f, false, 0.0f, 0, 0);
			#endregion Animating Tile Maps
			
			#region Music Loops
			// Each sample is fetched by the exact name registered as Audio in InitAssetConfigs.
			pSample_Music_WildStampede_Loop	= GetPhantomSample("Music_WildStampede_Loop");
			pSample_Music_WildStampede_Outro	= GetPhantomSample("Music_WildStampede_Outro");
			pSample_Music_WildStampedeIntro	= GetPhantomSample("Music_WildStampedeIntro");
			
			#endregion Music Loops
			
			#region Samples
			// The effect samples use the same name pairing as the music tracks above.
			pSample_Nudge			= GetPhantomSample("Nudge");
			pSample_NUDGE_TRIGGER			= GetPhantomSample("NUDGE_TRIGGER");
			pSample_NudgeTriggerEnd			= GetPhantomSample("NudgeTriggerEnd");
			pSample_WS_BonusIntro			= GetPhantomSample("WS_BonusIntro");
			pSample_WS_NudgeAnimationBrand			= GetPhantomSample("WS_NudgeAnimationBrand");

			#endregion Samples
		}
		#endregion Asset Init/Loading
	}
	
	#endregion WildStampedeAssetMap
}
