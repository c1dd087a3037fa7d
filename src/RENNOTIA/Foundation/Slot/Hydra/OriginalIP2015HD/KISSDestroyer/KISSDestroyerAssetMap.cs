/*
 * Lists every asset one slot game needs and then loads each one into a public field or an array
 * that game code reads. The assets are tile maps, particle systems, animated compositions, fonts,
 * text data and audio samples. InitAssetConfigs builds a single AssetConfig around one bundle
 * file, adds an entry per asset, and appends that config to the inherited assetConfigs list.
 * InitializeAssets then calls the base getters with the same key strings, so each getter key must
 * match the first argument of an entry registered earlier. Renaming a key on one side means
 * renaming it on the other. The grouped arrays are built only after the single fields they copy
 * from are assigned.
 */
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.KISSDestroyer
{
    /// <summary>
    /// Concrete implementation of the AssetMap class. This defines all the assets on this game and any runtime management the DLL needs.
    /// </summary>
    public class KISSDestroyerAssetMap : AssetMap
    {
        #region Properties

        public PhantomTileMap pTilemap_SymbolAnim_BONUS;
        /// <summary>
        /// One animating wrapper per slot of pTilemaps_MainStaticSymbols, built in InitializeAssets
        /// with the same index. So pAnimTilemaps_Main[i] always wraps the tile map fetched for
        /// symbol name i. The field is null until InitializeAssets runs.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemaps_Main;
        /// <summary>
        /// Both fonts are read from the JSON font asset KISS_GameFonts1. This one is looked up
        /// under the font name Font_BonusWin, so its field name does not match the font name inside
        /// the asset.
        /// </summary>
        public PhantomFont pFont_Tally;
        /// <summary>
        /// Looked up in KISS_GameFonts1 under Font_Meter, not under a name containing Intro.
        /// </summary>
        public PhantomFont pFont_Intro;
        /// <summary>
        /// Each particle system field is filled by GetNewParticleSystem with a key equal to the
        /// field name minus the pPart_ prefix. For example, pPart_BonusWin reads BonusWin. That key
        /// is registered in InitAssetConfigs as a wrapped NewPhantomParticleSystem entry sized to
        /// viewWidth by viewHeight.
        /// </summary>
        public NewPhantomParticleSystem pPart_Anticipate;
        public NewPhantomParticleSystem pPart_BaseGame_Ambient;
        public NewPhantomParticleSystem pPart_BG_Reels_FrontParticles;
        public NewPhantomParticleSystem pPart_BG_Reels_RearParticles;
        public NewPhantomParticleSystem pPart_BonusTrigger;
        public NewPhantomParticleSystem pPart_BonusWin;
        public NewPhantomParticleSystem pPart_FG_TransIntro_Enter_Front;
        public NewPhantomParticleSystem pPart_FG_TransIntro_Enter_RearFire;
        public NewPhantomParticleSystem pPart_FG_TransIntro_Exit;
        public NewPhantomParticleSystem pPart_FG_TransOutro_Enter_Front;
        public NewPhantomParticleSystem pPart_FG_TransOutro_Enter_RearFire;
        public NewPhantomParticleSystem pPart_FG_TransOutro_Exit;
        public NewPhantomParticleSystem pPart_FreeGame_Ambient;
        public NewPhantomParticleSystem pPart_Pay_SymA;
        public NewPhantomParticleSystem pPart_Pay_SymB;
        public NewPhantomParticleSystem pPart_Pay_SymC;
        public NewPhantomParticleSystem pPart_Pay_SymWild;
        public NewPhantomParticleSystem pPart_Pay_SymBonus;
        public NewPhantomParticleSystem pPart_Reel_Transition;
        public NewPhantomParticleSystem pPart_TallyMeter_Add;
        public NewPhantomParticleSystem pPart_TallyMeter_Win;
        public NewPhantomParticleSystem pPart_Transition_Ambient;
        public NewPhantomParticleSystem pPart_100xMult_Anim;
        public NewPhantomParticleSystem pPart_10xMult_Anim;
        public NewPhantomParticleSystem pPart_100xMult_AmbientAnim;
        public NewPhantomParticleSystem pPart_10xMult_AmbientAnim;
        /// <summary>
        /// Each composition field is fetched by GetAeComposition under its field name minus the ae_
        /// prefix. The one exception is ae_GenericIntro_Animation_AECompData, which is read from
        /// the key IntroMovie_AECompData.
        /// </summary>
        public AnimatingAEComposition ae_BG_BKG_AECompData;
        public AnimatingAEComposition ae_BG_Reels_AECompData;
        public AnimatingAEComposition ae_FG_BKG_AECompData;
        public AnimatingAEComposition ae_FG_Reels_AECompData;
        public AnimatingAEComposition ae_FG_TransIntroENTER_AECompData;
        public AnimatingAEComposition ae_FG_TransIntroEXIT_AECompData;
        public AnimatingAEComposition ae_FG_TransOutroENTER_AECompData;
        public AnimatingAEComposition ae_FG_TransOutroEXIT_AECompData;
        public AnimatingAEComposition ae_GenericIntro_Animation_AECompData;
        public AnimatingAEComposition ae_Help1_AECompData;
        public AnimatingAEComposition ae_Help2_AECompData;
        public AnimatingAEComposition ae_Help3_AECompData;
        public AnimatingAEComposition ae_Help4_AECompData;
        public AnimatingAEComposition ae_Overlay_Mult100_AECompData;
        public AnimatingAEComposition ae_Overlay_Mult10_AECompData;
        public AnimatingAEComposition ae_Overlay_Mult2_AECompData;
        public AnimatingAEComposition ae_Overlay_Mult3_AECompData;
        public AnimatingAEComposition ae_Overlay_Mult5_AECompData;
        public AnimatingAEComposition ae_SymA_BonusLand_AECompData;
        public AnimatingAEComposition ae_SymBonus_BonusLand_AECompData;
        public AnimatingAEComposition ae_SymB_BonusLand_AECompData;
        public AnimatingAEComposition ae_SymC_BonusLand_AECompData;
        public AnimatingAEComposition ae_SymWILD_BonusLand_AECompData;
        public AnimatingAEComposition ae_SymA_Pay_AECompData;
        public AnimatingAEComposition ae_SymBonus_Pay_AECompData;
        public AnimatingAEComposition ae_SymB_Pay_AECompData;
        public AnimatingAEComposition ae_SymC_Pay_AECompData;
        public AnimatingAEComposition ae_SymWild_Pay_AECompData;
        public AnimatingAEComposition ae_TallyMeter_Down_AECompData;
        public AnimatingAEComposition ae_TallyMeter_Up_AECompData;
        /// <summary>
        /// These four badge fields are also copied, in order, into ae_Badges once they have been
        /// assigned.
        /// </summary>
        public AnimatingAEComposition ae_Badge1_Anim_AECompData;
        public AnimatingAEComposition ae_Badge2_Anim_AECompData;
        public AnimatingAEComposition ae_Badge3_Anim_AECompData;
        public AnimatingAEComposition ae_Badge4_Anim_AECompData;
        /// <summary>
        /// Holds the four badge compositions in order 1 to 4, so index 0 is Badge1 and index 3 is
        /// Badge4. The entries are the same objects as the single badge fields, not copies.
        /// </summary>
        public AnimatingAEComposition[] ae_Badges;
        /// <summary>
        /// Holds the Help1 to Help4 compositions, with index 0 being Help1. These are the same
        /// instances as the ae_HelpN fields, so a state change made through either reference is
        /// seen through the other.
        /// </summary>
        public AnimatingAEComposition[] ae_Paycharts;
        /// <summary>
        /// Orders the multiplier overlays ascending: 2, 3, 5, 10, 100. This differs from the
        /// registration order 100, 10, 2, 3, 5. For example, index 3 is the 10x overlay and index 4
        /// is the 100x overlay.
        /// </summary>
        public AnimatingAEComposition[] ae_Mults;
        /// <summary>
        /// Built from the text asset registered under OMGKiss96.
        /// </summary>
        public MathLoader mathLoader_KISSDestroyer;
        /// <summary>
        /// Built from the text asset registered under KISS_Coords.
        /// </summary>
        public CoordLoader coords_KISSDestroyer;
        /// <summary>
        /// Each sample field is fetched by GetPhantomSample under SND_ plus the field name minus
        /// the pSample_ prefix. For example, pSample_OKReelStop reads SND_OKReelStop, which is the
        /// first argument of its audio entry in InitAssetConfigs.
        /// </summary>
        public PhantomSample pSample_OKAnticipation;
        public PhantomSample pSample_OKBonus;
        public PhantomSample pSample_OKBonusCounterLoop;
        public PhantomSample pSample_OKBonusCounterStinger;
        public PhantomSample pSample_OKBonusDoorsClose;
        public PhantomSample pSample_OKBonusDoorsOpen;
        public PhantomSample pSample_OKBonusMusicIntro;
        public PhantomSample pSample_OKBonusMusicOutro;
        public PhantomSample pSample_OKBonusMusicLoop;
        public PhantomSample pSample_OKBonusTrig1;
        public PhantomSample pSample_OKBonusTrig2;
        public PhantomSample pSample_OKBonusTrig3;
        public PhantomSample pSample_OKBonusTrig4;
        public PhantomSample pSample_OKBonusTrig5;
        public PhantomSample pSample_OKCounterLoop1;
        public PhantomSample pSample_OKCounterLoop2;
        public PhantomSample pSample_OKCounterLoop3;
        public PhantomSample pSample_OKDing1;
        public PhantomSample pSample_OKDing2;
        public PhantomSample pSample_OKDing3;
        public PhantomSample pSample_OKDing4;
        public PhantomSample pSample_OKDing5;
        public PhantomSample pSample_OKDing6;
        public PhantomSample pSample_OKDing7;
        public PhantomSample pSample_OKFlameSwoosh1;
        public PhantomSample pSample_OKFlameSwoosh2;
        public PhantomSample pSample_OKFlameSwoosh3;
        public PhantomSample pSample_OKIntro;
        public PhantomSample pSample_OKLargeJackLoop;
        public PhantomSample pSample_OKLargeJackStinger;
        public PhantomSample pSample_OKMicroPay;
        /// <summary>
        /// Like the other samples, this multiplier sample is read through its SND_-prefixed key,
        /// SND_OKMult10x.
        /// </summary>
        public PhantomSample pSample_OKMult10x;
        public PhantomSample pSample_OKMult100x;
        public PhantomSample pSample_OKReelFiveMult;
        public PhantomSample pSample_OKReelFiveTrig;
        public PhantomSample pSample_OKReelStop;
        public PhantomSample pSample_OKSmallJackLoop;
        public PhantomSample pSample_OKSmallJackStinger;
        public PhantomSample pSample_OKSmallPay1;
        public PhantomSample pSample_OKSmallPay2;
        public PhantomSample pSample_OKSmallPay3;
        public PhantomSample pSample_OKStinger;
        public PhantomSample pSample_OKStoryboard;
        public PhantomSample pSample_OKStoryboardAmb;
        /// <summary>
        /// Each sample array stores the numbered single samples in ascending order, so the index is
        /// the number minus one. For example, pSamples_Dings[0] is Ding1 and pSamples_Dings[6] is
        /// Ding7. The sizes are: FlameSwoosh 3, Dings 7, BonusTrigs 5, CounterLoops 3, SmallPays 3.
        /// </summary>
        public PhantomSample[] pSamples_FlameSwoosh;
        public PhantomSample[] pSamples_Dings;
        public PhantomSample[] pSamples_BonusTrigs;
        public PhantomSample[] pSamples_CounterLoops;
        public PhantomSample[] pSamples_SmallPays;
        /// <summary>
        /// Allocated at construction with 29 null slots and filled in InitializeAssets. Its length
        /// has to cover every name in ph_MainStaticSymbolNames, because the fill loop writes here
        /// at each name's index. The loop that builds pAnimTilemaps_Main also reads all 29 slots.
        /// </summary>
        public PhantomTileMap[] pTilemaps_MainStaticSymbols = new PhantomTileMap[29];

		#endregion

		//===========================================================================
		
		#region Methods

        #region Constructc, Destructors, and Initializers

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="atlas">Atlas.</param>
        public KISSDestroyerAssetMap ( Atlas atlas )
            : base( atlas )
        {
        }

        /// <summary>
        /// Initialize the assets groups required for the AssetLoaderWorker.
        /// </summary>
        protected override void InitAssetConfigs ()
        {
            // The base setup runs first. This method then only appends to assetConfigs, at its
            // very end, and never clears the list, so anything the base placed there stays ahead
            // of this game's config.
            base.InitAssetConfigs();
            // Every entry added below goes into this one config, which is built around the bundle
            // file name KISSDestroyerIterationOne.unity3d.
            AssetConfig config = new AssetConfig( "KISSDestroyerIterationOne.unity3d" );
			// The helper adds JSON entries for the base name KISS_NonAlpha with a count of 4, and
			// for KISS_Alpha with a count of 2. How each count maps onto individual entries is
			// decided inside AssetMapHelper.
			AssetMapHelper.AddJsonFilesToAssetConfig( config, "KISS_NonAlpha", 4 );
			AssetMapHelper.AddJsonFilesToAssetConfig( config, "KISS_Alpha", 2 );
            // Each wrapped entry passes the key string twice, the class the asset must become, and
            // the current viewWidth and viewHeight. The first string is the key that
            // GetAeComposition receives later. The type here matches the AnimatingAEComposition
            // fields that hold the results.
            config.AddFileToLoad( new WrappedAssetData( "BG_BKG_AECompData", "BG_BKG_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "BG_Reels_AECompData", "BG_Reels_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_BKG_AECompData", "FG_BKG_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_Reels_AECompData", "FG_Reels_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_TransIntroENTER_AECompData", "FG_TransIntroENTER_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_TransIntroEXIT_AECompData", "FG_TransIntroEXIT_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_TransOutroENTER_AECompData", "FG_TransOutroENTER_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_TransOutroEXIT_AECompData", "FG_TransOutroEXIT_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            // Registered under IntroMovie_AECompData, and read back under that key into
            // ae_GenericIntro_Animation_AECompData.
            config.AddFileToLoad( new WrappedAssetData( "IntroMovie_AECompData", "IntroMovie_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Help1_AECompData", "Help1_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Help2_AECompData", "Help2_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Help3_AECompData", "Help3_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Help4_AECompData", "Help4_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            // The multiplier overlays are registered in the order 100, 10, 2, 3, 5. This order has
            // no effect on ae_Mults, which InitializeAssets builds in its own order.
            config.AddFileToLoad( new WrappedAssetData( "Overlay_Mult100_AECompData", "Overlay_Mult100_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Overlay_Mult10_AECompData", "Overlay_Mult10_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Overlay_Mult2_AECompData", "Overlay_Mult2_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Overlay_Mult3_AECompData", "Overlay_Mult3_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Overlay_Mult5_AECompData", "Overlay_Mult5_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "SymA_BonusLand_AECompData", "SymA_BonusLand_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "SymBonus_BonusLand_AECompData", "SymBonus_BonusLand_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "SymB_BonusLand_AECompData", "SymB_BonusLand_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "SymC_BonusLand_AECompData", "SymC_BonusLand_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "SymWILD_BonusLand_AECompData", "SymWILD_BonusLand_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "SymA_Pay_AECompData", "SymA_Pay_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "SymBonus_Pay_AECompData", "SymBonus_Pay_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "SymB_Pay_AECompData", "SymB_Pay_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "SymC_Pay_AECompData", "SymC_Pay_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "SymWild_Pay_AECompData", "SymWild_Pay_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "TallyMeter_Down_AECompData", "TallyMeter_Down_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "TallyMeter_Up_AECompData", "TallyMeter_Up_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            // Badge compositions; InitializeAssets reads them back by these keys and packs them
            // into ae_Badges.
            config.AddFileToLoad( new WrappedAssetData( "Badge1_Anim_AECompData", "Badge1_Anim_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Badge2_Anim_AECompData", "Badge2_Anim_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Badge3_Anim_AECompData", "Badge3_Anim_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Badge4_Anim_AECompData", "Badge4_Anim_AECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );
            // Particle system entries use the same wrapped form and view size as the compositions,
            // but are typed NewPhantomParticleSystem. Each key is read back unchanged by
            // GetNewParticleSystem.
            config.AddFileToLoad( new WrappedAssetData( "Anticipate", "Anticipate", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "BaseGame_Ambient", "BaseGame_Ambient", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "BG_Reels_FrontParticles", "BG_Reels_FrontParticles", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "BG_Reels_RearParticles", "BG_Reels_RearParticles", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "BonusTrigger", "BonusTrigger", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "BonusWin", "BonusWin", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_TransIntro_Enter_Front", "FG_TransIntro_Enter_Front", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_TransIntro_Enter_RearFire", "FG_TransIntro_Enter_RearFire", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_TransIntro_Exit", "FG_TransIntro_Exit", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_TransOutro_Enter_Front", "FG_TransOutro_Enter_Front", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_TransOutro_Enter_RearFire", "FG_TransOutro_Enter_RearFire", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FG_TransOutro_Exit", "FG_TransOutro_Exit", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "FreeGame_Ambient", "FreeGame_Ambient", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Pay_SymA", "Pay_SymA", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Pay_SymB", "Pay_SymB", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Pay_SymC", "Pay_SymC", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Pay_SymWild", "Pay_SymWild", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Pay_SymBonus", "Pay_SymBonus", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Reel_Transition", "Reel_Transition", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "TallyMeter_Add", "TallyMeter_Add", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "TallyMeter_Win", "TallyMeter_Win", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "Transition_Ambient", "Transition_Ambient", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            // The key strings begin with a digit, such as 100xMult_Anim. The fields that receive
            // them put the same text after the pPart_ prefix.
            config.AddFileToLoad( new WrappedAssetData( "100xMult_Anim", "100xMult_Anim", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "10xMult_Anim", "10xMult_Anim", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "100xMult_AmbientAnim", "100xMult_AmbientAnim", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            config.AddFileToLoad( new WrappedAssetData( "10xMult_AmbientAnim", "10xMult_AmbientAnim", typeof( NewPhantomParticleSystem ), viewWidth, viewHeight ) );
            // A single JSON font entry; both PhantomFont fields are read out of it by font name.
            config.AddFileToLoad( new JsonAssetData( "KISS_GameFonts1" ) );
            // Plain text entries registered by a single name. OMGKiss96 feeds GetMathLoader and
            // KISS_Coords feeds GetCoordLoader in InitializeAssets.
            config.AddFileToLoad( new AssetData( "OMGKiss96", AssetType.Text ) );
            config.AddFileToLoad( new AssetData( "KISS_Coords", AssetType.Text ) );
            config.AddFileToLoad( new AssetData ( "PaylineConfiguration_50_Lines_Blade", AssetType.Text ) );
            // Audio entries take two strings: a key with the SND_ prefix and a second name without
            // it. InitializeAssets passes the SND_ key to GetPhantomSample.
            config.AddFileToLoad( new AssetData ( "SND_OKAnticipation", "OKAnticipation", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonus", "OKBonus", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusCounterLoop", "OKBonusCounterLoop", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusCounterStinger", "OKBonusCounterStinger", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusDoorsClose", "OKBonusDoorsClose", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusDoorsOpen", "OKBonusDoorsOpen", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusMusicIntro", "OKBonusMusicIntro", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusMusicOutro", "OKBonusMusicOutro", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusMusicLoop", "OKBonusMusicLoop", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusTrig1", "OKBonusTrig1", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusTrig2", "OKBonusTrig2", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusTrig3", "OKBonusTrig3", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusTrig4", "OKBonusTrig4", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKBonusTrig5", "OKBonusTrig5", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKCounterLoop1", "OKCounterLoop1", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKCounterLoop2", "OKCounterLoop2", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKCounterLoop3", "OKCounterLoop3", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKDing1", "OKDing1", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKDing2", "OKDing2", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKDing3", "OKDing3", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKDing4", "OKDing4", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKDing5", "OKDing5", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKDing6", "OKDing6", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKDing7", "OKDing7", AssetType.Audio ) );
            // The three flame swoosh sounds are later grouped, in this numeric order, into
            // pSamples_FlameSwoosh.
            config.AddFileToLoad( new AssetData ( "SND_OKFlameSwoosh1", "OKFlameSwoosh1", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKFlameSwoosh2", "OKFlameSwoosh2", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKFlameSwoosh3", "OKFlameSwoosh3", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKIntro", "OKIntro", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKLargeJackLoop", "OKLargeJackLoop", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKLargeJackStinger", "OKLargeJackStinger", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKMicroPay", "OKMicroPay", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "OKMult10x", "OKMult10x", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "OKMult100x", "OKMult100x", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKReelFiveMult", "OKReelFiveMult", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKReelFiveTrig", "OKReelFiveTrig", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKReelStop", "OKReelStop", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKSmallJackLoop", "OKSmallJackLoop", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKSmallJackStinger", "OKSmallJackStinger", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKSmallPay1", "OKSmallPay1", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKSmallPay2", "OKSmallPay2", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKSmallPay3", "OKSmallPay3", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKStinger", "OKStinger", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKStoryboard", "OKStoryboard", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKStoryboardAmb", "OKStoryboardAmb", AssetType.Audio ) );
            // These SND_-prefixed multiplier keys are the ones GetPhantomSample reads for
            // pSample_OKMult100x and pSample_OKMult10x.
            config.AddFileToLoad( new AssetData ( "SND_OKMult100x", "OKMult100x", AssetType.Audio ) );
            config.AddFileToLoad( new AssetData ( "SND_OKMult10x", "OKMult10x", AssetType.Audio ) );
            // The config is appended only after all its entries have been added, so whoever reads
            // assetConfigs sees it complete.
            assetConfigs.Add( config );
        }

        /// <summary>
        /// Implements the methods that will handle basic retrieval of all assets defined in AssetConfig.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Math data is built from the text asset registered as OMGKiss96. The two false
            // arguments are passed through to the base GetMathLoader unchanged.
            mathLoader_KISSDestroyer = GetMathLoader ("OMGKiss96", false, false);
            // The coordinate loader reads the text asset registered under KISS_Coords.
            coords_KISSDestroyer = GetCoordLoader("KISS_Coords");
            // Each name's position fixes its index in both symbol arrays. Indices 0-3 are WILD1-4,
            // 4-7 are A1-4, 8-11 are B1-4, 12-15 are C1-4, 16-19 are D, E, F and G, 20 is
            // ATTACH_TallyFont, and 21-24 are Bonus1-4. Indices 25-28 repeat SymWILD4, SymA4,
            // SymB4 and SymC4, so they request the same names as indices 3, 7, 11 and 15.
            string[] ph_MainStaticSymbolNames = {
                "SymWILD1",
                "SymWILD2",
                "SymWILD3",
                "SymWILD4",
                "SymA1",
                "SymA2",
                "SymA3",
                "SymA4",
                "SymB1",
                "SymB2",
                "SymB3",
                "SymB4",
                "SymC1",
                "SymC2",
                "SymC3",
                "SymC4",
                "SymD",
                "SymE",
                "SymF",
                "SymG",
                "ATTACH_TallyFont",
                "SymBonus1",
                "SymBonus2",
                "SymBonus3",
                "SymBonus4",
                "SymWILD4",
                "SymA4",
                "SymB4",
                "SymC4"
            };
            // The loop bound is the length of the name list, but the target array is fixed at 29.
            // Adding a 30th name without enlarging pTilemaps_MainStaticSymbols throws
            // IndexOutOfRangeException here. Removing a name leaves the last slot null.
            for ( int i = 0; i < ph_MainStaticSymbolNames.Length; i++ )
            {
                // Each slot receives whatever GetPhantomTileMap returns for that name. A repeated
                // name, as at indices 25-28, issues a second lookup with the same key.
                pTilemaps_MainStaticSymbols[ i ] = GetPhantomTileMap ( ph_MainStaticSymbolNames [ i ] );
            }
            // A new array is created on each call, sized 29 to match pTilemaps_MainStaticSymbols.
            // The loop below reads pTilemaps_MainStaticSymbols[i] for every index, so both arrays
            // must keep the same length.
            pAnimTilemaps_Main = new AnimatingTileMap[29];
            for (int i = 0; i < pAnimTilemaps_Main.Length; i++)
            {
                // Each wrapper receives the static tile map at the same index, a null second
                // argument, three zeros and 16. If a lookup above produced null, that null is
                // passed into the wrapper as it is.
                pAnimTilemaps_Main[i] = new AnimatingTileMap( 
                    pTilemaps_MainStaticSymbols[i], 
                    null, 
                    0, 
                    0, 
                    0, 
                    16 );
            }
            // Particle systems are fetched by the same keys registered as NewPhantomParticleSystem
            // entries in InitAssetConfigs.
            pPart_Anticipate = GetNewParticleSystem ( "Anticipate" );
            pPart_BaseGame_Ambient = GetNewParticleSystem ( "BaseGame_Ambient" );
            pPart_BG_Reels_FrontParticles = GetNewParticleSystem ( "BG_Reels_FrontParticles" );
            pPart_BG_Reels_RearParticles = GetNewParticleSystem ( "BG_Reels_RearParticles" );
            pPart_BonusTrigger = GetNewParticleSystem ( "BonusTrigger" );
            pPart_BonusWin = GetNewParticleSystem ( "BonusWin" );
            pPart_FG_TransIntro_Enter_Front = GetNewParticleSystem ( "FG_TransIntro_Enter_Front" );
            pPart_FG_TransIntro_Enter_RearFire = GetNewParticleSystem ( "FG_TransIntro_Enter_RearFire" );
            pPart_FG_TransIntro_Exit = GetNewParticleSystem ( "FG_TransIntro_Exit" );
            pPart_FG_TransOutro_Enter_Front = GetNewParticleSystem ( "FG_TransOutro_Enter_Front" );
            pPart_FG_TransOutro_Enter_RearFire = GetNewParticleSystem ( "FG_TransOutro_Enter_RearFire" );
            pPart_FG_TransOutro_Exit = GetNewParticleSystem ( "FG_TransOutro_Exit" );
            pPart_FreeGame_Ambient = GetNewParticleSystem ( "FreeGame_Ambient" );
            pPart_Pay_SymA = GetNewParticleSystem ( "Pay_SymA" );
            pPart_Pay_SymB = GetNewParticleSystem ( "Pay_SymB" );
            pPart_Pay_SymC = GetNewParticleSystem ( "Pay_SymC" );
            pPart_Pay_SymWild = GetNewParticleSystem ( "Pay_SymWild" );
            pPart_Pay_SymBonus = GetNewParticleSystem ( "Pay_SymBonus" );
            pPart_Reel_Transition = GetNewParticleSystem ( "Reel_Transition" );
            pPart_TallyMeter_Add = GetNewParticleSystem ( "TallyMeter_Add" );
            pPart_TallyMeter_Win = GetNewParticleSystem ( "TallyMeter_Win" );
            pPart_Transition_Ambient = GetNewParticleSystem ( "Transition_Ambient" );
            pPart_100xMult_Anim = GetNewParticleSystem ( "100xMult_Anim" );
            pPart_10xMult_Anim = GetNewParticleSystem ( "10xMult_Anim" );
            pPart_100xMult_AmbientAnim = GetNewParticleSystem ( "100xMult_AmbientAnim" );
            pPart_10xMult_AmbientAnim = GetNewParticleSystem ( "10xMult_AmbientAnim" );
            // Compositions are fetched by the keys registered as AnimatingAEComposition entries.
            // Each field name is the key with an ae_ prefix.
            ae_BG_BKG_AECompData = GetAeComposition ( "BG_BKG_AECompData" );
            ae_BG_Reels_AECompData = GetAeComposition ( "BG_Reels_AECompData" );
            ae_FG_BKG_AECompData = GetAeComposition ( "FG_BKG_AECompData" );
            ae_FG_Reels_AECompData = GetAeComposition ( "FG_Reels_AECompData" );
            ae_FG_TransIntroENTER_AECompData = GetAeComposition ( "FG_TransIntroENTER_AECompData" );
            ae_FG_TransIntroEXIT_AECompData = GetAeComposition ( "FG_TransIntroEXIT_AECompData" );
            ae_FG_TransOutroENTER_AECompData = GetAeComposition ( "FG_TransOutroENTER_AECompData" );
            ae_FG_TransOutroEXIT_AECompData = GetAeComposition ( "FG_TransOutroEXIT_AECompData" );
            // This is the one composition whose key, IntroMovie_AECompData, differs from its field
            // name.
            ae_GenericIntro_Animation_AECompData = GetAeComposition ( "IntroMovie_AECompData" );
            ae_Help1_AECompData = GetAeComposition ( "Help1_AECompData" );
            ae_Help2_AECompData = GetAeComposition ( "Help2_AECompData" );
            ae_Help3_AECompData = GetAeComposition ( "Help3_AECompData" );
            ae_Help4_AECompData = GetAeComposition ( "Help4_AECompData" );
            ae_Overlay_Mult100_AECompData = GetAeComposition ( "Overlay_Mult100_AECompData" );
            ae_Overlay_Mult10_AECompData = GetAeComposition ( "Overlay_Mult10_AECompData" );
            ae_Overlay_Mult2_AECompData = GetAeComposition ( "Overlay_Mult2_AECompData" );
            ae_Overlay_Mult3_AECompData = GetAeComposition ( "Overlay_Mult3_AECompData" );
            ae_Overlay_Mult5_AECompData = GetAeComposition ( "Overlay_Mult5_AECompData" );
            ae_SymA_BonusLand_AECompData = GetAeComposition ( "SymA_BonusLand_AECompData" );
            ae_SymBonus_BonusLand_AECompData = GetAeComposition ( "SymBonus_BonusLand_AECompData" );
            ae_SymB_BonusLand_AECompData = GetAeComposition ( "SymB_BonusLand_AECompData" );
            ae_SymC_BonusLand_AECompData = GetAeComposition ( "SymC_BonusLand_AECompData" );
            ae_SymWILD_BonusLand_AECompData = GetAeComposition ( "SymWILD_BonusLand_AECompData" );
            ae_SymA_Pay_AECompData = GetAeComposition ( "SymA_Pay_AECompData" );
            ae_SymBonus_Pay_AECompData = GetAeComposition ( "SymBonus_Pay_AECompData" );
            ae_SymB_Pay_AECompData = GetAeComposition ( "SymB_Pay_AECompData" );
            ae_SymC_Pay_AECompData = GetAeComposition ( "SymC_Pay_AECompData" );
            ae_SymWild_Pay_AECompData = GetAeComposition ( "SymWild_Pay_AECompData" );
            ae_TallyMeter_Down_AECompData = GetAeComposition ( "TallyMeter_Down_AECompData" );
            ae_TallyMeter_Up_AECompData = GetAeComposition ( "TallyMeter_Up_AECompData" );
            ae_Badge1_Anim_AECompData = GetAeComposition ( "Badge1_Anim_AECompData" );
            ae_Badge2_Anim_AECompData = GetAeComposition ( "Badge2_Anim_AECompData" );
            ae_Badge3_Anim_AECompData = GetAeComposition ( "Badge3_Anim_AECompData" );
            ae_Badge4_Anim_AECompData = GetAeComposition ( "Badge4_Anim_AECompData" );
            // The array initializer copies the current field values. It therefore has to run after
            // the four GetAeComposition calls above, or it would hold nulls. Reassigning a badge
            // field later does not update this array.
            ae_Badges = new AnimatingAEComposition[] 
            {
                ae_Badge1_Anim_AECompData,
                ae_Badge2_Anim_AECompData,
                ae_Badge3_Anim_AECompData,
                ae_Badge4_Anim_AECompData
            };
            // Uses the same help composition objects as ae_Help1_AECompData to
            // ae_Help4_AECompData, in order 1 to 4.
            ae_Paycharts = new AnimatingAEComposition[]
            {
                ae_Help1_AECompData,
                ae_Help2_AECompData,
                ae_Help3_AECompData,
                ae_Help4_AECompData
            };
            // Ordered ascending by multiplier: index 0 is 2x, 1 is 3x, 2 is 5x, 3 is 10x and 4 is
            // 100x. Code that picks an overlay by index depends on this order.
            ae_Mults = new AnimatingAEComposition[]
            {
                ae_Overlay_Mult2_AECompData,
                ae_Overlay_Mult3_AECompData,
                ae_Overlay_Mult5_AECompData,
                ae_Overlay_Mult10_AECompData,
                ae_Overlay_Mult100_AECompData
            };
            // Both fonts come from the KISS_GameFonts1 entry. The second argument selects the font
            // by name inside that asset.
            pFont_Tally = GetPhantomFont ( "KISS_GameFonts1", "Font_BonusWin" );
            pFont_Intro = GetPhantomFont ( "KISS_GameFonts1", "Font_Meter" );
            // Samples are read by their SND_ keys, in the same order they were registered.
            pSample_OKAnticipation = GetPhantomSample ( "SND_OKAnticipation" );
            pSample_OKBonus = GetPhantomSample ( "SND_OKBonus" );
            pSample_OKBonusCounterLoop = GetPhantomSample ( "SND_OKBonusCounterLoop" );
            pSample_OKBonusCounterStinger = GetPhantomSample ( "SND_OKBonusCounterStinger" );
            pSample_OKBonusDoorsClose = GetPhantomSample ( "SND_OKBonusDoorsClose" );
            pSample_OKBonusDoorsOpen = GetPhantomSample ( "SND_OKBonusDoorsOpen" );
            pSample_OKBonusMusicIntro = GetPhantomSample ( "SND_OKBonusMusicIntro" );
            pSample_OKBonusMusicOutro = GetPhantomSample ( "SND_OKBonusMusicOutro" );
            pSample_OKBonusMusicLoop = GetPhantomSample ( "SND_OKBonusMusicLoop" );
            pSample_OKBonusTrig1 = GetPhantomSample ( "SND_OKBonusTrig1" );
            pSample_OKBonusTrig2 = GetPhantomSample ( "SND_OKBonusTrig2" );
            pSample_OKBonusTrig3 = GetPhantomSample ( "SND_OKBonusTrig3" );
            pSample_OKBonusTrig4 = GetPhantomSample ( "SND_OKBonusTrig4" );
            pSample_OKBonusTrig5 = GetPhantomSample ( "SND_OKBonusTrig5" );
            pSample_OKCounterLoop1 = GetPhantomSample ( "SND_OKCounterLoop1" );
            pSample_OKCounterLoop2 = GetPhantomSample ( "SND_OKCounterLoop2" );
            pSample_OKCounterLoop3 = GetPhantomSample ( "SND_OKCounterLoop3" );
            pSample_OKDing1 = GetPhantomSample ( "SND_OKDing1" );
            pSample_OKDing2 = GetPhantomSample ( "SND_OKDing2" );
            pSample_OKDing3 = GetPhantomSample ( "SND_OKDing3" );
            pSample_OKDing4 = GetPhantomSample ( "SND_OKDing4" );
            pSample_OKDing5 = GetPhantomSample ( "SND_OKDing5" );
            pSample_OKDing6 = GetPhantomSample ( "SND_OKDing6" );
            pSample_OKDing7 = GetPhantomSample ( "SND_OKDing7" );
            pSample_OKFlameSwoosh1 = GetPhantomSample ( "SND_OKFlameSwoosh1" );
            pSample_OKFlameSwoosh2 = GetPhantomSample ( "SND_OKFlameSwoosh2" );
            pSample_OKFlameSwoosh3 = GetPhantomSample ( "SND_OKFlameSwoosh3" );
            pSample_OKIntro = GetPhantomSample ( "SND_OKIntro" );
            pSample_OKLargeJackLoop = GetPhantomSample ( "SND_OKLargeJackLoop" );
            pSample_OKLargeJackStinger = GetPhantomSample ( "SND_OKLargeJackStinger" );
            pSample_OKMicroPay = GetPhantomSample ( "SND_OKMicroPay" );
            pSample_OKReelFiveMult = GetPhantomSample ( "SND_OKReelFiveMult" );
            pSample_OKReelFiveTrig = GetPhantomSample ( "SND_OKReelFiveTrig" );
            pSample_OKReelStop = GetPhantomSample ( "SND_OKReelStop" );
            pSample_OKSmallJackLoop = GetPhantomSample ( "SND_OKSmallJackLoop" );
            pSample_OKSmallJackStinger = GetPhantomSample ( "SND_OKSmallJackStinger" );
            pSample_OKSmallPay1 = GetPhantomSample ( "SND_OKSmallPay1" );
            pSample_OKSmallPay2 = GetPhantomSample ( "SND_OKSmallPay2" );
            pSample_OKSmallPay3 = GetPhantomSample ( "SND_OKSmallPay3" );
            pSample_OKStinger = GetPhantomSample ( "SND_OKStinger" );
            pSample_OKStoryboard = GetPhantomSample ( "SND_OKStoryboard" );
            pSample_OKStoryboardAmb = GetPhantomSample ( "SND_OKStoryboardAmb" );
            // The multiplier samples are fetched after the others through their SND_-prefixed
            // keys. This still comes before any array is built, though neither multiplier sample
            // is placed in an array.
            pSample_OKMult100x = GetPhantomSample ( "SND_OKMult100x" );
            pSample_OKMult10x = GetPhantomSample ( "SND_OKMult10x" );
            // The sample arrays are built after every single sample field is assigned, because
            // each initializer copies the field references as they stand at this point. Five
            // trigger sounds, so index 0 is Trig1 and index 4 is Trig5.
            pSamples_BonusTrigs = new PhantomSample[] 
            {
                pSample_OKBonusTrig1,
                pSample_OKBonusTrig2,
                pSample_OKBonusTrig3,
                pSample_OKBonusTrig4,
                pSample_OKBonusTrig5
            };
            // Three counter loops, so index 0 is CounterLoop1 and index 2 is CounterLoop3.
            pSamples_CounterLoops = new PhantomSample[] 
            {
                pSample_OKCounterLoop1,
                pSample_OKCounterLoop2,
                pSample_OKCounterLoop3
            };
            // Three small pay sounds, indexed from SmallPay1 at 0 to SmallPay3 at 2.
            pSamples_SmallPays = new PhantomSample[] 
            {
                pSample_OKSmallPay1,
                pSample_OKSmallPay2,
                pSample_OKSmallPay3
            };
            // Seven dings. The trailing comma after Ding7 is allowed by C# and adds no eighth
            // element, so the length stays 7.
            pSamples_Dings = new PhantomSample[] 
            {
                pSample_OKDing1,
                pSample_OKDing2,
                pSample_OKDing3,
                pSample_OKDing4,
                pSample_OKDing5,
                pSample_OKDing6,
                pSample_OKDing7,
            };
            // Three flame swooshes. The trailing comma again leaves the length at 3, with index 0
            // being FlameSwoosh1.
            pSamples_FlameSwoosh = new PhantomSample[] 
            {
                pSample_OKFlameSwoosh1,
                pSample_OKFlameSwoosh2,
                pSample_OKFlameSwoosh3,
            };
        }

		#endregion
		
		#endregion

    }
}
