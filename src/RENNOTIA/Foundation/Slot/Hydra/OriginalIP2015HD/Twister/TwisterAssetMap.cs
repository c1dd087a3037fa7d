/*
 * Catalogues every asset of the Twister game in two matching passes. InitAssetConfigs lists each
 * file to pull from the Twister.unity3d bundle under a lookup name. InitializeAssets fetches those
 * same names back into the public fields. Many names are built in loops by appending index digits
 * or a voice prefix to a base name, and the fetch side repeats the same concatenations, so any
 * rename, resize or added entry must change in both methods. Colour-keyed arrays, silhouettes and
 * spinner voice-overs share the colour order Blue, Green, Red, Yellow, which lets one index line
 * them up.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Twister
{
	/// <summary>
	/// Holds Twister textures, tilemaps, compositions, fonts, particle systems, sounds and data
	/// loaders as public fields. The lookup helpers (GetPhantomTextureFromJSON, GetAeComposition,
	/// GetNewParticleSystem, GetPhantomSample and the loader getters) and the assetConfigs list are
	/// inherited from AssetMap.
	/// </summary>
	public class TwisterAssetMap : AssetMap
	{
	#region		PhantomTextures
		/// <summary>
		/// Created with five slots in InitializeAssets. Every slot is fetched from the same texture
		/// name, Trans_BKG.
		/// </summary>
		public PhantomTexture[] pTextures_PayglassPages;
		/// <summary>
		/// Four-slot texture set built from the BTN_No names. Slot 1 stays null unless mouse-overs
		/// are enabled in HydraReelSlotGame's config, so code that reads slot 1 must handle null.
		/// </summary>
		public PhantomTexture[] pTextures_DoNotChangeBet = new PhantomTexture[4];
		/// <summary>
		/// Same four-slot layout and null rule as pTextures_DoNotChangeBet, built from the BTN_Yes
		/// names.
		/// </summary>
		public PhantomTexture[] pTextures_ChangeBet = new PhantomTexture[4];

		public PhantomSample[] pSamples_PaychartNavigation_Previous = new PhantomSample[3];
		public PhantomSample[] pSamples_PaychartNavigation_ReturnToGame = new PhantomSample[3];
		public PhantomSample[] pSamples_PaychartNavigation_Next = new PhantomSample[3];
		/// <summary>
		/// Five textures, Payglass1 to Payglass5 at indices 0 to 4, created in InitializeAssets.
		/// </summary>
		public PhantomTexture[] pTextures_PayglassTops;
		public PhantomTexture pTexture_BaseReelPlate;
		public PhantomTexture pTexture_FreeReelPlate;
		public PhantomTexture pTexture_BaseReelPlateTop;
		public PhantomTexture pTexture_FreeReelPlateTop;
		public PhantomTexture pTexture_PaychartLogo;
		public PhantomTexture pTexture_SpinnerNeedle;
		public PhantomTexture pTexture_WhiteBox;
		public PhantomTexture pTexture_BlockedSpinnerSpot;
		public PhantomTexture pTexture_ChangeBetBKG;
		public PhantomTexture pTexture_Spinner;
		/// <summary>
		/// Circle textures indexed Blue, Green, Red, Yellow. This is the same colour order as the
		/// innermost particle arrays and as the colour part of the silhouette and spinner
		/// voice-over lists.
		/// </summary>
		public PhantomTexture[] pTextures_ReelFrame_Spots = new PhantomTexture[4];
	#endregion

	#region		PhantomTileMaps
		/// <summary>
		/// Fifteen static symbol tilemaps in the order of staticSpriteSetNames in InitializeAssets,
		/// from SymWild at 0 to SymBonus at 14. The fixed size must grow with that list, or the
		/// fill loop throws IndexOutOfRangeException.
		/// </summary>
		public PhantomTileMap[] pTilemaps_MainStaticSymbols = new PhantomTileMap[15];
		public PhantomTileMap pTilemap_SymbolAnim_BONUS;
		public PhantomTileMap pTilemap_SymbolAnim_SPINNER;
		public PhantomTileMap pTilemap_Silhouettes;
		public PhantomTileMap pTilemap_SilhouetteOutlines;
	#endregion

	#region		AnimatingAEComps
		public AnimatingAEComposition ae_FreeSpinIntroStart;
		public AnimatingAEComposition ae_FreeSpinOutroStart;
		public AnimatingAEComposition ae_FreeSpinIntroEnd;
		public AnimatingAEComposition ae_FreeSpinOutroEnd;
		public AnimatingAEComposition ae_FreeSpinTransIn;
		public AnimatingAEComposition ae_FreeSpinTransOut;

		/// <summary>
		/// These three arrays hold five compositions each, one per index 0 to 4. Each index has its
		/// own registered name, while all five share one source composition.
		/// </summary>
		public AnimatingAEComposition[] ae_BonusTrigger = new AnimatingAEComposition[5];
		public AnimatingAEComposition[] ae_FullReelWildPay = new AnimatingAEComposition[5];
		public AnimatingAEComposition[] ae_FullReelWildGrowth = new AnimatingAEComposition[5];

		/// <summary>
		/// Multiplier compositions for 2X, 3X, 4X, 6X and 8X, five per multiplier, fetched from
		/// names such as 2X_Anim0 through 2X_Anim4.
		/// </summary>
		public AnimatingAEComposition[] ae_2X = new AnimatingAEComposition[5];
		public AnimatingAEComposition[] ae_3X = new AnimatingAEComposition[5];
		public AnimatingAEComposition[] ae_4X = new AnimatingAEComposition[5];
		public AnimatingAEComposition[] ae_6X = new AnimatingAEComposition[5];
		public AnimatingAEComposition[] ae_8X = new AnimatingAEComposition[5];

		/// <summary>
		/// Allocated with 15 slots in InitializeAssets, one animating wrapper per static symbol
		/// tilemap at the same index.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemaps_Main;
		/// <summary>
		/// Four spinner compositions, Spinner1 to Spinner4 at indices 0 to 3. Each gets its
		/// playback range set right after it is fetched.
		/// </summary>
		public AnimatingAEComposition[] ae_SpinnerTransition = new AnimatingAEComposition[4];
	#endregion

	#region		Fonts
		public PhantomFont pFont_WinMeter_Base;
		public PhantomFont pFont_WinMeter_FS;
		public PhantomFont pFont_Paychart;
		public PhantomFont pFont_Tally;
		public PhantomFont pFont_FreeSpinsRemaining;
	#endregion

	#region		Particle Systems
		/// <summary>
		/// Five systems per array, one per index, fetched by base name plus index; for example,
		/// index 3 here is Twister_BonusLand3.
		/// </summary>
		public NewPhantomParticleSystem[] pPart_BonusLand = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[] pPart_FullReelWildFade = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[] pPart_FullReelWildBuild = new NewPhantomParticleSystem[5];
		public NewPhantomParticleSystem[] pPart_FullReelWildPay = new NewPhantomParticleSystem[5];
		/// <summary>
		/// Jagged [i][ii][colour] arrays of which only the outer level of five exists at
		/// construction. InitializeAssets adds five middle arrays per outer slot and a four-colour
		/// inner array in each, giving 100 systems per field. Indexing deeper before that method
		/// runs hits null.
		/// </summary>
		public NewPhantomParticleSystem[][][]  pPart_Anticipation = new NewPhantomParticleSystem[5][][] ;
		public NewPhantomParticleSystem[][][]  pPart_AnticipationExplode = new NewPhantomParticleSystem[5][][] ;
		public NewPhantomParticleSystem[][][]  pPart_BodyPartsLand = new NewPhantomParticleSystem[5][][] ;
		public NewPhantomParticleSystem[][][]  pPart_SilhouetteShimmers = new NewPhantomParticleSystem[5][][] ;
		public NewPhantomParticleSystem pPart_SpinnerLand;
		public NewPhantomParticleSystem pPart_FreeSpinsTransition;
	#endregion

	#region		Math/Coords
		/// <summary>
		/// Built from the text entries TwisterMathData96Percent and Twister_MasterCoords registered
		/// in InitAssetConfigs.
		/// </summary>
		public MathLoader mathLoader_Twister;
		public CoordLoader coords_Twister;
	#endregion

	#region		PhantomSamples
		public PhantomSample pSample_Mult2X;
		public PhantomSample pSample_Mult3X;
		public PhantomSample pSample_Mult4X;

		public PhantomSample pSample_AmbientLoop;
		public PhantomSample pSample_BonusTrigger;
		public PhantomSample pSample_BonusBangup;
		public PhantomSample pSample_BonusStinger;
		public PhantomSample pSample_BonusIntro;
		public PhantomSample pSample_BonusLoop;
		public PhantomSample pSample_BonusOutro;
		public PhantomSample pSample_ExpandingWild;
		public PhantomSample[] pSamples_BonusTrigs = new PhantomSample[3];
		public PhantomSample[] pSamples_CounterLoops = new PhantomSample[3];
		public PhantomSample pSample_Intro;
		public PhantomSample pSample_LargeJackLoop;
		public PhantomSample pSample_LargeJackStinger;
		/// <summary>
		/// One row per voice prefix in voiceovers. Each row holds 16 limb-and-colour lines.
		/// </summary>
		public PhantomSample[][] pSamples_SpinnerVOD;
		/// <summary>
		/// Four rows of different lengths (4, 15, 17 and 7), so callers must bound each row by its
		/// own Length.
		/// </summary>
		public PhantomSample[][] pSamples_ChatterVOD;
		/// <summary>
		/// Seven lines drawn from three voices in one flat array.
		/// </summary>
		public PhantomSample[] pSamples_TwisterVOD;
		public PhantomSample pSample_MicroPay;
		public PhantomSample pSample_SilhouetteHitReels;
		public PhantomSample pSample_SilhouetteAddMultiplier;
		/// <summary>
		/// TSilhouetteTrig1 to TSilhouetteTrig5 at indices 0 to 4.
		/// </summary>
		public PhantomSample[] pSamples_SilhouetteLanding = new PhantomSample[5];
		public PhantomSample[] pSamples_SmallPays = new PhantomSample[3];
		public PhantomSample pSample_SmallJackLoop;
		public PhantomSample pSample_SmallJackStinger;
		public PhantomSample pSample_SpinnerLand;
		public PhantomSample pSample_SpinnerSFX;
		public PhantomSample pSample_Stinger;
		public PhantomSample pSample_StoryboardMusic;
		public PhantomSample pSample_StoryboardAmbient;
		public PhantomSample pSample_SpinnerGrow;
		public PhantomSample pSample_Anticipation;

		public PhantomSample[] pSamples_FullReelWildVO = new PhantomSample[2];
		public PhantomSample pSample_Symbol_A;
		public PhantomSample pSample_Symbol_B;
		public PhantomSample pSample_Symbol_Wild;

		/// <summary>
		/// Nine sounds. The fill loop runs to this array's Length, so resizing it also requires
		/// registering matching TShockwaveSymbolLand names.
		/// </summary>
		public PhantomSample[] pSamples_ShockwaveSymbolLand = new PhantomSample[9];
	#endregion


		/// <summary>
		/// Hands the atlas straight to AssetMap. All loading work sits in the two overrides below.
		/// </summary>
		public TwisterAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Builds one AssetConfig for the Twister.unity3d bundle and appends it to the inherited
		/// assetConfigs list. Each AddFileToLoad entry carries a lookup name; those names are the
		/// exact strings InitializeAssets later passes to its getters. A typo on either side leaves
		/// a lookup with no registered file behind it. The entry kinds are JSON atlas data, wrapped
		/// compositions and particle systems with a source name, text files and audio.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Base entries are registered first, so the Twister config lands in assetConfigs after
			// any config the base adds.
			base.InitAssetConfigs();

			// Load Atlas Info.
			AssetConfig configSet = new AssetConfig("Twister.unity3d");

			// Registers Twister_NonAlpha1 through Twister_NonAlpha4. The loop starts at 1 so the
			// counter is the file number itself.
			for(int i = 1; i <= 4; i++)
			{
				configSet.AddFileToLoad(new JsonAssetData("Twister_NonAlpha" + i));
			}

			// The bounds make this run exactly once, registering only Twister_Alpha1. Raising the
			// upper bound to n would add Twister_Alpha2 up to Twister_Alphan.
			for(int i = 1; i <= 1; i++)
			{
				configSet.AddFileToLoad(new JsonAssetData("Twister_Alpha" + i));
			}

				// For WrappedAssetData the first argument is the name InitializeAssets fetches,
				// and the second is the source. Here the free-spin transitions use lookup names
				// such as TransIntro_AnimAECompDataS that differ from their Trans_ sources.
				configSet.AddFileToLoad(new WrappedAssetData("TransIntro_AnimAECompDataS", "Trans_IntroIn_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
				configSet.AddFileToLoad(new WrappedAssetData("TransOutro_AnimAECompDataS", "Trans_OutroIn_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
				configSet.AddFileToLoad(new WrappedAssetData("TransIntro_AnimAECompDataE", "Trans_IntroOut_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
				configSet.AddFileToLoad(new WrappedAssetData("TransOutro_AnimAECompDataE", "Trans_OutroOut_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
				configSet.AddFileToLoad(new WrappedAssetData("TransBKG_In", "TransBKG_In", typeof(AnimatingAEComposition), 2048, 1152));
				configSet.AddFileToLoad(new WrappedAssetData("TransBKG_Out", "TransBKG_Out", typeof(AnimatingAEComposition), 2048, 1152));


				// Registers four spinner compositions whose lookup and source names are identical.
				for(int ii = 0; ii < 4; ii++)
				{
					// The parentheses make (ii + 1) an integer sum before concatenation: ii = 0
					// gives Spinner1_AnimAECompData. Without them, "Spinner" + ii + 1 would give
					// Spinner01_AnimAECompData.
					configSet.AddFileToLoad(new WrappedAssetData("Spinner" + (ii + 1) + "_AnimAECompData", "Spinner" + (ii + 1) + "_AnimAECompData", typeof(AnimatingAEComposition), 2048, 1152));
				}

				// For each index 0 to 4, registers eight compositions whose lookup names end in
				// that index while the source name stays fixed. For example, i = 2 adds 2X_Anim2
				// from 2XMult_Anim_AECompData. That makes 40 distinct entries, five per effect.
				for(int i = 0; i < 5; i++)
				{
					configSet.AddFileToLoad(new WrappedAssetData("2X_Anim" + i, "2XMult_Anim_AECompData", typeof(AnimatingAEComposition), 2048, 1152));					
					configSet.AddFileToLoad(new WrappedAssetData("3X_Anim" + i, "3XMult_Anim_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
					configSet.AddFileToLoad(new WrappedAssetData("4X_Anim" + i, "4XMult_Anim_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
					configSet.AddFileToLoad(new WrappedAssetData("6X_Anim" + i, "6XMult_Anim_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
					configSet.AddFileToLoad(new WrappedAssetData("8X_Anim" + i, "8XMult_Anim_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
					configSet.AddFileToLoad(new WrappedAssetData("BonusTrigger_Anim_AECompData" + i, "BonusTrigger_Anim_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
					configSet.AddFileToLoad(new WrappedAssetData("FullReelWild_Anim_AECompData" + i, "FullReelWild_Anim_AECompData", typeof(AnimatingAEComposition), 2048, 1152));
					configSet.AddFileToLoad(new WrappedAssetData("FullReelWildGrow_AnimAECompData" + i, "FullReelWildGrow_AnimAECompData", typeof(AnimatingAEComposition), 2048, 1152));
				}

				// Registers particle systems: four single-index families per i, then twelve
				// two-index families for each ii. The total is 5 × (4 + 5 × 12) = 320 entries.
				for(int i = 0; i < 5; i++)
				{
					configSet.AddFileToLoad(new WrappedAssetData("Twister_BonusLand" + i, "Twister_BonusLand", typeof(NewPhantomParticleSystem), 2048, 1152));
					configSet.AddFileToLoad(new WrappedAssetData("Twister_FullWild" + i, "Twister_FullWild", typeof(NewPhantomParticleSystem), 2048, 1152));
					configSet.AddFileToLoad(new WrappedAssetData("FullReelWild_Build" + i, "FullReelWild_Build", typeof(NewPhantomParticleSystem), 2048, 1152));
					configSet.AddFileToLoad(new WrappedAssetData("FullReelWild_Pay" + i, "FullReelWild_Pay", typeof(NewPhantomParticleSystem), 2048, 1152));

					for(int ii = 0; ii < 5; ii++)
					{
						// Both ints are appended as text, not added: i = 1 and ii = 3 give
						// Twister_Blue13. Names stay unique only while both bounds are at most 10.
						// With larger bounds, i = 1, ii = 11 and i = 11, ii = 1 would both produce
						// Twister_Blue111.
						configSet.AddFileToLoad(new WrappedAssetData("Twister_Blue" + i + ii, "Twister_Blue", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("Twister_Green" + i + ii, "Twister_Green", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("Twister_Red" + i + ii, "Twister_Red", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("Twister_Yellow" + i + ii, "Twister_Yellow", typeof(NewPhantomParticleSystem), 2048, 1152));
		
						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteBlue_Pay" + i + ii, "SilhouetteBlue_Pay", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteGreen_Pay" + i + ii, "SilhouetteGreen_Pay", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteRed_Pay" + i + ii, "SilhouetteRed_Pay", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteYellow_Pay" + i + ii, "SilhouetteYellow_Pay", typeof(NewPhantomParticleSystem), 2048, 1152));

						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteBlue_Build" + i + ii, "SilhouetteBlue_Build", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteGreen_Build" + i + ii, "SilhouetteGreen_Build", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteRed_Build" + i + ii, "SilhouetteRed_Build", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteYellow_Build" + i + ii, "SilhouetteYellow_Build", typeof(NewPhantomParticleSystem), 2048, 1152));

						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteBlue_Land" + i + ii, "SilhouetteBlue_Land", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteGreen_Land" + i + ii, "SilhouetteGreen_Land", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteRed_Land" + i + ii, "SilhouetteRed_Land", typeof(NewPhantomParticleSystem), 2048, 1152));
						configSet.AddFileToLoad(new WrappedAssetData("SilhouetteYellow_Land" + i + ii, "SilhouetteYellow_Land", typeof(NewPhantomParticleSystem), 2048, 1152));
					}
				}

			// Two unindexed systems, later fetched as pPart_SpinnerLand and
			// pPart_FreeSpinsTransition.
			configSet.AddFileToLoad(new WrappedAssetData("Twister_SpecialLand", "Twister_SpecialLand", typeof(NewPhantomParticleSystem), 2048, 1152));
			configSet.AddFileToLoad(new WrappedAssetData("TransAnim", "TransAnim", typeof(NewPhantomParticleSystem), 2048, 1152));

			// One JSON font file serves both fonts fetched in InitializeAssets.
			configSet.AddFileToLoad(new JsonAssetData("Twister_Fonts1"));

			// Registered as Text. InitializeAssets passes these names to GetMathLoader and
			// GetCoordLoader.
			configSet.AddFileToLoad(new AssetData("TwisterMathData96Percent", AssetType.Text));
			configSet.AddFileToLoad(new AssetData("Twister_MasterCoords", AssetType.Text));
			// From here, audio entries use one string for both name arguments, and
			// GetPhantomSample is called with that same string.
			configSet.AddFileToLoad(new AssetData("T2XMultiplier", "T2XMultiplier", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("T3XMultiplier", "T3XMultiplier", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("T4XMultiplier", "T4XMultiplier", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TAmbientSFX", "TAmbientSFX", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TBonus", "TBonus", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TBonusCounterLoop", "TBonusCounterLoop", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TBonusCounterStinger", "TBonusCounterStinger", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TBonusIntro", "TBonusIntro", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TBonusMusicLoop", "TBonusMusicLoop", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TBonusOutro", "TBonusOutro", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TBonusTrig1", "TBonusTrig1", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TBonusTrig2", "TBonusTrig2", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TBonusTrig3", "TBonusTrig3", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TCounterLoop1", "TCounterLoop1", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TCounterLoop2", "TCounterLoop2", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TCounterLoop3", "TCounterLoop3", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TExpandingWild", "TExpandingWild", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TFullReelWild1", "TFullReelWild1", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TFullReelWild2", "TFullReelWild2", AssetType.Audio));
			// Nine numbered entries, matching the nine slots of pSamples_ShockwaveSymbolLand.
			configSet.AddFileToLoad(new AssetData("TShockwaveSymbolLand1", "TShockwaveSymbolLand1", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TShockwaveSymbolLand2", "TShockwaveSymbolLand2", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TShockwaveSymbolLand3", "TShockwaveSymbolLand3", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TShockwaveSymbolLand4", "TShockwaveSymbolLand4", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TShockwaveSymbolLand5", "TShockwaveSymbolLand5", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TShockwaveSymbolLand6", "TShockwaveSymbolLand6", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TShockwaveSymbolLand7", "TShockwaveSymbolLand7", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TShockwaveSymbolLand8", "TShockwaveSymbolLand8", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TShockwaveSymbolLand9", "TShockwaveSymbolLand9", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TIntro", "TIntro", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TLargeJackLoop", "TLargeJackLoop", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TLargeJackStinger", "TLargeJackStinger", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TMicroPay", "TMicroPay", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSilhouetteActivate", "TSilhouetteActivate", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSilhouetteAddMult", "TSilhouetteAddMult", AssetType.Audio));
			// These five feed pSamples_SilhouetteLanding through an (i + 1) offset.
			configSet.AddFileToLoad(new AssetData("TSilhouetteTrig1", "TSilhouetteTrig1", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSilhouetteTrig2", "TSilhouetteTrig2", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSilhouetteTrig3", "TSilhouetteTrig3", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSilhouetteTrig4", "TSilhouetteTrig4", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSilhouetteTrig5", "TSilhouetteTrig5", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSmallJackLoop", "TSmallJackLoop", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSmallJackStinger", "TSmallJackStinger", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSmallPay1", "TSmallPay1", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSmallPay2", "TSmallPay2", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSmallPay3", "TSmallPay3", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSpinnerSFX", "TSpinnerSFX", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TSpinnerTrig", "TSpinnerTrig", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TStinger", "TStinger", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TStoryboard", "TStoryboard", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TStoryboardAmb", "TStoryboardAmb", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TWheelGrow", "TWheelGrow", AssetType.Audio));
			configSet.AddFileToLoad(new AssetData("TAnticipation", "TAnticipation", AssetType.Audio));
			// VO
			string[] voiceovers = new string[]{ "TGirl1_", "TGirl2_", "TBoy1_", "TBoy2_" };
			
			// Registers sixteen limb-and-colour lines for each of the four voice prefixes, 64
			// entries in all. Registration order does not set array positions. InitializeAssets
			// reads them back with RightFoot first, so positions are fixed there.
			for(int i = 0; i < voiceovers.Length; i++)
			{
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "LeftFoot_Blue", voiceovers[i] + "LeftFoot_Blue", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "LeftFoot_Green", voiceovers[i] + "LeftFoot_Green", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "LeftFoot_Red", voiceovers[i] + "LeftFoot_Red", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "LeftFoot_Yellow", voiceovers[i] + "LeftFoot_Yellow", AssetType.Audio));
	
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "LeftHand_Blue", voiceovers[i] + "LeftHand_Blue", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "LeftHand_Green", voiceovers[i] + "LeftHand_Green", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "LeftHand_Red", voiceovers[i] + "LeftHand_Red", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "LeftHand_Yellow", voiceovers[i] + "LeftHand_Yellow", AssetType.Audio));

					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "RightFoot_Blue", voiceovers[i] + "RightFoot_Blue", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "RightFoot_Green", voiceovers[i] + "RightFoot_Green", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "RightFoot_Red", voiceovers[i] + "RightFoot_Red", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "RightFoot_Yellow", voiceovers[i] + "RightFoot_Yellow", AssetType.Audio));

					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "RightHand_Blue", voiceovers[i] + "RightHand_Blue", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "RightHand_Green", voiceovers[i] + "RightHand_Green", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "RightHand_Red", voiceovers[i] + "RightHand_Red", AssetType.Audio));
					configSet.AddFileToLoad(new AssetData(voiceovers[i] + "RightHand_Yellow", voiceovers[i] + "RightHand_Yellow", AssetType.Audio));
			}

			// Twister VO
				configSet.AddFileToLoad(new AssetData(voiceovers[0] + "twister", voiceovers[0] + "twister", AssetType.Audio));
				// Per-voice lines with irregular names and counts. Keep spelling and case
				// identical to the literals in InitializeAssets. That includes TGirl1_twister,
				// which is fetched as a literal rather than through voiceovers.
				configSet.AddFileToLoad(new AssetData(voiceovers[0] + "waytogo", voiceovers[0] + "waytogo", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[0] + "welldone", voiceovers[0] + "welldone", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[0] + "nice", voiceovers[0] + "nice", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[0] + "noway", voiceovers[0] + "noway", AssetType.Audio));

				// TGirl2_ registers 20 lines. Twister1 to Twister5 feed pSamples_TwisterVOD, and
				// the other 15 form its chatter row.
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "AllRight1", voiceovers[1] + "AllRight1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "AllRight2", voiceovers[1] + "AllRight2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "Careful", voiceovers[1] + "Careful", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "Careful2", voiceovers[1] + "Careful2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "GoodJob1", voiceovers[1] + "GoodJob1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "GoodJob2", voiceovers[1] + "GoodJob2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "Nice1", voiceovers[1] + "Nice1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "Nice2", voiceovers[1] + "Nice2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "NoWay1", voiceovers[1] + "NoWay1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "NoWay2", voiceovers[1] + "NoWay2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "Twister1", voiceovers[1] + "Twister1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "Twister2", voiceovers[1] + "Twister2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "Twister3", voiceovers[1] + "Twister3", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "Twister4", voiceovers[1] + "Twister4", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "Twister5", voiceovers[1] + "Twister5", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "WayToGo1", voiceovers[1] + "WayToGo1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "WayToGo2", voiceovers[1] + "WayToGo2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "WellDone1", voiceovers[1] + "WellDone1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "WellDone2", voiceovers[1] + "WellDone2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[1] + "WellDone3", voiceovers[1] + "WellDone3", AssetType.Audio));

				// All 17 TBoy1_ lines go into pSamples_ChatterVOD[2] in this order.
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "AllRight", voiceovers[2] + "AllRight", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "AllRight2", voiceovers[2] + "AllRight2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "Careful1", voiceovers[2] + "Careful1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "Careful2", voiceovers[2] + "Careful2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "GoodJob1", voiceovers[2] + "GoodJob1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "GoodJob2", voiceovers[2] + "GoodJob2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "GoodJob3", voiceovers[2] + "GoodJob3", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "Nice1", voiceovers[2] + "Nice1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "Nice2", voiceovers[2] + "Nice2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "Nice3", voiceovers[2] + "Nice3", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "NoWay1", voiceovers[2] + "NoWay1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "NoWay2", voiceovers[2] + "NoWay2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "WayToGo1", voiceovers[2] + "WayToGo1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "WayToGo2", voiceovers[2] + "WayToGo2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "WellDone1", voiceovers[2] + "WellDone1", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "WellDone2", voiceovers[2] + "WellDone2", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[2] + "WellDone3", voiceovers[2] + "WellDone3", AssetType.Audio));

				// TBoy2_ Twister feeds pSamples_TwisterVOD, and the other seven form
				// pSamples_ChatterVOD[3].
				configSet.AddFileToLoad(new AssetData(voiceovers[3] + "AllRight", voiceovers[3] + "AllRight", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[3] + "Careful", voiceovers[3] + "Careful", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[3] + "GoodJob", voiceovers[3] + "GoodJob", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[3] + "Nice", voiceovers[3] + "Nice", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[3] + "NoWay", voiceovers[3] + "NoWay", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[3] + "Twister", voiceovers[3] + "Twister", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[3] + "WayToGo", voiceovers[3] + "WayToGo", AssetType.Audio));
				configSet.AddFileToLoad(new AssetData(voiceovers[3] + "WellDone", voiceovers[3] + "WellDone", AssetType.Audio));

			// A single config is added, so every Twister file above belongs to the one
			// Twister.unity3d bundle.
			assetConfigs.Add(configSet);
		}

		/// <summary>
		/// Fetches each registered entry into its field using the same names built in
		/// InitAssetConfigs. Fields declared with a fixed size are filled by index, and the rest
		/// are created here. The spinner step calls methods on its fetched compositions straight
		/// away, so those four names must resolve. The voice-over section rebuilds the voiceovers
		/// list locally and lays samples out by limb, colour and voice so callers can index them.
		/// </summary>
		protected override void InitializeAssets()
		{
		// PhantomTextures
			// Textures: Payglass Pages
			pTextures_PayglassPages = new PhantomTexture[]{
				GetPhantomTextureFromJSON("Trans_BKG", 2048, 1152),
				GetPhantomTextureFromJSON("Trans_BKG", 2048, 1152),
				GetPhantomTextureFromJSON("Trans_BKG", 2048, 1152),
				GetPhantomTextureFromJSON("Trans_BKG", 2048, 1152),
				GetPhantomTextureFromJSON("Trans_BKG", 2048, 1152)};

			// Textures: Payglass Tops
			pTextures_PayglassTops = new PhantomTexture[]{
				GetPhantomTextureFromJSON("Payglass1", 2048, 1152),
				GetPhantomTextureFromJSON("Payglass2", 2048, 1152),
				GetPhantomTextureFromJSON("Payglass3", 2048, 1152),
				GetPhantomTextureFromJSON("Payglass4", 2048, 1152),
				GetPhantomTextureFromJSON("Payglass5", 2048, 1152)};
					
			// Slots 0 and 3 fetch the same BTN_No texture, and slot 2 uses BTN_NoOC.
			pTextures_DoNotChangeBet[0] = GetPhantomTextureFromJSON("BTN_No");
			// Fetched only when CONFIG_UsingMouseOvers is true. Otherwise the slot holds null,
			// with no fallback texture.
			pTextures_DoNotChangeBet[1] = HydraReelSlotGame.CONFIG_UsingMouseOvers ? GetPhantomTextureFromJSON("BTN_NoMO") : null;
			pTextures_DoNotChangeBet[2] = GetPhantomTextureFromJSON("BTN_NoOC");
			pTextures_DoNotChangeBet[3] = GetPhantomTextureFromJSON("BTN_No");

			// Mirrors the BTN_No layout with the BTN_Yes textures, including the null slot 1.
			pTextures_ChangeBet[0] = GetPhantomTextureFromJSON("BTN_Yes");
			pTextures_ChangeBet[1] = HydraReelSlotGame.CONFIG_UsingMouseOvers ? GetPhantomTextureFromJSON("BTN_YesMO") : null;
			pTextures_ChangeBet[2] = GetPhantomTextureFromJSON("BTN_YesOC");
			pTextures_ChangeBet[3] = GetPhantomTextureFromJSON("BTN_Yes");

				// Symbol Tilemaps
				string[] staticSpriteSetNames = {"SymWild", "SymA", "SymB", "SymC", "SymD", "SymE", "SymF", "SymG", "SymH", "SymI", "SymJ", "SymK", "SymL", "SymSpecial", "SymBonus"};

				// Index i of staticSpriteSetNames becomes index i of pTilemaps_MainStaticSymbols,
				// each built from a one-name array; for example, index 13 is SymSpecial.
				for(int i = 0; i < staticSpriteSetNames.Length; i++)
				{
					pTilemaps_MainStaticSymbols[i] = GetPhantomTileMap(new string[]{staticSpriteSetNames[i]});
				}


				// Sixteen names in limb order RF, LF, LH, RH, with Blue, Green, Red, Yellow inside
				// each. Each pSamples_SpinnerVOD row uses the same order, so limb × 4 + colour
				// names the same pairing in both. For example, LH_Red is 2 × 4 + 2 = 10.
				string[] silhouettesSet = new string[]{"Silhouette_RF_Blue", "Silhouette_RF_Green", "Silhouette_RF_Red", "Silhouette_RF_Yellow","Silhouette_LF_Blue", "Silhouette_LF_Green", "Silhouette_LF_Red", "Silhouette_LF_Yellow","Silhouette_LH_Blue", "Silhouette_LH_Green", "Silhouette_LH_Red", "Silhouette_LH_Yellow","Silhouette_RH_Blue", "Silhouette_RH_Green", "Silhouette_RH_Red", "Silhouette_RH_Yellow"};

				// All sixteen silhouettes go into a single tilemap, whereas each symbol gets its
				// own.
				pTilemap_Silhouettes = GetPhantomTileMap(silhouettesSet);

				// Each animating tilemap wraps the static tilemap at the same index and passes
				// identical remaining arguments, so all fifteen symbols are set up alike. Adding a
				// symbol means a new line here as well as a larger static array.
				pAnimTilemaps_Main = new AnimatingTileMap[15];
				pAnimTilemaps_Main[0] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[0], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[1] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[1], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[2] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[2], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[3] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[3], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[4] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[4], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[5] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[5], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[6] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[6], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[7] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[7], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[8] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[8], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[9] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[9], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[10] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[10], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[11] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[11], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[12] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[12], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[13] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[13], null, 0, 0, 0, 16);
				pAnimTilemaps_Main[14] = new AnimatingTileMap(pTilemaps_MainStaticSymbols[14], null, 0, 0, 0, 16);

			// The free-spin plate fetches Trans_BKG, the same name used for every payglass page.
			// Both plate tops fetch Reelplate.
			pTexture_BaseReelPlate = GetPhantomTextureFromJSON("Reelplate_BKG", 2044, 1152);
			pTexture_FreeReelPlate = GetPhantomTextureFromJSON("Trans_BKG", 2044, 1152);
			pTexture_BaseReelPlateTop = GetPhantomTextureFromJSON("Reelplate", 2048, 1152);
			pTexture_FreeReelPlateTop = GetPhantomTextureFromJSON("Reelplate", 2048, 1152);

			pTexture_PaychartLogo = GetPhantomTextureFromJSON("Payglass_Logo", 2048, 1152);
			pTexture_SpinnerNeedle = GetPhantomTextureFromJSON("Needle", 2048, 1152);
			pTexture_Spinner = GetPhantomTextureFromJSON("Spinner", 2048, 1152);
			pTexture_WhiteBox = GetPhantomTextureFromJSON("SymBlank", 2048, 1152);
			pTexture_BlockedSpinnerSpot = GetPhantomTextureFromJSON("Spinner_Blocker", 2048, 1152);
			pTexture_ChangeBetBKG = GetPhantomTextureFromJSON("Popup_ChangeBetWarning", 2048, 1152);

			// Reel overlays.
			pTextures_ReelFrame_Spots[0] = GetPhantomTextureFromJSON("Circle_Blue");
			pTextures_ReelFrame_Spots[1] = GetPhantomTextureFromJSON("Circle_Green");
			pTextures_ReelFrame_Spots[2] = GetPhantomTextureFromJSON("Circle_Red");
			pTextures_ReelFrame_Spots[3] = GetPhantomTextureFromJSON("Circle_Yellow");

		// PhantomFonts
			// Fonts
			pFont_Paychart = GetPhantomFont("Twister_Fonts1", "Font_Payglass_");
			// Same Twister_Fonts1 file as pFont_Paychart, selected by a different prefix.
			pFont_Tally = GetPhantomFont("Twister_Fonts1", "Font_BonusWin_");

		// AnimatingAEComp
			for(int i = 0; i < 5; i++)
			{// Main
				// Loop index i picks the entry registered with suffix i; for example, i = 4
				// fetches BonusTrigger_Anim_AECompData4.
				ae_BonusTrigger[i] = GetAeComposition("BonusTrigger_Anim_AECompData" + i);
				ae_FullReelWildPay[i] = GetAeComposition("FullReelWild_Anim_AECompData" + i);
				ae_FullReelWildGrowth[i] = GetAeComposition("FullReelWildGrow_AnimAECompData" + i);

				// Mult
				ae_2X[i] = GetAeComposition("2X_Anim" + i);
				ae_3X[i] = GetAeComposition("3X_Anim" + i);
				ae_4X[i] = GetAeComposition("4X_Anim" + i);
				ae_6X[i] = GetAeComposition("6X_Anim" + i);
				ae_8X[i] = GetAeComposition("8X_Anim" + i);
			}

			// Free Spins
			ae_FreeSpinIntroStart = GetAeComposition("TransIntro_AnimAECompDataS");
			// The start (S) and end (E) transitions are fetched by their lookup names, not by
			// their Trans_ source names.
			ae_FreeSpinOutroStart = GetAeComposition("TransOutro_AnimAECompDataS");
			ae_FreeSpinIntroEnd = GetAeComposition("TransIntro_AnimAECompDataE");
			ae_FreeSpinOutroEnd = GetAeComposition("TransOutro_AnimAECompDataE");
			ae_FreeSpinTransIn = GetAeComposition("TransBKG_In");
			ae_FreeSpinTransOut = GetAeComposition("TransBKG_Out");

		// Spinner.
			// Spinner Anim.
			for(int i = 0; i < 4; i++)
			{
				// The (i + 1) offset reaches Spinner1 to Spinner4. The name must match its
				// registration, because the next line dereferences the result.
				ae_SpinnerTransition[i] = GetAeComposition("Spinner" + (i + 1) + "_AnimAECompData");
				// Sets playback from frame 0 to this composition's own end frame, so the range
				// adapts to each spinner's frame count. GetEndFrame is also passed as the final
				// argument.
				ae_SpinnerTransition[i].SetPlaybackInfo(0, ae_SpinnerTransition[i].GetEndFrame(), 40, false, 0, ae_SpinnerTransition[i].GetEndFrame());
			}

		// Particles
			for(int i = 0; i < 5; i++)
			{// Main
				// Single-index families: index i fetches the name ending in i; for example, i = 2
				// gives FullReelWild_Pay2 for the pay array.
				pPart_BonusLand[i] = GetNewParticleSystem("Twister_BonusLand" + i);
				pPart_FullReelWildFade[i] = GetNewParticleSystem("Twister_FullWild" + i);

				pPart_FullReelWildBuild[i] = GetNewParticleSystem("FullReelWild_Build" + i);
				pPart_FullReelWildPay[i] = GetNewParticleSystem("FullReelWild_Pay" + i);

				// The middle arrays must exist before the inner loop writes into them. Without
				// this step, the [i][ii] assignments below would throw NullReferenceException.
				pPart_BodyPartsLand[i] = new NewPhantomParticleSystem[5][];
				pPart_Anticipation[i] = new NewPhantomParticleSystem[5][];
				pPart_AnticipationExplode[i] = new NewPhantomParticleSystem[5][];
				pPart_SilhouetteShimmers[i] = new NewPhantomParticleSystem[5][];

				for(int ii = 0; ii < 5; ii++)
				{
					// Inner arrays list colours Blue, Green, Red, Yellow, so [1][3][2] holds
					// Twister_Red13.
					pPart_BodyPartsLand[i][ii] = new NewPhantomParticleSystem[]{
						GetNewParticleSystem("Twister_Blue" + i + ii),
						GetNewParticleSystem("Twister_Green" + i + ii),
						GetNewParticleSystem("Twister_Red" + i + ii),
						GetNewParticleSystem("Twister_Yellow" + i + ii)};

					// Shimmers are filled from the SilhouetteX_Land registrations.
					pPart_SilhouetteShimmers[i][ii] = new NewPhantomParticleSystem[]{
						GetNewParticleSystem("SilhouetteBlue_Land" + i + ii),
						GetNewParticleSystem("SilhouetteGreen_Land" + i + ii),
						GetNewParticleSystem("SilhouetteRed_Land" + i + ii),
						GetNewParticleSystem("SilhouetteYellow_Land" + i + ii)};

					// AnticipationExplode is filled from the SilhouetteX_Pay registrations.
					pPart_AnticipationExplode[i][ii] = new NewPhantomParticleSystem[]{
						GetNewParticleSystem("SilhouetteBlue_Pay" + i + ii),
						GetNewParticleSystem("SilhouetteGreen_Pay" + i + ii),
						GetNewParticleSystem("SilhouetteRed_Pay" + i + ii),
						GetNewParticleSystem("SilhouetteYellow_Pay" + i + ii)};

					// Anticipation is filled from the SilhouetteX_Build registrations.
					pPart_Anticipation[i][ii] = new NewPhantomParticleSystem[]{
						GetNewParticleSystem("SilhouetteBlue_Build" + i + ii),
						GetNewParticleSystem("SilhouetteGreen_Build" + i + ii),
						GetNewParticleSystem("SilhouetteRed_Build" + i + ii),
						GetNewParticleSystem("SilhouetteYellow_Build" + i + ii)};
				}
			}

			pPart_SpinnerLand = GetNewParticleSystem("Twister_SpecialLand");
			pPart_FreeSpinsTransition = GetNewParticleSystem("TransAnim");

		// Math/Coords
			// Math Data Loader
			mathLoader_Twister = GetMathLoader("TwisterMathData96Percent", false, false);

			// Coord Loader
			coords_Twister = GetCoordLoader("Twister_MasterCoords");

		// Samples
			// Sting Music Loops
			pSample_Intro = GetPhantomSample("TIntro");
			pSample_BonusTrigger = GetPhantomSample("TBonus");
			pSample_SpinnerLand = GetPhantomSample("TSpinnerTrig");
			pSample_SpinnerSFX = GetPhantomSample("TSpinnerSFX");
			pSample_StoryboardMusic = GetPhantomSample("TStoryboard");
			pSample_StoryboardAmbient = GetPhantomSample("TStoryboardAmb");


			// Bonus
			pSample_AmbientLoop = GetPhantomSample("TAmbientSFX");
			// The bang-up loop and its stinger come from the TBonusCounter files.
			pSample_BonusBangup = GetPhantomSample("TBonusCounterLoop");
			pSample_BonusStinger = GetPhantomSample("TBonusCounterStinger");
			pSample_BonusIntro = GetPhantomSample("TBonusIntro");
			pSample_BonusLoop = GetPhantomSample("TBonusMusicLoop");
			pSample_BonusOutro = GetPhantomSample("TBonusOutro");

			// Main
			pSample_MicroPay = GetPhantomSample("TMicroPay");
			pSample_Stinger = GetPhantomSample("TStinger");
			pSample_SmallJackLoop = GetPhantomSample("TSmallJackLoop");
			pSample_SmallJackStinger = GetPhantomSample("TSmallJackStinger");
			pSample_LargeJackLoop = GetPhantomSample("TLargeJackLoop");
			pSample_LargeJackStinger = GetPhantomSample("TLargeJackStinger");
			pSample_SilhouetteHitReels = GetPhantomSample("TSilhouetteActivate");
			pSample_SilhouetteAddMultiplier = GetPhantomSample("TSilhouetteAddMult");
			
			// The loop has no braces, so only the next statement repeats; (i + 1) maps index 0 to
			// TSilhouetteTrig1.
			for(int i = 0; i < 5; i++)
			pSamples_SilhouetteLanding[i] = GetPhantomSample("TSilhouetteTrig" + (i+ 1));

			// Braceless like the loop above. Fetches TFullReelWild1 and TFullReelWild2 into
			// indices 0 and 1.
			for(int i = 0; i < 2; i++)
			pSamples_FullReelWildVO[i] = GetPhantomSample("TFullReelWild" + (i + 1));

			// Bounded by the array's Length of 9, so index 8 fetches TShockwaveSymbolLand9.
			for(int i = 0; i < pSamples_ShockwaveSymbolLand.Length; i++)
			pSamples_ShockwaveSymbolLand[i] = GetPhantomSample("TShockwaveSymbolLand" + (i+1));


			// Fills three parallel sets, each numbered 1 to 3 in its names and 0 to 2 in its
			// array.
			for(int i = 0; i < 3; i++)
			{
				pSamples_SmallPays[i] = GetPhantomSample("TSmallPay" + (i+1));
				pSamples_CounterLoops[i] = GetPhantomSample("TCounterLoop" + (i+1));
				pSamples_BonusTrigs[i] = GetPhantomSample("TBonusTrig" + (i+1));
			}

			// Sting One-Shots
			pSample_Mult2X = GetPhantomSample("T2XMultiplier");
			pSample_Mult3X = GetPhantomSample("T3XMultiplier");
			pSample_Mult4X = GetPhantomSample("T4XMultiplier");
			pSample_BonusTrigger = GetPhantomSample("TBonus");
			pSample_ExpandingWild = GetPhantomSample("TExpandingWild");
			pSample_SpinnerGrow = GetPhantomSample("TWheelGrow");
			pSample_Anticipation = GetPhantomSample("TAnticipation");
			// Voice-Over Dialog
			string[] voiceovers = new string[] { "TGirl1_", "TGirl2_", "TBoy1_", "TBoy2_"};
			// Row count follows voiceovers.Length. This local list must match the one in
			// InitAssetConfigs in content and order, since both build the sample names from it.
			pSamples_SpinnerVOD = new PhantomSample[voiceovers.Length][];


			for(int i = 0; i < voiceovers.Length; i++)
			{
				// Each row has 16 entries in limb order RF, LF, LH, RH. That differs from the
				// registration order but matches the silhouette tilemap order.
				pSamples_SpinnerVOD[i] = new PhantomSample[]{
					GetPhantomSample(voiceovers[i] + "RightFoot_Blue"),
					GetPhantomSample(voiceovers[i] + "RightFoot_Green"),
					GetPhantomSample(voiceovers[i] + "RightFoot_Red"),
					GetPhantomSample(voiceovers[i] + "RightFoot_Yellow"),
					GetPhantomSample(voiceovers[i] + "LeftFoot_Blue"),
					GetPhantomSample(voiceovers[i] + "LeftFoot_Green"),
					GetPhantomSample(voiceovers[i] + "LeftFoot_Red"),
					GetPhantomSample(voiceovers[i] + "LeftFoot_Yellow"),
					GetPhantomSample(voiceovers[i] + "LeftHand_Blue"),
					GetPhantomSample(voiceovers[i] + "LeftHand_Green"),
					GetPhantomSample(voiceovers[i] + "LeftHand_Red"),
					GetPhantomSample(voiceovers[i] + "LeftHand_Yellow"),
					GetPhantomSample(voiceovers[i] + "RightHand_Blue"),
					GetPhantomSample(voiceovers[i] + "RightHand_Green"),
					GetPhantomSample(voiceovers[i] + "RightHand_Red"),
					GetPhantomSample(voiceovers[i] + "RightHand_Yellow")};
			}

			// Fixed at four rows addressed by literal indices 0 to 3, so unlike
			// pSamples_SpinnerVOD it does not follow voiceovers.Length.
			pSamples_ChatterVOD = new PhantomSample[4][];

			// TGirl1_ chatter holds four lines. Its twister line goes to pSamples_TwisterVOD
			// instead.
			pSamples_ChatterVOD[0] = new PhantomSample[]{
				GetPhantomSample(voiceovers[0] + "waytogo"),
				GetPhantomSample(voiceovers[0] + "welldone"),
				GetPhantomSample(voiceovers[0] + "nice"),
				GetPhantomSample(voiceovers[0] + "noway")};


			// Fifteen TGirl2_ lines. Twister1 to Twister5 are left for pSamples_TwisterVOD.
			pSamples_ChatterVOD[1] = new PhantomSample[]{
				GetPhantomSample(voiceovers[1] + "AllRight1"),
				GetPhantomSample(voiceovers[1] + "AllRight2"),
				GetPhantomSample(voiceovers[1] + "Careful"),
				GetPhantomSample(voiceovers[1] + "Careful2"),
				GetPhantomSample(voiceovers[1] + "GoodJob1"),
				GetPhantomSample(voiceovers[1] + "GoodJob2"),
				GetPhantomSample(voiceovers[1] + "Nice1"),
				GetPhantomSample(voiceovers[1] + "Nice2"),
				GetPhantomSample(voiceovers[1] + "NoWay1"),
				GetPhantomSample(voiceovers[1] + "NoWay2"),
				GetPhantomSample(voiceovers[1] + "WayToGo1"),
				GetPhantomSample(voiceovers[1] + "WayToGo2"),
				GetPhantomSample(voiceovers[1] + "WellDone1"),
				GetPhantomSample(voiceovers[1] + "WellDone2"),
				GetPhantomSample(voiceovers[1] + "WellDone3")};
							

			// All seventeen TBoy1_ lines, in registration order.
			pSamples_ChatterVOD[2] = new PhantomSample[]{
				GetPhantomSample(voiceovers[2] + "AllRight"),
				GetPhantomSample(voiceovers[2] + "AllRight2"),
				GetPhantomSample(voiceovers[2] + "Careful1"),
				GetPhantomSample(voiceovers[2] + "Careful2"),
				GetPhantomSample(voiceovers[2] + "GoodJob1"),
				GetPhantomSample(voiceovers[2] + "GoodJob2"),
				GetPhantomSample(voiceovers[2] + "GoodJob3"),
				GetPhantomSample(voiceovers[2] + "Nice1"),
				GetPhantomSample(voiceovers[2] + "Nice2"),
				GetPhantomSample(voiceovers[2] + "Nice3"),
				GetPhantomSample(voiceovers[2] + "NoWay1"),
				GetPhantomSample(voiceovers[2] + "NoWay2"),
				GetPhantomSample(voiceovers[2] + "WayToGo1"),
				GetPhantomSample(voiceovers[2] + "WayToGo2"),
				GetPhantomSample(voiceovers[2] + "WellDone1"),
				GetPhantomSample(voiceovers[2] + "WellDone2"),
				GetPhantomSample(voiceovers[2] + "WellDone3")};


			// Seven TBoy2_ lines. The Twister line is left for pSamples_TwisterVOD.
			pSamples_ChatterVOD[3] = new PhantomSample[]{
				GetPhantomSample(voiceovers[3] + "AllRight"),
				GetPhantomSample(voiceovers[3] + "Careful"),
				GetPhantomSample(voiceovers[3] + "GoodJob"),
				GetPhantomSample(voiceovers[3] + "Nice"),
				GetPhantomSample(voiceovers[3] + "NoWay"),
				GetPhantomSample(voiceovers[3] + "WayToGo"),
				GetPhantomSample(voiceovers[3] + "WellDone")};

			// Uses literal names rather than voiceovers. The five TGirl2_ lines sit at indices 0
			// to 4, then TGirl1_twister at 5 and TBoy2_Twister at 6. The trailing comma is allowed
			// in a C# array initialiser and adds no element.
			pSamples_TwisterVOD = new PhantomSample[]{
				GetPhantomSample("TGirl2_Twister1"),
				GetPhantomSample("TGirl2_Twister2"),
				GetPhantomSample("TGirl2_Twister3"),
				GetPhantomSample("TGirl2_Twister4"),
				GetPhantomSample("TGirl2_Twister5"),
				GetPhantomSample("TGirl1_twister"),
				GetPhantomSample("TBoy2_Twister"),};
		}
	}								   
}
