/*
 * Declares and loads the textures, sounds, After Effects compositions, particle systems, fonts,
 * layout, math data and payline data for one slot game, and exposes them as public fields.
 * InitAssetConfigs registers a bundle and the named files in it on a new AssetConfig, then appends
 * that config to the inherited assetConfigs list. InitializeAssets fetches each asset back by the
 * same string through the inherited Get methods and stores it in a field, array or dictionary. The
 * two methods are linked only by these strings, so renaming an asset in one place and not the
 * other breaks the lookup. Array positions and dictionary keys form the indexing scheme callers
 * depend on, and the per-line comments below set that scheme out.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Subclass of AssetMap that adds this game's assets. It uses the inherited viewWidth,
	/// viewHeight, assetConfigs and Get loaders, and overrides the two init hooks.
	/// </summary>
	public class PlayboyDontStopThePartyAssetMap : AssetMap
	{
		/// <summary>
		/// Sized to 20 in InitializeAssets, so code that indexes it must stay within 0 to 19.
		/// </summary>
		public PhantomTexture[] pTextures_ExplodingWild;

		/// <summary>
		/// Three entries in fixed order: index 0 is BaseImageOne, 1 is BaseImageTwo and 2 is
		/// BaseImageThree.
		/// </summary>
		public PhantomTexture[] pTextures_BaseImages;

		/// <summary>
		/// Four colour variants in this order: 0 BlueGreen, 1 Orange, 2 PinkPurple, 3 Red.
		/// pTextures_FGAmbBackgrounds uses the same colour order, so one index selects a matching
		/// pair.
		/// </summary>
		public PhantomTexture[] pTextures_FGBackgrounds;

		/// <summary>
		/// Paired by index with pTextures_FGBackgrounds. For example, index 2 is the pink texture
		/// in both arrays.
		/// </summary>
		public PhantomTexture[] pTextures_FGAmbBackgrounds;

		public PhantomSample pSample_FSMusicLoop;

		public PhantomSample pSample_BIGWIN_introWcrowd;

		public PhantomSample pSample_BIGWIN_outro;

		public PhantomSample pSample_Glass_breaks_land_tic;

		/// <summary>
		/// Nine samples, with index i holding the BP sound numbered i + 1. Index 0 is BP1 and index
		/// 8 is BP9.
		/// </summary>
		public PhantomSample[] pSamples_WildBunnyAppearSounds;

		public PhantomSample pSample_BP1;

		public PhantomSample pSample_BP2;

		public PhantomSample pSample_BP3;

		public PhantomSample pSample_BP4;

		public PhantomSample pSample_BP5;

		public PhantomSample pSample_BP6;

		public PhantomSample pSample_BP7;

		public PhantomSample pSample_BP8;

		public PhantomSample pSample_BP9;

		public PhantomSample pSample_BPfall_stop;

		public PhantomSample pSample_DontStopTheParty;

		public PhantomSample pSample_FGrollup;

		public PhantomSample pSample_fregames_trans1;

		public PhantomSample pSample_fregames_trans2;

		public PhantomSample pSample_gig_multiplier_change;

		public PhantomSample pSample_gig_multiplier_bell;

		public PhantomSample pSample_Gig_rollup_loop;

		public PhantomSample pSample_Playboy_Symbol_Drop;

		/// <summary>
		/// Has five slots, and all of them are set to the one sample loaded under SND_reelwild, so
		/// any index from 0 to 4 plays the same sound. To give one slot its own sound, change only
		/// that slot's assignment.
		/// </summary>
		public PhantomSample[] pSamples_reelWild;

		public PhantomSample pSample_reelwild_ice_explodes;

		/// <summary>
		/// Built like pSamples_reelWild: five slots that all hold the sample loaded under
		/// SND_reelwild_right_miss.
		/// </summary>
		public PhantomSample[] pSamples_reelWild_right_miss;

		public PhantomSample pSample_respin_countup_bell;

		public PhantomSample pSample_retrigger;

		/// <summary>
		/// Five reel-stop samples, with index n holding SND_rstop followed by n + 1.
		/// </summary>
		public PhantomSample[] pSample_rStops;

		public PhantomSample pSample_snap_Fg;

		public PhantomSample pSample_snap_Gig;

		public PhantomSample pSample_thump1;

		public PhantomSample pSample_thump3;

		public PhantomSample pSample_thump5;

		/// <summary>
		/// Three samples in this order: 0 from SND_thump_2, 1 from SND_Thump_3 and 2 from
		/// SND_thump_4.
		/// </summary>
		public PhantomSample[] pSamples_GigLanding;

		public PhantomSample pSample_wind_up_r3;

		public PhantomSample pSample_BGSRollup;

		public PhantomSample pSample_BGSRollupSnap;

		public PhantomSample pSample_BGSMusicLoop;

		/// <summary>
		/// Uses keys 0 to 3: key 0 holds the 4GIG intro, 1 the 6GIG intro, 2 the 9GIG intro and 3
		/// the SuperGIG intro. Keys 1 and 2 hold different samples here. In pDict_ReelFrameTextures
		/// and pDict_MultiplierTileMaps, keys 1 and 2 share one asset.
		/// </summary>
		public Dictionary<int, PhantomSample> pDict_GigIntroSamples;

		public PhantomSample pSample_PBSlotIntro;

		/// <summary>
		/// The same sample is also stored in pSamples_PaychartNavigation[1].
		/// </summary>
		public PhantomSample pSample_Button_Boit;

		public PhantomSample pSample_spinstop;

		public AnimatingAEComposition pAEComp_Background_ReelFrameOverlay_AECompData;

		public AnimatingAEComposition pAEComp_CelebrationAnimations_CongratsTallyEnter_AECompData;

		public AnimatingAEComposition pAEComp_CelebrationAnimations_Retrigger_AECompData;

		public AnimatingAEComposition pAEComp_FeatureAnimations_MrWorldHalf_AECompData;

		public AnimatingAEComposition pAEComp_FeatureAnimations_MrWorldThird_AECompData;

		public AnimatingAEComposition pAEComp_FeatureAnimations_MrWorldIn_AECompData;

		public AnimatingAEComposition pAEComp_FeatureAnimations_MrWorldOut_AECompData;

		public AnimatingAEComposition pAEComp_FeatureAnimations_MrWorldWildWalk_AECompData;

		public AnimatingAEComposition pAEComp_FeatureAnimations_ExplodingWildsHit_AECompData;

		public AnimatingAEComposition pAEComp_FeatureAnimations_ExplodingWildsMiss_AECompData;

		public AnimatingAEComposition pAEComp_GIGLayout_ReelFrameFill_AECompData;

		public AnimatingAEComposition pAEComp_GigAnims_GigSymbolTrans_AECompData;

		public AnimatingAEComposition pAEComp_SymbolAnimations_SymbolBGGlow_AECompData;

		public AnimatingAEComposition pAEComp_SymbolAnimations_BonusSymbolLand_AECompData;

		public AnimatingAEComposition pAEComp_SymbolAnimations_BonusSymbolFreeGamesLand_AECompData;

		public AnimatingAEComposition pAEComp_Transition_Transition_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_FourGigMultiplierReveal_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_FourGigsIntro_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_GigLocked_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_MaxMultiplierReachedInfotext_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_NineGigsIntro_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_PinkBunnyDrop_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_PinkBunnyEnter_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_SixGigsIntro_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_SixNineGigMultiplierReveal_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_SuperGigIntro_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_SuperGigMultiplierReveal_AECompData;

		public AnimatingAEComposition pAEComp_GIGLayout_MovingHelpPage_AECompData;

		public AnimatingAEComposition pAEComp_CelebrationAnimations_BigWinEnter_AECompData;

		public AnimatingAEComposition pAEComp_CelebrationAnimations_BigWinExit_AECompData;

		public AnimatingAEComposition pAEComp_GigLayout_PaylineFourGigOn_AECompData;

		public AnimatingAEComposition pAEComp_GigLayout_PaylineSixNineGigOn_AECompData;

		public AnimatingAEComposition pAEComp_SymbolAnimations_GIGSymbolLand_AECompData;

		public AnimatingAEComposition pAEComp_GIGLayout_SuperGigSetReelBack_AECompData;

		public AnimatingAEComposition pAEComp_GIGAnims_SuperGigMultiplierReelReveal_AECompData;

		public AnimatingAEComposition pAEComp_GIGLayout_PaylineMiniReelSymbol_AECompData;

		public AnimatingAEComposition pAEComp_GIGLayout_FourGigWin_AECompData;

		public AnimatingAEComposition pAEComp_GIGLayout_SixNineGigWin_AECompData;

		public AnimatingAEComposition pAEComp_GIGLayout_SmallGigWin_AECompData;

		public AnimatingAEComposition pAEComp_SymbolAnimations_BonusSymbolFreeGamesWild_AECompData;

		public AnimatingAEComposition pAEComp_SymbolAnimations_BonusSymbolFreeGames_AECompData;

		public AnimatingAEComposition pAEComp_SymbolAnimations_Paybox_AECompData;

		public AnimatingAEComposition pAEComp_GIGLayout_SuperGIGSmallReelSymbol_AECompData;

		public AnimatingAEComposition pAEComp_Background_XXBkg_AECompData;

		public AnimatingAEComposition pAEComp_GIGLayout_PaylineSuperGIGOn_AECompData;

		public AnimatingAEComposition pAEComp_GigLayout_MovingHelpPageHighlightLarge_AECompData;

		public AnimatingAEComposition pAEComp_GigLayout_MovingHelpPageHighlightSmall_AECompData;

		/// <summary>
		/// Has 17 slots, indexed like pAnims_SymbolsBase. Only indices 0 to 3 and 11 to 16 are
		/// assigned, and 4 to 10 stay null, so a lookup by symbol index must handle null.
		/// </summary>
		public AnimatingAEComposition[] pAEComps_Symbols;

		/// <summary>
		/// Eleven compositions, with index i holding the help page numbered i + 1.
		/// </summary>
		public AnimatingAEComposition[] pAEComps_HelpPages;

		public NewPhantomParticleSystem pParticle_CongratsSparks;

		public NewPhantomParticleSystem pParticle_GigIntroConfetti;

		public NewPhantomParticleSystem pParticle_IceBlock;

		public NewPhantomParticleSystem pParticle_ReelAnticipation;

		public NewPhantomParticleSystem pParticle_SuperGigMultiplierReelThree;

		public NewPhantomParticleSystem pParticle_SuperGigMultiplierReelTwo;

		public NewPhantomParticleSystem pParticle_SuperGigReelLocked;

		public NewPhantomParticleSystem pParticle_WildBorderEffect;

		public NewPhantomParticleSystem pParticle_RandomWildEndless;

		public NewPhantomParticleSystem pParticle_RandomWildLand;

		public NewPhantomParticleSystem pParticle_PitbullPlayboyRetrigger;

		public NewPhantomParticleSystem pParticle_BigWinEffect;

		/// <summary>
		/// Three systems in reel order: index 0 is ReelOne, 1 is ReelTwo and 2 is ReelThree.
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_SuperGigMultiplier;

		public PhantomFont pFont_PBBaseFont;

		public PhantomFont pFont_FourGigWinFont;

		public PhantomFont pFont_SixNineGigWinFont;

		/// <summary>
		/// Built from the layout text asset that InitAssetConfigs registers as AssetType.Text.
		/// </summary>
		public CoordLoader pCoords;

		public MathLoader pMaths;

		/// <summary>
		/// Parsed from the raw text of the payline configuration text asset.
		/// </summary>
		public PaylineConfigData pPaylines;

		/// <summary>
		/// Has 17 entries, one per base symbol name. Entry i shows tile i of the base tile map,
		/// except entries 9 and 10, which are replaced by tiles from the separate two-name map.
		/// </summary>
		public AnimatingTileMap[] pAnims_SymbolsBase;

		/// <summary>
		/// Has 17 entries, paired by index with pAnims_SymbolsBase. Entries 11 to 16 all show a
		/// BlueCircle tile.
		/// </summary>
		public AnimatingTileMap[] pAnims_SymbolsFree;

		/// <summary>
		/// Seven entries in the order of pNames_FourGigSymbols: wild, bar three, bar two, bar one,
		/// orange, blue, blank. The SixNine and SuperGig mini arrays use the same seven-slot order.
		/// </summary>
		public AnimatingTileMap[] pAnims_FourGigSymbols;

		public AnimatingTileMap[] pAnims_SixNineGigSymbols;

		/// <summary>
		/// Six entries that follow pNames_SuperGigSymbols by position, repeated names included.
		/// </summary>
		public AnimatingTileMap[] pAnims_SuperGigSymbols;

		public AnimatingTileMap[] pAnims_SuperGigMiniSymbols;

		/// <summary>
		/// A single animation over all GirlWalkLeft_ tiles, from tile 0 up to the last one.
		/// </summary>
		public AnimatingTileMap pAnim_GirlWalkLeft;

		/// <summary>
		/// Its length of 3 comes from this initializer. This class assigns only index 1.
		/// </summary>
		public PhantomSample[] pSamples_PaychartNavigation = new PhantomSample[3];

		/// <summary>
		/// Uses key 0 for FourGig and key 1 for SixNine, key 2 reuses the map at key 1, and key 3
		/// is SuperGig. In the FourGig and SixNine maps, the tile index is the multiplier minus 2,
		/// so tile 1 is the 3X tile.
		/// </summary>
		public Dictionary<int, PhantomTileMap> pDict_MultiplierTileMaps;

		/// <summary>
		/// Keyed by the multiplier value itself, 2, 3 and 4, not from 0. The indexer throws
		/// KeyNotFoundException for any other key, and TryGetValue avoids that.
		/// </summary>
		public Dictionary<int, PhantomTexture> pDict_MultiplierTextures;

		/// <summary>
		/// Uses the same key scheme as pDict_MultiplierTileMaps. Key 0 is FourGig, keys 1 and 2
		/// share the SixNine texture, and key 3 is the SuperGig small reel back.
		/// </summary>
		public Dictionary<int, PhantomTexture> pDict_ReelFrameTextures;

		/// <summary>
		/// Passes the atlas to AssetMap and creates the four dictionaries empty. InitializeAssets
		/// fills them with Add, which throws ArgumentException when a key is already present, so
		/// filling the same instance a second time fails unless the dictionaries are cleared first.
		/// </summary>
		public PlayboyDontStopThePartyAssetMap(Atlas atlas) : base(atlas)
		{
			pDict_MultiplierTextures = new Dictionary<int, PhantomTexture>();
			pDict_GigIntroSamples = new Dictionary<int, PhantomSample>();
			pDict_ReelFrameTextures = new Dictionary<int, PhantomTexture>();
			pDict_MultiplierTileMaps = new Dictionary<int, PhantomTileMap>();
		}

		/// <summary>
		/// Only registers files: builds one AssetConfig for the bundle file, lists every asset that
		/// InitializeAssets will fetch, and appends the config to assetConfigs. Nothing is read
		/// back here.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// The base method runs first, so anything it adds to assetConfigs comes before this
			// game's config.
			base.InitAssetConfigs();
			AssetConfig assetConfig = new AssetConfig("PlayboyDontStopTheParty.unity3d");
			// Registers groups of JSON files by base name, with a count for each group, instead of
			// one AddFileToLoad call per file.
			assetConfig.AddJsonFilesToAssetConfig("Alpha", 3);
			assetConfig.AddJsonFilesToAssetConfig("NonAlpha", 4);
			assetConfig.AddJsonFilesToAssetConfig("Fonts", 1);
			// Registered as text with a single name. InitializeAssets reads its text property to
			// build pPaylines.
			assetConfig.AddFileToLoad(new AssetData("PlayboyDontStopTheParty_PaylineConfiguration", AssetType.Text));
			// For audio, the first argument (the SND_ key) is the name that GetPhantomSample looks
			// up later. Renaming a key means changing the matching GetPhantomSample call as well.
			assetConfig.AddFileToLoad(new AssetData("SND_FSMusicLoop", "FSMusicLoop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_4GIGIntro", "4GIGIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_6GIGIntro", "6GIGIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_9GIGIntro", "9GIGIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BIGWIN_introWcrowd", "BIGWIN_introWcrowd", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BIGWIN_outro", "BIGWIN_outro", AssetType.Audio));
			// BP1 to BP9 become entries 0 to 8 of pSamples_WildBunnyAppearSounds. The order of
			// these registration lines has no effect on that mapping.
			assetConfig.AddFileToLoad(new AssetData("SND_BP1", "BP1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BP2", "BP2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BP3", "BP3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BP4", "BP4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BP5", "BP5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BP6", "BP6", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BP7", "BP7", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BP8", "BP8", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BP9", "BP9", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BPFall", "BPFall", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BPfall_stop", "BPfall_stop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_crowd_sound", "crowd_sound", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_DontStopTheParty", "DontStopTheParty", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_FGrollup", "FGrollup", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fregames_trans1", "fregames_trans1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_fregames_trans2", "fregames_trans2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gig_multiplier_change", "gig_multiplier_change", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_gig_multiplier_bell", "gig_multiplier_bell", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Gig_rollup_loop", "Gig_rollup_loop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_jackpot", "jackpot", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Playboy_Symbol_Drop", "Playboy_Symbol_Drop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reelwild", "reelwild", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reelwild_ice_explodes", "reelwild_ ice_explodes", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_reelwild_right_miss", "reelwild_ right_miss", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_respin_countup_bell", "respin_countup_bell", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_retrigger", "retrigger", AssetType.Audio));
			// These five keys must keep this exact form. InitializeAssets builds each one as
			// SND_rstop plus a number from 1 to 5.
			assetConfig.AddFileToLoad(new AssetData("SND_rstop1", "rstop1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_rstop2", "rstop2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_rstop3", "rstop3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_rstop4", "rstop4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_rstop5", "rstop5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_snap_Fg", "snap_Fg", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_snap_Gig", "snap_Gig", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_SuperGIGintro", "SuperGIGintro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_thump1", "thump1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_thump3", "thump3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_thump5", "thump5", AssetType.Audio));
			// SND_thump_2, SND_Thump_3 and SND_thump_4 are different keys from SND_thump1,
			// SND_thump3 and SND_thump5 above. They differ by underscore and case, and they feed
			// pSamples_GigLanding rather than the single thump fields.
			assetConfig.AddFileToLoad(new AssetData("SND_thump_2", "thump_2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Thump_3", "Thump_3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_thump_4", "thump_4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_wind_up_r3", "wind_up_r3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BGSRollup", "BGSRollup", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BGSRollupSnap", "BGSRollupSnap", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BGSMusicLoop", "BGSMusicLoop", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_PBSlotIntro", "PBSlotIntro", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_glass_breaks_land_tic", "glass_breaks_land_tic", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_Button_Boit", "Button_Boit", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_spinstop", "spinstop", AssetType.Audio));
			// Each composition is registered as a WrappedAssetData of type AnimatingAEComposition,
			// sized by the inherited viewWidth and viewHeight. GetAeComposition fetches it later
			// by the same string.
			assetConfig.AddFileToLoad(new WrappedAssetData("Background_ReelFrameOverlay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_CongratsTallyEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_Retrigger_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_ExplodingWildsMiss_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_ExplodingWildsHit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_MrWorldHalf_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_MrWorldThird_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_MrWorldIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_MrWorldOut_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("FeatureAnimations_MrWorldWildWalk_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_ReelFrameFill_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Help pages 1 to 11 become entries 0 to 10 of pAEComps_HelpPages.
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help5_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help6_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help7_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help8_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help9_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help10_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("HelpPages_Help11_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_SymbolBGGlow_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// The symbol compositions go into pAEComps_Symbols at fixed indices: WildSymbolBlock
			// 0, A 1, B 2, C 3, BonusSymbol 11, GIGSymbol 12, ProgressiveSymbol 13, and their Wild
			// variants 14 to 16. The order of registration here does not change those indices.
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ASymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbolLand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbolFreeGamesLand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbolWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_CSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_GIGSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_GIGSymbolWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ProgressiveSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_ProgressiveSymbolWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_WildSymbolBlock_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Transition_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_FourGigMultiplierReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_FourGigsIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_GigLocked_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_MaxMultiplierReachedInfotext_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_NineGigsIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_PinkBunnyEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_PinkBunnyDrop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_SixGigsIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_SixNineGigMultiplierReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_SuperGigIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_SuperGigMultiplierReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_MovingHelpPage_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GigLayout_PaylineFourGigOn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GigLayout_PaylineSixNineGigOn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_GIGSymbolLand_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_BigWinEnter_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CelebrationAnimations_BigWinExit_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbolFreeGamesWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_BonusSymbolFreeGames_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SymbolAnimations_Paybox_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_SuperGigSetReelBack_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_SuperGigMultiplierReelReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_SuperGIGSmallReelSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("Background_XXBkg_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_PaylineSuperGIGOn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_PaylineMiniReelSymbol_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_FourGigWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_SixNineGigWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_SmallGigWin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// These two names contain "Hightlight". The GetAeComposition calls that read them must
			// use the same string, whatever the field names say.
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_MovingHelpPageHightlightLarge_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGLayout_MovingHelpPageHightlightSmall_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("GIGAnims_GigSymbolTrans_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// Particle systems are registered by type only, with no view size.
			// GetNewParticleSystem fetches them by these names.
			assetConfig.AddFileToLoad(new WrappedAssetData("CongratsSparks", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("GigIntroConfetti", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("IceBlock", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("ReelAnticipation", typeof(NewPhantomParticleSystem)));
			// ReelOne, ReelTwo and ReelThree fill pParticles_SuperGigMultiplier at indices 0, 1
			// and 2, whatever order they are registered in here.
			assetConfig.AddFileToLoad(new WrappedAssetData("SuperGigMultiplierReelOne", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("SuperGigMultiplierReelThree", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("SuperGigMultiplierReelTwo", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("SuperGigReelLocked", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("WildBorderEffect", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("WildParticleLand", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("RandomWildLand", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("RandomWildEndless", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("PitbullPlayboyRetrigger", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("BigWinEffect", typeof(NewPhantomParticleSystem)));
			// These two text assets are read back by GetCoordLoader and GetMathLoader under the
			// same names.
			assetConfig.AddFileToLoad(new AssetData("PlayboyLayout", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("PlayboyDontStopTheParty90", AssetType.Text));
			// The config is appended once, after every entry has been registered on it.
			assetConfigs.Add(assetConfig);
		}

		/// <summary>
		/// Fetches each registered asset by name and arranges it into the fields, arrays and
		/// dictionaries that callers index into. The base method runs first, so base assets are set
		/// before this game's assets.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			pCoords = GetCoordLoader("PlayboyLayout");
			pMaths = GetMathLoader("PlayboyDontStopTheParty90", true, false);
			// The payline data is built from the raw text of the text asset, not from a loaded
			// JSON group.
			pPaylines = new PaylineConfigData(GetTextAsset("PlayboyDontStopTheParty_PaylineConfiguration").text);
			string[][] pSymbolNameLists = new string[4][];
			// Each name's position in this list is the symbol index used by pAnims_SymbolsBase: 0
			// WildSymbolBlock, 1 to 10 ASymbol to JSymbol, 11 BlueCircle, 12 Reels, 13
			// ProgressiveSymbol. Entries 14 to 16 repeat the names at 0, 12 and 13. The repeats
			// still get their own slots, because each AnimatingTileMap picks its tile by position.
			pSymbolNameLists[0] = new string[17]
			{
				"WildSymbolBlock",
				"ASymbol",
				"BSymbol",
				"CSymbol",
				"DSymbol",
				"ESymbol",
				"FSymbol",
				"GSymbol",
				"HSymbol",
				"ISymbol",
				"JSymbol",
				"BlueCircle",
				"Reels",
				"ProgressiveSymbol",
				"WildSymbolBlock",
				"Reels",
				"ProgressiveSymbol"
			};
			// Holds the same two names as positions 9 and 10 of the base list, in the same order.
			string[] pNames_IJSymbols = new string[2]
			{
				"ISymbol",
				"JSymbol"
			};
			// Position for position, entries 0 to 10 are the free-game versions of the base names.
			// Entries 11 to 16 are all BlueCircle.
			pSymbolNameLists[1] = new string[17]
			{
				"WildFGSymbolBlock",
				"AFSSymbol",
				"BFSSymbol",
				"CFSSymbol",
				"DFSSymbol",
				"EFSSymbol",
				"FFSSymbol",
				"GFSSymbol",
				"HFSSymbol",
				"IFSSymbol",
				"JFSSymbol",
				"BlueCircle",
				"BlueCircle",
				"BlueCircle",
				"BlueCircle",
				"BlueCircle",
				"BlueCircle"
			};
			// The order sets the index in pAnims_FourGigSymbols: 0 wild, 1 to 3 bar three, bar two
			// and bar one, 4 orange, 5 blue, 6 blank.
			string[] pNames_FourGigSymbols = new string[7]
			{
				"FourGigWildSymbol",
				"FourGigBarThreeSymbol",
				"FourGigBarTwoSymbol",
				"FourGigBarOneSymbol",
				"FourGigOrangeBunnySymbol",
				"FourGigBlueBunnySymbol",
				"FourGigBlankSymbol"
			};
			string[] pNames_SixNineGigSymbols = new string[7]
			{
				"SixNineGigWildSymbol",
				"SixNineGigBarThreeSymbol",
				"SixNineGigBarTwoSymbol",
				"SixNineGigBarOneSymbol",
				"SixNineGigOrangeBunnySymbol",
				"SixNineGigBlueBunnySymbol",
				"SixNineGigBlankSymbol"
			};
			// Six entries with repeats: 0 and 3 are both SuperGigOneX and 2 is BlueCircle, so TwoX
			// is at index 4 and ThreeX at index 5. The array index, not the name, decides which
			// tile an entry shows.
			string[] pNames_SuperGigSymbols = new string[6]
			{
				"SuperGigOneX",
				"SuperGigBlankSymbol",
				"BlueCircle",
				"SuperGigOneX",
				"SuperGigTwoX",
				"SuperGigThreeX"
			};
			// Uses the same seven-slot order as the FourGig and SixNine lists, ending with the
			// blank symbol at index 6.
			string[] pNames_SuperGigMiniSymbols = new string[7]
			{
				"SuperGIGSmallWildSymbol",
				"SuperGIGSmallBarThreeSymbol",
				"SuperGIGSmallBarTwoSymbol",
				"SuperGIGSmallBarOneSymbol",
				"SuperGIGSmallOrangeBunnySymbol",
				"SuperGIGSmallBlueBunnySymbol",
				"SuperGigSmallBlankSymbol"
			};
			// Asks the helper for 77 names with the GirlWalkLeft_ prefix. The last int passed to
			// AnimatingTileMap is Length - 1, which is 76 for 77 names, so it follows the count if
			// 77 is changed.
			string[] pNames_GirlWalkLeft = AssetMapHelper.CreateStringArrayForAsset("GirlWalkLeft_", 77);
			PhantomTileMap pTileMap_GirlWalkLeft = GetPhantomTileMap(pNames_GirlWalkLeft);
			pAnim_GirlWalkLeft = new AnimatingTileMap(pTileMap_GirlWalkLeft, pTileMap_GirlWalkLeft, 0, 0, pNames_GirlWalkLeft.Length - 1);
			// Each name list becomes its own tile map. The tile indices inside each map follow the
			// order of its list.
			PhantomTileMap pTileMap_IJSymbols = GetPhantomTileMap(pNames_IJSymbols);
			PhantomTileMap pTileMap_SymbolsBase = GetPhantomTileMap(pSymbolNameLists[0]);
			PhantomTileMap pTileMap_SymbolsFree = GetPhantomTileMap(pSymbolNameLists[1]);
			// Each array is sized to its name list, 17 entries here.
			pAnims_SymbolsBase = new AnimatingTileMap[pSymbolNameLists[0].Length];
			pAnims_SymbolsFree = new AnimatingTileMap[pSymbolNameLists[1].Length];
			// Both symbol arrays are filled by one loop bounded by pSymbolNameLists[1].Length, so the base
			// and free-game name lists must stay the same length, 17 each. If the base list were
			// longer, its trailing entries would stay null. If it were shorter, the loop would
			// throw IndexOutOfRangeException.
			for (int i = 0; i < pSymbolNameLists[1].Length; i++)
			{
				pAnims_SymbolsBase[i] = new AnimatingTileMap(pTileMap_SymbolsBase, pTileMap_SymbolsBase, i, i, i);
				pAnims_SymbolsFree[i] = new AnimatingTileMap(pTileMap_SymbolsFree, pTileMap_SymbolsFree, i, i, i);
			}
			// Slots 9 and 10 of the base set, ISymbol and JSymbol, are rebuilt from the separate
			// two-tile map made from pNames_IJSymbols. They replace the entries the loop just made.
			// Tile 0 there is ISymbol and tile 1 is JSymbol, so these indices follow the order of
			// pNames_IJSymbols. These lines must stay after the loop, or the loop would overwrite them.
			pAnims_SymbolsBase[9] = new AnimatingTileMap(pTileMap_IJSymbols, pTileMap_IJSymbols, 0, 0, 0);
			pAnims_SymbolsBase[10] = new AnimatingTileMap(pTileMap_IJSymbols, pTileMap_IJSymbols, 1, 1, 1);
			// Each gig symbol set gets its own tile map and then one AnimatingTileMap per name,
			// with the loop index passed for all three ints, the same way the base loop does it.
			PhantomTileMap pTileMap_FourGigSymbols = GetPhantomTileMap(pNames_FourGigSymbols);
			PhantomTileMap pTileMap_SixNineGigSymbols = GetPhantomTileMap(pNames_SixNineGigSymbols);
			PhantomTileMap pTileMap_SuperGigSymbols = GetPhantomTileMap(pNames_SuperGigSymbols);
			PhantomTileMap pTileMap_SuperGigMiniSymbols = GetPhantomTileMap(pNames_SuperGigMiniSymbols);
			pAnims_FourGigSymbols = new AnimatingTileMap[pNames_FourGigSymbols.Length];
			pAnims_SixNineGigSymbols = new AnimatingTileMap[pNames_SixNineGigSymbols.Length];
			pAnims_SuperGigSymbols = new AnimatingTileMap[pNames_SuperGigSymbols.Length];
			pAnims_SuperGigMiniSymbols = new AnimatingTileMap[pNames_SuperGigMiniSymbols.Length];
			// The loop bound comes from the name array, so adding a name grows both the tile map
			// and the animation array together.
			for (int j = 0; j < pNames_FourGigSymbols.Length; j++)
			{
				pAnims_FourGigSymbols[j] = new AnimatingTileMap(pTileMap_FourGigSymbols, pTileMap_FourGigSymbols, j, j, j);
			}
			for (int k = 0; k < pNames_SixNineGigSymbols.Length; k++)
			{
				pAnims_SixNineGigSymbols[k] = new AnimatingTileMap(pTileMap_SixNineGigSymbols, pTileMap_SixNineGigSymbols, k, k, k);
			}
			for (int l = 0; l < pNames_SuperGigSymbols.Length; l++)
			{
				pAnims_SuperGigSymbols[l] = new AnimatingTileMap(pTileMap_SuperGigSymbols, pTileMap_SuperGigSymbols, l, l, l);
			}
			for (int m = 0; m < pNames_SuperGigMiniSymbols.Length; m++)
			{
				pAnims_SuperGigMiniSymbols[m] = new AnimatingTileMap(pTileMap_SuperGigMiniSymbols, pTileMap_SuperGigMiniSymbols, m, m, m);
			}
			// Keys are fixed numbers and do not depend on the order of the Add calls, so key 3,
			// added further down, still sits beside keys 0 to 2. Adding any key twice throws
			// ArgumentException.
			pDict_GigIntroSamples.Add(0, GetPhantomSample("SND_4GIGIntro"));
			pSample_FSMusicLoop = GetPhantomSample("SND_FSMusicLoop");
			pDict_GigIntroSamples.Add(1, GetPhantomSample("SND_6GIGIntro"));
			pDict_GigIntroSamples.Add(2, GetPhantomSample("SND_9GIGIntro"));
			pSample_BIGWIN_introWcrowd = GetPhantomSample("SND_BIGWIN_introWcrowd");
			pSample_BIGWIN_outro = GetPhantomSample("SND_BIGWIN_outro");
			pSample_Glass_breaks_land_tic = GetPhantomSample("SND_glass_breaks_land_tic");
			pSample_Button_Boit = GetPhantomSample("SND_Button_Boit");
			// Stores the sample just loaded into slot 1 of the three-slot navigation array.
			pSamples_PaychartNavigation[1] = pSample_Button_Boit;
			// Index i loads SND_BP followed by i + 1: index 0 loads SND_BP1 and index 8 loads
			// SND_BP9.
			pSamples_WildBunnyAppearSounds = new PhantomSample[9];
			pSamples_WildBunnyAppearSounds[0] = GetPhantomSample("SND_BP1");
			pSamples_WildBunnyAppearSounds[1] = GetPhantomSample("SND_BP2");
			pSamples_WildBunnyAppearSounds[2] = GetPhantomSample("SND_BP3");
			pSamples_WildBunnyAppearSounds[3] = GetPhantomSample("SND_BP4");
			pSamples_WildBunnyAppearSounds[4] = GetPhantomSample("SND_BP5");
			pSamples_WildBunnyAppearSounds[5] = GetPhantomSample("SND_BP6");
			pSamples_WildBunnyAppearSounds[6] = GetPhantomSample("SND_BP7");
			pSamples_WildBunnyAppearSounds[7] = GetPhantomSample("SND_BP8");
			pSamples_WildBunnyAppearSounds[8] = GetPhantomSample("SND_BP9");
			pSample_BPfall_stop = GetPhantomSample("SND_BPfall_stop");
			pSample_DontStopTheParty = GetPhantomSample("SND_DontStopTheParty");
			pSample_FGrollup = GetPhantomSample("SND_FGrollup");
			pSample_fregames_trans1 = GetPhantomSample("SND_fregames_trans1");
			pSample_fregames_trans2 = GetPhantomSample("SND_fregames_trans2");
			pSample_gig_multiplier_change = GetPhantomSample("SND_gig_multiplier_change");
			pSample_gig_multiplier_bell = GetPhantomSample("SND_gig_multiplier_bell");
			pSample_Gig_rollup_loop = GetPhantomSample("SND_Gig_rollup_loop");
			pSample_Playboy_Symbol_Drop = GetPhantomSample("SND_Playboy_Symbol_Drop");
			// Loads the sample once into slot 0, then copies that slot into slots 1 to 4.
			pSamples_reelWild = new PhantomSample[5];
			pSamples_reelWild[0] = GetPhantomSample("SND_reelwild");
			pSamples_reelWild[1] = pSamples_reelWild[0];
			pSamples_reelWild[2] = pSamples_reelWild[0];
			pSamples_reelWild[3] = pSamples_reelWild[0];
			pSamples_reelWild[4] = pSamples_reelWild[0];
			pSample_reelwild_ice_explodes = GetPhantomSample("SND_reelwild_ice_explodes");
			pSamples_reelWild_right_miss = new PhantomSample[5];
			pSamples_reelWild_right_miss[0] = GetPhantomSample("SND_reelwild_right_miss");
			pSamples_reelWild_right_miss[1] = pSamples_reelWild_right_miss[0];
			pSamples_reelWild_right_miss[2] = pSamples_reelWild_right_miss[0];
			pSamples_reelWild_right_miss[3] = pSamples_reelWild_right_miss[0];
			pSamples_reelWild_right_miss[4] = pSamples_reelWild_right_miss[0];
			pSample_respin_countup_bell = GetPhantomSample("SND_respin_countup_bell");
			pSample_retrigger = GetPhantomSample("SND_retrigger");
			// The loop bound of 5 must equal this array's length, or the loop either leaves slots
			// null or throws IndexOutOfRangeException.
			pSample_rStops = new PhantomSample[5];
			for (int n = 0; n < 5; n++)
			{
				// Appends n + 1 to the key: n = 0 gives SND_rstop1 and n = 4 gives SND_rstop5,
				// matching the five registered keys.
				pSample_rStops[n] = GetPhantomSample("SND_rstop" + (n + 1));
			}
			pSample_snap_Fg = GetPhantomSample("SND_snap_Fg");
			pSample_snap_Gig = GetPhantomSample("SND_snap_Gig");
			// The SuperGIG intro takes key 3 of pDict_GigIntroSamples, after keys 0 to 2 added
			// above.
			pDict_GigIntroSamples.Add(3, GetPhantomSample("SND_SuperGIGintro"));
			pSample_thump1 = GetPhantomSample("SND_thump1");
			pSample_thump3 = GetPhantomSample("SND_thump3");
			pSample_thump5 = GetPhantomSample("SND_thump5");
			// Uses three fixed slots, filled from the underscore-form thump keys.
			pSamples_GigLanding = new PhantomSample[3];
			pSamples_GigLanding[0] = GetPhantomSample("SND_thump_2");
			pSamples_GigLanding[1] = GetPhantomSample("SND_Thump_3");
			pSamples_GigLanding[2] = GetPhantomSample("SND_thump_4");
			pSample_wind_up_r3 = GetPhantomSample("SND_wind_up_r3");
			pSample_BGSRollup = GetPhantomSample("SND_BGSRollup");
			pSample_BGSRollupSnap = GetPhantomSample("SND_BGSRollupSnap");
			pSample_BGSMusicLoop = GetPhantomSample("SND_BGSMusicLoop");
			pSample_PBSlotIntro = GetPhantomSample("SND_PBSlotIntro");
			pSample_spinstop = GetPhantomSample("SND_spinstop");
			// The size of 20 must match the loop bound below.
			pTextures_ExplodingWild = new PhantomTexture[20];
			// Index i holds FSStaticOne(i + 1): index 0 is FSStaticOne1 and index 19 is
			// FSStaticOne20. These textures are read with GetPhantomTextureFromJSON and have no
			// AddFileToLoad entry of their own.
			for (int i = 0; i < 20; i++)
			{
				string pTextureFilename = "FSStaticOne" + (i + 1);
				pTextures_ExplodingWild[i] = GetPhantomTextureFromJSON(pTextureFilename);
			}
			// Base images and free-game backgrounds come from JSON textures by name, not from
			// single-file registrations.
			pTextures_BaseImages = new PhantomTexture[3];
			pTextures_BaseImages[0] = GetPhantomTextureFromJSON("BaseImageOne");
			pTextures_BaseImages[1] = GetPhantomTextureFromJSON("BaseImageTwo");
			pTextures_BaseImages[2] = GetPhantomTextureFromJSON("BaseImageThree");
			pTextures_FGBackgrounds = new PhantomTexture[4];
			pTextures_FGBackgrounds[0] = GetPhantomTextureFromJSON("FGBkgBlueGreen");
			pTextures_FGBackgrounds[1] = GetPhantomTextureFromJSON("FGBkgOrange");
			pTextures_FGBackgrounds[2] = GetPhantomTextureFromJSON("FGBkgPinkPurple");
			pTextures_FGBackgrounds[3] = GetPhantomTextureFromJSON("FGBkgRed");
			pTextures_FGAmbBackgrounds = new PhantomTexture[4];
			pTextures_FGAmbBackgrounds[0] = GetPhantomTextureFromJSON("FGAmbBlueGreen");
			pTextures_FGAmbBackgrounds[1] = GetPhantomTextureFromJSON("FGAmbOrange");
			pTextures_FGAmbBackgrounds[2] = GetPhantomTextureFromJSON("FGAmbPink");
			pTextures_FGAmbBackgrounds[3] = GetPhantomTextureFromJSON("FGAmbRed");
			// Each string must match a WrappedAssetData name registered in InitAssetConfigs. The
			// field being set is named for the composition's registered string.
			pAEComp_Background_ReelFrameOverlay_AECompData = GetAeComposition("Background_ReelFrameOverlay_AECompData");
			pAEComp_CelebrationAnimations_CongratsTallyEnter_AECompData = GetAeComposition("CelebrationAnimations_CongratsTallyEnter_AECompData");
			pAEComp_CelebrationAnimations_Retrigger_AECompData = GetAeComposition("CelebrationAnimations_Retrigger_AECompData");
			pAEComp_FeatureAnimations_MrWorldHalf_AECompData = GetAeComposition("FeatureAnimations_MrWorldHalf_AECompData");
			pAEComp_FeatureAnimations_MrWorldThird_AECompData = GetAeComposition("FeatureAnimations_MrWorldThird_AECompData");
			pAEComp_FeatureAnimations_MrWorldIn_AECompData = GetAeComposition("FeatureAnimations_MrWorldIn_AECompData");
			pAEComp_FeatureAnimations_MrWorldOut_AECompData = GetAeComposition("FeatureAnimations_MrWorldOut_AECompData");
			pAEComp_FeatureAnimations_MrWorldWildWalk_AECompData = GetAeComposition("FeatureAnimations_MrWorldWildWalk_AECompData");
			pAEComp_FeatureAnimations_ExplodingWildsMiss_AECompData = GetAeComposition("FeatureAnimations_ExplodingWildsMiss_AECompData");
			pAEComp_FeatureAnimations_ExplodingWildsHit_AECompData = GetAeComposition("FeatureAnimations_ExplodingWildsHit_AECompData");
			pAEComp_GigAnims_GigSymbolTrans_AECompData = GetAeComposition("GIGAnims_GigSymbolTrans_AECompData");
			pAEComp_GIGLayout_ReelFrameFill_AECompData = GetAeComposition("GIGLayout_ReelFrameFill_AECompData");
			pAEComp_GIGAnims_FourGigMultiplierReveal_AECompData = GetAeComposition("GIGAnims_FourGigMultiplierReveal_AECompData");
			pAEComp_GIGAnims_FourGigsIntro_AECompData = GetAeComposition("GIGAnims_FourGigsIntro_AECompData");
			pAEComp_GIGAnims_GigLocked_AECompData = GetAeComposition("GIGAnims_GigLocked_AECompData");
			pAEComp_GIGAnims_MaxMultiplierReachedInfotext_AECompData = GetAeComposition("GIGAnims_MaxMultiplierReachedInfotext_AECompData");
			pAEComp_GIGAnims_NineGigsIntro_AECompData = GetAeComposition("GIGAnims_NineGigsIntro_AECompData");
			pAEComp_GIGAnims_PinkBunnyDrop_AECompData = GetAeComposition("GIGAnims_PinkBunnyDrop_AECompData");
			pAEComp_GIGAnims_PinkBunnyEnter_AECompData = GetAeComposition("GIGAnims_PinkBunnyEnter_AECompData");
			pAEComp_GIGAnims_SixGigsIntro_AECompData = GetAeComposition("GIGAnims_SixGigsIntro_AECompData");
			pAEComp_GIGAnims_SixNineGigMultiplierReveal_AECompData = GetAeComposition("GIGAnims_SixNineGigMultiplierReveal_AECompData");
			pAEComp_GIGAnims_SuperGigIntro_AECompData = GetAeComposition("GIGAnims_SuperGigIntro_AECompData");
			pAEComp_GIGAnims_SuperGigMultiplierReveal_AECompData = GetAeComposition("GIGAnims_SuperGigMultiplierReveal_AECompData");
			pAEComp_GIGLayout_MovingHelpPage_AECompData = GetAeComposition("GIGLayout_MovingHelpPage_AECompData");
			pAEComp_GigLayout_PaylineFourGigOn_AECompData = GetAeComposition("GigLayout_PaylineFourGigOn_AECompData");
			pAEComp_GigLayout_PaylineSixNineGigOn_AECompData = GetAeComposition("GigLayout_PaylineSixNineGigOn_AECompData");
			pAEComp_SymbolAnimations_GIGSymbolLand_AECompData = GetAeComposition("SymbolAnimations_GIGSymbolLand_AECompData");
			pAEComp_GIGLayout_SuperGigSetReelBack_AECompData = GetAeComposition("GIGLayout_SuperGigSetReelBack_AECompData");
			pAEComp_GIGAnims_SuperGigMultiplierReelReveal_AECompData = GetAeComposition("GIGAnims_SuperGigMultiplierReelReveal_AECompData");
			// Sets the loop flag and an end frame of 29 once here, at load time, before any caller
			// reads the field.
			pAEComp_GIGAnims_SuperGigMultiplierReelReveal_AECompData.SetLoopFlag(true);
			pAEComp_GIGAnims_SuperGigMultiplierReelReveal_AECompData.SetEndFrame(29);
			// These lookups use the "Hightlight" spelling under which the compositions were
			// registered.
			pAEComp_GigLayout_MovingHelpPageHighlightLarge_AECompData = GetAeComposition("GIGLayout_MovingHelpPageHightlightLarge_AECompData");
			pAEComp_GigLayout_MovingHelpPageHighlightSmall_AECompData = GetAeComposition("GIGLayout_MovingHelpPageHightlightSmall_AECompData");
			pAEComp_GIGLayout_PaylineMiniReelSymbol_AECompData = GetAeComposition("GIGLayout_PaylineMiniReelSymbol_AECompData");
			pAEComp_GIGLayout_FourGigWin_AECompData = GetAeComposition("GIGLayout_FourGigWin_AECompData");
			pAEComp_GIGLayout_SixNineGigWin_AECompData = GetAeComposition("GIGLayout_SixNineGigWin_AECompData");
			pAEComp_GIGLayout_SmallGigWin_AECompData = GetAeComposition("GIGLayout_SmallGigWin_AECompData");
			// Eleven slots, with slot i loading HelpPages_Help followed by i + 1.
			pAEComps_HelpPages = new AnimatingAEComposition[11];
			pAEComps_HelpPages[0] = GetAeComposition("HelpPages_Help1_AECompData");
			pAEComps_HelpPages[1] = GetAeComposition("HelpPages_Help2_AECompData");
			pAEComps_HelpPages[2] = GetAeComposition("HelpPages_Help3_AECompData");
			pAEComps_HelpPages[3] = GetAeComposition("HelpPages_Help4_AECompData");
			pAEComps_HelpPages[4] = GetAeComposition("HelpPages_Help5_AECompData");
			pAEComps_HelpPages[5] = GetAeComposition("HelpPages_Help6_AECompData");
			pAEComps_HelpPages[6] = GetAeComposition("HelpPages_Help7_AECompData");
			pAEComps_HelpPages[7] = GetAeComposition("HelpPages_Help8_AECompData");
			pAEComps_HelpPages[8] = GetAeComposition("HelpPages_Help9_AECompData");
			pAEComps_HelpPages[9] = GetAeComposition("HelpPages_Help10_AECompData");
			pAEComps_HelpPages[10] = GetAeComposition("HelpPages_Help11_AECompData");
			pAEComp_Transition_Transition_AECompData = GetAeComposition("Transition_Transition_AECompData");
			pAEComp_CelebrationAnimations_BigWinEnter_AECompData = GetAeComposition("CelebrationAnimations_BigWinEnter_AECompData");
			pAEComp_CelebrationAnimations_BigWinExit_AECompData = GetAeComposition("CelebrationAnimations_BigWinExit_AECompData");
			pAEComp_SymbolAnimations_SymbolBGGlow_AECompData = GetAeComposition("SymbolAnimations_SymbolBGGlow_AECompData");
			pAEComp_SymbolAnimations_BonusSymbolFreeGamesWild_AECompData = GetAeComposition("SymbolAnimations_BonusSymbolFreeGamesWild_AECompData");
			pAEComp_SymbolAnimations_BonusSymbolFreeGames_AECompData = GetAeComposition("SymbolAnimations_BonusSymbolFreeGames_AECompData");
			pAEComp_SymbolAnimations_Paybox_AECompData = GetAeComposition("SymbolAnimations_Paybox_AECompData");
			pAEComp_GIGLayout_SuperGIGSmallReelSymbol_AECompData = GetAeComposition("GIGLayout_SuperGIGSmallReelSymbol_AECompData");
			pAEComp_Background_XXBkg_AECompData = GetAeComposition("Background_XXBkg_AECompData");
			pAEComp_GIGLayout_PaylineSuperGIGOn_AECompData = GetAeComposition("GIGLayout_PaylineSuperGIGOn_AECompData");
			// Only the slots assigned below are filled: 0 to 3 and 11 to 16. Slots 4 to 10 keep
			// the null default of a new array.
			pAEComps_Symbols = new AnimatingAEComposition[17];
			pAEComps_Symbols[0] = GetAeComposition("SymbolAnimations_WildSymbolBlock_AECompData");
			pAEComps_Symbols[1] = GetAeComposition("SymbolAnimations_ASymbol_AECompData");
			pAEComps_Symbols[2] = GetAeComposition("SymbolAnimations_BSymbol_AECompData");
			pAEComps_Symbols[3] = GetAeComposition("SymbolAnimations_CSymbol_AECompData");
			pAEComps_Symbols[11] = GetAeComposition("SymbolAnimations_BonusSymbol_AECompData");
			pAEComps_Symbols[12] = GetAeComposition("SymbolAnimations_GIGSymbol_AECompData");
			pAEComps_Symbols[13] = GetAeComposition("SymbolAnimations_ProgressiveSymbol_AECompData");
			pAEComps_Symbols[14] = GetAeComposition("SymbolAnimations_BonusSymbolWild_AECompData");
			pAEComps_Symbols[15] = GetAeComposition("SymbolAnimations_GIGSymbolWild_AECompData");
			pAEComps_Symbols[16] = GetAeComposition("SymbolAnimations_ProgressiveSymbolWild_AECompData");
			pAEComp_SymbolAnimations_BonusSymbolLand_AECompData = GetAeComposition("SymbolAnimations_BonusSymbolLand_AECompData");
			pAEComp_SymbolAnimations_BonusSymbolFreeGamesLand_AECompData = GetAeComposition("SymbolAnimations_BonusSymbolFreeGamesLand_AECompData");
			pParticle_CongratsSparks = GetNewParticleSystem("CongratsSparks");
			pParticle_GigIntroConfetti = GetNewParticleSystem("GigIntroConfetti");
			pParticle_IceBlock = GetNewParticleSystem("IceBlock");
			pParticle_ReelAnticipation = GetNewParticleSystem("ReelAnticipation");
			// Fills the three slots in reel order, one through three.
			pParticles_SuperGigMultiplier = new NewPhantomParticleSystem[3];
			pParticles_SuperGigMultiplier[0] = GetNewParticleSystem("SuperGigMultiplierReelOne");
			pParticles_SuperGigMultiplier[1] = GetNewParticleSystem("SuperGigMultiplierReelTwo");
			pParticles_SuperGigMultiplier[2] = GetNewParticleSystem("SuperGigMultiplierReelThree");
			pParticle_SuperGigReelLocked = GetNewParticleSystem("SuperGigReelLocked");
			pParticle_WildBorderEffect = GetNewParticleSystem("WildBorderEffect");
			pParticle_RandomWildEndless = GetNewParticleSystem("RandomWildEndless");
			// Only the endless system gets this call, right after it is loaded. RandomWildLand is
			// left as loaded.
			pParticle_RandomWildEndless.ActivateFullOffset();
			pParticle_RandomWildLand = GetNewParticleSystem("RandomWildLand");
			pParticle_PitbullPlayboyRetrigger = GetNewParticleSystem("PitbullPlayboyRetrigger");
			pParticle_BigWinEffect = GetNewParticleSystem("BigWinEffect");
			// All three fonts are read from the Fonts1 source and picked out by their own names.
			pFont_PBBaseFont = GetPhantomFont("Fonts1", "PBBaseFont_");
			pFont_FourGigWinFont = GetPhantomFont("Fonts1", "FourGigWinFont");
			pFont_SixNineGigWinFont = GetPhantomFont("Fonts1", "SixNineGigWinFont");
			// Keys are the multiplier values 2, 3 and 4, each mapped to its own texture.
			pDict_MultiplierTextures.Add(2, GetPhantomTextureFromJSON("Twox"));
			pDict_MultiplierTextures.Add(3, GetPhantomTextureFromJSON("Threex"));
			pDict_MultiplierTextures.Add(4, GetPhantomTextureFromJSON("Fourx"));
			// Key 0 is the FourGig reel back, keys 1 and 2 share the SixNine texture, and key 3 is
			// the SuperGig small reel back.
			pDict_ReelFrameTextures.Add(0, GetPhantomTextureFromJSON("FourGigReelBack"));
			pDict_ReelFrameTextures.Add(1, GetPhantomTextureFromJSON("SixNineGigReelBack"));
			// Reads key 1 back through the indexer, so key 1 must be added before this line or it
			// throws KeyNotFoundException.
			pDict_ReelFrameTextures.Add(2, pDict_ReelFrameTextures[1]);
			pDict_ReelFrameTextures.Add(3, GetPhantomTextureFromJSON("SuperGigSmallReelBack"));
			// In both three-name lists, index = multiplier - 2: index 0 is 2X, index 1 is 3X and
			// index 2 is 4X.
			string[] pNames_FourGigMultipliers = new string[3] { "FourGigMultiplier2X", "FourGigMultiplier3X", "FourGigMultiplier4X" };
			string[] pNames_SixNineGigMultipliers = new string[3] { "SixNineGigMultiplier2X", "SixNineGigMultiplier3X", "SixNineGigMultiplier4X" };
			// Indices 0 to 2 all name SuperGig2x. From index 3 on, index n names SuperGig followed
			// by n and x, so index 7 is SuperGig7x and index 15 is SuperGig15x.
			string[] pNames_SuperGigMultipliers = new string[16]
			{
				"SuperGig2x", "SuperGig2x", "SuperGig2x", "SuperGig3x", "SuperGig4x", "SuperGig5x", "SuperGig6x", "SuperGig7x", "SuperGig8x", "SuperGig9x",
				"SuperGig10x", "SuperGig11x", "SuperGig12x", "SuperGig13x", "SuperGig14x", "SuperGig15x"
			};
			// Key order matches pDict_ReelFrameTextures: 0 FourGig, 1 SixNine, 2 shared with 1, 3
			// SuperGig.
			pDict_MultiplierTileMaps.Add(0, GetPhantomTileMap(pNames_FourGigMultipliers));
			pDict_MultiplierTileMaps.Add(1, GetPhantomTileMap(pNames_SixNineGigMultipliers));
			// Like the reel frame lookup above, this reads key 1 through the indexer, so the key 1
			// Add must come first.
			pDict_MultiplierTileMaps.Add(2, pDict_MultiplierTileMaps[1]);
			pDict_MultiplierTileMaps.Add(3, GetPhantomTileMap(pNames_SuperGigMultipliers));
		}
	}
}
