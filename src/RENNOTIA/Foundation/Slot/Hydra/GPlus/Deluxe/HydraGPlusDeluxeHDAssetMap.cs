/*
 * Declares the asset map for the GPlus Deluxe HD game, which lists the files to pull from the
 * HydraGPlusDeluxeHD.unity3d bundle and then binds the loaded data to public fields that other
 * game code reads. InitAssetConfigs runs first and registers JSON atlas groups, a
 * screen-coordinate text file, particle systems and After Effects compositions on one AssetConfig.
 * InitializeAssets later fetches particle systems, compositions and coordinates by the exact names
 * they were registered under, so renaming one side without the other breaks the lookup. Tile maps
 * built from name arrays feed AnimatingTileMap instances at three speeds for each meter and
 * chase-light piece. A static game flag decides which names the branded frame, tally and
 * start-button art is requested with.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe {
  /// <summary>
  /// Asset Map for GPlus Deluxe
  /// </summary>
  public class HydraGPlusDeluxeHDAssetMap : AssetMap {
    // Big Win Stuff
    public PhantomTexture pTexture_BigWinHilite;
    public PhantomTexture pTexture_Searchlight;
    public PhantomTexture pTexture_SearchlightBase;
    public PhantomTexture pTexture_SmallHighlight2;
    public PhantomTexture pTexture_Sparkle;
    public PhantomTexture pTexture_AmazingText;
    public PhantomTexture pTexture_AwesomeText;
    public PhantomTexture pTexture_ExcellentText;
    public PhantomTexture pTexture_FantasticText;
    public PhantomTexture pTexture_ImpossibleText;
    public PhantomTexture pTexture_InconceivableText;
    public PhantomTexture pTexture_IncredibleText;
    public PhantomTexture pTexture_MagnificentText;
    public PhantomTexture pTexture_OutstandingText;
    public PhantomTexture pTexture_TerrificText;
    public PhantomTexture pTexture_UnbelievableText;
    public PhantomTexture pTexture_BigWinBackground;
    public PhantomTexture pTexture_BigWinMeterCore;
    /// <summary>
    /// Tile maps whose frames come from the name arrays in InitializeAssets: the plain, Super and
    /// Mega big-win titles, and eleven exclamation words.
    /// </summary>
    public PhantomTileMap pTileMap_BigWinText;
    public PhantomTileMap pTileMap_Exclamations;
    /// <summary>
    /// Meter pieces come in plain, Super and Mega variants for each side, and the three variants of
    /// a side share one tile map, differing only in frame rate.
    /// </summary>
    public AnimatingTileMap pAnim_BigWinMeterCenter;
    public AnimatingTileMap pAnim_BigWinMeterLeft;
    public AnimatingTileMap pAnim_BigWinMeterRight;
    public AnimatingTileMap pAnim_BigWinMeterCenterSuper;
    public AnimatingTileMap pAnim_BigWinMeterLeftSuper;
    public AnimatingTileMap pAnim_BigWinMeterRightSuper;
    public AnimatingTileMap pAnim_BigWinMeterCenterMega;
    public AnimatingTileMap pAnim_BigWinMeterLeftMega;
    public AnimatingTileMap pAnim_BigWinMeterRightMega;
    /// <summary>
    /// Chase lights follow the same three-tier pattern as the meter pieces, reusing the meter frame
    /// rates.
    /// </summary>
    public AnimatingTileMap pAnim_ChaseLightsRight;
    public AnimatingTileMap pAnim_ChaseLightsLeft;
    public AnimatingTileMap pAnim_ChaseLightsRightSuper;
    public AnimatingTileMap pAnim_ChaseLightsLeftSuper;
    public AnimatingTileMap pAnim_ChaseLightsRightMega;
    public AnimatingTileMap pAnim_ChaseLightsLeftMega;
    /// <summary>
    /// Built from the TallyFont_ entries in the Fonts1 group.
    /// </summary>
    public PhantomFont pFont_Tally;
    /// <summary>
    /// Each particle system is fetched by the name registered in InitAssetConfigs, which differs
    /// from the field name for AnticipationFrameG_Plus_5x4 and SparklesParticle.
    /// </summary>
    public NewPhantomParticleSystem pParticleSys_Unity_GPlus_Fireworks;
    public NewPhantomParticleSystem pParticleSys_TitleGlow;
    public NewPhantomParticleSystem pParticleSys_MoreFSAwarded;
    public NewPhantomParticleSystem pParticleSys_AnticipationFrameG_Plus5x4;
    public NewPhantomParticleSystem pParticleSys_3Gems;
    public NewPhantomParticleSystem pParticleSys_2Coins;
    public NewPhantomParticleSystem pParticleSys_1Sparkles;
    /// <summary>
    /// The symbol highlight and searchlight compositions are registered with the view width and
    /// height read at registration time.
    /// </summary>
    public AnimatingAEComposition pAEComp_SymbolHighlights;
    public AnimatingAEComposition pAEComp_SymbolHighlights2;
    public AnimatingAEComposition pAEComp_SearchLightAnimRight;
    public AnimatingAEComposition pAEComp_SearchLightAnimLeft;
    public AnimatingAEComposition pAEComp_SearchLightAnim;
    public AnimatingAEComposition pAEComp_AmazingText;
    public AnimatingAEComposition pAEComp_AwesomeText;
    public AnimatingAEComposition pAEComp_ExcellentText;
    public AnimatingAEComposition pAEComp_FantasticText;
    public AnimatingAEComposition pAEComp_ImpossibleText;
    public AnimatingAEComposition pAEComp_InconceivableText;
    public AnimatingAEComposition pAEComp_IncredibleText;
    public AnimatingAEComposition pAEComp_MagnificentText;
    public AnimatingAEComposition pAEComp_OutstandingText;
    /// <summary>
    /// Parsed from the GPlusDeluxeBaseHDScreenCoords text asset registered in InitAssetConfigs.
    /// </summary>
    public CoordLoader pCoordsHD;
    /// <summary>
    /// Branded overlay textures, requested by name only when
    /// HydraGPlusDeluxeSlotGame.CONFIG_UsingBrandedGraphics is true; otherwise each is requested
    /// with an empty name.
    /// </summary>
    public PhantomTexture pTexture_MoreSpinsAwarded;
    public PhantomTexture pTexture_FreeSpinsAwardedText;
    public PhantomTexture pTexture_ReelFrameCore;
    public PhantomTexture pTexture_ReelFrameLeft;
    public PhantomTexture pTexture_ReelFrameRight;
    public PhantomTexture pTexture_TallyScreenCenter;
    public PhantomTexture pTexture_TallyScreenBottom;
    public PhantomTexture pTexture_TallyScreenLeft;
    public PhantomTexture pTexture_TallyScreenRight;
    public PhantomTexture pTexture_StartButtonBottom;
    public PhantomTexture pTexture_StartButtonLeft;
    public PhantomTexture pTexture_StartButtonRight;
    public PhantomTexture pTexture_StartButtonTop;
    /// <summary>
    /// Cycles the StartButtonCore_ frames when branded, or the None_ array built with count 1
    /// otherwise.
    /// </summary>
    public AnimatingTileMap pAnim_StartButtonCore;
    public PhantomTexture pTexture_StartButtonOnClickOverlay;
    public PhantomFont pFont_BigWin;

    // ----------------------------------------------------------------------

    /// <summary>
    /// Basic constructor.
    /// </summary>
    public HydraGPlusDeluxeHDAssetMap(Atlas atlas) : base(atlas) {
    }

    // ----------------------------------------------------------------------

    /// <summary>
    /// Set up the data needed for asset configuration and loading.
    /// </summary>
    protected override void InitAssetConfigs() {
      // The base class registers its own configs before this bundle's config is added to
      // assetConfigs.
      base.InitAssetConfigs();
      AssetConfig psAssetConfig;

      // Normal Book Hydra
      psAssetConfig = new AssetConfig("HydraGPlusDeluxeHD.unity3d");
      // Registers the bundle's Alpha, NonAlpha and Fonts JSON groups, passing the counts 1, 3 and
      // 1 to the helper.
      AssetMapHelper.AddJsonFilesToAssetConfig(psAssetConfig, "Alpha", 1);
      AssetMapHelper.AddJsonFilesToAssetConfig(psAssetConfig, "NonAlpha", 3);
      AssetMapHelper.AddJsonFilesToAssetConfig(psAssetConfig, "Fonts", 1);

      // Raw text asset that GetCoordLoader reads under the same name to fill pCoordsHD.
      psAssetConfig.AddFileToLoad(new AssetData("GPlusDeluxeBaseHDScreenCoords", AssetType.Text));

      // Each particle system name here must match the string passed to GetNewParticleSystem in
      // InitializeAssets.
      psAssetConfig.AddFileToLoad(new WrappedAssetData("Unity_GPlus_Fireworks", typeof(NewPhantomParticleSystem)));

      psAssetConfig.AddFileToLoad(new WrappedAssetData("TitleGlow", typeof(NewPhantomParticleSystem)));

      psAssetConfig.AddFileToLoad(new WrappedAssetData("MoreFSAwarded", typeof(NewPhantomParticleSystem)));

      psAssetConfig.AddFileToLoad(new WrappedAssetData("AnticipationFrameG_Plus_5x4", typeof(NewPhantomParticleSystem)));
      psAssetConfig.AddFileToLoad(new WrappedAssetData("3Gems", typeof(NewPhantomParticleSystem)));
      psAssetConfig.AddFileToLoad(new WrappedAssetData("2Coins", typeof(NewPhantomParticleSystem)));
      psAssetConfig.AddFileToLoad(new WrappedAssetData("SparklesParticle", typeof(NewPhantomParticleSystem)));


      // Compositions receive the inherited viewWidth and viewHeight as they stand when this config
      // is built.
      psAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolHighlightsAECompData", typeof(AnimatingAEComposition),viewWidth,viewHeight));
      psAssetConfig.AddFileToLoad(new WrappedAssetData("SymbolHighlights2AECompData", typeof(AnimatingAEComposition),viewWidth,viewHeight));
      psAssetConfig.AddFileToLoad(new WrappedAssetData("SearchLightAnimRightAECompData", typeof(AnimatingAEComposition),viewWidth,viewHeight));
      psAssetConfig.AddFileToLoad(new WrappedAssetData("SearchLightAnimLeftAECompData", typeof(AnimatingAEComposition),viewWidth,viewHeight));
      psAssetConfig.AddFileToLoad(new WrappedAssetData("SearchLightAnimAECompData", typeof(AnimatingAEComposition),viewWidth,viewHeight));
      // Hands the single filled config to the inherited assetConfigs list.
      assetConfigs.Add(psAssetConfig);
    }

    /// <summary>
    /// Setup the data needed for Assets. Called by FinishInit(), a process built into  
    /// the asset map structure.
    /// </summary>
    protected override void InitializeAssets() {
      // Base setup runs before any field of this map is assigned.
      base.InitializeAssets();


      pParticleSys_Unity_GPlus_Fireworks = GetNewParticleSystem("Unity_GPlus_Fireworks");
      pParticleSys_TitleGlow = GetNewParticleSystem("TitleGlow");
      pParticleSys_MoreFSAwarded = GetNewParticleSystem("MoreFSAwarded");
      pParticleSys_AnticipationFrameG_Plus5x4 = GetNewParticleSystem("AnticipationFrameG_Plus_5x4");
      pParticleSys_3Gems = GetNewParticleSystem("3Gems");
      pParticleSys_2Coins = GetNewParticleSystem("2Coins");
      pParticleSys_1Sparkles = GetNewParticleSystem("SparklesParticle");

      // Fetched by the data names registered as AnimatingAEComposition in InitAssetConfigs.
      pAEComp_SymbolHighlights = GetAeComposition("SymbolHighlightsAECompData");
      pAEComp_SymbolHighlights2 = GetAeComposition("SymbolHighlights2AECompData");
      pAEComp_SearchLightAnimRight = GetAeComposition("SearchLightAnimRightAECompData");
      pAEComp_SearchLightAnimLeft = GetAeComposition("SearchLightAnimLeftAECompData");
      pAEComp_SearchLightAnim = GetAeComposition("SearchLightAnimAECompData");
      // Single textures looked up by name in the JSON atlas data.
      pTexture_BigWinHilite = GetPhantomTextureFromJSON("BigWinHilite");
      pTexture_Searchlight = GetPhantomTextureFromJSON("Searchlight");
      pTexture_SearchlightBase = GetPhantomTextureFromJSON("SearchlightBase");
      pTexture_SmallHighlight2 = GetPhantomTextureFromJSON("SmallHighlight2");
      pTexture_Sparkle = GetPhantomTextureFromJSON("Sparkle");
      pTexture_BigWinBackground = GetPhantomTextureFromJSON("BigWinBackground");
      pTexture_BigWinMeterCore = GetPhantomTextureFromJSON("BigWinMeterCore");

      // Frame-name lists: stringArray3 holds eleven exclamation frames, stringArray4 to
      // stringArray6 the three frames of each meter piece, and stringArray7 the plain, Super and
      // Mega titles in that index order.
      string[] stringArray3 = new string [] {"AmazingText", "AwesomeText", "ExcellentText", "FantasticText", "ImpossibleText", "InconceivableText", "IncredibleText", "MagnificentText", "OutstandingText", "TerrificText", "UnbelievableText"};
      string[] stringArray4 = new string [] {"BigWinMeterCenter", "BigWinMeterCenter_02", "BigWinMeterCenter_03"};
      string[] stringArray5 = new string [] {"BigWinMeterLeft", "BigWinMeterLeft_02", "BigWinMeterLeft_03"};
      string[] stringArray6 = new string [] {"BigWinMeterRight", "BigWinMeterRight_02", "BigWinRight_03"};
      string[] stringArray7 = new string [] {"BigWinText", "SuperBigWinText", "MegaBigWinText"};
      // Chase-light frame names are generated from a prefix and a count of 3 rather than listed.
      string[] stringArray10 = AssetMapHelper.CreateStringArrayForAsset("ChaseLightsRight_", 3);
      string[] stringArray11 = AssetMapHelper.CreateStringArrayForAsset("ChaseLightsLeft_", 3);
      pTileMap_BigWinText = GetPhantomTileMap(stringArray7);
      pTileMap_Exclamations = GetPhantomTileMap(stringArray3);

      // Each side's tile map is passed to all three speed variants below, so the variants show the
      // same frames.
      PhantomTileMap payboxMeterCenterMap = GetPhantomTileMap(stringArray4);
      PhantomTileMap payboxMeterLeftMap = GetPhantomTileMap(stringArray5);
      PhantomTileMap payboxMeterRightMap = GetPhantomTileMap(stringArray6);
      PhantomTileMap ChaseLightsRightMap = GetPhantomTileMap(stringArray10);
      PhantomTileMap ChaseLightsLeftMap = GetPhantomTileMap(stringArray11);
      // Frame rates for the normal, Super and Mega tiers; the chase lights reuse these same three
      // values.
      float meterCenterFPS = 6.0f;
      float meterCenterFPSSuper = 10.0f;
      float meterCenterFPSMega = 16.0f;
      // Each animation receives the same tile map twice and the bound Length - 1, which is 2 for
      // these three-name arrays, so adding a name to an array widens the range without editing
      // this call.
      pAnim_BigWinMeterCenter = new AnimatingTileMap(payboxMeterCenterMap, payboxMeterCenterMap, 0, 0, stringArray4.Length - 1, meterCenterFPS, true);
      pAnim_BigWinMeterCenterSuper = new AnimatingTileMap(payboxMeterCenterMap, payboxMeterCenterMap, 0, 0, stringArray4.Length - 1, meterCenterFPSSuper, true);
      pAnim_BigWinMeterCenterMega = new AnimatingTileMap(payboxMeterCenterMap, payboxMeterCenterMap, 0, 0, stringArray4.Length - 1, meterCenterFPSMega, true);

      pAnim_BigWinMeterLeft = new AnimatingTileMap(payboxMeterLeftMap, payboxMeterLeftMap, 0, 0, stringArray5.Length - 1, meterCenterFPS, true);
      pAnim_BigWinMeterLeftSuper = new AnimatingTileMap(payboxMeterLeftMap, payboxMeterLeftMap, 0, 0, stringArray5.Length - 1, meterCenterFPSSuper, true);
      pAnim_BigWinMeterLeftMega = new AnimatingTileMap(payboxMeterLeftMap, payboxMeterLeftMap, 0, 0, stringArray5.Length - 1, meterCenterFPSMega, true);

      pAnim_BigWinMeterRight = new AnimatingTileMap(payboxMeterRightMap, payboxMeterRightMap, 0, 0, stringArray6.Length - 1, meterCenterFPS, true);
      pAnim_BigWinMeterRightSuper = new AnimatingTileMap(payboxMeterRightMap, payboxMeterRightMap, 0, 0, stringArray6.Length - 1, meterCenterFPSSuper, true);
      pAnim_BigWinMeterRightMega = new AnimatingTileMap(payboxMeterRightMap, payboxMeterRightMap, 0, 0, stringArray6.Length - 1, meterCenterFPSMega, true);


      // Same pattern for the chase lights, with the bound taken from the generated arrays.
      pAnim_ChaseLightsLeft = new AnimatingTileMap(ChaseLightsLeftMap, ChaseLightsLeftMap, 0, 0, stringArray11.Length - 1, meterCenterFPS, true);
      pAnim_ChaseLightsLeftSuper = new AnimatingTileMap(ChaseLightsLeftMap, ChaseLightsLeftMap, 0, 0, stringArray11.Length - 1, meterCenterFPSSuper, true);
      pAnim_ChaseLightsLeftMega = new AnimatingTileMap(ChaseLightsLeftMap, ChaseLightsLeftMap, 0, 0, stringArray11.Length - 1, meterCenterFPSMega, true);

      pAnim_ChaseLightsRight = new AnimatingTileMap(ChaseLightsRightMap, ChaseLightsRightMap, 0, 0, stringArray10.Length - 1, meterCenterFPS, true);
      pAnim_ChaseLightsRightSuper = new AnimatingTileMap(ChaseLightsRightMap, ChaseLightsRightMap, 0, 0, stringArray10.Length - 1, meterCenterFPSSuper, true);
      pAnim_ChaseLightsRightMega = new AnimatingTileMap(ChaseLightsRightMap, ChaseLightsRightMap, 0, 0, stringArray10.Length - 1, meterCenterFPSMega, true);


      // Static game flag that chooses between real art names and empty names for every overlay
      // below.
      bool loadBrandedGraphics = HydraGPlusDeluxeSlotGame.CONFIG_UsingBrandedGraphics;

      // Reel branded overlays
      string pMoreSpinsAwardedStr = loadBrandedGraphics ? "MoreSpinsAwarded" : string.Empty;
      string pMoreSpinsAwardedTextStr = loadBrandedGraphics ? "FreeSpinsAwardedText" : string.Empty;
      string pReelFrameCoreStr = loadBrandedGraphics ? "ReelFrameCore" : string.Empty;
      string pReelFrameLeftStr = loadBrandedGraphics ? "ReelFrameLeft" : string.Empty;
      string pReelFrameRightStr = loadBrandedGraphics ? "ReelFrameRight" : string.Empty;
      string pTallyScreenCenterStr = loadBrandedGraphics ? "TallyScreenCenter" : string.Empty;
      string pTallyScreenBottomStr = loadBrandedGraphics ? "TallyScreenBottom" : string.Empty;
      string pTallyScreenLeftStr = loadBrandedGraphics ? "TallyScreenLeft" : string.Empty;
      string pTallyScreenRightStr = loadBrandedGraphics ? "TallyScreenRight" : string.Empty;
      string pStartButtonBottomStr = loadBrandedGraphics ? "StartButtonBottom" : string.Empty;
      string pStartButtonLeftStr = loadBrandedGraphics ? "StartButtonLeft" : string.Empty;
      string pStartButtonRightStr = loadBrandedGraphics ? "StartButtonRight" : string.Empty;
      string pStartButtonTopStr = loadBrandedGraphics ? "StartButtonTop_01" : string.Empty;      
      string pStartButtonOnlickOverlayStr = loadBrandedGraphics ? "StartButtonOnlickOverlay" : string.Empty;

      // The start button keeps an array in both modes, so its tile map and animation are built
      // whether or not branding is on.
      string[] pStartButtonCoreArray = loadBrandedGraphics ? AssetMapHelper.CreateStringArrayForAsset("StartButtonCore_", 2)
        : AssetMapHelper.CreateStringArrayForAsset("None_", 1);

      
      // Every branded texture is requested in both modes; only the name passed differs.
      pTexture_MoreSpinsAwarded = GetPhantomTextureFromJSON(pMoreSpinsAwardedStr);
      pTexture_FreeSpinsAwardedText = GetPhantomTextureFromJSON(pMoreSpinsAwardedTextStr);
      pTexture_ReelFrameCore = GetPhantomTextureFromJSON (pReelFrameCoreStr);
      pTexture_ReelFrameLeft = GetPhantomTextureFromJSON (pReelFrameLeftStr);
      pTexture_ReelFrameRight = GetPhantomTextureFromJSON (pReelFrameRightStr);
      pTexture_TallyScreenCenter = GetPhantomTextureFromJSON (pTallyScreenCenterStr);
      pTexture_TallyScreenBottom = GetPhantomTextureFromJSON (pTallyScreenBottomStr);
      pTexture_TallyScreenLeft = GetPhantomTextureFromJSON (pTallyScreenLeftStr);
      pTexture_TallyScreenRight = GetPhantomTextureFromJSON (pTallyScreenRightStr);
      pTexture_StartButtonBottom = GetPhantomTextureFromJSON (pStartButtonBottomStr);
      pTexture_StartButtonLeft = GetPhantomTextureFromJSON (pStartButtonLeftStr);
      pTexture_StartButtonRight = GetPhantomTextureFromJSON (pStartButtonRightStr);
      pTexture_StartButtonTop = GetPhantomTextureFromJSON (pStartButtonTopStr);
      pTexture_StartButtonOnClickOverlay = GetPhantomTextureFromJSON (pStartButtonOnlickOverlayStr);

      var pStartButtonCoreMap = GetPhantomTileMap(pStartButtonCoreArray);
      // Start-button animation runs at rate 1.2, with its bound taken from whichever array was
      // chosen above.
      pAnim_StartButtonCore = new AnimatingTileMap(pStartButtonCoreMap, pStartButtonCoreMap, 0, 0, pStartButtonCoreArray.Length - 1, 1.2f, true);


      //Font Config
      pFont_BigWin = GetPhantomFont("Fonts1", "BigWinFont_");
      // Both fonts come from the Fonts1 group and are told apart by their name prefix.
      pFont_Tally = GetPhantomFont("Fonts1", "TallyFont_");

      // Coodinates
      pCoordsHD = GetCoordLoader("GPlusDeluxeBaseHDScreenCoords");
    }
  }
}
