/*
 * Declares the asset map for one slot game: it lists the files the game's bundle must load, then
 * fetches each one by name and keeps it in a public field for other code to read. InitAssetConfigs
 * puts the atlases, the font atlas, the math and coordinate text files, the AE compositions, the
 * particle systems and the audio into a single AssetConfig for ColossalVikings.unity3d.
 * InitializeAssets fetches the same items through the base class's Get methods, using the
 * identifiers registered in InitAssetConfigs. It also builds two 58-slot symbol tile map tables,
 * one for main play and one for free play, and groups related assets into indexed arrays by reel,
 * variant and number. The GetPhantomSample override turns on the new sound path for each sample
 * fetched through this map. The identifiers in the two Init methods must stay in step, and most
 * fields stay null until InitializeAssets has run.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.ColossalVikings 
{
	/// <summary>
	/// Exposes the game's assets as public fields that InitializeAssets fills. Until that call the
	/// fields read as null, except the two static symbol arrays below: they exist from construction
	/// but hold only null entries until they are filled.
	/// </summary>
	public class ColossalVikingsAssetMap : AssetMap
	{
		/////////////////////////////////////////////////////////////////////////////////
		// ASSETS
		/////////////////////////////////////////////////////////////////////////////////
		
		
		//SYMBOLS -- MAIN
		public PhantomTileMap[] pTilemaps_MainStaticSymbols = new PhantomTileMap[58];
		/// <summary>
		/// Built in InitializeAssets as 58 AnimatingTileMap wrappers. Index i wraps
		/// pTilemaps_MainStaticSymbols[i], so the same index refers to the same symbol image in
		/// both arrays. The count 58 is written as a literal in the field initializer above and
		/// twice in InitializeAssets, and all of these must change together.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemaps_Main;
		
		//SYMBOLS -- FREE
		public PhantomTileMap[] pTilemaps_FreeStaticSymbols = new PhantomTileMap[58];
		/// <summary>
		/// Free-play counterpart of pAnimTilemaps_Main. Each entry wraps the
		/// pTilemaps_FreeStaticSymbols entry at the same index, and the table is built with the
		/// same fixed count of 58.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemaps_Free;		
		
		//FONTS
		public PhantomFont pFont_TallyFont;
		
		//PARTICLE SYSTEMS
		public NewPhantomParticleSystem pPart_BG_BKG_Amb_SnowFall;
		public NewPhantomParticleSystem pPart_BG_SymA_4T_Pay_Snow;
		public NewPhantomParticleSystem pPart_BG_SymA_8T_Pay_Snow;
		public NewPhantomParticleSystem pPart_BG_SymA_8T_Pay_Torch;
		public NewPhantomParticleSystem pPart_BG_SymBONUS_4T_Antic;
		public NewPhantomParticleSystem pPart_BG_SymBONUS_8T_Antic;
		public NewPhantomParticleSystem pPart_BG_SymB_4T_Pay_Snow;
		public NewPhantomParticleSystem pPart_BG_SymB_8T_Pay_Snow;
		public NewPhantomParticleSystem pPart_BG_SymWILD_Stalk_4T_Land;
		public NewPhantomParticleSystem pPart_BG_SymWILD_Stalk_8T_Land;
		public NewPhantomParticleSystem pPart_F1_SymWILD_Transfer_FireBall;
		public NewPhantomParticleSystem pPart_F2_NudgeDown_SpearFlare_Reel1;
		public NewPhantomParticleSystem pPart_F2_NudgeDown_SpearFlare_Reel2;
		public NewPhantomParticleSystem pPart_F2_NudgeDown_SpearFlare_Reel3;
		public NewPhantomParticleSystem pPart_F2_NudgeDown_SpearFlare_Reel4;
		public NewPhantomParticleSystem pPart_F2_NudgeDown_SpearFlare_Reel5;
		/// <summary>
		/// Holds the five NudgeDown spear flare systems in reel order, from index 0 for Reel1 to
		/// index 4 for Reel5; for example, index 2 gives the Reel3 flare. It is assigned only after
		/// the five single fields have been fetched.
		/// </summary>
		public NewPhantomParticleSystem[] pParts_NudgeDown;
		public NewPhantomParticleSystem pPart_F2_NudgeUp_SpearFlare_Reel1;
		public NewPhantomParticleSystem pPart_F2_NudgeUp_SpearFlare_Reel2;
		public NewPhantomParticleSystem pPart_F2_NudgeUp_SpearFlare_Reel3;
		public NewPhantomParticleSystem pPart_F2_NudgeUp_SpearFlare_Reel4;
		public NewPhantomParticleSystem pPart_F2_NudgeUp_SpearFlare_Reel5;
		/// <summary>
		/// Same five-entry reel ordering as pParts_NudgeDown, built from the NudgeUp flare systems,
		/// so the same index selects the same reel in both arrays.
		/// </summary>
		public NewPhantomParticleSystem[] pParts_NudgeUp;
		public NewPhantomParticleSystem pPart_FG_BKG_Amb_Blizzard;
		public NewPhantomParticleSystem pPart_FG_Intro_ENTER_SnowGust;
		public NewPhantomParticleSystem pPart_FG_Intro_EXIT_SnowGust;
		public NewPhantomParticleSystem pPart_FG_Outro_ENTER_FireBlast;
		public NewPhantomParticleSystem pPart_FG_Outro_EXIT_SnowGust;

		//AE COMPS
		public AnimatingAEComposition ae_BG_BkgCuts_AECompData;
		/// <summary>
		/// InitializeAssets fills each composition field from the identifier that equals the field
		/// name without the ae_ prefix. The two FG_SymBONUS Land and Trig fields further down are
		/// the exception: they load names that contain 2T.
		/// </summary>
		public AnimatingAEComposition ae_BG_InfoText1_AECompData;
		public AnimatingAEComposition ae_BG_InfoText2_AECompData;
		public AnimatingAEComposition ae_BG_InfoText3_AECompData;
		public AnimatingAEComposition ae_BG_InfoText4_AECompData;
		public AnimatingAEComposition ae_BG_ReelFrame_AECompData;
		public AnimatingAEComposition ae_BG_SymA_4T_Pay_AECompData;
		public AnimatingAEComposition ae_BG_SymA_8T_Pay_AECompData;
		public AnimatingAEComposition ae_BG_SymBONUS_2T_Sm_Land_AECompData;
		public AnimatingAEComposition ae_BG_SymBONUS_2T_Sm_Trig_AECompData;
		public AnimatingAEComposition ae_BG_SymBONUS_Land_AECompData;
		public AnimatingAEComposition ae_BG_SymBONUS_Trig_AECompData;
		public AnimatingAEComposition ae_BG_SymB_4T_Pay_AECompData;
		public AnimatingAEComposition ae_BG_SymB_8T_Pay_AECompData;
		public AnimatingAEComposition ae_BG_SymWILD_Pay_AECompData;
		public AnimatingAEComposition ae_BG_SymWILD_Sm_Pay_AECompData;
		public AnimatingAEComposition ae_BG_WildTransfer_Bottom_AECompData;
		public AnimatingAEComposition ae_BG_WildTransfer_Mid_AECompData;
		public AnimatingAEComposition ae_BG_WildTransfer_Top_AECompData;
		/// <summary>
		/// Thirteen entries made from three compositions. Indices 0 and 1 hold Top, indices 2
		/// through 11 hold Mid, and index 12 holds Bottom; for example, index 5 gives Mid and index
		/// 12 gives Bottom.
		/// </summary>
		public AnimatingAEComposition[] ae_BG_AllWildTransfers;
		public AnimatingAEComposition ae_FG_WildTransfer_Bottom_AECompData;
		public AnimatingAEComposition ae_FG_WildTransfer_Mid_AECompData;
		public AnimatingAEComposition ae_FG_WildTransfer_Top_AECompData;
		/// <summary>
		/// Same layout as ae_BG_AllWildTransfers (Top, Top, ten Mid, Bottom), built from the FG
		/// compositions, so one index picks the same piece in both arrays.
		/// </summary>
		public AnimatingAEComposition[] ae_FG_AllWildTransfers;		
		public AnimatingAEComposition ae_F2_NudgeDown_Spear_Reel1_AECompData;
		public AnimatingAEComposition ae_F2_NudgeDown_Spear_Reel2_AECompData;
		public AnimatingAEComposition ae_F2_NudgeDown_Spear_Reel3_AECompData;
		public AnimatingAEComposition ae_F2_NudgeDown_Spear_Reel4_AECompData;
		public AnimatingAEComposition ae_F2_NudgeDown_Spear_Reel5_AECompData;
		/// <summary>
		/// The five NudgeDown spear compositions in reel order, index 0 for Reel1 to index 4 for
		/// Reel5, the same order as pParts_NudgeDown. Index k therefore gives a composition and a
		/// flare for the same reel.
		/// </summary>
		public AnimatingAEComposition[] ae_NudgeDown;
		public AnimatingAEComposition ae_F2_NudgeUp_Spear_Reel1_AECompData;
		public AnimatingAEComposition ae_F2_NudgeUp_Spear_Reel2_AECompData;
		public AnimatingAEComposition ae_F2_NudgeUp_Spear_Reel3_AECompData;
		public AnimatingAEComposition ae_F2_NudgeUp_Spear_Reel4_AECompData;
		public AnimatingAEComposition ae_F2_NudgeUp_Spear_Reel5_AECompData;
		/// <summary>
		/// The NudgeUp spear compositions in the same reel order as ae_NudgeDown and
		/// pParts_NudgeUp.
		/// </summary>
		public AnimatingAEComposition[] ae_NudgeUp;
		public AnimatingAEComposition ae_FG_Intro_12FS5X_ENTER_AECompData;
		public AnimatingAEComposition ae_FG_Intro_12FS5X_EXIT_AECompData;
		public AnimatingAEComposition ae_FG_Intro_20FS20X_ENTER_AECompData;
		public AnimatingAEComposition ae_FG_Intro_20FS20X_EXIT_AECompData;
		public AnimatingAEComposition ae_FG_Intro_8FS2X_ENTER_AECompData;
		public AnimatingAEComposition ae_FG_Intro_8FS2X_EXIT_AECompData;
		/// <summary>
		/// Seven entries over three ENTER compositions: indices 0 to 3 give 8FS2X, index 4 gives
		/// 12FS5X, and indices 5 and 6 give 20FS20X. For example, index 4 selects the 12FS5X intro,
		/// and an index of 7 or more is out of range.
		/// </summary>
		public AnimatingAEComposition[] ae_FG_Intros;
		/// <summary>
		/// Parallel to ae_FG_Intros. The same index gives the EXIT composition of the same variant,
		/// so index 5 pairs 20FS20X ENTER with 20FS20X EXIT. Both arrays must keep the same length
		/// and order.
		/// </summary>
		public AnimatingAEComposition[] ae_FG_IntroEnds;
		public AnimatingAEComposition ae_FG_Outro_ENTER_AECompData;
		public AnimatingAEComposition ae_FG_Outro_EXIT_AECompData;
		public AnimatingAEComposition ae_FG_Retrig_12FS5X_AECompData;
		public AnimatingAEComposition ae_FG_Retrig_20FS20X_AECompData;
		public AnimatingAEComposition ae_FG_Retrig_8FS2X_AECompData;
		/// <summary>
		/// Uses the same seven-slot layout as ae_FG_Intros (0 to 3 give 8FS2X, 4 gives 12FS5X, 5
		/// and 6 give 20FS20X), so an index valid for the intros selects the retrigger composition
		/// of the same variant.
		/// </summary>
		public AnimatingAEComposition[] ae_Retrigs;
		public AnimatingAEComposition ae_FG_SymBONUS_2T_Sm_Land_AECompData;
		public AnimatingAEComposition ae_FG_SymBONUS_2T_Sm_Trig_AECompData;
		public AnimatingAEComposition ae_FG_SymBONUS_Land_AECompData;
		public AnimatingAEComposition ae_FG_SymBONUS_Trig_AECompData;
		public AnimatingAEComposition ae_FG_SymWILD_Pay_AECompData;
		public AnimatingAEComposition ae_FG_SymWILD_Sm_Pay_AECompData;
		public AnimatingAEComposition ae_Help1_AECompData;
		public AnimatingAEComposition ae_Help2_AECompData;
		public AnimatingAEComposition ae_Help3_AECompData;
		public AnimatingAEComposition ae_IntroMovie_AECompData;
		/// <summary>
		/// The three help compositions in order, index 0 for Help1 to index 2 for Help3.
		/// </summary>
		public AnimatingAEComposition[] ae_Paycharts;		
		
		//math
		public MathLoader mathLoader_ColossalVikings;
		
		
		//coordinates
		public CoordLoader coords_ColossalVikings;
		
		//AUDIO
		public PhantomSample pSample_VKAnticipation;
		/// <summary>
		/// Each sample field is filled in InitializeAssets under an identifier equal to the field
		/// name without the pSample_ prefix; for example, pSample_VKBonus is fetched as VKBonus.
		/// </summary>
		public PhantomSample pSample_VKBonus;
		public PhantomSample pSample_VKBonusCounterLoop;
		public PhantomSample pSample_VKBonusCounterStinger;
		public PhantomSample pSample_VKBonusIntro;
		public PhantomSample pSample_VKBonusLoop;
		public PhantomSample pSample_VKBonusOutro;
		public PhantomSample pSample_VKBonusOutroAmbienceLoop;
		public PhantomSample pSample_VKBonusTrig1;
		public PhantomSample pSample_VKBonusTrig2;
		public PhantomSample pSample_VKBonusTrig3;
		public PhantomSample pSample_VKBonusTrig4;
		public PhantomSample pSample_VKBonusTrig5;
		public PhantomSample pSample_VKBonusTrig6;
		public PhantomSample pSample_VKFreespinsBonusTrig1;
		public PhantomSample pSample_VKFreespinsBonusTrig2;
		public PhantomSample pSample_VKFreespinsBonusTrig3;
		public PhantomSample pSample_VKFreespinsBonusTrig4;
		public PhantomSample pSample_VKFreespinsBonusTrig5;
		public PhantomSample pSample_VKFreespinsBonusTrig6;
		public PhantomSample pSample_VKIntro;
		public PhantomSample pSample_VKLargeJackLoop;
		public PhantomSample pSample_VKLargeJackStinger;
		public PhantomSample pSample_VKMicroPay;
		public PhantomSample pSample_VKNudge;
		public PhantomSample pSample_VKPaysCounterLoop1;
		public PhantomSample pSample_VKPaysCounterLoop2;
		public PhantomSample pSample_VKPaysCounterLoop3;
		public PhantomSample pSample_VKPaysCounterLoopStinger;
		public PhantomSample pSample_VKRetrigger;
		public PhantomSample pSample_VKSmallJackLoop;
		public PhantomSample pSample_VKSmallJackStinger;
		public PhantomSample pSample_VKSmallPay1;
		public PhantomSample pSample_VKSmallPay2;
		public PhantomSample pSample_VKSmallPay3;
		public PhantomSample pSample_VKStoryboardAmbient;
		public PhantomSample pSample_VKStoryboardLoop;
		public PhantomSample pSample_VKSymbolBear;
		public PhantomSample pSample_VKSymbolViking;
		public PhantomSample pSample_VKSymbolWild;
		public PhantomSample pSample_VKTransfer;
		public PhantomSample pSample_VKTransitionWind;			
		/// <summary>
		/// Six samples ordered VKBonusTrig1 to VKBonusTrig6, so index 0 is Trig1 and index 5 is
		/// Trig6; an index of 6 or more is out of range.
		/// </summary>
		public PhantomSample[] pSamples_BonusLandings;
		/// <summary>
		/// The free-spin versions of the six trigger samples, in the same 1-to-6 order as
		/// pSamples_BonusLandings, so one index selects the matching sound in either mode.
		/// </summary>
		public PhantomSample[] pSamples_FSBonusLandings;
		/// <summary>
		/// Holds only the three numbered pay counter loops, in order. In this class the stinger is
		/// reachable only through pSample_VKPaysCounterLoopStinger.
		/// </summary>
		public PhantomSample[] pSamples_CounterLoops;
		/// <summary>
		/// VKSmallPay1 to VKSmallPay3 at indices 0 to 2.
		/// </summary>
		public PhantomSample[] pSamples_SmallPays;
		
		/// <summary>
		/// Passes the atlas straight to AssetMap; the two overrides below register the files and
		/// fill the fields.
		/// </summary>
		public ColossalVikingsAssetMap(Atlas atlas) : base(atlas)
		{
		}
		
		/// <summary>
		/// Lists the files that make up this game. Every entry goes into one AssetConfig, which is
		/// appended to the inherited assetConfigs list at the end of the method. The entries differ
		/// only in the AssetData subtype and the arguments given: JSON atlases, plain text, wrapped
		/// compositions, wrapped particles and audio.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Runs first, so the base class's own setup happens before this game's config is added
			// to assetConfigs.
			base.InitAssetConfigs();
			
			int i;
			// Atlas size passed to every WrappedAssetData for an AE composition below. The
			// particle entries are registered without these values.
			int atlasWidth = 2048;
			int atlasHeight = 1152;
			
			// A single config named after the bundle; every AddFileToLoad call in this method
			// targets it. The first loop appends i to the base name, which registers
			// VikingsHDNonAlphaFINAL1 and VikingsHDNonAlphaFINAL2.
			AssetConfig firstConfig = new AssetConfig("ColossalVikings.unity3d");
			
			//atlases
			for(i = 1; i <= 2; i++)
				firstConfig.AddFileToLoad(new JsonAssetData("VikingsHDNonAlphaFINAL" + i));
			
			// Runs only for i equal to 1 and registers the single atlas VikingsHDAlphaFINAL1.
			// Raising the upper bound to n would register the names up to VikingsHDAlphaFINALn.
			for(i = 1; i <= 1; i++)
				firstConfig.AddFileToLoad(new JsonAssetData("VikingsHDAlphaFINAL" + i));

			//storing all fonts in one atlas to make overall Atlases smaller to improve mobile loading reliability
			firstConfig.AddFileToLoad(new JsonAssetData("VikingsHDGameFontsFINAL1"));

			
			//modeldata
			firstConfig.AddFileToLoad(new AssetData("ColossalVikings96",			AssetType.Text));
			
			
			// Coords 
			firstConfig.AddFileToLoad(new AssetData("Vikings_GameCoords",			AssetType.Text));
			
			//AE DATA (check pivot points)
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_BkgCuts_AECompData", 		"BG_BkgCuts_AECompData", 		typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			// Each composition entry repeats one string twice, then gives the target type and the
			// atlas size from above. InitializeAssets passes that same string to GetAeComposition,
			// so renaming an entry here means renaming the lookup there as well.
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_InfoText1_AECompData", 		"BG_InfoText1_AECompData", 		typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_InfoText2_AECompData", 		"BG_InfoText2_AECompData", 		typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_InfoText3_AECompData", 		"BG_InfoText3_AECompData", 		typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_InfoText4_AECompData", 		"BG_InfoText4_AECompData", 		typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_ReelFrame_AECompData", 		"BG_ReelFrame_AECompData", 		typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymA_4T_Pay_AECompData", 	"BG_SymA_4T_Pay_AECompData", 	typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymA_8T_Pay_AECompData", 	"BG_SymA_8T_Pay_AECompData", 	typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymBONUS_2T_Sm_Land_AECompData", 	"BG_SymBONUS_2T_Sm_Land_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymBONUS_2T_Sm_Trig_AECompData", "BG_SymBONUS_2T_Sm_Trig_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymBONUS_Land_AECompData", 	"BG_SymBONUS_Land_AECompData", 		typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymBONUS_Trig_AECompData", 	"BG_SymBONUS_Trig_AECompData", 		typeof(AnimatingAEComposition), atlasWidth, atlasHeight));			
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymB_4T_Pay_AECompData", 	"BG_SymB_4T_Pay_AECompData", 	typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymB_8T_Pay_AECompData", 	"BG_SymB_8T_Pay_AECompData", 	typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymWILD_Pay_AECompData", 	"BG_SymWILD_Pay_AECompData", 	typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymWILD_Sm_Pay_AECompData", 	"BG_SymWILD_Sm_Pay_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_WildTransfer_Bottom_AECompData", "BG_WildTransfer_Bottom_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_WildTransfer_Mid_AECompData", "BG_WildTransfer_Mid_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));		
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_WildTransfer_Bottom_AECompData", "FG_WildTransfer_Bottom_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_WildTransfer_Mid_AECompData", "FG_WildTransfer_Mid_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_WildTransfer_Top_AECompData", "BG_WildTransfer_Top_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_WildTransfer_Top_AECompData", "FG_WildTransfer_Top_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeDown_Spear_Reel1_AECompData", "F2_NudgeDown_Spear_Reel1_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeDown_Spear_Reel2_AECompData", "F2_NudgeDown_Spear_Reel2_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeDown_Spear_Reel3_AECompData", "F2_NudgeDown_Spear_Reel3_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeDown_Spear_Reel4_AECompData", "F2_NudgeDown_Spear_Reel4_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeDown_Spear_Reel5_AECompData", "F2_NudgeDown_Spear_Reel5_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeUp_Spear_Reel1_AECompData", "F2_NudgeUp_Spear_Reel1_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeUp_Spear_Reel2_AECompData", "F2_NudgeUp_Spear_Reel2_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeUp_Spear_Reel3_AECompData", "F2_NudgeUp_Spear_Reel3_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeUp_Spear_Reel4_AECompData", "F2_NudgeUp_Spear_Reel4_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeUp_Spear_Reel5_AECompData", "F2_NudgeUp_Spear_Reel5_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Intro_12FS5X_ENTER_AECompData", "FG_Intro_12FS5X_ENTER_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Intro_12FS5X_EXIT_AECompData", "FG_Intro_12FS5X_EXIT_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Intro_20FS20X_ENTER_AECompData", 	"FG_Intro_20FS20X_ENTER_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Intro_20FS20X_EXIT_AECompData", 		"FG_Intro_20FS20X_EXIT_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Intro_8FS2X_ENTER_AECompData", 		"FG_Intro_8FS2X_ENTER_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Intro_8FS2X_EXIT_AECompData", 		"FG_Intro_8FS2X_EXIT_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Outro_ENTER_AECompData", 		"FG_Outro_ENTER_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Outro_EXIT_AECompData", 		"FG_Outro_EXIT_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Retrig_12FS5X_AECompData", 	"FG_Retrig_12FS5X_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Retrig_20FS20X_AECompData", 	"FG_Retrig_20FS20X_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Retrig_8FS2X_AECompData", 	"FG_Retrig_8FS2X_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_SymBONUS_2T_Sm_Land_AECompData", 	"FG_SymBONUS_2T_Sm_Land_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_SymBONUS_2T_Sm_Trig_AECompData", 	"FG_SymBONUS_2T_Sm_Trig_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			// Registered under the 2T name. In InitializeAssets, ae_FG_SymBONUS_Land_AECompData is
			// fetched by this exact string, and the Trig entry below pairs with
			// ae_FG_SymBONUS_Trig_AECompData in the same way.
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_SymBONUS_2T_Land_AECompData", 		"FG_SymBONUS_2T_Land_AECompData", 	typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_SymBONUS_2T_Trig_AECompData", 		"FG_SymBONUS_2T_Trig_AECompData", 	typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_SymWILD_Pay_AECompData", 	"FG_SymWILD_Pay_AECompData", 	typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_SymWILD_Sm_Pay_AECompData", 	"FG_SymWILD_Sm_Pay_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("Help1_AECompData", 				"Help1_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("Help2_AECompData", 				"Help2_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("Help3_AECompData", 				"Help3_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			firstConfig.AddFileToLoad(new WrappedAssetData("IntroMovie_AECompData", 		"IntroMovie_AECompData", typeof(AnimatingAEComposition), atlasWidth, atlasHeight));
			
			//PARTICLES (check scale)
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_BKG_Amb_SnowFall", "BG_BKG_Amb_SnowFall" ,		typeof(NewPhantomParticleSystem)));
			// Particle entries carry only the repeated name and the NewPhantomParticleSystem type,
			// with no atlas dimensions, unlike the compositions above.
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymA_4T_Pay_Snow", "BG_SymA_4T_Pay_Snow",		typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymA_8T_Pay_Snow", "BG_SymA_8T_Pay_Snow",		typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymA_8T_Pay_Torch", "BG_SymA_8T_Pay_Torch",		typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymBONUS_4T_Antic", "BG_SymBONUS_4T_Antic",		typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymBONUS_8T_Antic", "BG_SymBONUS_8T_Antic",		typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymB_4T_Pay_Snow", "BG_SymB_4T_Pay_Snow",		typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymB_8T_Pay_Snow", "BG_SymB_8T_Pay_Snow",		typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymWILD_Stalk_4T_Land", "BG_SymWILD_Stalk_4T_Land",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("BG_SymWILD_Stalk_8T_Land", "BG_SymWILD_Stalk_8T_Land",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F1_SymWILD_Transfer_FireBall", "F1_SymWILD_Transfer_FireBall",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeDown_SpearFlare_Reel1", "F2_NudgeDown_SpearFlare_Reel1",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeDown_SpearFlare_Reel2", "F2_NudgeDown_SpearFlare_Reel2",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeDown_SpearFlare_Reel3", "F2_NudgeDown_SpearFlare_Reel3",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeDown_SpearFlare_Reel4", "F2_NudgeDown_SpearFlare_Reel4",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeDown_SpearFlare_Reel5", "F2_NudgeDown_SpearFlare_Reel5",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeUp_SpearFlare_Reel1", "F2_NudgeUp_SpearFlare_Reel1",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeUp_SpearFlare_Reel2", "F2_NudgeUp_SpearFlare_Reel2",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeUp_SpearFlare_Reel3", "F2_NudgeUp_SpearFlare_Reel3",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeUp_SpearFlare_Reel4", "F2_NudgeUp_SpearFlare_Reel4",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_NudgeUp_SpearFlare_Reel5", "F2_NudgeUp_SpearFlare_Reel5",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_Nudge_SpearFlare_Reel1_Bottom", "F2_Nudge_SpearFlare_Reel1_Bottom",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_Nudge_SpearFlare_Reel1_Top",	"F2_Nudge_SpearFlare_Reel1_Top",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_Nudge_SpearFlare_Reel2_Bottom", "F2_Nudge_SpearFlare_Reel2_Bottom",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_Nudge_SpearFlare_Reel2_Top",	"F2_Nudge_SpearFlare_Reel2_Top",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_Nudge_SpearFlare_Reel3_Bottom", "F2_Nudge_SpearFlare_Reel3_Bottom",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_Nudge_SpearFlare_Reel3_Top",	"F2_Nudge_SpearFlare_Reel3_Top",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_Nudge_SpearFlare_Reel4_Bottom", "F2_Nudge_SpearFlare_Reel4_Bottom",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_Nudge_SpearFlare_Reel4_Top",	"F2_Nudge_SpearFlare_Reel4_Top",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_Nudge_SpearFlare_Reel5_Bottom", "F2_Nudge_SpearFlare_Reel5_Bottom",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("F2_Nudge_SpearFlare_Reel5_Top",	"F2_Nudge_SpearFlare_Reel5_Top",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_BKG_Amb_Blizzard", 	"FG_BKG_Amb_Blizzard",		typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Intro_ENTER_SnowGust", "FG_Intro_ENTER_SnowGust",typeof(NewPhantomParticleSystem)));
			firstConfig.AddFileToLoad(new WrappedAssetData("FG_Outro_ENTER_FireBlast", "FG_Outro_ENTER_FireBlast",	typeof(NewPhantomParticleSystem)));

			//AUDIO
			firstConfig.AddFileToLoad(new AssetData("VKAnticipation","VKAnticipation",AssetType.Audio));
			// Audio entries use plain AssetData tagged AssetType.Audio rather than a wrapped type.
			// Each entry repeats its name, and InitializeAssets fetches the sample by that same
			// name.
			firstConfig.AddFileToLoad(new AssetData("VKBonus","VKBonus",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusCounterLoop","VKBonusCounterLoop",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusCounterStinger","VKBonusCounterStinger",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusIntro","VKBonusIntro",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusLoop","VKBonusLoop",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusOutro","VKBonusOutro",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusOutroAmbienceLoop","VKBonusOutroAmbienceLoop",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusTrig1","VKBonusTrig1",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusTrig2","VKBonusTrig2",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusTrig3","VKBonusTrig3",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusTrig4","VKBonusTrig4",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusTrig5","VKBonusTrig5",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKBonusTrig6","VKBonusTrig6",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKFreespinsBonusTrig1","VKFreespinsBonusTrig1",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKFreespinsBonusTrig2","VKFreespinsBonusTrig2",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKFreespinsBonusTrig3","VKFreespinsBonusTrig3",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKFreespinsBonusTrig4","VKFreespinsBonusTrig4",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKFreespinsBonusTrig5","VKFreespinsBonusTrig5",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKFreespinsBonusTrig6","VKFreespinsBonusTrig6",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKIntro","VKIntro",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKLargeJackLoop","VKLargeJackLoop",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKLargeJackStinger","VKLargeJackStinger",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKMicroPay","VKMicroPay",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKNudge","VKNudge",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKPaysCounterLoop1","VKPaysCounterLoop1",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKPaysCounterLoop2","VKPaysCounterLoop2",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKPaysCounterLoop3","VKPaysCounterLoop3",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKPaysCounterLoopStinger","VKPaysCounterLoopStinger",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKRetrigger","VKRetrigger",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKSmallJackLoop","VKSmallJackLoop",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKSmallJackStinger","VKSmallJackStinger",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKSmallPay1","VKSmallPay1",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKSmallPay2","VKSmallPay2",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKSmallPay3","VKSmallPay3",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKStoryboardAmbient","VKStoryboardAmbient",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKStoryboardLoop","VKStoryboardLoop",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKSymbolViking","VKSymbolViking",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKSymbolBear","VKSymbolBear",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKSymbolWild","VKSymbolWild",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKTransfer","VKTransfer",AssetType.Audio));
			firstConfig.AddFileToLoad(new AssetData("VKTransitionWind","VKTransitionWind",AssetType.Audio));

			// Until this point the config is held only in a local variable; appending it to the
			// inherited assetConfigs list hands every file added above to the base class.
			assetConfigs.Add(firstConfig);
		}
		
		/// <summary>
		/// Fetches each item registered in InitAssetConfigs by its identifier and stores it in a
		/// field. Every grouping array is created only after the fields it lists have been
		/// assigned. An array initializer copies the field values at that moment, so an array built
		/// earlier would store null for any field assigned later.
		/// </summary>
		protected override void InitializeAssets()
		{
			// The name matches the Text asset ColossalVikings96 registered in InitAssetConfigs.
			mathLoader_ColossalVikings = GetMathLoader("ColossalVikings96");
			
			// The name matches the Text asset Vikings_GameCoords registered in InitAssetConfigs.
			coords_ColossalVikings= GetCoordLoader("Vikings_GameCoords");
			
			//SYMBOLS -- MAIN			
			string[] mainSymbols = new string[]{
				"BG_SymWILD",
				"BG_SymA_1",
				"BG_SymA_2",
				"BG_SymA_3",
				"BG_SymA_4",
				"BG_SymB_1",
				"BG_SymB_2",
				"BG_SymB_3",
				"BG_SymB_4",
				"BG_SymC",
				"BG_SymD",
				"BG_SymE",
				"BG_SymF",
				"BG_SymG",
				"BG_SymH",
				"BG_SymI",
				"BG_SymJ",
				"BG_SymBONUS_2",
				"BG_SymBONUS_1",
				"BG_SymWILD",
				"BG_SymWILD",
				"BG_SymWILD",
				"BG_SymWILD",
				"BG_SymWILD_Sm",
				"BG_SymA_Sm_1",
				"BG_SymA_Sm_2",
				"BG_SymA_Sm_3",
				"BG_SymA_Sm_4",
				"BG_SymA_Sm_5",
				"BG_SymA_Sm_6",
				"BG_SymA_Sm_7",
				"BG_SymA_Sm_8",
				"BG_SymB_Sm_1",
				"BG_SymB_Sm_2",
				"BG_SymB_Sm_3",
				"BG_SymB_Sm_4",
				"BG_SymB_Sm_5",
				"BG_SymB_Sm_6",	
				"BG_SymB_Sm_7",
				"BG_SymB_Sm_8",
				"BG_SymC_Sm",
				"BG_SymD_Sm",
				"BG_SymE_Sm",
				"BG_SymF_Sm",
				"BG_SymG_Sm",
				"BG_SymH_Sm",
				"BG_SymI_Sm",
				"BG_SymJ_Sm",
				"BG_SymBONUS_2T_Sm_2",
				"BG_SymBONUS_2T_Sm_1",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm"
			};
			
			// Copies name i into slot i, so the order of mainSymbols defines the table's index
			// layout. With 58 names every slot is filled; more than 58 would throw
			// IndexOutOfRangeException, and fewer would leave the last slots null. Repeated names,
			// such as the extra BG_SymWILD and BG_SymWILD_Sm entries, each make their own
			// GetPhantomTileMap call.
			for(int i = 0; i < mainSymbols.Length; i++)
				this.pTilemaps_MainStaticSymbols[i] = GetPhantomTileMap(mainSymbols[i]);
			
			// A new array is created on each call, so running InitializeAssets again replaces the
			// earlier wrappers instead of reusing them.
			this.pAnimTilemaps_Main = new AnimatingTileMap[58];

			for(int i = 0; i < 58; i++)
			{
				// Wraps the static tile map at the same index. The loop bound is the literal 58
				// rather than the array length, so it relies on pTilemaps_MainStaticSymbols having
				// at least 58 slots. The other constructor arguments are fixed values, the same
				// for every slot.
				pAnimTilemaps_Main[i] = new AnimatingTileMap(this.pTilemaps_MainStaticSymbols[i], null, 0, 0, 0, 16);
			}
			
						
			//SPECIAL SYMBOLS -- FREE SPINS
			string[] FreeSymbols = new string[]{
				"FG_SymWILD",
				"BG_SymA_1",
				"BG_SymA_2",
				"BG_SymA_3",
				"BG_SymA_4",
				"BG_SymB_1",
				"BG_SymB_2",
				"BG_SymB_3",
				"BG_SymB_4",
				"FG_SymC",
				"FG_SymD",
				"FG_SymE",
				"FG_SymF",
				"FG_SymG",
				"FG_SymH",
				"FG_SymI",
				"FG_SymJ",
				"FG_SymBONUS_2",
				"FG_SymBONUS_1",
				"FG_SymWILD",
				"FG_SymWILD",
				"FG_SymWILD",
				"FG_SymWILD",
				"FG_SymWILD 2",
				"BG_SymA_Sm_1",
				"BG_SymA_Sm_2",
				"BG_SymA_Sm_3",
				"BG_SymA_Sm_4",
				"BG_SymA_Sm_5",
				"BG_SymA_Sm_6",
				"BG_SymA_Sm_7",
				"BG_SymA_Sm_8",
				"BG_SymB_Sm_1",
				"BG_SymB_Sm_2",
				"BG_SymB_Sm_3",
				"BG_SymB_Sm_4",
				"BG_SymB_Sm_5",
				"BG_SymB_Sm_6",	
				"BG_SymB_Sm_7",
				"BG_SymB_Sm_8",
				"FG_SymC_Sm",
				"FG_SymD_Sm",
				"FG_SymE_Sm",
				"FG_SymF_Sm",
				"FG_SymG_Sm",
				"FG_SymH_Sm",
				"FG_SymI_Sm",
				"FG_SymJ_Sm",
				"FG_SymBONUS_2T_Sm_2",
				"FG_SymBONUS_2T_Sm_1",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm",
				"BG_SymWILD_Sm"
			};
			
			// Same 58-slot layout as the main table, filled from FreeSymbols. The wild, C to J and
			// bonus slots ask for FG_ names. The A and B slots, their small versions and the last
			// eight small-wild slots ask for the same BG_ names as the main table. Slot 23
			// requests "FG_SymWILD 2", a name that contains a space, where the main table has
			// BG_SymWILD_Sm.
			for(int i = 0; i < FreeSymbols.Length; i++)
				this.pTilemaps_FreeStaticSymbols[i] = GetPhantomTileMap(FreeSymbols[i]);
			
			// Fresh free-play wrapper array, replaced on each call just like the main one.
			this.pAnimTilemaps_Free= new AnimatingTileMap[58];

			for(int i = 0; i < 58; i++)
			{
				// Wraps the free static tile map at index i with the same fixed arguments as the
				// main table, so the two tables differ only in the images they wrap.
				pAnimTilemaps_Free[i] = new AnimatingTileMap(this.pTilemaps_FreeStaticSymbols[i], null, 0, 0, 0, 16);
			}
			

			//FONTS
			pFont_TallyFont= GetPhantomFont("VikingsHDGameFontsFINAL1", "FG_TallyFont_");
			
			//PARTICLE SYSTEMS
			pPart_BG_BKG_Amb_SnowFall = GetNewParticleSystem("BG_BKG_Amb_SnowFall");
			// Each particle system is fetched by a name registered in the particle section of
			// InitAssetConfigs.
			pPart_BG_SymA_4T_Pay_Snow = GetNewParticleSystem("BG_SymA_4T_Pay_Snow");
			pPart_BG_SymA_8T_Pay_Snow = GetNewParticleSystem("BG_SymA_8T_Pay_Snow");
			pPart_BG_SymA_8T_Pay_Torch = GetNewParticleSystem("BG_SymA_8T_Pay_Torch");
			pPart_BG_SymBONUS_4T_Antic = GetNewParticleSystem("BG_SymBONUS_4T_Antic");
			pPart_BG_SymBONUS_8T_Antic = GetNewParticleSystem("BG_SymBONUS_8T_Antic");
			pPart_BG_SymB_4T_Pay_Snow = GetNewParticleSystem("BG_SymB_4T_Pay_Snow");
			pPart_BG_SymB_8T_Pay_Snow = GetNewParticleSystem("BG_SymB_8T_Pay_Snow");
			pPart_BG_SymWILD_Stalk_4T_Land= GetNewParticleSystem("BG_SymWILD_Stalk_4T_Land");
			pPart_BG_SymWILD_Stalk_8T_Land = GetNewParticleSystem("BG_SymWILD_Stalk_8T_Land");
			pPart_F1_SymWILD_Transfer_FireBall= GetNewParticleSystem("F1_SymWILD_Transfer_FireBall");
			pPart_F2_NudgeDown_SpearFlare_Reel1 = GetNewParticleSystem("F2_NudgeDown_SpearFlare_Reel1");
			pPart_F2_NudgeDown_SpearFlare_Reel2 = GetNewParticleSystem("F2_NudgeDown_SpearFlare_Reel2");
			pPart_F2_NudgeDown_SpearFlare_Reel3 = GetNewParticleSystem("F2_NudgeDown_SpearFlare_Reel3");
			pPart_F2_NudgeDown_SpearFlare_Reel4 = GetNewParticleSystem("F2_NudgeDown_SpearFlare_Reel4");
			pPart_F2_NudgeDown_SpearFlare_Reel5 = GetNewParticleSystem("F2_NudgeDown_SpearFlare_Reel5");
			// Built directly after its five reel fields are assigned; moving this line above them
			// would store five nulls.
			pParts_NudgeDown = new NewPhantomParticleSystem[]{pPart_F2_NudgeDown_SpearFlare_Reel1, pPart_F2_NudgeDown_SpearFlare_Reel2, pPart_F2_NudgeDown_SpearFlare_Reel3, pPart_F2_NudgeDown_SpearFlare_Reel4, pPart_F2_NudgeDown_SpearFlare_Reel5};	
			pPart_F2_NudgeUp_SpearFlare_Reel1 = GetNewParticleSystem("F2_NudgeUp_SpearFlare_Reel1");
			pPart_F2_NudgeUp_SpearFlare_Reel2 = GetNewParticleSystem("F2_NudgeUp_SpearFlare_Reel2");
			pPart_F2_NudgeUp_SpearFlare_Reel3 = GetNewParticleSystem("F2_NudgeUp_SpearFlare_Reel3");
			pPart_F2_NudgeUp_SpearFlare_Reel4 = GetNewParticleSystem("F2_NudgeUp_SpearFlare_Reel4");
			pPart_F2_NudgeUp_SpearFlare_Reel5 = GetNewParticleSystem("F2_NudgeUp_SpearFlare_Reel5");
			// Built after the five NudgeUp fields, in Reel1 to Reel5 order, matching
			// pParts_NudgeDown.
			pParts_NudgeUp = new NewPhantomParticleSystem[] {pPart_F2_NudgeUp_SpearFlare_Reel1,pPart_F2_NudgeUp_SpearFlare_Reel2,pPart_F2_NudgeUp_SpearFlare_Reel3,pPart_F2_NudgeUp_SpearFlare_Reel4,pPart_F2_NudgeUp_SpearFlare_Reel5};
			pPart_FG_BKG_Amb_Blizzard = GetNewParticleSystem("FG_BKG_Amb_Blizzard");
			pPart_FG_Intro_ENTER_SnowGust = GetNewParticleSystem("FG_Intro_ENTER_SnowGust");
			pPart_FG_Intro_EXIT_SnowGust = GetNewParticleSystem("FG_Intro_ENTER_SnowGust");
			pPart_FG_Outro_ENTER_FireBlast = GetNewParticleSystem("FG_Outro_ENTER_FireBlast");
			pPart_FG_Outro_EXIT_SnowGust = GetNewParticleSystem("FG_Intro_ENTER_SnowGust");
	
			//AE COMPS
			ae_BG_BkgCuts_AECompData = GetAeComposition("BG_BkgCuts_AECompData"); 
			// Compositions are fetched by the same strings that were registered with
			// WrappedAssetData in InitAssetConfigs.
			ae_BG_InfoText1_AECompData = GetAeComposition("BG_InfoText1_AECompData"); 
			ae_BG_InfoText2_AECompData = GetAeComposition("BG_InfoText2_AECompData"); 
			ae_BG_InfoText3_AECompData = GetAeComposition("BG_InfoText3_AECompData"); 
			ae_BG_InfoText4_AECompData = GetAeComposition("BG_InfoText4_AECompData"); 
			ae_BG_ReelFrame_AECompData = GetAeComposition("BG_ReelFrame_AECompData"); 
			ae_BG_SymA_4T_Pay_AECompData = GetAeComposition("BG_SymA_4T_Pay_AECompData");
			ae_BG_SymA_8T_Pay_AECompData = GetAeComposition("BG_SymA_8T_Pay_AECompData");
			ae_BG_SymBONUS_2T_Sm_Land_AECompData= GetAeComposition("BG_SymBONUS_2T_Sm_Land_AECompData");
			ae_BG_SymBONUS_2T_Sm_Trig_AECompData= GetAeComposition("BG_SymBONUS_2T_Sm_Trig_AECompData");
			ae_BG_SymBONUS_Land_AECompData= GetAeComposition("BG_SymBONUS_Land_AECompData");
			ae_BG_SymBONUS_Trig_AECompData = GetAeComposition("BG_SymBONUS_Trig_AECompData");
			ae_BG_SymB_4T_Pay_AECompData = GetAeComposition("BG_SymB_4T_Pay_AECompData");
			ae_BG_SymB_8T_Pay_AECompData = GetAeComposition("BG_SymB_8T_Pay_AECompData");
			ae_BG_SymWILD_Pay_AECompData = GetAeComposition("BG_SymWILD_Pay_AECompData"); 
			ae_BG_SymWILD_Sm_Pay_AECompData= GetAeComposition("BG_SymWILD_Sm_Pay_AECompData");
			ae_BG_WildTransfer_Bottom_AECompData = GetAeComposition("BG_WildTransfer_Bottom_AECompData");
			ae_BG_WildTransfer_Mid_AECompData = GetAeComposition("BG_WildTransfer_Mid_AECompData");
			ae_BG_WildTransfer_Top_AECompData = GetAeComposition("BG_WildTransfer_Top_AECompData");
			// The initializer repeats the Top and Mid references, so several slots point to one
			// composition object. Any change to that object's state made through one index can be
			// seen through every index that holds it.
			ae_BG_AllWildTransfers = new AnimatingAEComposition[]{ae_BG_WildTransfer_Top_AECompData, ae_BG_WildTransfer_Top_AECompData, ae_BG_WildTransfer_Mid_AECompData, ae_BG_WildTransfer_Mid_AECompData, ae_BG_WildTransfer_Mid_AECompData, ae_BG_WildTransfer_Mid_AECompData, ae_BG_WildTransfer_Mid_AECompData, ae_BG_WildTransfer_Mid_AECompData, ae_BG_WildTransfer_Mid_AECompData, ae_BG_WildTransfer_Mid_AECompData, ae_BG_WildTransfer_Mid_AECompData, ae_BG_WildTransfer_Mid_AECompData, ae_BG_WildTransfer_Bottom_AECompData};
			ae_FG_WildTransfer_Bottom_AECompData = GetAeComposition("FG_WildTransfer_Bottom_AECompData");
			ae_FG_WildTransfer_Mid_AECompData = GetAeComposition("FG_WildTransfer_Mid_AECompData");
			ae_FG_WildTransfer_Top_AECompData = GetAeComposition("FG_WildTransfer_Top_AECompData");
			// Built only after its three FG fields are set, with the same 13-slot layout as the BG
			// array.
			ae_FG_AllWildTransfers = new AnimatingAEComposition[]{ae_FG_WildTransfer_Top_AECompData, ae_FG_WildTransfer_Top_AECompData, ae_FG_WildTransfer_Mid_AECompData, ae_FG_WildTransfer_Mid_AECompData, ae_FG_WildTransfer_Mid_AECompData, ae_FG_WildTransfer_Mid_AECompData, ae_FG_WildTransfer_Mid_AECompData, ae_FG_WildTransfer_Mid_AECompData, ae_FG_WildTransfer_Mid_AECompData, ae_FG_WildTransfer_Mid_AECompData, ae_FG_WildTransfer_Mid_AECompData, ae_FG_WildTransfer_Mid_AECompData, ae_FG_WildTransfer_Bottom_AECompData};
			ae_F2_NudgeDown_Spear_Reel1_AECompData = GetAeComposition("F2_NudgeDown_Spear_Reel1_AECompData");
			ae_F2_NudgeDown_Spear_Reel2_AECompData = GetAeComposition("F2_NudgeDown_Spear_Reel2_AECompData");
			ae_F2_NudgeDown_Spear_Reel3_AECompData = GetAeComposition("F2_NudgeDown_Spear_Reel3_AECompData");
			ae_F2_NudgeDown_Spear_Reel4_AECompData = GetAeComposition("F2_NudgeDown_Spear_Reel4_AECompData");
			ae_F2_NudgeDown_Spear_Reel5_AECompData = GetAeComposition("F2_NudgeDown_Spear_Reel5_AECompData");
			// Built after the five NudgeDown spear compositions; index 0 is Reel1.
			ae_NudgeDown = new AnimatingAEComposition[]{ae_F2_NudgeDown_Spear_Reel1_AECompData,ae_F2_NudgeDown_Spear_Reel2_AECompData,ae_F2_NudgeDown_Spear_Reel3_AECompData,ae_F2_NudgeDown_Spear_Reel4_AECompData,ae_F2_NudgeDown_Spear_Reel5_AECompData};	
			ae_F2_NudgeUp_Spear_Reel1_AECompData = GetAeComposition("F2_NudgeUp_Spear_Reel1_AECompData");
			ae_F2_NudgeUp_Spear_Reel2_AECompData= GetAeComposition("F2_NudgeUp_Spear_Reel2_AECompData");
			ae_F2_NudgeUp_Spear_Reel3_AECompData= GetAeComposition("F2_NudgeUp_Spear_Reel3_AECompData");
			ae_F2_NudgeUp_Spear_Reel4_AECompData= GetAeComposition("F2_NudgeUp_Spear_Reel4_AECompData");
			ae_F2_NudgeUp_Spear_Reel5_AECompData= GetAeComposition("F2_NudgeUp_Spear_Reel5_AECompData");
			// Built after the five NudgeUp spear compositions, in the same reel order.
			ae_NudgeUp = new AnimatingAEComposition[] {ae_F2_NudgeUp_Spear_Reel1_AECompData,ae_F2_NudgeUp_Spear_Reel2_AECompData,ae_F2_NudgeUp_Spear_Reel3_AECompData,ae_F2_NudgeUp_Spear_Reel4_AECompData,ae_F2_NudgeUp_Spear_Reel5_AECompData};
			ae_FG_Intro_12FS5X_ENTER_AECompData= GetAeComposition("FG_Intro_12FS5X_ENTER_AECompData");
			ae_FG_Intro_12FS5X_EXIT_AECompData= GetAeComposition("FG_Intro_12FS5X_EXIT_AECompData");
			ae_FG_Intro_20FS20X_ENTER_AECompData = GetAeComposition("FG_Intro_20FS20X_ENTER_AECompData");
			ae_FG_Intro_20FS20X_EXIT_AECompData = GetAeComposition("FG_Intro_20FS20X_EXIT_AECompData");
			ae_FG_Intro_8FS2X_ENTER_AECompData = GetAeComposition("FG_Intro_8FS2X_ENTER_AECompData");
			ae_FG_Intro_8FS2X_EXIT_AECompData = GetAeComposition("FG_Intro_8FS2X_EXIT_AECompData");
			// The 8FS2X ENTER reference fills indices 0 to 3, 12FS5X fills index 4, and 20FS20X
			// fills indices 5 and 6; all six intro fields above must be set before this line.
			ae_FG_Intros = new AnimatingAEComposition[]{ae_FG_Intro_8FS2X_ENTER_AECompData, ae_FG_Intro_8FS2X_ENTER_AECompData, ae_FG_Intro_8FS2X_ENTER_AECompData, ae_FG_Intro_8FS2X_ENTER_AECompData, ae_FG_Intro_12FS5X_ENTER_AECompData, ae_FG_Intro_20FS20X_ENTER_AECompData, ae_FG_Intro_20FS20X_ENTER_AECompData};
			// Same order as ae_FG_Intros, using the EXIT compositions, so the two arrays stay
			// index-aligned.
			ae_FG_IntroEnds = new AnimatingAEComposition[]{ae_FG_Intro_8FS2X_EXIT_AECompData, ae_FG_Intro_8FS2X_EXIT_AECompData, ae_FG_Intro_8FS2X_EXIT_AECompData, ae_FG_Intro_8FS2X_EXIT_AECompData, ae_FG_Intro_12FS5X_EXIT_AECompData, ae_FG_Intro_20FS20X_EXIT_AECompData, ae_FG_Intro_20FS20X_EXIT_AECompData};
			ae_FG_Outro_ENTER_AECompData = GetAeComposition("FG_Outro_ENTER_AECompData");
			ae_FG_Outro_EXIT_AECompData = GetAeComposition("FG_Outro_EXIT_AECompData");
			ae_FG_Retrig_12FS5X_AECompData= GetAeComposition("FG_Retrig_12FS5X_AECompData");
			ae_FG_Retrig_20FS20X_AECompData= GetAeComposition("FG_Retrig_20FS20X_AECompData");
			ae_FG_Retrig_8FS2X_AECompData = GetAeComposition("FG_Retrig_8FS2X_AECompData");
			// Built after the three retrigger fields, with the same 0 to 3, 4, and 5 to 6 variant
			// split as the intro arrays.
			ae_Retrigs = new AnimatingAEComposition[]{ae_FG_Retrig_8FS2X_AECompData, ae_FG_Retrig_8FS2X_AECompData, ae_FG_Retrig_8FS2X_AECompData, ae_FG_Retrig_8FS2X_AECompData, ae_FG_Retrig_12FS5X_AECompData, ae_FG_Retrig_20FS20X_AECompData, ae_FG_Retrig_20FS20X_AECompData};
			ae_FG_SymBONUS_2T_Sm_Land_AECompData = GetAeComposition("FG_SymBONUS_2T_Sm_Land_AECompData");
			ae_FG_SymBONUS_2T_Sm_Trig_AECompData = GetAeComposition("FG_SymBONUS_2T_Sm_Trig_AECompData");
			// Both the Land and Trig fields are fetched under the 2T identifiers, the names
			// registered in InitAssetConfigs.
			ae_FG_SymBONUS_Land_AECompData = GetAeComposition("FG_SymBONUS_2T_Land_AECompData");
			ae_FG_SymBONUS_Trig_AECompData= GetAeComposition("FG_SymBONUS_2T_Trig_AECompData");
			ae_FG_SymWILD_Pay_AECompData = GetAeComposition("FG_SymWILD_Pay_AECompData");
			ae_FG_SymWILD_Sm_Pay_AECompData = GetAeComposition("FG_SymWILD_Sm_Pay_AECompData");
			ae_Help1_AECompData= GetAeComposition("Help1_AECompData");
			ae_Help2_AECompData= GetAeComposition("Help2_AECompData");
			ae_Help3_AECompData = GetAeComposition("Help3_AECompData");
			// Created after all three help compositions are set, so none of its three entries is
			// null because of ordering.
			ae_Paycharts= new AnimatingAEComposition[]{ae_Help1_AECompData,ae_Help2_AECompData,ae_Help3_AECompData};
			ae_IntroMovie_AECompData = GetAeComposition("IntroMovie_AECompData");
			
			//AUDIO
			this.pSample_VKAnticipation = GetPhantomSample("VKAnticipation");
			// This call resolves to the override at the bottom of this class, so each sample
			// assigned here has bUseNewSoundFunctionality set to true.
			this.pSample_VKBonus = GetPhantomSample("VKBonus");
			this.pSample_VKBonusCounterLoop = GetPhantomSample("VKBonusCounterLoop");
			this.pSample_VKBonusCounterStinger= GetPhantomSample("VKBonusCounterStinger");
			this.pSample_VKBonusIntro= GetPhantomSample("VKBonusIntro");
			this.pSample_VKBonusLoop= GetPhantomSample("VKBonusLoop");
			this.pSample_VKBonusOutro= GetPhantomSample("VKBonusOutro");
			this.pSample_VKBonusOutroAmbienceLoop= GetPhantomSample("VKBonusOutroAmbienceLoop");
			this.pSample_VKBonusTrig1= GetPhantomSample("VKBonusTrig1");
			this.pSample_VKBonusTrig2= GetPhantomSample("VKBonusTrig2");
			this.pSample_VKBonusTrig3= GetPhantomSample("VKBonusTrig3");
			this.pSample_VKBonusTrig4= GetPhantomSample("VKBonusTrig4");
			this.pSample_VKBonusTrig5= GetPhantomSample("VKBonusTrig5");
			this.pSample_VKBonusTrig6= GetPhantomSample("VKBonusTrig6");
			this.pSample_VKFreespinsBonusTrig1= GetPhantomSample("VKFreespinsBonusTrig1");
			this.pSample_VKFreespinsBonusTrig2= GetPhantomSample("VKFreespinsBonusTrig2");
			this.pSample_VKFreespinsBonusTrig3= GetPhantomSample("VKFreespinsBonusTrig3");
			this.pSample_VKFreespinsBonusTrig4= GetPhantomSample("VKFreespinsBonusTrig4");
			this.pSample_VKFreespinsBonusTrig5= GetPhantomSample("VKFreespinsBonusTrig5");
			this.pSample_VKFreespinsBonusTrig6= GetPhantomSample("VKFreespinsBonusTrig6");
			this.pSample_VKIntro= GetPhantomSample("VKIntro");
			this.pSample_VKLargeJackLoop= GetPhantomSample("VKLargeJackLoop");
			this.pSample_VKLargeJackStinger= GetPhantomSample("VKLargeJackStinger");
			this.pSample_VKMicroPay= GetPhantomSample("VKMicroPay");
			this.pSample_VKNudge= GetPhantomSample("VKNudge");
			this.pSample_VKPaysCounterLoop1= GetPhantomSample("VKPaysCounterLoop1");
			this.pSample_VKPaysCounterLoop2= GetPhantomSample("VKPaysCounterLoop2");
			this.pSample_VKPaysCounterLoop3= GetPhantomSample("VKPaysCounterLoop3");
			this.pSample_VKPaysCounterLoopStinger= GetPhantomSample("VKPaysCounterLoopStinger");
			this.pSample_VKRetrigger= GetPhantomSample("VKRetrigger");
			this.pSample_VKSmallJackLoop= GetPhantomSample("VKSmallJackLoop");
			this.pSample_VKSmallJackStinger= GetPhantomSample("VKSmallJackStinger");
			this.pSample_VKSmallPay1= GetPhantomSample("VKSmallPay1");
			this.pSample_VKSmallPay2= GetPhantomSample("VKSmallPay2");
			this.pSample_VKSmallPay3= GetPhantomSample("VKSmallPay3");
			this.pSample_VKStoryboardAmbient= GetPhantomSample("VKStoryboardAmbient");
			this.pSample_VKStoryboardLoop= GetPhantomSample("VKStoryboardLoop");
			this.pSample_VKSymbolBear= GetPhantomSample("VKSymbolBear");
			this.pSample_VKSymbolViking= GetPhantomSample("VKSymbolViking");
			this.pSample_VKSymbolWild= GetPhantomSample("VKSymbolWild");
			this.pSample_VKTransfer= GetPhantomSample("VKTransfer");
			this.pSample_VKTransitionWind= GetPhantomSample("VKTransitionWind");
			// The grouping arrays come last because they copy the sample references set above; in
			// each array, index 0 is the sample numbered 1.
			pSamples_SmallPays = new PhantomSample[]{this.pSample_VKSmallPay1, this.pSample_VKSmallPay2, this.pSample_VKSmallPay3};
			pSamples_CounterLoops = new PhantomSample[]{this.pSample_VKPaysCounterLoop1, this.pSample_VKPaysCounterLoop2, this.pSample_VKPaysCounterLoop3};
			pSamples_BonusLandings = new PhantomSample[]{this.pSample_VKBonusTrig1, this.pSample_VKBonusTrig2, this.pSample_VKBonusTrig3, this.pSample_VKBonusTrig4, this.pSample_VKBonusTrig5, this.pSample_VKBonusTrig6};
			pSamples_FSBonusLandings = new PhantomSample[]{this.pSample_VKFreespinsBonusTrig1, this.pSample_VKFreespinsBonusTrig2, this.pSample_VKFreespinsBonusTrig3, this.pSample_VKFreespinsBonusTrig4, this.pSample_VKFreespinsBonusTrig5, this.pSample_VKFreespinsBonusTrig6};			
		}
		
		/// <summary>
		/// Delegates the lookup to AssetMap, then sets bUseNewSoundFunctionality on the result
		/// before returning it. Because this overrides the base method, any caller of
		/// GetPhantomSample on this map gets the flag set, not only InitializeAssets.
		/// </summary>
		public override PhantomSample GetPhantomSample(string uniqueIdentifier)
		{
			PhantomSample _sample = base.GetPhantomSample(uniqueIdentifier);
			// The flag is written without a null check, so the identifier must resolve to a
			// sample; a null result from the base call would throw NullReferenceException here.
			_sample.bUseNewSoundFunctionality = true;
			return _sample;
		}		
	}
}
