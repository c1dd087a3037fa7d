/*
 * Declares and fills the asset map for this slot game. A long list of public fields holds
 * textures, tile maps, frame animations, particle systems, fonts, sound samples and a coordinate
 * loader. InitAssetConfigs registers the files to load from one bundle. InitializeAssets then
 * builds the fields from those files, reusing the same key strings: it turns generated frame-name
 * arrays into tile maps, wraps tile maps in AnimatingTileMap objects, and gathers single assets
 * into indexed arrays. Several arrays share the index order ruby, emerald, sapphire, diamond, so
 * one gem index can pick the matching texture, animation and particle system.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SpinStreak.Progressive {

/// <summary>
/// The map only declares storage and describes what to load. Apart from the sample fields and
/// fixed-size arrays, the fields stay null until InitializeAssets assigns them.
/// </summary>
public class HydraSpinStreakProgressiveAssetMap : AssetMap {
	/// <summary>
	/// The four slots are filled in pairs: slots 0 and 1 get HelpButton_01 and slots 2 and 3 get
	/// HelpButton_02.
	/// </summary>
	public PhantomTexture[] pTexture_HelpButtons = new PhantomTexture[ 4];
	/// <summary>
	/// Each of the four navigation-button slots gets its own lookup of the same name, and each
	/// lookup passes the 1280 by 720 size set in InitializeAssets.
	/// </summary>
	public PhantomTexture[] pTexture_PaychartNavigationButtons_Previous = new PhantomTexture[ 4];
	public PhantomTexture[] pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[ 4];
	public PhantomTexture[] pTexture_PaychartNavigationButtons_Next = new PhantomTexture[ 4];
	public PhantomTexture pTexture_ReelFrame;
	public PhantomTexture pTexture_DashPanel;
	public PhantomTexture pTexture_CreditsMeter;
	public PhantomTexture pTexture_WinMeter;
	public PhantomTexture pTexture_TotalBetMeter;
	public PhantomTexture pTexture_GiftBoxPanel;
	public PhantomTexture pTexture_GiftBoxInfo_01;
	public PhantomTexture pTexture_GiftBoxCashMeter;
	public PhantomTexture pTexture_GiftBoxWinMeter;
	public PhantomTexture pTexture_AdditionalFS;
	public PhantomTexture pTexture_ProgressiveStreakWords;
	public PhantomTexture pTexture_BarFrame;
	public PhantomTexture pTexture_FlashBarStatic;
	public PhantomTexture pTexture_FlashBarWhiteCorner;
	public PhantomTexture pTexture_GemPickemBackground;
	/// <summary>
	/// The slots are indexed 0 Ruby, 1 Emerald, 2 Sapphire, 3 Diamond. This follows the order used
	/// by pTileMap_GemWon, the gem animation arrays and pParticles_Gems.
	/// </summary>
	public PhantomTexture[] pTextures_GemBG = new PhantomTexture[ 4];
	public PhantomTexture pTexture_PlusProgressiveAward;
	/// <summary>
	/// Slot i holds "PanelPopUp_0" followed by i+1, so slot 0 is PanelPopUp_01 and slot 3 is
	/// PanelPopUp_04.
	/// </summary>
	public PhantomTexture[] pTextures_PanelPopUp = new PhantomTexture[ 4];
	public PhantomTexture pTexture_CreditsWonThisSpin;
	/// <summary>
	/// Slot i holds "GemAwardedText_0" followed by i+1, with the same numbering as
	/// pTextures_PanelPopUp.
	/// </summary>
	public PhantomTexture[] pTextures_GemAwardedText = new PhantomTexture[ 4];
	/// <summary>
	/// Slot i holds "PanelPopUpText_0" followed by i+1, so slot 2 is PanelPopUpText_03.
	/// </summary>
	public PhantomTexture[] pTexture_GemNames = new PhantomTexture[ 4];
	public PhantomTexture pTexture_FSLeftMeter;
	/// <summary>
	/// Built from 43 frames named StreakMeter_01 to StreakMeter_43. pAnim_StreakMeter animates only
	/// the upper part of this range.
	/// </summary>
	public PhantomTileMap pTileMap_StreakMeter;
	public PhantomTileMap pTileMap_WinBox;
	public PhantomTileMap pTileMap_WinBoxSparks;
	/// <summary>
	/// Slot order matches pTextures_GemBG. Each slot holds 30 frames named GemWon&lt;Gem&gt;_01 to
	/// GemWon&lt;Gem&gt;_30.
	/// </summary>
	public PhantomTileMap[] pTileMap_GemWon = new PhantomTileMap[ 4];
	/// <summary>
	/// Built from the four Flare frames, not from a name containing Starburst.
	/// </summary>
	public PhantomTileMap pTileMap_StarburstBackground;
	public PhantomTileMap pTileMap_FlameBar;
	public PhantomTileMap pTileMap_GemBox;
	public PhantomTileMap pTileMap_Streaks;
	public PhantomTileMap pTileMap_SelectAGem;
	public PhantomTileMap pTileMap_GemBurstRuby;
	public PhantomTileMap pTileMap_GemBurstEmerald;
	public PhantomTileMap pTileMap_GemBurstSapphire;
	public PhantomTileMap pTileMap_GemBurstDiamond;
	public PhantomTileMap pTileMap_GemSpinRuby;
	public PhantomTileMap pTileMap_GemSpinEmerald;
	public PhantomTileMap pTileMap_GemSpinSapphire;
	public PhantomTileMap pTileMap_GemSpinDiamond;
	public PhantomTileMap pTileMap_GemZoomRuby;
	public PhantomTileMap pTileMap_GemZoomEmerald;
	public PhantomTileMap pTileMap_GemZoomSapphire;
	public PhantomTileMap pTileMap_GemZoomDiamond;
	/// <summary>
	/// Built from the ProgressiveWinPanel_01 to _04 frames. The Streak and Streaks frames go to
	/// pTileMap_Streaks instead.
	/// </summary>
	public PhantomTileMap pTileMap_StreaksUntilGraphic;
	public AnimatingTileMap pAnim_WinBox;
	public AnimatingTileMap pAnim_WinBoxSparks;
	public AnimatingTileMap pAnim_FlameBar;
	public AnimatingTileMap pAnim_StreakMeter;
	/// <summary>
	/// One animation per gem slot, each over its own GemWon tile map, in the same index order as
	/// pTileMap_GemWon.
	/// </summary>
	public AnimatingTileMap[] pAnim_GemWon = new AnimatingTileMap[ 4];
	public AnimatingTileMap pAnimTileMap_GemBurstRuby;
	public AnimatingTileMap pAnimTileMap_GemBurstEmerald;
	public AnimatingTileMap pAnimTileMap_GemBurstSapphire;
	public AnimatingTileMap pAnimTileMap_GemBurstDiamond;
	/// <summary>
	/// Has no initializer, so it is null until InitializeAssets creates it. It then holds the four
	/// burst animations that are also kept in the Ruby to Diamond fields above.
	/// </summary>
	public AnimatingTileMap[] pAnimTileMap_GemBurstAnims;
	public AnimatingTileMap pAnimTileMap_GemSpinRuby;
	public AnimatingTileMap pAnimTileMap_GemSpinEmerald;
	public AnimatingTileMap pAnimTileMap_GemSpinSapphire;
	public AnimatingTileMap pAnimTileMap_GemSpinDiamond;
	/// <summary>
	/// Null until InitializeAssets. It then holds the same four spin animation objects as the named
	/// fields, in gem index order.
	/// </summary>
	public AnimatingTileMap[] pAnimTileMap_GemSpinAnims;
	public AnimatingTileMap pAnimTileMap_GemZoomRuby;
	public AnimatingTileMap pAnimTileMap_GemZoomEmerald;
	public AnimatingTileMap pAnimTileMap_GemZoomSapphire;
	public AnimatingTileMap pAnimTileMap_GemZoomDiamond;
	/// <summary>
	/// Null until InitializeAssets. It then holds the same four zoom animation objects as the named
	/// fields, in gem index order.
	/// </summary>
	public AnimatingTileMap[] pAnimTileMap_GemZoomAnims;
	/// <summary>
	/// Loaded from the same "ProgressiveStreaks" texture name as pTexture_ProgressiveStreakWords.
	/// </summary>
	public PhantomTexture pTexture_ProgressiveStreakLogo;
	public PhantomTexture pTexture_IsWorth;
	public PhantomTexture pTexture_BigWin_Panel;
	public PhantomTexture pTexture_BigWin_Graphic;
	/// <summary>
	/// Wraps pTileMap_StarburstBackground. It is created near the end of InitializeAssets, after
	/// that tile map exists.
	/// </summary>
	public AnimatingTileMap pAnimTileMap_StarburstBackground;
	public NewPhantomParticleSystem pParticle_BigWin;
	public NewPhantomParticleSystem pParticle_Ruby;
	public NewPhantomParticleSystem pParticle_Emerald;
	public NewPhantomParticleSystem pParticle_Sapphire;
	public NewPhantomParticleSystem pParticle_Diamond;
	/// <summary>
	/// Holds the same four particle objects as pParticle_Ruby through pParticle_Diamond, so a gem
	/// index can select one.
	/// </summary>
	public NewPhantomParticleSystem[] pParticles_Gems = new NewPhantomParticleSystem[ 4];
	/// <summary>
	/// Each font is taken from one of the two font sheets, FontOne1 or FontTwo1, by a glyph-name
	/// prefix ending in an underscore.
	/// </summary>
	public PhantomFont pFont_BaseMeterFont;
	public PhantomFont pFont_BaseWinMeterFont;
	public PhantomFont pFont_BigWinFont;
	public PhantomFont pFont_BonusMeterFont;
	public PhantomFont pFont_GiftBoxFont;
	public PhantomFont pFont_GiftBoxFontGrey;
	public PhantomFont pFont_MessageBarFont;
	public PhantomFont pFont_PickMedalCreditFont;
	public PhantomFont pFont_PickMedalCreditFontGrey;
	public PhantomFont pFont_StreakMeterFont;
	public PhantomFont pFont_TallyFont;
	public PhantomFont pFont_GemsFont;
	public PhantomFont pFont_GemCreditsFont;
	public PhantomFont pFont_GemCreditsFontGrey;
	/// <summary>
	/// Built from the text asset HydraSpinStreakProgressiveUnity_ScreenCoords, the last file that
	/// InitAssetConfigs registers.
	/// </summary>
	public CoordLoader coordLoader_SSP;
	
	// SFX
	public PhantomSample pSample_BANGUP_END_OVERLAY = new PhantomSample ();
	/// <summary>
	/// The single-sample fields start as fresh PhantomSample objects, so they are non-null from
	/// construction. InitializeAssets replaces each one with the sample fetched under its SND_ key.
	/// </summary>
	public PhantomSample pSample_Bangup0 = new PhantomSample ();
	public PhantomSample pSample_Bangup0_stinger = new PhantomSample ();
	public PhantomSample pSample_Bangup1 = new PhantomSample ();
	public PhantomSample pSample_Bangup1_stinger = new PhantomSample ();
	public PhantomSample pSample_Bangup2 = new PhantomSample ();
	public PhantomSample pSample_Bangup2_stinger = new PhantomSample ();
	public PhantomSample pSample_Bangup3 = new PhantomSample ();
	public PhantomSample pSample_Bangup3_stinger = new PhantomSample ();
	public PhantomSample pSample_Bangup4 = new PhantomSample ();
	public PhantomSample pSample_Bangup4_stinger = new PhantomSample ();
	public PhantomSample pSample_BIG_WIN = new PhantomSample ();
	public PhantomSample pSample_BIG_WIN_MUSIC_LOOP = new PhantomSample ();
	public PhantomSample pSample_BONUS_TRIG_1 = new PhantomSample ();
	public PhantomSample pSample_BONUS_TRIG_2 = new PhantomSample ();
	public PhantomSample pSample_BONUS_TRIG_3 = new PhantomSample ();
	public PhantomSample pSample_BONUS_TRIG_4 = new PhantomSample ();
	public PhantomSample pSample_BONUS_TRIG_5 = new PhantomSample ();
	public PhantomSample pSample_BONUS_TRIG_6 = new PhantomSample ();
	public PhantomSample pSample_BONUS_TRIGGERED = new PhantomSample ();
	public PhantomSample pSample_DH_BONUS_REVEAL = new PhantomSample ();
	public PhantomSample pSample_en_US_ALL_SYMBOLS_HELD = new PhantomSample ();
	public PhantomSample pSample_en_US_DIAMOND_CROWDV7 = new PhantomSample ();
	public PhantomSample pSample_en_US_DIAMOND_PROGRESSIVE_AWARDED = new PhantomSample ();
	public PhantomSample pSample_en_US_EMERALD_CROWDV7 = new PhantomSample ();
	public PhantomSample pSample_en_US_EMERALD_JACKPOT_AWARDED = new PhantomSample ();
	public PhantomSample pSample_en_US_PICK_A_GEM_DIAMOND = new PhantomSample ();
	public PhantomSample pSample_en_US_PICK_A_GEM_EMERALD = new PhantomSample ();
	public PhantomSample pSample_en_US_PICK_A_GEM_RUBY = new PhantomSample ();
	public PhantomSample pSample_en_US_PICK_A_GEM_RUBY_OR_EMERALD_MAX_BET = new PhantomSample ();
	public PhantomSample pSample_en_US_PICK_A_GEM_SAPPHIRE = new PhantomSample ();
	public PhantomSample pSample_en_US_PICK_A_GEM_SAPPHIRE_OR_DIAMOND_MAX_BET = new PhantomSample ();
	public PhantomSample pSample_en_US_PICK_GEM_MORE_CREDITS_1 = new PhantomSample ();
	public PhantomSample pSample_en_US_PICK_GEM_MORE_CREDITS_2 = new PhantomSample ();
	public PhantomSample pSample_en_US_RUBY_CROWDV7 = new PhantomSample ();
	public PhantomSample pSample_en_US_RUBY_JACKPOT_AWARDED = new PhantomSample ();
	public PhantomSample pSample_en_US_SAPPHIRE_CROWDV7 = new PhantomSample ();
	public PhantomSample pSample_en_US_SAPPHIRE_PROGRESSIVE_AWARDED = new PhantomSample ();
	public PhantomSample pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1 = new PhantomSample ();
	public PhantomSample pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_2 = new PhantomSample ();
	public PhantomSample pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_MAX_BET = new PhantomSample ();
	public PhantomSample pSample_en_US_SELECT_A_GIFT_BOX_SAPPHIRE = new PhantomSample ();
	public PhantomSample pSample_en_US_SELECT_A_GIFT_BOX_SAPPHIRE_MAX_BET = new PhantomSample ();
	public PhantomSample pSample_FLAME = new PhantomSample ();
	public PhantomSample pSample_FS_REEL_3_ANIM = new PhantomSample ();
	public PhantomSample pSample_GIFT_BOX_PICKING_LOOP = new PhantomSample ();
	public PhantomSample pSample_INCREASE_1 = new PhantomSample ();
	public PhantomSample pSample_INCREASE_2 = new PhantomSample ();
	public PhantomSample pSample_INCREASE_3 = new PhantomSample ();
	public PhantomSample pSample_INCREASE_4 = new PhantomSample ();
	public PhantomSample pSample_INCREASE_5 = new PhantomSample ();
	public PhantomSample pSample_INCREASE_6 = new PhantomSample ();
	public PhantomSample pSample_INCREASE_7 = new PhantomSample ();
	public PhantomSample pSample_INCREASE_8 = new PhantomSample ();
	public PhantomSample pSample_JackpotFlash = new PhantomSample ();
	public PhantomSample pSample_NEW_REELSPIN_1 = new PhantomSample ();
	public PhantomSample pSample_NEW_REELSPIN_2 = new PhantomSample ();
	public PhantomSample pSample_NEW_REELSPIN_3 = new PhantomSample ();
	public PhantomSample pSample_RespinGlow = new PhantomSample ();
	public PhantomSample pSample_SpinStreak = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_1 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_10 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_11 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_12 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_13 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_14 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_15 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_16 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_17 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_18 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_2 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_3 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_4 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_5 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_6 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_7 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_8 = new PhantomSample ();
	public PhantomSample pSample_SS_SYMBOL_LANDS_9 = new PhantomSample ();
	public PhantomSample pSample_SSP_BAR_4 = new PhantomSample ();
	public PhantomSample pSample_SSP_BAR_RUBY = new PhantomSample ();
	public PhantomSample pSample_SSP_CROWD_RESPONSE_1 = new PhantomSample ();
	public PhantomSample pSample_SSP_CROWD_RESPONSE_2 = new PhantomSample ();
	public PhantomSample pSample_SSP_CROWD_RESPONSE_3 = new PhantomSample ();
	public PhantomSample pSample_SSP_GEM_BOUNCE_1 = new PhantomSample ();
	public PhantomSample pSample_SSP_GEM_BOUNCE_2 = new PhantomSample ();
	public PhantomSample pSample_SSP_GEM_BOUNCE_3 = new PhantomSample ();
	public PhantomSample pSample_SSP_GEM_BOUNCE_4 = new PhantomSample ();
	public PhantomSample pSample_SSP_GEM_BOUNCE_5 = new PhantomSample ();
	public PhantomSample pSample_SSP_GEM_CASCADE = new PhantomSample ();
	public PhantomSample pSample_SSP_GIFT_BOX_OVERLAY = new PhantomSample ();
	public PhantomSample pSample_SSP_GIFT_BOX_PICK = new PhantomSample ();
	public PhantomSample pSample_SSP_GIFT_BOX_PICKING_LOOP = new PhantomSample ();
	public PhantomSample pSample_SSP_GIFT_BOX_TRIGGERED = new PhantomSample ();
	public PhantomSample pSample_SSP_GROOVE = new PhantomSample ();
	public PhantomSample pSample_SSP_MOVE_DOWN = new PhantomSample ();
	public PhantomSample pSample_SSP_PICK_CREDITS = new PhantomSample ();
	public PhantomSample pSample_SSP_PICK_PROGRESSIVE = new PhantomSample ();
	public PhantomSample pSample_SSP_PICKING_LOOP = new PhantomSample ();
	public PhantomSample pSample_SSP_RespinGlow = new PhantomSample ();
	public PhantomSample pSample_SSP_RESPINS_LOOP_AFTER_GIFT_BOX = new PhantomSample ();
	public PhantomSample pSample_SunExplosion = new PhantomSample ();
	/// <summary>
	/// Slots 0 to 2 point at NEW_REELSPIN_1 to NEW_REELSPIN_3.
	/// </summary>
	public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[3];
	/// <summary>
	/// Holds references to the single Bangup samples rather than separate loads. Slots 0 and 1 both
	/// hold Bangup1, and slot k for k from 1 to 4 holds Bangup k.
	/// </summary>
	public PhantomSample[] pSamples_BangUps = new PhantomSample[5];
	/// <summary>
	/// Filled in parallel with pSamples_BangUps, so slot k holds the stinger of the bang-up in the
	/// same slot.
	/// </summary>
	public PhantomSample[] pSamples_Stingers = new PhantomSample[5];
	/// <summary>
	/// Holds 18 references in numeric order, slot i being SS_SYMBOL_LANDS_(i+1). The single fields
	/// above are listed in text order (1, 10, 11, …), but the array is not.
	/// </summary>
	public PhantomSample[] pSamples_SymbolLands = new PhantomSample[18];
	/// <summary>
	/// Holds 15 slots. Slots 0 to 4 hold BONUS_TRIG_1 to BONUS_TRIG_5, and slots 5 to 14 all hold
	/// BONUS_TRIG_6, so any index from 5 up gives the same sound.
	/// </summary>
	public PhantomSample[] pSamples_BonusLands = new PhantomSample[15];
	
	/// <summary>
	/// Hands the atlas to the AssetMap base and does no loading of its own. The two overrides below
	/// describe and fetch the assets.
	/// </summary>
	public HydraSpinStreakProgressiveAssetMap (Atlas atlas ) : base( atlas ) {
		
	}
	
	/// <summary>
	/// Builds one AssetConfig for the bundle and adds it to the inherited assetConfigs list. Each
	/// key string added here is reused in InitializeAssets: the font sheet names, particle names,
	/// SND_ keys and the coordinate file name.
	/// </summary>
	protected override void InitAssetConfigs( ) {
		// Every file below is added to this single config, so all of them come from the one named
		// bundle.
		AssetConfig assetConfig = new AssetConfig( "HydraSpinStreakProgressive.unity3d" );
		// Registers the numbered JSON sheets AlphaAssets1 to AlphaAssets15, for i from 1 through
		// 15.
		for( int i = 1; i <= 15; i++ )
			assetConfig.AddFileToLoad( new JsonAssetData("AlphaAssets" + i ) );
		// Registers NonAlphaAssets1 to NonAlphaAssets4. Both bounds are inclusive, so the loop
		// runs four times.
		for( int i = 1; i <= 4; i++ )
			assetConfig.AddFileToLoad( new JsonAssetData("NonAlphaAssets" + i ) );
		// Registers a separate JSON sheet beside the numbered ones.
		assetConfig.AddFileToLoad( new JsonAssetData("SapphireSpin1"));
		// FontOne1 and FontTwo1 are the sheet names later passed as the first argument of
		// GetPhantomFont.
		assetConfig.AddFileToLoad( new JsonAssetData("FontOne1"));
		assetConfig.AddFileToLoad( new JsonAssetData("FontTwo1"));
		
		//Particles
		assetConfig.AddFileToLoad( new WrappedAssetData("BigWin", typeof(NewPhantomParticleSystem)) );
		// Each particle file is wrapped with its target type NewPhantomParticleSystem. The names
		// BigWin, Ruby, Emerald, Sapphire and Diamond are the ones later passed to
		// GetNewParticleSystem.
		assetConfig.AddFileToLoad( new WrappedAssetData("Ruby", typeof(NewPhantomParticleSystem)) );
		assetConfig.AddFileToLoad( new WrappedAssetData("Emerald", typeof(NewPhantomParticleSystem)) );
		assetConfig.AddFileToLoad( new WrappedAssetData("Sapphire", typeof(NewPhantomParticleSystem)) );
		assetConfig.AddFileToLoad( new WrappedAssetData("Diamond", typeof(NewPhantomParticleSystem)) );
		
		
		//SFX
		assetConfig.AddFileToLoad(new AssetData("SND_BANGUP_END_OVERLAY", "BANGUP_END_OVERLAY", AssetType.Audio) );
		// Each audio entry pairs an SND_-prefixed key with a name, as in SND_Bangup0 and Bangup0.
		// The key is the string InitializeAssets passes to GetPhantomSample.
		assetConfig.AddFileToLoad(new AssetData("SND_Bangup0", "Bangup0", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_Bangup0_stinger", "Bangup0_stinger", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_Bangup1", "Bangup1", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_Bangup1_stinger", "Bangup1_stinger", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_Bangup2", "Bangup2", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_Bangup2_stinger", "Bangup2_stinger", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_Bangup3", "Bangup3", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_Bangup3_stinger", "Bangup3_stinger", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_Bangup4", "Bangup4", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_Bangup4_stinger", "Bangup4_stinger", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_BIG_WIN", "BIG_WIN", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_BIG_WIN_MUSIC_LOOP", "BIG_WIN_MUSIC_LOOP", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG_1", "BONUS_TRIG_1", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG_2", "BONUS_TRIG_2", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG_3", "BONUS_TRIG_3", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG_4", "BONUS_TRIG_4", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG_5", "BONUS_TRIG_5", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIG_6", "BONUS_TRIG_6", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TRIGGERED", "BONUS_TRIGGERED", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_DH_BONUS_REVEAL", "DH_BONUS_REVEAL", AssetType.Audio) );
		// The en_US entries follow the same rule: key SND_ plus the name.
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_ALL_SYMBOLS_HELD", "en_US_ALL_SYMBOLS_HELD", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_DIAMOND_CROWDV7", "en_US_DIAMOND_CROWDV7", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_DIAMOND_PROGRESSIVE_AWARDED", "en_US_DIAMOND_PROGRESSIVE_AWARDED", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_EMERALD_CROWDV7", "en_US_EMERALD_CROWDV7", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_EMERALD_JACKPOT_AWARDED", "en_US_EMERALD_JACKPOT_AWARDED", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_DIAMOND", "en_US_PICK_A_GEM_DIAMOND", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_EMERALD", "en_US_PICK_A_GEM_EMERALD", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_RUBY", "en_US_PICK_A_GEM_RUBY", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_RUBY_OR_EMERALD_MAX_BET", "en_US_PICK_A_GEM_RUBY_OR_EMERALD_MAX_BET", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_SAPPHIRE", "en_US_PICK_A_GEM_SAPPHIRE", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_SAPPHIRE_OR_DIAMOND_MAX_BET", "en_US_PICK_A_GEM_SAPPHIRE_OR_DIAMOND_MAX_BET", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_PICK_GEM_MORE_CREDITS_1", "en_US_PICK_GEM_MORE_CREDITS_1", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_PICK_GEM_MORE_CREDITS_2", "en_US_PICK_GEM_MORE_CREDITS_2", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_RUBY_CROWDV7", "en_US_RUBY_CROWDV7", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_RUBY_JACKPOT_AWARDED", "en_US_RUBY_JACKPOT_AWARDED", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_SAPPHIRE_CROWDV7", "en_US_SAPPHIRE_CROWDV7", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_SAPPHIRE_PROGRESSIVE_AWARDED", "en_US_SAPPHIRE_PROGRESSIVE_AWARDED", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1", "en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_2", "en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_2", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_MAX_BET", "en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_MAX_BET", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_SELECT_A_GIFT_BOX_SAPPHIRE", "en_US_SELECT_A_GIFT_BOX_SAPPHIRE", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_en_US_SELECT_A_GIFT_BOX_SAPPHIRE_MAX_BET", "en_US_SELECT_A_GIFT_BOX_SAPPHIRE_MAX_BET", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_FLAME", "FLAME", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_FS_REEL_3_ANIM", "FS_REEL_3_ANIM", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_GIFT_BOX_PICKING_LOOP", "GIFT_BOX_PICKING_LOOP", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_INCREASE_1", "INCREASE_1", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_INCREASE_2", "INCREASE_2", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_INCREASE_3", "INCREASE_3", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_INCREASE_4", "INCREASE_4", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_INCREASE_5", "INCREASE_5", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_INCREASE_6", "INCREASE_6", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_INCREASE_7", "INCREASE_7", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_INCREASE_8", "INCREASE_8", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_JackpotFlash", "JackpotFlash", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_NEW_REELSPIN_1", "NEW_REELSPIN_1", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_NEW_REELSPIN_2", "NEW_REELSPIN_2", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_NEW_REELSPIN_3", "NEW_REELSPIN_3", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_RespinGlow", "RespinGlow", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SpinStreak", "SpinStreak", AssetType.Audio) );
		// The SYMBOL_LANDS entries are registered in text order, so 10 to 18 come between 1 and 2.
		// The order here does not affect the numeric order of pSamples_SymbolLands.
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_1", "SS_SYMBOL_LANDS_1", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_10", "SS_SYMBOL_LANDS_10", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_11", "SS_SYMBOL_LANDS_11", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_12", "SS_SYMBOL_LANDS_12", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_13", "SS_SYMBOL_LANDS_13", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_14", "SS_SYMBOL_LANDS_14", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_15", "SS_SYMBOL_LANDS_15", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_16", "SS_SYMBOL_LANDS_16", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_17", "SS_SYMBOL_LANDS_17", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_18", "SS_SYMBOL_LANDS_18", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_2", "SS_SYMBOL_LANDS_2", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_3", "SS_SYMBOL_LANDS_3", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_4", "SS_SYMBOL_LANDS_4", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_5", "SS_SYMBOL_LANDS_5", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_6", "SS_SYMBOL_LANDS_6", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_7", "SS_SYMBOL_LANDS_7", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_8", "SS_SYMBOL_LANDS_8", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_9", "SS_SYMBOL_LANDS_9", AssetType.Audio) );
		// The SSP_ entries, like all audio entries here, each match one pSample_ field of the same
		// suffix.
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_BAR_4", "SSP_BAR_4", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_BAR_RUBY", "SSP_BAR_RUBY", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_CROWD_RESPONSE_1", "SSP_CROWD_RESPONSE_1", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_CROWD_RESPONSE_2", "SSP_CROWD_RESPONSE_2", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_CROWD_RESPONSE_3", "SSP_CROWD_RESPONSE_3", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_GEM_BOUNCE_1", "SSP_GEM_BOUNCE_1", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_GEM_BOUNCE_2", "SSP_GEM_BOUNCE_2", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_GEM_BOUNCE_3", "SSP_GEM_BOUNCE_3", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_GEM_BOUNCE_4", "SSP_GEM_BOUNCE_4", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_GEM_BOUNCE_5", "SSP_GEM_BOUNCE_5", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_GEM_CASCADE", "SSP_GEM_CASCADE", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_GIFT_BOX_OVERLAY", "SSP_GIFT_BOX_OVERLAY", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_GIFT_BOX_PICK", "SSP_GIFT_BOX_PICK", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_GIFT_BOX_PICKING_LOOP", "SSP_GIFT_BOX_PICKING_LOOP", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_GIFT_BOX_TRIGGERED", "SSP_GIFT_BOX_TRIGGERED", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_GROOVE", "SSP_GROOVE", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_MOVE_DOWN", "SSP_MOVE_DOWN", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_PICK_CREDITS", "SSP_PICK_CREDITS", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_PICK_PROGRESSIVE", "SSP_PICK_PROGRESSIVE", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_PICKING_LOOP", "SSP_PICKING_LOOP", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_RespinGlow", "SSP_RespinGlow", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SSP_RESPINS_LOOP_AFTER_GIFT_BOX", "SSP_RESPINS_LOOP_AFTER_GIFT_BOX", AssetType.Audio) );
		assetConfig.AddFileToLoad(new AssetData("SND_SunExplosion", "SunExplosion", AssetType.Audio) );
		
		//Coordinates
		assetConfig.AddFileToLoad(new AssetData("HydraSpinStreakProgressiveUnity_ScreenCoords", AssetType.Text) );
		// The config joins the list only after all files are added. The screen-coordinate text
		// file, the last file added, is what GetCoordLoader reads by the same name at the end of
		// InitializeAssets.
		assetConfigs.Add( assetConfig );
	}
	
	/// <summary>
	/// Builds every field from the registered files in this order: generated frame-name arrays,
	/// tile maps from those names, animations over the tile maps, fonts, textures, samples and the
	/// arrays that group them, particles, and finally the coordinate loader. Each tile map must
	/// exist before the AnimatingTileMap that wraps it is created.
	/// </summary>
	protected override void InitializeAssets( ) {
		// These two values are passed only to the navigation-button texture lookups below.
		int width = 1280;
		int height = 720;
		
		// The three arrays are sized to match the branches of the loop below: 43 streak frames, 23
		// flame frames and 4 flares. They are filled together in one pass over the longest array.
		string[] streakMeterNames = new string[43];
		string[] flashBarNames = new string[23];
		string[] flareMeterNames = new string[4];
		// The loop runs for i from 0 to 42, and each name is numbered i+1 with a leading zero
		// below 10.
		for(int i = 0; i < streakMeterNames.Length; i++)
		{
			// Indices 0 to 8 produce numbers 1 to 9, which need the "_0" prefix to make two-digit
			// names, for example i = 8 gives StreakMeter_09.
			if(i < 9)
			{
				// Only the first four passes fill flareMeterNames, giving Flare_01 to Flare_04 and
				// no more, so the 4-slot array is never overrun.
				if(i < 4)
				{
					flareMeterNames[i] = "Flare_0" + (i+1);
				}
				
				// The flame names share this zero-padded branch, so i = 0 gives FlashBarFlames_01.
				streakMeterNames[i] = "StreakMeter_0" + (i+1);
				flashBarNames[i] = "FlashBarFlames_0" + (i+1);
			}
			else if (i < 23)
			{
				// For i from 9 to 22 the numbers are already two digits, for example i = 9 gives
				// FlashBarFlames_10 and i = 22 gives FlashBarFlames_23, which fills the 23-slot
				// flame array exactly.
				flashBarNames[i] = "FlashBarFlames_" + (i+1);
				
				streakMeterNames[i] = "StreakMeter_" + (i+1);
			}
			else
			{
				// From i = 23 on, only the streak meter still has slots, so i = 42 gives
				// StreakMeter_43 as the last name.
				streakMeterNames[i] = "StreakMeter_" + (i+1);
			}
		}
		
		// Produces WinBox_01 to WinBox_08 for the eight slots.
		string[] winBoxNames = new string[8];
		for(int i=0; i < winBoxNames.Length; i++)
		{
			if(i<9)
			{
				winBoxNames[i] = "WinBox_0" + (i+1);
			}
			else
			{
				winBoxNames[i] = "WinBox_" + (i+1);
			}
		}
		
		// Produces WinBoxAnim_01 to WinBoxAnim_09 from the padded branch, then WinBoxAnim_10 and
		// WinBoxAnim_11 from the other branch, for eleven names.
		string[] winBoxNamesSparky = new string[11];
		for(int i=0; i < winBoxNamesSparky.Length; i++)
		{
			if(i<9)
			{
				winBoxNamesSparky[i] = "WinBoxAnim_0" + (i+1);
			}
			else
			{
				winBoxNamesSparky[i] = "WinBoxAnim_" + (i+1);
			}
		}
		
		// Produces GemBox_01 to GemBox_16, switching to the unpadded form at i = 9, which gives
		// GemBox_10.
		string[] gemBoxNames = new string[16];
		for(int i=0;i<gemBoxNames.Length;i++)
		{
			if(i<9)
			{
				gemBoxNames[i] = "GemBox_0" + (i+1);
			}
			else
			{
				gemBoxNames[i] = "GemBox_" + (i+1);
			}
		}
		
		// Produces SelectAGem_01 to SelectAGem_03.
		string[] gemSelectNames = new string[3];
		for(int i=0;i<gemSelectNames.Length;i++)
		{
			if(i<9)
			{
				gemSelectNames[i] = "SelectAGem_0" + (i+1);
			}
		}

		// The four burst arrays share one loop over the ruby array's length, so all four must keep
		// the same size of seven.
		string[] gemBurstRubyNames = new string[7];				
		string[] gemBurstEmeraldNames = new string[7];			
		string[] gemBurstSapphireNames = new string[7];			
		string[] gemBurstDiamondNames = new string[7];			
		for(int i=0;i<gemBurstRubyNames.Length;i++)
		{
			// The "_0" prefix is fixed, which gives two-digit names only while the count stays at
			// nine or below. Here the names run from _01 to _07.
			gemBurstRubyNames[i] = "GemBurstRuby_0" + (i+1);
			gemBurstEmeraldNames[i] = "GemBurstEmerald_0" + (i+1);
			gemBurstSapphireNames[i] = "GemBurstSapphire_0" + (i+1);
			gemBurstDiamondNames[i] = "GemBurstDiamond_0" + (i+1);
		}
		
		// The four zoom arrays share one loop over eight names, _01 to _08, with the same fixed
		// prefix as the burst names.
		string[] gemZoomRubyNames = new string[8];				
		string[] gemZoomEmeraldNames = new string[8];			
		string[] gemZoomSapphireNames = new string[8];			
		string[] gemZoomDiamondNames = new string[8];
		for(int i=0;i<gemZoomRubyNames.Length;i++)
		{
			gemZoomRubyNames[i] = "GemZoomRuby_0" + (i+1);
			gemZoomEmeraldNames[i] = "GemZoomEmerald_0" + (i+1);
			gemZoomSapphireNames[i] = "GemZoomSapphire_0" + (i+1);
			gemZoomDiamondNames[i] = "GemZoomDiamond_0" + (i+1);
		}

		// Sixteen names per gem. The loop uses the padded form up to index 8 and the plain form
		// from index 9, so the names run _01 to _09, then _10 to _16.
		string[] gemSpinRubyNames = new string[16];				
		string[] gemSpinEmeraldNames = new string[16];			
		string[] gemSpinSapphireNames = new string[16];			
		string[] gemSpinDiamondNames = new string[16];			
		for(int i=0;i<gemSpinRubyNames.Length;i++)
		{
			if(i<9)
			{
				gemSpinRubyNames[i] = "GemSpinRuby_0" + (i+1);
				gemSpinEmeraldNames[i] = "GemSpinEmerald_0" + (i+1);
				gemSpinSapphireNames[i] = "GemSpinSapphire_0" + (i+1);
				gemSpinDiamondNames[i] = "GemSpinDiamond_0" + (i+1);
			}
			else
			{
				gemSpinRubyNames[i] = "GemSpinRuby_" + (i+1);
				gemSpinEmeraldNames[i] = "GemSpinEmerald_" + (i+1);
				gemSpinSapphireNames[i] = "GemSpinSapphire_" + (i+1);
				gemSpinDiamondNames[i] = "GemSpinDiamond_" + (i+1);
			}
				
		}
		
		// Produces ProgressiveWinPanel_01 to ProgressiveWinPanel_04. These names feed
		// pTileMap_StreaksUntilGraphic.
		string[] jptWinPanelNames = new string[4];
		for(int i=0; i < 4; i++)
		{
			jptWinPanelNames[i] = "ProgressiveWinPanel_0" + (i+1);
		}
		
		// Four fixed frame names, singular and plural, in this order. pTileMap_Streaks indexes its
		// frames in the same order.
		string[] streaksUntilNames = {"Streak_01", "Streak_02", "Streaks_01", "Streaks_02"};
		
		// Thirty GemWon frames per gem. Each array is filled by its own loop below, and the loops
		// run Diamond first, but that order does not matter because each writes only its own
		// array.
		string[] gemWonRubyNames = new string[30];
		string[] gemWonEmeraldNames = new string[30];
		string[] gemWonSapphireNames = new string[30];
		string[] gemWonDiamondNames = new string[30];
		
		// Each of these four loops switches from the padded to the plain form at i = 9, so the
		// names run from _01 to _30, for example i = 29 gives GemWonDiamond_30.
		for(int i=0; i < gemWonDiamondNames.Length; i++)
		{
			if (i < 9)
			{
				gemWonDiamondNames[i] = "GemWonDiamond_0" + (i+1);
			}
			else
			{
				gemWonDiamondNames[i] = "GemWonDiamond_" + (i+1);
			}
		}
		
		for(int i=0; i < gemWonSapphireNames.Length; i++)
		{
			if (i < 9)
			{
				gemWonSapphireNames[i] = "GemWonSapphire_0" + (i+1);
			}
			else
			{
				gemWonSapphireNames[i] = "GemWonSapphire_" + (i+1);
			}
		}
		
		for(int i=0; i < gemWonEmeraldNames.Length; i++)
		{
			if (i < 9)
			{
				gemWonEmeraldNames[i] = "GemWonEmerald_0" + (i+1);
			}
			else
			{
				gemWonEmeraldNames[i] = "GemWonEmerald_" + (i+1);
			}
		}
		
		for(int i=0; i < gemWonRubyNames.Length; i++)
		{
			if (i < 9)
			{
				gemWonRubyNames[i] = "GemWonRuby_0" + (i+1);
			}
			else
			{
				gemWonRubyNames[i] = "GemWonRuby_" + (i+1);
			}
		}

		//PhantomTextures
		pTexture_CreditsWonThisSpin = GetPhantomTextureFromJSON("CreditsWonPanel");
		
		// Slot i gets PanelPopUpText_0(i+1), matching the numbering of the pop-up panels loaded
		// later.
		pTexture_GemNames[0] = GetPhantomTextureFromJSON("PanelPopUpText_01");
		pTexture_GemNames[1] = GetPhantomTextureFromJSON("PanelPopUpText_02");
		pTexture_GemNames[2] = GetPhantomTextureFromJSON("PanelPopUpText_03");
		pTexture_GemNames[3] = GetPhantomTextureFromJSON("PanelPopUpText_04");

		//PhantomTileMaps
		pTileMap_StreakMeter = GetPhantomTileMap(streakMeterNames);
		
		// Each tile map is built from the name array made above, so the frame count of the map is
		// the length of that array.
		pTileMap_WinBox = GetPhantomTileMap(winBoxNames);
		
		pTileMap_WinBoxSparks = GetPhantomTileMap(winBoxNamesSparky);
		
		pTileMap_FlameBar = GetPhantomTileMap(flashBarNames);
		
		pTileMap_GemBox = GetPhantomTileMap(gemBoxNames);
		// The burst, zoom and spin maps are created before the AnimatingTileMap objects below,
		// which take them as arguments.
		pTileMap_GemBurstRuby = GetPhantomTileMap(gemBurstRubyNames);
		pTileMap_GemBurstEmerald = GetPhantomTileMap(gemBurstEmeraldNames);
		pTileMap_GemBurstSapphire = GetPhantomTileMap(gemBurstSapphireNames);
		pTileMap_GemBurstDiamond = GetPhantomTileMap(gemBurstDiamondNames);
		
		pTileMap_GemZoomRuby = GetPhantomTileMap(gemZoomRubyNames);
		pTileMap_GemZoomEmerald = GetPhantomTileMap(gemZoomEmeraldNames);
		pTileMap_GemZoomSapphire = GetPhantomTileMap(gemZoomSapphireNames);
		pTileMap_GemZoomDiamond = GetPhantomTileMap(gemZoomDiamondNames);
		
		pTileMap_GemSpinRuby = GetPhantomTileMap(gemSpinRubyNames);
		pTileMap_GemSpinEmerald = GetPhantomTileMap(gemSpinEmeraldNames);
		pTileMap_GemSpinSapphire = GetPhantomTileMap(gemSpinSapphireNames);
		pTileMap_GemSpinDiamond = GetPhantomTileMap(gemSpinDiamondNames);
		
		// Built from the Streak and Streaks names, not from the progressive win panel names.
		pTileMap_Streaks = GetPhantomTileMap(streaksUntilNames);
		
		pTileMap_SelectAGem = GetPhantomTileMap(gemSelectNames);
		
		// Assigned by index, not in loop order: slot 0 Ruby, 1 Emerald, 2 Sapphire, 3 Diamond,
		// matching pTextures_GemBG.
		pTileMap_GemWon[ 0] = GetPhantomTileMap(gemWonRubyNames);
		pTileMap_GemWon[ 1] = GetPhantomTileMap(gemWonEmeraldNames);
		pTileMap_GemWon[ 2] = GetPhantomTileMap(gemWonSapphireNames);
		pTileMap_GemWon[ 3] = GetPhantomTileMap(gemWonDiamondNames);
		
		// This field receives the four ProgressiveWinPanel frames.
		pTileMap_StreaksUntilGraphic = GetPhantomTileMap(jptWinPanelNames);
		
		//AnimatingTileMaps
		pAnim_WinBox = new AnimatingTileMap (pTileMap_WinBox, 0, 7, 16.0F);
		
		// As for pAnim_WinBox above, where 0 and 7 match the first and last index of its eight
		// frames, the 0 and 10 here match the first and last index of the eleven WinBoxAnim
		// frames.
		pAnim_WinBoxSparks = new AnimatingTileMap (pTileMap_WinBoxSparks, 0, 10, 10.0F);
		
		// The 0 and 22 match the first and last index of the 23 flame frames, and the later
		// arguments pass 6 twice.
		pAnim_FlameBar = new AnimatingTileMap (pTileMap_FlameBar, 0, 22, 16.0F, true, 0.0F, 6, 6);
		
		// The range starts at index 21, which is StreakMeter_22, and ends at index 42, which is
		// StreakMeter_43, so the first 21 frames lie outside these two bounds.
		pAnim_StreakMeter = new AnimatingTileMap (pTileMap_StreakMeter, 21, 42, 16.0F, true, 0.0F, 21, 21);
		
		// Every gem uses the same arguments. Index 5 is the frame named _06 and index 29 the last
		// frame, _30; the trailing 29 and 5 repeat those two indices in reverse order.
		pAnim_GemWon[0] = new AnimatingTileMap(pTileMap_GemWon[0], 5, 29, 16.0F, true, 0.0F, 29, 5);
		pAnim_GemWon[1] = new AnimatingTileMap(pTileMap_GemWon[1], 5, 29, 16.0F, true, 0.0F, 29, 5);
		pAnim_GemWon[2] = new AnimatingTileMap(pTileMap_GemWon[2], 5, 29, 16.0F, true, 0.0F, 29, 5);
		pAnim_GemWon[3] = new AnimatingTileMap(pTileMap_GemWon[3], 5, 29, 16.0F, true, 0.0F, 29, 5);

		
		// This overload takes the tile map twice, and each burst passes the same map for both. The
		// 6 matches the last index of the seven burst frames.
		pAnimTileMap_GemBurstRuby = new AnimatingTileMap(pTileMap_GemBurstRuby, pTileMap_GemBurstRuby, 0, 0, 6, 16.0F, false, 0.0F, 6, 0);
		pAnimTileMap_GemBurstEmerald = new AnimatingTileMap(pTileMap_GemBurstEmerald, pTileMap_GemBurstEmerald, 0, 0, 6, 16.0F, false, 0.0F, 6, 0);
		pAnimTileMap_GemBurstSapphire = new AnimatingTileMap(pTileMap_GemBurstSapphire, pTileMap_GemBurstSapphire, 0, 0, 6, 16.0F, false, 0.0F, 6, 0);
		pAnimTileMap_GemBurstDiamond = new AnimatingTileMap(pTileMap_GemBurstDiamond, pTileMap_GemBurstDiamond, 0, 0, 6, 16.0F, false, 0.0F, 6, 0);
	
		// The array is filled with references to the four named burst animations, so starting or
		// resetting an entry affects the named field too.
		pAnimTileMap_GemBurstAnims = new AnimatingTileMap[4];
		pAnimTileMap_GemBurstAnims[0] = pAnimTileMap_GemBurstRuby;
		pAnimTileMap_GemBurstAnims[1] = pAnimTileMap_GemBurstEmerald;
		pAnimTileMap_GemBurstAnims[2] = pAnimTileMap_GemBurstSapphire;
		pAnimTileMap_GemBurstAnims[3] = pAnimTileMap_GemBurstDiamond;
		
		// The 7 matches the last index of the eight zoom frames. Unlike the burst and spin calls,
		// the boolean argument here is false and the last two numbers are 0.
		pAnimTileMap_GemZoomRuby = new AnimatingTileMap(pTileMap_GemZoomRuby, pTileMap_GemZoomRuby, 0, 0, 7, 16.0F, false, 0.0F, 0, 0);
		pAnimTileMap_GemZoomEmerald = new AnimatingTileMap(pTileMap_GemZoomEmerald, pTileMap_GemZoomEmerald, 0, 0, 7, 16.0F, false, 0.0F, 0, 0);
		pAnimTileMap_GemZoomSapphire = new AnimatingTileMap(pTileMap_GemZoomSapphire, pTileMap_GemZoomSapphire, 0, 0, 7, 16.0F, false, 0.0F, 0, 0);
		pAnimTileMap_GemZoomDiamond = new AnimatingTileMap(pTileMap_GemZoomDiamond, pTileMap_GemZoomDiamond, 0, 0, 7, 16.0F, false, 0.0F, 0, 0);
	
		pAnimTileMap_GemZoomAnims = new AnimatingTileMap[4];
		pAnimTileMap_GemZoomAnims[0] = pAnimTileMap_GemZoomRuby;
		pAnimTileMap_GemZoomAnims[1] = pAnimTileMap_GemZoomEmerald;
		pAnimTileMap_GemZoomAnims[2] = pAnimTileMap_GemZoomSapphire;
		pAnimTileMap_GemZoomAnims[3] = pAnimTileMap_GemZoomDiamond;
		
		// Same argument shape as the burst calls, but with true in place of false.
		pAnimTileMap_GemSpinRuby = new AnimatingTileMap(pTileMap_GemSpinRuby, pTileMap_GemSpinRuby, 0, 0, 6, 16.0F, true, 0.0F, 6, 0);
		pAnimTileMap_GemSpinEmerald = new AnimatingTileMap(pTileMap_GemSpinEmerald, pTileMap_GemSpinEmerald, 0, 0, 6, 16.0F, true, 0.0F, 6, 0);
		pAnimTileMap_GemSpinSapphire = new AnimatingTileMap(pTileMap_GemSpinSapphire, pTileMap_GemSpinSapphire, 0, 0, 6, 16.0F, true, 0.0F, 6, 0);
		pAnimTileMap_GemSpinDiamond = new AnimatingTileMap(pTileMap_GemSpinDiamond, pTileMap_GemSpinDiamond, 0, 0, 6, 16.0F, true, 0.0F, 6, 0);
	
		// Holds references to the four spin animations in gem index order.
		pAnimTileMap_GemSpinAnims = new AnimatingTileMap[4];
		pAnimTileMap_GemSpinAnims[0] = pAnimTileMap_GemSpinRuby;
		pAnimTileMap_GemSpinAnims[1] = pAnimTileMap_GemSpinEmerald;
		pAnimTileMap_GemSpinAnims[2] = pAnimTileMap_GemSpinSapphire;
		pAnimTileMap_GemSpinAnims[3] = pAnimTileMap_GemSpinDiamond;
		
		// The tile map is built here, but its AnimatingTileMap is created only much later, so it
		// must stay ahead of that constructor.
		pTileMap_StarburstBackground = GetPhantomTileMap(flareMeterNames);
		
		//Phantom Fonts 
		pFont_BaseMeterFont = GetPhantomFont("FontOne1", "BaseMeterFont_");
		// The first argument names the font sheet registered in InitAssetConfigs, and the second
		// is the glyph-name prefix. Only PickMedalCreditFont, its grey form and TallyFont come
		// from FontTwo1.
		pFont_BaseWinMeterFont = GetPhantomFont("FontOne1", "BaseWinMeterFont_");
		pFont_BigWinFont = GetPhantomFont("FontOne1", "BigWinFont_");
		pFont_BonusMeterFont = GetPhantomFont("FontOne1", "BonusMeterFont_");
		pFont_GemsFont = GetPhantomFont("FontOne1", "GemsFont_");
		pFont_GiftBoxFont = GetPhantomFont("FontOne1", "GiftBoxFont_");
		pFont_GiftBoxFontGrey = GetPhantomFont("FontOne1", "GiftBoxFontGrey_");
		pFont_MessageBarFont = GetPhantomFont("FontOne1", "MessageBarFont_");
		pFont_PickMedalCreditFont = GetPhantomFont("FontTwo1", "PickMedalCreditFont_");
		pFont_PickMedalCreditFontGrey = GetPhantomFont("FontTwo1", "PickMedalCreditFontGrey_");
		pFont_StreakMeterFont = GetPhantomFont("FontOne1", "StreakMeterFont_");
		pFont_TallyFont = GetPhantomFont("FontTwo1", "TallyFont_");
		pFont_GemCreditsFont = GetPhantomFont("FontOne1", "GemCreditsFont_");
		pFont_GemCreditsFontGrey = GetPhantomFont("FontOne1", "GemCreditsFontGrey_");
		
		//PhantomTextures
		pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
		// Each texture is looked up by its name within the loaded JSON sheets.
		pTexture_DashPanel = GetPhantomTextureFromJSON("DashPanel");
		pTexture_CreditsMeter = GetPhantomTextureFromJSON("CreditsMeter");
		pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
		pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
		// The same "ProgressiveStreaks" name is loaded again later into
		// pTexture_ProgressiveStreakLogo.
		pTexture_ProgressiveStreakWords = GetPhantomTextureFromJSON("ProgressiveStreaks");
		pTexture_BarFrame = GetPhantomTextureFromJSON("BarFrame"); 
		pTexture_FlashBarStatic = GetPhantomTextureFromJSON("FlashBarStatic");
		// The white corner texture is looked up under the name FlashBarWhiteL.
		pTexture_FlashBarWhiteCorner = GetPhantomTextureFromJSON("FlashBarWhiteL");
		pTexture_GiftBoxPanel = GetPhantomTextureFromJSON("GiftBoxPanel");
		pTexture_GiftBoxInfo_01 = GetPhantomTextureFromJSON("GiftBoxInfo_01");
		// The gem pick background is stored under the name GemPanel.
		pTexture_GemPickemBackground = GetPhantomTextureFromJSON("GemPanel");
		// The gift-box meters are stored under the Bonus names: BonusCreditsMeter for the cash
		// meter and BonusWinMeter for the win meter.
		pTexture_GiftBoxCashMeter = GetPhantomTextureFromJSON("BonusCreditsMeter");
		pTexture_GiftBoxWinMeter = GetPhantomTextureFromJSON("BonusWinMeter");
		pTexture_PlusProgressiveAward = GetPhantomTextureFromJSON("ProgressivePlus");
		pTexture_AdditionalFS = GetPhantomTextureFromJSON("AdditionalFS");
		// Gem slot order: 0 Ruby, 1 Emerald, 2 Sapphire, 3 Diamond.
		pTextures_GemBG[ 0] = GetPhantomTextureFromJSON("RubyBackground");
		pTextures_GemBG[ 1] = GetPhantomTextureFromJSON("EmeraldBackground");
		pTextures_GemBG[ 2] = GetPhantomTextureFromJSON("SapphireBackground");
		pTextures_GemBG[ 3] = GetPhantomTextureFromJSON("DiamondBackground");
		// Slot i gets the _0(i+1) panel, so slot 3 is PanelPopUp_04.
		pTextures_PanelPopUp[ 0] = GetPhantomTextureFromJSON("PanelPopUp_01");
		pTextures_PanelPopUp[ 1] = GetPhantomTextureFromJSON("PanelPopUp_02");
		pTextures_PanelPopUp[ 2] = GetPhantomTextureFromJSON("PanelPopUp_03");
		pTextures_PanelPopUp[ 3] = GetPhantomTextureFromJSON("PanelPopUp_04");
		pTextures_GemAwardedText[ 0] = GetPhantomTextureFromJSON("GemAwardedText_01");
		pTextures_GemAwardedText[ 1] = GetPhantomTextureFromJSON("GemAwardedText_02");
		pTextures_GemAwardedText[ 2] = GetPhantomTextureFromJSON("GemAwardedText_03");
		pTextures_GemAwardedText[ 3] = GetPhantomTextureFromJSON("GemAwardedText_04");
		
		// Slots 0 and 1 share HelpButton_01 and slots 2 and 3 share HelpButton_02, each through a
		// separate lookup call.
		pTexture_HelpButtons[ 0] = GetPhantomTextureFromJSON ( "HelpButton_01" );
		pTexture_HelpButtons[ 1] = GetPhantomTextureFromJSON ( "HelpButton_01" );
		pTexture_HelpButtons[ 2] = GetPhantomTextureFromJSON ( "HelpButton_02" );
		pTexture_HelpButtons[ 3] = GetPhantomTextureFromJSON ( "HelpButton_02" );
		// These lookups pass the 1280 by 720 values from the top of the method, unlike the other
		// texture lookups here.
		pTexture_PaychartNavigationButtons_Previous[ 0] = GetPhantomTextureFromJSON ( "BackButton", width, height );
		pTexture_PaychartNavigationButtons_Previous[ 1] = GetPhantomTextureFromJSON ( "BackButton", width, height );
		pTexture_PaychartNavigationButtons_Previous[ 2] = GetPhantomTextureFromJSON ( "BackButton", width, height );
		pTexture_PaychartNavigationButtons_Previous[ 3] = GetPhantomTextureFromJSON ( "BackButton", width, height );
		pTexture_PaychartNavigationButtons_ReturnToGame[ 0] = GetPhantomTextureFromJSON ( "ReturnToGameButton", width, height );
		pTexture_PaychartNavigationButtons_ReturnToGame[ 1] = GetPhantomTextureFromJSON ( "ReturnToGameButton", width, height );
		pTexture_PaychartNavigationButtons_ReturnToGame[ 2] = GetPhantomTextureFromJSON ( "ReturnToGameButton", width, height );
		pTexture_PaychartNavigationButtons_ReturnToGame[ 3] = GetPhantomTextureFromJSON ( "ReturnToGameButton", width, height );
		pTexture_PaychartNavigationButtons_Next[ 0] = GetPhantomTextureFromJSON ( "NextButton", width, height );
		pTexture_PaychartNavigationButtons_Next[ 1] = GetPhantomTextureFromJSON ( "NextButton", width, height );
		pTexture_PaychartNavigationButtons_Next[ 2] = GetPhantomTextureFromJSON ( "NextButton", width, height );
		pTexture_PaychartNavigationButtons_Next[ 3] = GetPhantomTextureFromJSON ( "NextButton", width, height );
		
		//Phantom fonts
		pFont_GiftBoxFont = GetPhantomFont("FontOne1", "GiftBoxFont_");
		// These assignments run after the earlier font block with the same arguments, so they give
		// the values the font fields keep once the method ends.
		pFont_GiftBoxFontGrey = GetPhantomFont("FontOne1", "GiftBoxFontGrey_");
		pFont_MessageBarFont = GetPhantomFont("FontOne1", "MessageBarFont_");
		pFont_PickMedalCreditFont = GetPhantomFont("FontTwo1", "PickMedalCreditFont_");
		pFont_PickMedalCreditFontGrey = GetPhantomFont("FontTwo1", "PickMedalCreditFontGrey_");
		pFont_StreakMeterFont = GetPhantomFont("FontOne1", "StreakMeterFont_");
		pFont_TallyFont = GetPhantomFont("FontTwo1", "TallyFont_");
		pFont_GemCreditsFont = GetPhantomFont("FontOne1", "GemCreditsFont_");
		pFont_GemCreditsFontGrey = GetPhantomFont("FontOne1", "GemCreditsFontGrey_");
		
		//PhantomTextures
		pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
		// The texture fields set again here keep these later values.
		pTexture_DashPanel = GetPhantomTextureFromJSON("DashPanel");
		pTexture_CreditsMeter = GetPhantomTextureFromJSON("CreditsMeter");
		pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
		pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
		// This loads the same "ProgressiveStreaks" name as pTexture_ProgressiveStreakWords, each
		// through its own lookup call.
		pTexture_ProgressiveStreakLogo = GetPhantomTextureFromJSON("ProgressiveStreaks");
		pTexture_IsWorth = GetPhantomTextureFromJSON("IsWorth");
		// The free-spins-left meter is stored under the name FSRemaining.
		pTexture_FSLeftMeter = GetPhantomTextureFromJSON("FSRemaining");
		
		// These help and navigation assignments repeat the earlier ones and run last, so these
		// calls set the final contents of the four-slot arrays.
		pTexture_HelpButtons[0] = GetPhantomTextureFromJSON ( "HelpButton_01" );
		pTexture_HelpButtons[1] = GetPhantomTextureFromJSON ( "HelpButton_01" );
		pTexture_HelpButtons[2] = GetPhantomTextureFromJSON ( "HelpButton_02" );
		pTexture_HelpButtons[3] = GetPhantomTextureFromJSON ( "HelpButton_02" );
		pTexture_PaychartNavigationButtons_Previous[0] = GetPhantomTextureFromJSON ( "BackButton", width, height );
		pTexture_PaychartNavigationButtons_Previous[1] = GetPhantomTextureFromJSON ( "BackButton", width, height );
		pTexture_PaychartNavigationButtons_Previous[2] = GetPhantomTextureFromJSON ( "BackButton", width, height );
		pTexture_PaychartNavigationButtons_Previous[3] = GetPhantomTextureFromJSON ( "BackButton", width, height );
		pTexture_PaychartNavigationButtons_ReturnToGame[0] = GetPhantomTextureFromJSON ( "ReturnToGameButton", width, height );
		pTexture_PaychartNavigationButtons_ReturnToGame[1] = GetPhantomTextureFromJSON ( "ReturnToGameButton", width, height );
		pTexture_PaychartNavigationButtons_ReturnToGame[2] = GetPhantomTextureFromJSON ( "ReturnToGameButton", width, height );
		pTexture_PaychartNavigationButtons_ReturnToGame[3] = GetPhantomTextureFromJSON ( "ReturnToGameButton", width, height );
		pTexture_PaychartNavigationButtons_Next[0] = GetPhantomTextureFromJSON ( "NextButton", width, height );
		pTexture_PaychartNavigationButtons_Next[1] = GetPhantomTextureFromJSON ( "NextButton", width, height );
		pTexture_PaychartNavigationButtons_Next[2] = GetPhantomTextureFromJSON ( "NextButton", width, height );
		pTexture_PaychartNavigationButtons_Next[3] = GetPhantomTextureFromJSON ( "NextButton", width, height );
		
		// The graphic and the panel for the big win come from the two names BigWinText and
		// BigWinPanel.
		pTexture_BigWin_Graphic = GetPhantomTextureFromJSON("BigWinText");
		pTexture_BigWin_Panel = GetPhantomTextureFromJSON("BigWinPanel");
		
		// Wraps the four flare frames built earlier. The 3 matches their last index, and the tile
		// map is passed twice as in the gem animations.
		pAnimTileMap_StarburstBackground = new AnimatingTileMap(pTileMap_StarburstBackground, pTileMap_StarburstBackground, 0, 0, 3, 16.0F, true, 0.0F, 3, 0);
		
		//SFX
		pSample_BANGUP_END_OVERLAY = GetPhantomSample("SND_BANGUP_END_OVERLAY");
		// Each key is the SND_-prefixed key from InitAssetConfigs, and the result replaces the
		// placeholder object the field was created with.
		pSample_Bangup0 = GetPhantomSample("SND_Bangup0");
		pSample_Bangup0_stinger = GetPhantomSample("SND_Bangup0_stinger");
		pSample_Bangup1 = GetPhantomSample("SND_Bangup1");
		pSample_Bangup1_stinger = GetPhantomSample("SND_Bangup1_stinger");
		pSample_Bangup2 = GetPhantomSample("SND_Bangup2");
		pSample_Bangup2_stinger = GetPhantomSample("SND_Bangup2_stinger");
		pSample_Bangup3 = GetPhantomSample("SND_Bangup3");
		pSample_Bangup3_stinger = GetPhantomSample("SND_Bangup3_stinger");
		pSample_Bangup4 = GetPhantomSample("SND_Bangup4");
		pSample_Bangup4_stinger = GetPhantomSample("SND_Bangup4_stinger");
		pSample_BIG_WIN = GetPhantomSample("SND_BIG_WIN");
		pSample_BIG_WIN_MUSIC_LOOP = GetPhantomSample("SND_BIG_WIN_MUSIC_LOOP");
		pSample_BONUS_TRIG_1 = GetPhantomSample("SND_BONUS_TRIG_1");
		pSample_BONUS_TRIG_2 = GetPhantomSample("SND_BONUS_TRIG_2");
		pSample_BONUS_TRIG_3 = GetPhantomSample("SND_BONUS_TRIG_3");
		pSample_BONUS_TRIG_4 = GetPhantomSample("SND_BONUS_TRIG_4");
		pSample_BONUS_TRIG_5 = GetPhantomSample("SND_BONUS_TRIG_5");
		pSample_BONUS_TRIG_6 = GetPhantomSample("SND_BONUS_TRIG_6");
		pSample_BONUS_TRIGGERED = GetPhantomSample("SND_BONUS_TRIGGERED");
		pSample_DH_BONUS_REVEAL = GetPhantomSample("SND_DH_BONUS_REVEAL");
		pSample_en_US_ALL_SYMBOLS_HELD = GetPhantomSample("SND_en_US_ALL_SYMBOLS_HELD");
		pSample_en_US_DIAMOND_CROWDV7 = GetPhantomSample("SND_en_US_DIAMOND_CROWDV7");
		pSample_en_US_DIAMOND_PROGRESSIVE_AWARDED = GetPhantomSample("SND_en_US_DIAMOND_PROGRESSIVE_AWARDED");
		pSample_en_US_EMERALD_CROWDV7 = GetPhantomSample("SND_en_US_EMERALD_CROWDV7");
		pSample_en_US_EMERALD_JACKPOT_AWARDED = GetPhantomSample("SND_en_US_EMERALD_JACKPOT_AWARDED");
		pSample_en_US_PICK_A_GEM_DIAMOND = GetPhantomSample("SND_en_US_PICK_A_GEM_DIAMOND");
		pSample_en_US_PICK_A_GEM_EMERALD = GetPhantomSample("SND_en_US_PICK_A_GEM_EMERALD");
		pSample_en_US_PICK_A_GEM_RUBY = GetPhantomSample("SND_en_US_PICK_A_GEM_RUBY");
		pSample_en_US_PICK_A_GEM_RUBY_OR_EMERALD_MAX_BET = GetPhantomSample("SND_en_US_PICK_A_GEM_RUBY_OR_EMERALD_MAX_BET");
		pSample_en_US_PICK_A_GEM_SAPPHIRE = GetPhantomSample("SND_en_US_PICK_A_GEM_SAPPHIRE");
		pSample_en_US_PICK_A_GEM_SAPPHIRE_OR_DIAMOND_MAX_BET = GetPhantomSample("SND_en_US_PICK_A_GEM_SAPPHIRE_OR_DIAMOND_MAX_BET");
		pSample_en_US_PICK_GEM_MORE_CREDITS_1 = GetPhantomSample("SND_en_US_PICK_GEM_MORE_CREDITS_1");
		pSample_en_US_PICK_GEM_MORE_CREDITS_2 = GetPhantomSample("SND_en_US_PICK_GEM_MORE_CREDITS_2");
		pSample_en_US_RUBY_CROWDV7 = GetPhantomSample("SND_en_US_RUBY_CROWDV7");
		pSample_en_US_RUBY_JACKPOT_AWARDED = GetPhantomSample("SND_en_US_RUBY_JACKPOT_AWARDED");
		pSample_en_US_SAPPHIRE_CROWDV7 = GetPhantomSample("SND_en_US_SAPPHIRE_CROWDV7");
		pSample_en_US_SAPPHIRE_PROGRESSIVE_AWARDED = GetPhantomSample("SND_en_US_SAPPHIRE_PROGRESSIVE_AWARDED");
		pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1 = GetPhantomSample("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1");
		pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_2 = GetPhantomSample("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_2");
		pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_MAX_BET = GetPhantomSample("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_MAX_BET");
		pSample_en_US_SELECT_A_GIFT_BOX_SAPPHIRE = GetPhantomSample("SND_en_US_SELECT_A_GIFT_BOX_SAPPHIRE");
		pSample_en_US_SELECT_A_GIFT_BOX_SAPPHIRE_MAX_BET = GetPhantomSample("SND_en_US_SELECT_A_GIFT_BOX_SAPPHIRE_MAX_BET");
		pSample_FLAME = GetPhantomSample("SND_FLAME");
		pSample_FS_REEL_3_ANIM = GetPhantomSample("SND_FS_REEL_3_ANIM");
		pSample_GIFT_BOX_PICKING_LOOP = GetPhantomSample("SND_GIFT_BOX_PICKING_LOOP");
		pSample_INCREASE_1 = GetPhantomSample("SND_INCREASE_1");
		pSample_INCREASE_2 = GetPhantomSample("SND_INCREASE_2");
		pSample_INCREASE_3 = GetPhantomSample("SND_INCREASE_3");
		pSample_INCREASE_4 = GetPhantomSample("SND_INCREASE_4");
		pSample_INCREASE_5 = GetPhantomSample("SND_INCREASE_5");
		pSample_INCREASE_6 = GetPhantomSample("SND_INCREASE_6");
		pSample_INCREASE_7 = GetPhantomSample("SND_INCREASE_7");
		pSample_INCREASE_8 = GetPhantomSample("SND_INCREASE_8");
		pSample_JackpotFlash = GetPhantomSample("SND_JackpotFlash");
		pSample_NEW_REELSPIN_1 = GetPhantomSample("SND_NEW_REELSPIN_1");
		pSample_NEW_REELSPIN_2 = GetPhantomSample("SND_NEW_REELSPIN_2");
		pSample_NEW_REELSPIN_3 = GetPhantomSample("SND_NEW_REELSPIN_3");
		pSample_RespinGlow = GetPhantomSample("SND_RespinGlow");
		pSample_SpinStreak = GetPhantomSample("SND_SpinStreak");
		// The samples are fetched in the same text order as they were registered. Numeric order is
		// restored only when pSamples_SymbolLands is filled below.
		pSample_SS_SYMBOL_LANDS_1 = GetPhantomSample("SND_SS_SYMBOL_LANDS_1");
		pSample_SS_SYMBOL_LANDS_10 = GetPhantomSample("SND_SS_SYMBOL_LANDS_10");
		pSample_SS_SYMBOL_LANDS_11 = GetPhantomSample("SND_SS_SYMBOL_LANDS_11");
		pSample_SS_SYMBOL_LANDS_12 = GetPhantomSample("SND_SS_SYMBOL_LANDS_12");
		pSample_SS_SYMBOL_LANDS_13 = GetPhantomSample("SND_SS_SYMBOL_LANDS_13");
		pSample_SS_SYMBOL_LANDS_14 = GetPhantomSample("SND_SS_SYMBOL_LANDS_14");
		pSample_SS_SYMBOL_LANDS_15 = GetPhantomSample("SND_SS_SYMBOL_LANDS_15");
		pSample_SS_SYMBOL_LANDS_16 = GetPhantomSample("SND_SS_SYMBOL_LANDS_16");
		pSample_SS_SYMBOL_LANDS_17 = GetPhantomSample("SND_SS_SYMBOL_LANDS_17");
		pSample_SS_SYMBOL_LANDS_18 = GetPhantomSample("SND_SS_SYMBOL_LANDS_18");
		pSample_SS_SYMBOL_LANDS_2 = GetPhantomSample("SND_SS_SYMBOL_LANDS_2");
		pSample_SS_SYMBOL_LANDS_3 = GetPhantomSample("SND_SS_SYMBOL_LANDS_3");
		pSample_SS_SYMBOL_LANDS_4 = GetPhantomSample("SND_SS_SYMBOL_LANDS_4");
		pSample_SS_SYMBOL_LANDS_5 = GetPhantomSample("SND_SS_SYMBOL_LANDS_5");
		pSample_SS_SYMBOL_LANDS_6 = GetPhantomSample("SND_SS_SYMBOL_LANDS_6");
		pSample_SS_SYMBOL_LANDS_7 = GetPhantomSample("SND_SS_SYMBOL_LANDS_7");
		pSample_SS_SYMBOL_LANDS_8 = GetPhantomSample("SND_SS_SYMBOL_LANDS_8");
		pSample_SS_SYMBOL_LANDS_9 = GetPhantomSample("SND_SS_SYMBOL_LANDS_9");
		pSample_SSP_BAR_4 = GetPhantomSample("SND_SSP_BAR_4");
		pSample_SSP_BAR_RUBY = GetPhantomSample("SND_SSP_BAR_RUBY");
		pSample_SSP_CROWD_RESPONSE_1 = GetPhantomSample("SND_SSP_CROWD_RESPONSE_1");
		pSample_SSP_CROWD_RESPONSE_2 = GetPhantomSample("SND_SSP_CROWD_RESPONSE_2");
		pSample_SSP_CROWD_RESPONSE_3 = GetPhantomSample("SND_SSP_CROWD_RESPONSE_3");
		pSample_SSP_GEM_BOUNCE_1 = GetPhantomSample("SND_SSP_GEM_BOUNCE_1");
		pSample_SSP_GEM_BOUNCE_2 = GetPhantomSample("SND_SSP_GEM_BOUNCE_2");
		pSample_SSP_GEM_BOUNCE_3 = GetPhantomSample("SND_SSP_GEM_BOUNCE_3");
		pSample_SSP_GEM_BOUNCE_4 = GetPhantomSample("SND_SSP_GEM_BOUNCE_4");
		pSample_SSP_GEM_BOUNCE_5 = GetPhantomSample("SND_SSP_GEM_BOUNCE_5");
		pSample_SSP_GEM_CASCADE = GetPhantomSample("SND_SSP_GEM_CASCADE");
		pSample_SSP_GIFT_BOX_OVERLAY = GetPhantomSample("SND_SSP_GIFT_BOX_OVERLAY");
		pSample_SSP_GIFT_BOX_PICK = GetPhantomSample("SND_SSP_GIFT_BOX_PICK");
		pSample_SSP_GIFT_BOX_PICKING_LOOP = GetPhantomSample("SND_SSP_GIFT_BOX_PICKING_LOOP");
		pSample_SSP_GIFT_BOX_TRIGGERED = GetPhantomSample("SND_SSP_GIFT_BOX_TRIGGERED");
		pSample_SSP_GROOVE = GetPhantomSample("SND_SSP_GROOVE");
		pSample_SSP_MOVE_DOWN = GetPhantomSample("SND_SSP_MOVE_DOWN");
		pSample_SSP_PICK_CREDITS = GetPhantomSample("SND_SSP_PICK_CREDITS");
		pSample_SSP_PICK_PROGRESSIVE = GetPhantomSample("SND_SSP_PICK_PROGRESSIVE");
		pSample_SSP_PICKING_LOOP = GetPhantomSample("SND_SSP_PICKING_LOOP");
		pSample_SSP_RespinGlow = GetPhantomSample("SND_SSP_RespinGlow");
		pSample_SSP_RESPINS_LOOP_AFTER_GIFT_BOX = GetPhantomSample("SND_SSP_RESPINS_LOOP_AFTER_GIFT_BOX");
		pSample_SunExplosion = GetPhantomSample("SND_SunExplosion");
		
		// These run after all samples are fetched, so each slot points at a loaded sample rather
		// than a placeholder. Slot n for n below 5 holds BONUS_TRIG_(n+1), and slots 5 to 14
		// repeat BONUS_TRIG_6; for example slot 9 gives BONUS_TRIG_6.
		pSamples_BonusLands[ 0] = pSample_BONUS_TRIG_1;
		pSamples_BonusLands[ 1] = pSample_BONUS_TRIG_2;
		pSamples_BonusLands[ 2] = pSample_BONUS_TRIG_3;
		pSamples_BonusLands[ 3] = pSample_BONUS_TRIG_4;
		pSamples_BonusLands[ 4] = pSample_BONUS_TRIG_5;
		pSamples_BonusLands[ 5] = pSample_BONUS_TRIG_6;
		pSamples_BonusLands[ 6] = pSample_BONUS_TRIG_6;
		pSamples_BonusLands[ 7] = pSample_BONUS_TRIG_6;
		pSamples_BonusLands[ 8] = pSample_BONUS_TRIG_6;
		pSamples_BonusLands[ 9] = pSample_BONUS_TRIG_6;
		pSamples_BonusLands[10] = pSample_BONUS_TRIG_6;
		pSamples_BonusLands[11] = pSample_BONUS_TRIG_6;
		pSamples_BonusLands[12] = pSample_BONUS_TRIG_6;
		pSamples_BonusLands[13] = pSample_BONUS_TRIG_6;
		pSamples_BonusLands[14] = pSample_BONUS_TRIG_6;
		// Slot i holds SS_SYMBOL_LANDS_(i+1), so slot 9 is SS_SYMBOL_LANDS_10, not the entry that
		// follows _1 in text order.
		pSamples_SymbolLands[ 0] = pSample_SS_SYMBOL_LANDS_1;
		pSamples_SymbolLands[ 1] = pSample_SS_SYMBOL_LANDS_2;
		pSamples_SymbolLands[ 2] = pSample_SS_SYMBOL_LANDS_3;
		pSamples_SymbolLands[ 3] = pSample_SS_SYMBOL_LANDS_4;
		pSamples_SymbolLands[ 4] = pSample_SS_SYMBOL_LANDS_5;
		pSamples_SymbolLands[ 5] = pSample_SS_SYMBOL_LANDS_6;
		pSamples_SymbolLands[ 6] = pSample_SS_SYMBOL_LANDS_7;
		pSamples_SymbolLands[ 7] = pSample_SS_SYMBOL_LANDS_8;
		pSamples_SymbolLands[ 8] = pSample_SS_SYMBOL_LANDS_9;
		pSamples_SymbolLands[ 9] = pSample_SS_SYMBOL_LANDS_10;
		pSamples_SymbolLands[10] = pSample_SS_SYMBOL_LANDS_11;
		pSamples_SymbolLands[11] = pSample_SS_SYMBOL_LANDS_12;
		pSamples_SymbolLands[12] = pSample_SS_SYMBOL_LANDS_13;
		pSamples_SymbolLands[13] = pSample_SS_SYMBOL_LANDS_14;
		pSamples_SymbolLands[14] = pSample_SS_SYMBOL_LANDS_15;
		pSamples_SymbolLands[15] = pSample_SS_SYMBOL_LANDS_16;
		pSamples_SymbolLands[16] = pSample_SS_SYMBOL_LANDS_17;
		pSamples_SymbolLands[17] = pSample_SS_SYMBOL_LANDS_18;
		// Slots 0 and 1 both hold Bangup1. From slot 2 on, slot k holds Bangup k, so slot 4 gives
		// Bangup4.
		pSamples_BangUps[0] = pSample_Bangup1;
		pSamples_BangUps[1] = pSample_Bangup1;
		pSamples_BangUps[2] = pSample_Bangup2;
		pSamples_BangUps[3] = pSample_Bangup3;
		pSamples_BangUps[4] = pSample_Bangup4;
		// Kept in step with pSamples_BangUps, so a bang-up and its stinger can be picked with the
		// same index.
		pSamples_Stingers[0] = pSample_Bangup1_stinger;
		pSamples_Stingers[1] = pSample_Bangup1_stinger;
		pSamples_Stingers[2] = pSample_Bangup2_stinger;
		pSamples_Stingers[3] = pSample_Bangup3_stinger;
		pSamples_Stingers[4] = pSample_Bangup4_stinger;
		// Slot i holds NEW_REELSPIN_(i+1).
		pSamples_StoryboardMusic[0] = pSample_NEW_REELSPIN_1;
		pSamples_StoryboardMusic[1] = pSample_NEW_REELSPIN_2;
		pSamples_StoryboardMusic[2] = pSample_NEW_REELSPIN_3;
		
		//Particles
		pParticle_BigWin = GetNewParticleSystem("BigWin");
		// Each name matches a WrappedAssetData entry registered with the NewPhantomParticleSystem
		// type in InitAssetConfigs.
		pParticle_Ruby = GetNewParticleSystem("Ruby");
		pParticle_Emerald = GetNewParticleSystem("Emerald");
		pParticle_Sapphire = GetNewParticleSystem("Sapphire");
		pParticle_Diamond = GetNewParticleSystem("Diamond");
		
		// These are references to the four gem particle systems, in the same gem order as the
		// other gem arrays.
		pParticles_Gems[0] = pParticle_Ruby;
		pParticles_Gems[1] = pParticle_Emerald;
		pParticles_Gems[2] = pParticle_Sapphire;
		pParticles_Gems[3] = pParticle_Diamond;
		
		//Coord loaders
		coordLoader_SSP = GetCoordLoader("HydraSpinStreakProgressiveUnity_ScreenCoords");
	}
}

}
