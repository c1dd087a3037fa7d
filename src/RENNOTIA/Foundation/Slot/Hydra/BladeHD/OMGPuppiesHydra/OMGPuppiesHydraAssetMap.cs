/*
 * Registers the files a slot game needs from one asset bundle, then resolves each loaded file into
 * a typed public field. InitAssetConfigs builds one AssetConfig that lists JSON sheets, a font
 * file, two text files, audio clips, particle systems and AE compositions, and appends it to the
 * inherited assetConfigs list. InitializeAssets asks for those same entries again by the exact key
 * strings used at registration. It stores each one in a field, a flat array or a grouped array,
 * and sets clip rects and playback ranges on the compositions. Both methods call their base
 * version before doing their own work.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGPuppiesHydra
{	
	/// <summary>
	/// Every field is public and most start empty. InitializeAssets fills them, so code that reads
	/// them before that call sees null unless the field has an initializer below.
	/// </summary>
	public class OMGPuppiesHydraAssetMap : AssetMap
	{		
		//Textures
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_FSReelFrame;
		public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
		public PhantomTexture pTexture_ReelPlateDrawable;
		public PhantomTexture pTexture_WinstackPanel;
		public PhantomTexture pTexture_FSWinstackPanel;
		public PhantomTexture pTexture_WinstackMiniReelBG;
		public PhantomTexture pTexutre_WinstackLogo;
		public PhantomTexture pTexture_TouchToStart;
		public PhantomTexture pTexture_Shadow;
		public PhantomTexture pTexture_ShadowOutline;
		public PhantomTexture pTexture_BasePaw;
		/// <summary>
		/// Six slots, filled by index in InitializeAssets: 0 SymbolE, 1 SymbolA1, 2 SymbolB1, 3
		/// SymbolC1, 4 SymbolWild1, 5 SymbolF.
		/// </summary>
		public PhantomTexture[] pTextures_CheatButtonGraphics = new PhantomTexture[6];
		/// <summary>
		/// Index meaning: 0 WinstackOMGPopup, 1 multiplier, 2 scatter, 3 spins. Indices 1 to 3 line
		/// up with the second index of pParticles_Fireballs and with pTextures_ReelPopups.
		/// </summary>
		public PhantomTexture[] pTextures_WinStackPopups = new PhantomTexture[4];
		/// <summary>
		/// Uses the same index meaning as pTextures_WinStackPopups. InitializeAssets assigns only
		/// indices 1 (multiplier), 2 (scatter) and 3 (spins).
		/// </summary>
		public PhantomTexture[] pTextures_ReelPopups = new PhantomTexture[4];
		/// <summary>
		/// The (Texture2D)null cast makes the compiler pick the PhantomTexture constructor that
		/// takes a Texture2D, so the null argument is not ambiguous. InitializeAssets never
		/// reassigns this field, so it keeps this wrapper unless code outside this class replaces
		/// it.
		/// </summary>
		public PhantomTexture pTexture_WinStackPopupFlash = new PhantomTexture((Texture2D)null);
		
		//TileMaps
		public PhantomTileMap pTileMap_PPBorders;
		public PhantomTileMap pTileMap_Logo;
		public PhantomTileMap pTileMap_FeatureOverlays;
		public PhantomTileMap pTileMap_MiniCats;
		/// <summary>
		/// One entry per symbol position in the name table built in InitializeAssets. The array
		/// length and that table's length must both equal Globals.NUM_SYMBOLS_ON_REELS.
		/// </summary>
		public AnimatingTileMap[] animatingSymbols = new AnimatingTileMap[Globals.NUM_SYMBOLS_ON_REELS];
		
		//Particles
		public NewPhantomParticleSystem[,] pParticles_Fireballs = new NewPhantomParticleSystem[4,4];
		/// <summary>
		/// Indices 0 to 2 hold Frame3Pay, Frame4Pay and Frame5Pay. Index 3 holds FramePicturePay.
		/// </summary>
		public NewPhantomParticleSystem[] pParticles_FramePays = new NewPhantomParticleSystem[4];
		
		//Fonts
		public PhantomFont pFont_LargeWinstackFont;
		public PhantomFont pFont_SmallWinstackFont;
		public PhantomFont pFont_SymbolFont;
		public PhantomTileMap pTileMapStaticSymbols;
		
        //Sound
        public PhantomSample pSample_100X_BIG_DOG_BARK;
        public PhantomSample pSample_10X_DOG_BARK;
        public PhantomSample pSample_ANTICIPATION_HI;
        public PhantomSample pSample_ANTICIPATION_LO;
        public PhantomSample pSample_ANTICIPATION_STOP;
        public PhantomSample pSample_BANGUP_END_OVERLAY;
        public PhantomSample pSample_DOG_BARK_1A;
        public PhantomSample pSample_DOG_BARK_1B;
        public PhantomSample pSample_DOG_BARK_1C;
        public PhantomSample pSample_DOG_BARK_1D;
        public PhantomSample pSample_DOG_BARK_2A;
        public PhantomSample pSample_DOG_BARK_2B;
        public PhantomSample pSample_DOG_BARK_2C;
        public PhantomSample pSample_DOG_BARK_3A;
        public PhantomSample pSample_DOG_BARK_3B;
        public PhantomSample pSample_DOG_BARK_3C;
        public PhantomSample pSample_DOG_BARK_4;
        public PhantomSample pSample_DOG_BARK_5;
        /// <summary>
        /// Built in InitializeAssets from the twelve individual bark fields, in the order 1A to 1D,
        /// 2A to 2C, 3A to 3C, 4, 5.
        /// </summary>
        public PhantomSample[] pSamples_DOG_BARKS;
        public PhantomSample pSample_DOG_PANTING;
        public PhantomSample pSample_DOG_QUESTION_1;
        public PhantomSample pSample_DOG_QUESTION_2;
        public PhantomSample pSample_DOG_WHIMPER_1A;
        public PhantomSample pSample_DOG_WHIMPER_1B;
        public PhantomSample pSample_FOURTH_KITTEN_HIT;
        public PhantomSample pSample_FREESPIN_MUSIC;
        public PhantomSample pSample_FREESPIN_MUSIC_NO_LOOP;
        public PhantomSample pSample_FREESPIN_MUSIC_OUTRO;
        public PhantomSample pSample_FS_BANGUP;
        public PhantomSample pSample_FS_BANGUP_PANTING;
        public PhantomSample pSample_FS_INTRO_LOOP;
        public PhantomSample pSample_FS_PUPPIES_BARK;
        public PhantomSample pSample_HB_CATUP;
        public PhantomSample pSample_HP_PANTING_1;
        public PhantomSample pSample_HP_PANTING_2;
        public PhantomSample pSample_HP_PANTING_3;
        public PhantomSample pSample_HP_PANTING_4;
        public PhantomSample pSample_HP_PANTING_4_FASTER;
        public PhantomSample pSample_KITTEN_AWARD_1A;
        public PhantomSample pSample_KITTEN_AWARD_1B;
        public PhantomSample pSample_KITTEN_AWARD_2A;
        public PhantomSample pSample_KITTEN_AWARD_2B;
        public PhantomSample pSample_KITTEN_AWARD_3A;
        public PhantomSample pSample_KITTEN_AWARD_3B;
        public PhantomSample pSample_KITTEN_AWARD_4A;
        public PhantomSample pSample_KITTEN_AWARD_4B;
        /// <summary>
        /// Four rows of two samples. Row n-1 holds KITTEN_AWARD_nA at column 0 and nB at column 1,
        /// so [2][1] is KITTEN_AWARD_3B.
        /// </summary>
        public PhantomSample[][] pSamples_KITTEN_AWARD_ARRAY;
        public PhantomSample pSample_MAXX_HIT_1;
        public PhantomSample pSample_MAXX_HIT_2;
        public PhantomSample pSample_MAXX_HIT_3;
        public PhantomSample pSample_MAXX_HIT_4;
        public PhantomSample pSample_MR_WHISKERS_PRE_FS_BANGUP_FOR_4TH_MW;
        public PhantomSample pSample_MR_WHISKERS_XYLO_1;
        public PhantomSample pSample_MR_WHISKERS_XYLO_2;
        public PhantomSample pSample_MR_WHISKERS_XYLO_3;
        public PhantomSample pSample_MR_WHISKERS_XYLO_4;
        public PhantomSample pSample_OMGP_Intro;
        public PhantomSample pSample_QUICK_CYM_ROLL;
        public PhantomSample pSample_REEL_5_EXPANDED_PAY;
        public PhantomSample pSample_REEL_5_HIT;
        public PhantomSample pSample_REEL_5_MULT;
        public PhantomSample pSample_SPRING_1;
        public PhantomSample pSample_SPRING_1v2;
        public PhantomSample pSample_SPRING_2;
        public PhantomSample pSample_SPRING_2v2;
        public PhantomSample pSample_SPRING_3;
        public PhantomSample pSample_SPRING_3v2;
        public PhantomSample pSample_SPRING_4;
        public PhantomSample pSample_SPRING_4v2;
        public PhantomSample pSample_TYMP_BOING;
        public PhantomSample pSample_TYMP_OING;
        
        //Ae Anims
        public AnimatingAEComposition[] ae_PaychartPages = new AnimatingAEComposition[6];
        public AnimatingAEComposition pAEComp_2x;
        public AnimatingAEComposition pAEComp_3x;
        public AnimatingAEComposition pAEComp_5x;
        public AnimatingAEComposition pAEComp_10x;
        public AnimatingAEComposition pAEComp_100x;
        public AnimatingAEComposition pAEComp_BonusSymbol;
        /// <summary>
        /// Loaded from the same key, FramePicturePay, as pParticles_FramePays[3].
        /// </summary>
        public NewPhantomParticleSystem pParticle_FramePicturePay;
		public NewPhantomParticleSystem pParticle_AnticipationFrame;
		public NewPhantomParticleSystem pParticle_AllSpikePay;
		public NewPhantomParticleSystem pParticle_AllLadyPay;
		public NewPhantomParticleSystem pParticle_AllCocoPay;
		public PhantomTileMap pTileMap_PPMultiplier;
		
  		//Math
		public MathLoader mathLoader_OMGP;		
		/// <summary>
		/// Built from the OMGPuppiesCoords text asset. It supplies the clip rect for every
		/// multiplier and bonus composition, so it is assigned before those compositions are set
		/// up.
		/// </summary>
		public CoordLoader coordLoader_OMGK;		
		
		/// <summary>
		/// Passes the atlas straight to the base AssetMap and does no work of its own.
		/// </summary>
		public OMGPuppiesHydraAssetMap( Atlas atlas ) : base( atlas ) { }		
	
		/// <summary>
		/// Declares what to load but loads nothing itself. Every key added here must match a key
		/// InitializeAssets asks for later. A key that is renamed in only one of the two methods
		/// breaks that lookup.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			
            // One counter, reused by the reel loop further down.
            int i;
            // Every file below comes from this single bundle name.
            AssetConfig phantomAssetConfig = new AssetConfig("OMGPuppies.unity3d");
            AssetMapHelper.AddJsonFilesToAssetConfig(phantomAssetConfig, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(phantomAssetConfig, "NonAlpha", 3);
			AssetMapHelper.AddJsonFilesToAssetConfig(phantomAssetConfig, "Help", 2);
            // Registers the font JSON. InitializeAssets reads all three fonts out of it under the
            // key Fonts1, each selected by its own prefix.
            phantomAssetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
            // Registered as text. InitializeAssets passes the key OMGPuppies96 to GetMathLoader.
            phantomAssetConfig.AddFileToLoad(new AssetData("OMGPuppies96", AssetType.Text));
			// Registered as text. InitializeAssets passes the key OMGPuppiesCoords to
			// GetCoordLoader.
			phantomAssetConfig.AddFileToLoad(new AssetData("OMGPuppiesCoords", AssetType.Text));
            // For each audio entry, the first argument is the key that InitializeAssets later
            // passes to GetPhantomSample. The second argument is the same name without the SND_
            // prefix. Every clip added here has a matching GetPhantomSample call below.
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_100X_BIG_DOG_BARK", "100X_BIG_DOG_BARK", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_10X_DOG_BARK", "10X_DOG_BARK", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_ANTICIPATION_HI", "ANTICIPATION_HI", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_ANTICIPATION_LO", "ANTICIPATION_LO", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_ANTICIPATION_STOP", "ANTICIPATION_STOP", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_BANGUP_END_OVERLAY", "BANGUP_END_OVERLAY", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_1A", "DOG_BARK_1A", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_1B", "DOG_BARK_1B", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_1C", "DOG_BARK_1C", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_1D", "DOG_BARK_1D", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_2A", "DOG_BARK_2A", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_2B", "DOG_BARK_2B", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_2C", "DOG_BARK_2C", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_3A", "DOG_BARK_3A", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_3B", "DOG_BARK_3B", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_3C", "DOG_BARK_3C", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_4", "DOG_BARK_4", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_BARK_5", "DOG_BARK_5", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_PANTING", "DOG_PANTING", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_QUESTION_1", "DOG_QUESTION_1", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_QUESTION_2", "DOG_QUESTION_2", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_WHIMPER_1A", "DOG_WHIMPER_1A", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_DOG_WHIMPER_1B", "DOG_WHIMPER_1B", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_FOURTH_KITTEN_HIT", "FOURTH_KITTEN_HIT", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_FREESPIN_MUSIC", "FREESPIN_MUSIC", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_FREESPIN_MUSIC_NO_LOOP", "FREESPIN_MUSIC_NO_LOOP", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_FREESPIN_MUSIC_OUTRO", "FREESPIN_MUSIC_OUTRO", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_FS_BANGUP", "FS_BANGUP", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_FS_BANGUP_PANTING", "FS_BANGUP_PANTING", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_FS_INTRO_LOOP", "FS_INTRO_LOOP", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_FS_PUPPIES_BARK", "FS_PUPPIES_BARK", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_HB_CATUP", "HB_CATUP", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_HP_PANTING_1", "HP_PANTING_1", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_HP_PANTING_2", "HP_PANTING_2", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_HP_PANTING_3", "HP_PANTING_3", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_HP_PANTING_4", "HP_PANTING_4", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_HP_PANTING_4_FASTER", "HP_PANTING_4_FASTER", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_1A", "KITTEN_AWARD_1A", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_1B", "KITTEN_AWARD_1B", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_2A", "KITTEN_AWARD_2A", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_2B", "KITTEN_AWARD_2B", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_3A", "KITTEN_AWARD_3A", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_3B", "KITTEN_AWARD_3B", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_4A", "KITTEN_AWARD_4A", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_4B", "KITTEN_AWARD_4B", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_MAXX_HIT_1", "MAXX_HIT_1", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_MAXX_HIT_2", "MAXX_HIT_2", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_MAXX_HIT_3", "MAXX_HIT_3", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_MAXX_HIT_4", "MAXX_HIT_4", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_MR_WHISKERS_PRE_FS_BANGUP_FOR_4TH_MW", "MR_WHISKERS_PRE_FS_BANGUP_FOR_4TH_MW", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_MR_WHISKERS_XYLO_1", "MR_WHISKERS_XYLO_1", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_MR_WHISKERS_XYLO_2", "MR_WHISKERS_XYLO_2", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_MR_WHISKERS_XYLO_3", "MR_WHISKERS_XYLO_3", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_MR_WHISKERS_XYLO_4", "MR_WHISKERS_XYLO_4", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_OMGP_Intro", "OMGP_Intro", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_QUICK_CYM_ROLL", "QUICK_CYM_ROLL", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_REEL_5_EXPANDED_PAY", "REEL_5_EXPANDED_PAY", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_REEL_5_HIT", "REEL_5_HIT", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_REEL_5_MULT", "REEL_5_MULT", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_SPRING_1", "SPRING_1", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_SPRING_1v2", "SPRING_1v2", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_SPRING_2", "SPRING_2", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_SPRING_2v2", "SPRING_2v2", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_SPRING_3", "SPRING_3", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_SPRING_3v2", "SPRING_3v2", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_SPRING_4", "SPRING_4", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_SPRING_4v2", "SPRING_4v2", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_TYMP_BOING", "TYMP_BOING", AssetType.Audio));
            phantomAssetConfig.AddFileToLoad(new AssetData("SND_TYMP_OING", "TYMP_OING", AssetType.Audio));
			
			// Particle systems are registered with their wrapper type, NewPhantomParticleSystem.
			// Frame3Pay to Frame5Pay end up in pParticles_FramePays[0..2] through a loop that
			// rebuilds these names. H1, H2 and H3 feed the three single particle fields.
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("Frame3Pay", typeof(NewPhantomParticleSystem)));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("Frame4Pay", typeof(NewPhantomParticleSystem)));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("Frame5Pay", typeof(NewPhantomParticleSystem)));			
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("FramePicturePay", typeof(NewPhantomParticleSystem)));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("OMG_Puppies_AnticipationFrame", typeof(NewPhantomParticleSystem)));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("H1", typeof(NewPhantomParticleSystem)));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("H2", typeof(NewPhantomParticleSystem)));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("H3", typeof(NewPhantomParticleSystem)));

			// With i from 0 to 3, the name uses i+1, so the loop registers Reel1toMultiplier
			// through Reel4toSpins: twelve names. The fireball loop in InitializeAssets must
			// rebuild exactly these strings.
			for (i = 0; i < 4; i++)
			{
				phantomAssetConfig.AddFileToLoad(new WrappedAssetData("Reel" + (i+1) + "toMultiplier", typeof(NewPhantomParticleSystem)));
				phantomAssetConfig.AddFileToLoad(new WrappedAssetData("Reel" + (i+1) + "toScatter", typeof(NewPhantomParticleSystem)));
				phantomAssetConfig.AddFileToLoad(new WrappedAssetData("Reel" + (i+1) + "toSpins", typeof(NewPhantomParticleSystem)));
			}
						
			// AE compositions are registered with their wrapper type and the inherited viewWidth
			// and viewHeight. The five multiplier compositions each get a single field later on.
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("OMGPuppiesMultipliers_OMGPuppyTwoXMultiplier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("OMGPuppiesMultipliers_OMGPuppyThreeXMultiplier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("OMGPuppiesMultipliers_OMGPuppyFiveXMultiplier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("OMGPuppiesMultipliers_OMGPuppyTenXMultiplier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("OMGPuppiesMultipliers_OMGPuppyHundredXMultiplier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			
			// The digits 01 to 06 must match the string that the ae_PaychartPages loop builds from
			// "0" plus the index plus one.
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			phantomAssetConfig.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help06_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
       		
       		// Becomes pAEComp_BonusSymbol. Its playback range is shortened in InitializeAssets.
       		phantomAssetConfig.AddFileToLoad(new WrappedAssetData("BonusSymbol_BonusSymbolAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			
			
		    // Added only after every file is listed, so the config is complete once it is in the
		    // inherited list.
		    assetConfigs.Add(phantomAssetConfig);
		}
		
		/// <summary>
		/// Turns the registered entries into fields. Composition setup depends on coordLoader_OMGK,
		/// so that loader is fetched before the compositions below.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Runs the base setup first, before any field of this class is assigned.
			base.InitializeAssets();			

			// Each texture is fetched by sheet name. Some names differ from the field name, such
			// as FSBackground for the free spin reel plate and StartButton for
			// pTexture_TouchToStart.
			pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSBackground");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_FSReelFrame = GetPhantomTextureFromJSON("FSReelFrame");
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("Background");
			pTexture_WinstackPanel = GetPhantomTextureFromJSON("WinstackPanel");
			pTexture_FSWinstackPanel = GetPhantomTextureFromJSON("FSWinstackPanel");
			pTexture_WinstackMiniReelBG = GetPhantomTextureFromJSON("WinstackMiniReelBG");
			pTexutre_WinstackLogo = GetPhantomTextureFromJSON("WinstackLogo");
			pTexture_TouchToStart = GetPhantomTextureFromJSON("StartButton");
			pTexture_Shadow = GetPhantomTextureFromJSON("SymbolShadow");
			pTexture_ShadowOutline = GetPhantomTextureFromJSON("SymbolOutline");
			// The base paw texture comes from the PPMultiplierBG sheet entry.
			pTexture_BasePaw = GetPhantomTextureFromJSON("PPMultiplierBG"); 
			
			
			// Assignment order does not matter, only the index each texture is stored at.
			pTextures_CheatButtonGraphics[0] = GetPhantomTextureFromJSON("SymbolE");
			pTextures_CheatButtonGraphics[4] = GetPhantomTextureFromJSON("SymbolWild1");
			pTextures_CheatButtonGraphics[1] = GetPhantomTextureFromJSON("SymbolA1");
			pTextures_CheatButtonGraphics[2] = GetPhantomTextureFromJSON("SymbolB1");
			pTextures_CheatButtonGraphics[3] = GetPhantomTextureFromJSON("SymbolC1");
			pTextures_CheatButtonGraphics[5] = GetPhantomTextureFromJSON("SymbolF");
			
			// The index order here, with multiplier at 1, scatter at 2 and spins at 3, is shared
			// with pTextures_ReelPopups and the second index of pParticles_Fireballs.
			pTextures_WinStackPopups[0] = GetPhantomTextureFromJSON("WinstackOMGPopup");
			pTextures_WinStackPopups[1] = GetPhantomTextureFromJSON("WinStackPopupMultiplier");
			pTextures_WinStackPopups[2] = GetPhantomTextureFromJSON("WinStackPopupScatter");
			pTextures_WinStackPopups[3] = GetPhantomTextureFromJSON("WinStackPopupSpins");

			// Only indices 1 to 3 are assigned, following the same multiplier, scatter and spins
			// order.
			pTextures_ReelPopups[1] = GetPhantomTextureFromJSON("ReelMultipierPopup");
			pTextures_ReelPopups[3] = GetPhantomTextureFromJSON("ReelSpinsPopup");
			pTextures_ReelPopups[2] = GetPhantomTextureFromJSON("ReelScatterPopup");
			
			//TileMaps
			int i;
			// The position in this table is the tile index used by the symbol tile map. Layout:
			// 0-3 Wild1-4, 4-7 A1-4, 8-11 B1-4, 12-15 C1-4, 16 D, 17 E, 18 F, 19 G, 20-24 repeated
			// SymbolE, 25-28 Wild4, A4, B4, C4. That makes 29 entries. An array created with both
			// a size and an initializer compiles only when the size is a constant equal to the
			// count, so Globals.NUM_SYMBOLS_ON_REELS must be a constant equal to 29.
			string[] tileStringListForBasicSymbols = new string[Globals.NUM_SYMBOLS_ON_REELS]			
				{"SymbolWild1",  "SymbolWild2",  "SymbolWild3",  "SymbolWild4",
				 "SymbolA1",     "SymbolA2",     "SymbolA3",     "SymbolA4",
				 "SymbolB1",     "SymbolB2",     "SymbolB3",     "SymbolB4",
				 "SymbolC1",     "SymbolC2",     "SymbolC3",     "SymbolC4",
				 "SymbolD",      "SymbolE",      "SymbolF",      "SymbolG",
				 "SymbolE",      "SymbolE",      "SymbolE",      "SymbolE",      "SymbolE",
					"SymbolWild4",  "SymbolA4",     "SymbolB4",     "SymbolC4"
				};

			// One tile map for all static symbols. Repeated names in the table, such as SymbolE at
			// 17 and 20-24, still occupy their own index positions.
			pTileMapStaticSymbols = GetPhantomTileMap(tileStringListForBasicSymbols);
			// The name list comes from the helper, built from the prefix PPMultiplier_ and the
			// count 5.
			pTileMap_PPMultiplier = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset( "PPMultiplier_", 5));
			
			// Each animating entry points at the shared static tile map with its own index, so
			// entry i shows tile i. For example, entry 8 shows SymbolB1.
			for (i = 0; i < Globals.NUM_SYMBOLS_ON_REELS; i++)
			{
				animatingSymbols[i] = new AnimatingTileMap(pTileMapStaticSymbols, (PhantomTileMap)null, i,
					0, 0, 16f);
			}
			// Entries 21 to 24, which sit on repeated SymbolE positions in the table, are replaced
			// by parameterless AnimatingTileMap instances. Entry 20 keeps the tile-based instance
			// from the loop.
			animatingSymbols[21] = new AnimatingTileMap();
			animatingSymbols[22] = new AnimatingTileMap();
			animatingSymbols[23] = new AnimatingTileMap();
			animatingSymbols[24] = new AnimatingTileMap();
	
			//Fonts
			pFont_LargeWinstackFont = GetPhantomFont("Fonts1", "LargeWinstackFont_");
			pFont_SmallWinstackFont = GetPhantomFont("Fonts1", "SmallWinstackFont_");
			pFont_SymbolFont = GetPhantomFont("Fonts1", "SymbolFont_");
			
			
			//sounds
	        pSample_100X_BIG_DOG_BARK = GetPhantomSample("SND_100X_BIG_DOG_BARK");
            pSample_10X_DOG_BARK = GetPhantomSample("SND_10X_DOG_BARK");
            pSample_ANTICIPATION_HI = GetPhantomSample("SND_ANTICIPATION_HI");
            pSample_ANTICIPATION_LO = GetPhantomSample("SND_ANTICIPATION_LO");
            pSample_ANTICIPATION_STOP = GetPhantomSample("SND_ANTICIPATION_STOP");
            pSample_BANGUP_END_OVERLAY = GetPhantomSample("SND_BANGUP_END_OVERLAY");
            pSample_DOG_BARK_1A = GetPhantomSample("SND_DOG_BARK_1A");
            pSample_DOG_BARK_1B = GetPhantomSample("SND_DOG_BARK_1B");
            pSample_DOG_BARK_1C = GetPhantomSample("SND_DOG_BARK_1C");
            pSample_DOG_BARK_1D = GetPhantomSample("SND_DOG_BARK_1D");
            pSample_DOG_BARK_2A = GetPhantomSample("SND_DOG_BARK_2A");
            pSample_DOG_BARK_2B = GetPhantomSample("SND_DOG_BARK_2B");
            pSample_DOG_BARK_2C = GetPhantomSample("SND_DOG_BARK_2C");
            pSample_DOG_BARK_3A = GetPhantomSample("SND_DOG_BARK_3A");
            pSample_DOG_BARK_3B = GetPhantomSample("SND_DOG_BARK_3B");
            pSample_DOG_BARK_3C = GetPhantomSample("SND_DOG_BARK_3C");
            pSample_DOG_BARK_4 = GetPhantomSample("SND_DOG_BARK_4");
            pSample_DOG_BARK_5 = GetPhantomSample("SND_DOG_BARK_5");
            // The array initializer copies the field values as they are at this moment. It
            // therefore has to come after the twelve bark fields are assigned; placed earlier, it
            // would hold nulls.
            pSamples_DOG_BARKS = new PhantomSample[]
            {pSample_DOG_BARK_1A, pSample_DOG_BARK_1B, pSample_DOG_BARK_1C, pSample_DOG_BARK_1D,
                pSample_DOG_BARK_2A, pSample_DOG_BARK_2B, pSample_DOG_BARK_2C, pSample_DOG_BARK_3A,
                pSample_DOG_BARK_3B, pSample_DOG_BARK_3C, pSample_DOG_BARK_4, pSample_DOG_BARK_5 };

            pSample_DOG_PANTING = GetPhantomSample("SND_DOG_PANTING");
            pSample_DOG_QUESTION_1 = GetPhantomSample("SND_DOG_QUESTION_1");
            pSample_DOG_QUESTION_2 = GetPhantomSample("SND_DOG_QUESTION_2");
            pSample_DOG_WHIMPER_1A = GetPhantomSample("SND_DOG_WHIMPER_1A");
            pSample_DOG_WHIMPER_1B = GetPhantomSample("SND_DOG_WHIMPER_1B");
            pSample_FOURTH_KITTEN_HIT = GetPhantomSample("SND_FOURTH_KITTEN_HIT");
            pSample_FREESPIN_MUSIC = GetPhantomSample("SND_FREESPIN_MUSIC");
            pSample_FREESPIN_MUSIC_NO_LOOP = GetPhantomSample("SND_FREESPIN_MUSIC_NO_LOOP");
            pSample_FREESPIN_MUSIC_OUTRO = GetPhantomSample("SND_FREESPIN_MUSIC_OUTRO");
            pSample_FS_BANGUP = GetPhantomSample("SND_FS_BANGUP");
            pSample_FS_BANGUP_PANTING = GetPhantomSample("SND_FS_BANGUP_PANTING");
            pSample_FS_INTRO_LOOP = GetPhantomSample("SND_FS_INTRO_LOOP");
            pSample_FS_PUPPIES_BARK = GetPhantomSample("SND_FS_PUPPIES_BARK");
            pSample_HB_CATUP = GetPhantomSample("SND_HB_CATUP");
            pSample_HP_PANTING_1 = GetPhantomSample("SND_HP_PANTING_1");
            pSample_HP_PANTING_2 = GetPhantomSample("SND_HP_PANTING_2");
            pSample_HP_PANTING_3 = GetPhantomSample("SND_HP_PANTING_3");
            pSample_HP_PANTING_4 = GetPhantomSample("SND_HP_PANTING_4");
            pSample_HP_PANTING_4_FASTER = GetPhantomSample("SND_HP_PANTING_4_FASTER");
            pSample_KITTEN_AWARD_1A = GetPhantomSample("SND_KITTEN_AWARD_1A");
            pSample_KITTEN_AWARD_1B = GetPhantomSample("SND_KITTEN_AWARD_1B");
            pSample_KITTEN_AWARD_2A = GetPhantomSample("SND_KITTEN_AWARD_2A");
            pSample_KITTEN_AWARD_2B = GetPhantomSample("SND_KITTEN_AWARD_2B");
            pSample_KITTEN_AWARD_3A = GetPhantomSample("SND_KITTEN_AWARD_3A");
            pSample_KITTEN_AWARD_3B = GetPhantomSample("SND_KITTEN_AWARD_3B");
            pSample_KITTEN_AWARD_4A = GetPhantomSample("SND_KITTEN_AWARD_4A");
            pSample_KITTEN_AWARD_4B = GetPhantomSample("SND_KITTEN_AWARD_4B");
            // Built only after all eight kitten award fields are set, for the same reason as the
            // bark array. Each row pairs the A and B take of one award level.
            pSamples_KITTEN_AWARD_ARRAY = new PhantomSample[][]
            {new PhantomSample[]{ pSample_KITTEN_AWARD_1A, pSample_KITTEN_AWARD_1B},
                           new PhantomSample[]{ pSample_KITTEN_AWARD_2A, pSample_KITTEN_AWARD_2B},
                           new PhantomSample[]{ pSample_KITTEN_AWARD_3A, pSample_KITTEN_AWARD_3B},
                           new PhantomSample[]{ pSample_KITTEN_AWARD_4A, pSample_KITTEN_AWARD_4B}};
            pSample_MAXX_HIT_1 = GetPhantomSample("SND_MAXX_HIT_1");
            pSample_MAXX_HIT_2 = GetPhantomSample("SND_MAXX_HIT_2");
            pSample_MAXX_HIT_3 = GetPhantomSample("SND_MAXX_HIT_3");
            pSample_MAXX_HIT_4 = GetPhantomSample("SND_MAXX_HIT_4");
            pSample_MR_WHISKERS_PRE_FS_BANGUP_FOR_4TH_MW = GetPhantomSample("SND_MR_WHISKERS_PRE_FS_BANGUP_FOR_4TH_MW");
            pSample_MR_WHISKERS_XYLO_1 = GetPhantomSample("SND_MR_WHISKERS_XYLO_1");
            pSample_MR_WHISKERS_XYLO_2 = GetPhantomSample("SND_MR_WHISKERS_XYLO_2");
            pSample_MR_WHISKERS_XYLO_3 = GetPhantomSample("SND_MR_WHISKERS_XYLO_3");
            pSample_MR_WHISKERS_XYLO_4 = GetPhantomSample("SND_MR_WHISKERS_XYLO_4");
            pSample_OMGP_Intro = GetPhantomSample("SND_OMGP_Intro");
            pSample_QUICK_CYM_ROLL = GetPhantomSample("SND_QUICK_CYM_ROLL");
            pSample_REEL_5_EXPANDED_PAY = GetPhantomSample("SND_REEL_5_EXPANDED_PAY");
            pSample_REEL_5_HIT = GetPhantomSample("SND_REEL_5_HIT");
            pSample_REEL_5_MULT = GetPhantomSample("SND_REEL_5_MULT");
            pSample_SPRING_1 = GetPhantomSample("SND_SPRING_1");
            pSample_SPRING_1v2 = GetPhantomSample("SND_SPRING_1v2");
            pSample_SPRING_2 = GetPhantomSample("SND_SPRING_2");
            pSample_SPRING_2v2 = GetPhantomSample("SND_SPRING_2v2");
            pSample_SPRING_3 = GetPhantomSample("SND_SPRING_3");
            pSample_SPRING_3v2 = GetPhantomSample("SND_SPRING_3v2");
            pSample_SPRING_4 = GetPhantomSample("SND_SPRING_4");
            pSample_SPRING_4v2 = GetPhantomSample("SND_SPRING_4v2");
            pSample_TYMP_BOING = GetPhantomSample("SND_TYMP_BOING");
            pSample_TYMP_OING = GetPhantomSample("SND_TYMP_OING");				
			
            // Must run before the composition setup below, because each composition's clip rect
            // comes from this loader.
            coordLoader_OMGK = GetCoordLoader("OMGPuppiesCoords");	
					
			// Each multiplier composition gets the same rect index from the coordinate file. Its
			// playback runs from frame 0 to the composition's own end frame at its own frame rate.
			pAEComp_2x = GetAeComposition("OMGPuppiesMultipliers_OMGPuppyTwoXMultiplier_AECompData");						
			pAEComp_2x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));
			pAEComp_2x.SetPlaybackInfo(0, pAEComp_2x.GetEndFrame(), pAEComp_2x.GetFrameRate(), false, 0.0f, 0, 0);		
			
			pAEComp_3x = GetAeComposition("OMGPuppiesMultipliers_OMGPuppyThreeXMultiplier_AECompData");						
			pAEComp_3x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));
			pAEComp_3x.SetPlaybackInfo(0, pAEComp_3x.GetEndFrame(), pAEComp_3x.GetFrameRate(), false, 0.0f, 0, 0);

			
			pAEComp_5x = GetAeComposition("OMGPuppiesMultipliers_OMGPuppyFiveXMultiplier_AECompData");						
			pAEComp_5x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));
			pAEComp_5x.SetPlaybackInfo(0, pAEComp_5x.GetEndFrame(), pAEComp_5x.GetFrameRate(), false, 0.0f, 0, 0);			


			pAEComp_10x = GetAeComposition("OMGPuppiesMultipliers_OMGPuppyTenXMultiplier_AECompData");						
			pAEComp_10x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));
			pAEComp_10x.SetPlaybackInfo(0, pAEComp_10x.GetEndFrame(), pAEComp_10x.GetFrameRate(), false, 0.0f, 0, 0);

			
			pAEComp_100x = GetAeComposition("OMGPuppiesMultipliers_OMGPuppyHundredXMultiplier_AECompData");						
			pAEComp_100x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));
			pAEComp_100x.SetPlaybackInfo(0, pAEComp_100x.GetEndFrame(), pAEComp_100x.GetFrameRate(), false, 0.0f, 0, 0);
			
			pAEComp_BonusSymbol = GetAeComposition("BonusSymbol_BonusSymbolAnim_AECompData");						
			pAEComp_BonusSymbol.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));			
			// The bonus symbol stops nine frames before its last frame. With an end frame of 60,
			// playback covers frames 0 to 51.
			pAEComp_BonusSymbol.SetPlaybackInfo(0, pAEComp_BonusSymbol.GetEndFrame() - 9, pAEComp_BonusSymbol.GetFrameRate(), false, 0.0f, 0, 0);
			
			
			// With i from 0 to 2, the name uses i+3: i=0 gives Frame3Pay, i=1 gives Frame4Pay, i=2
			// gives Frame5Pay. These match the three names registered in InitAssetConfigs.
			for (i = 0; i < 3; i++)
			{
				pParticles_FramePays[i] = GetNewParticleSystem("Frame" + (i + 3) + "Pay");
				pParticles_FramePays[i].ActivateFullOffset();
			}			
        	// Index 3 is filled separately because FramePicturePay does not follow the FrameNPay
        	// pattern.
        	pParticles_FramePays[3] = GetNewParticleSystem("FramePicturePay");
			pParticles_FramePays[3].ActivateFullOffset();
			
			// H1, H2 and H3 go into three named fields, each with ActivateFullOffset called right
			// after it is fetched.
			pParticle_AllSpikePay = GetNewParticleSystem("H1");
			pParticle_AllSpikePay.ActivateFullOffset();			
			pParticle_AllLadyPay = GetNewParticleSystem("H2");
			pParticle_AllLadyPay.ActivateFullOffset();			
			pParticle_AllCocoPay = GetNewParticleSystem("H3");
			pParticle_AllCocoPay.ActivateFullOffset();
			
			
			// Rebuilds the twelve Reel1 to Reel4 names registered in InitAssetConfigs. Each name
			// is stored in the column that matches its popup index: 1 multiplier, 2 scatter, 3
			// spins.
			for (i = 0; i < 4; i++)
			{
				pParticles_Fireballs[i, 1] = GetNewParticleSystem("Reel" + (i+1) + "toMultiplier");
				pParticles_Fireballs[i, 2] = GetNewParticleSystem("Reel" + (i+1) + "toScatter");
				pParticles_Fireballs[i, 3] = GetNewParticleSystem("Reel" + (i+1) + "toSpins");
			}			
			
			// i+1 produces page numbers 1 to 6 after the fixed "0", matching HelpScreen_AE_Help01
			// to Help06. That two-digit pattern holds only while the array has at most nine
			// entries.
			for (i = 0; i < ae_PaychartPages.Length; i++)
			{
				ae_PaychartPages[i] = GetAeComposition("HelpScreen_AE_Help0" + (i+1) + "_AECompData");
			}			

			// Same key as pParticles_FramePays[3], and ActivateFullOffset is called on this one
			// too.
			pParticle_FramePicturePay = GetNewParticleSystem("FramePicturePay");
			pParticle_FramePicturePay.ActivateFullOffset();
			
			// Fetched without the ActivateFullOffset call made on the other particle systems here.
			pParticle_AnticipationFrame = GetNewParticleSystem("OMG_Puppies_AnticipationFrame");
			
		
            //THIS CALL GETS DATA FROM MATH ASSET UNITY3D DATA IN THE PROPER FORMAT FOR A SLOTLOGIC
		    mathLoader_OMGP = GetMathLoader("OMGPuppies96", false, false);			
		}
	}
}
