/*
 * Loads the assets for a five-by-three reel layout and exposes them as public fields.
 * InitAssetConfigs registers one bundle and the files to load from it. InitializeAssets then
 * fetches each item by key and stores it in a field. The keys in the two methods must match: for
 * example, "CoinSpray_GPlus" is both registered and looked up under that name, though its field is
 * pParticleSystem_CoinSpray. Each override calls its base version first, so base assets are set up
 * before these.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree
{
    public class HydraGPlusFiveByThreeAssetMapHD : AssetMap
    {
        public PhantomTexture pTexture_BigWinPanel;
        public PhantomTexture pTexture_BigWinText;
        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_Retrigger;

        public PhantomTileMap pTileMap_BigWin;
        public PhantomTileMap pTileMap_BigWinText;
        public AnimatingTileMap pAnimTileMap_BigWin;
        public AnimatingTileMap pAnimTileMap_BigWinText;

        public NewPhantomParticleSystem pParticleSystem_5ofaKindAnim;
        public NewPhantomParticleSystem pParticleSystem_GPlus5x3AnticipationFrame;
        public NewPhantomParticleSystem pParticleSystem_TouchToStart;
        public NewPhantomParticleSystem pParticleSystem_TouchToStartExits;
        public NewPhantomParticleSystem pParticleSystem_CoinSpray;

        public PhantomFont pFont_BigWinFont;

        public PhantomSample pSample_anticipation;

        public CoordLoader pCoordLoader;

        /// <summary>
        /// Only passes the atlas to the base class; all asset setup happens in the two overrides.
        /// </summary>
        public HydraGPlusFiveByThreeAssetMapHD(Atlas atlas) : base(atlas) { }

        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            // Every file below is loaded from this single bundle, and the config is added to
            // assetConfigs only after all files have been added to it.
            AssetConfig commonSceneAssetConfig = new AssetConfig("HydraGPlusFiveByThreeHD.unity3d");

            AssetMapHelper.AddJsonFilesToAssetConfig(commonSceneAssetConfig, "AlphaAssets", 1);

            commonSceneAssetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));

            commonSceneAssetConfig.AddFileToLoad(new WrappedAssetData("5ofaKindAnim", typeof(NewPhantomParticleSystem)));
            commonSceneAssetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x3AnticipationFrame", typeof(NewPhantomParticleSystem)));
            commonSceneAssetConfig.AddFileToLoad(new WrappedAssetData("TouchToStart", typeof(NewPhantomParticleSystem)));
            commonSceneAssetConfig.AddFileToLoad(new WrappedAssetData("TouchToStartExits", typeof(NewPhantomParticleSystem)));
            commonSceneAssetConfig.AddFileToLoad(new WrappedAssetData("CoinSpray_GPlus", typeof(NewPhantomParticleSystem)));

            // The sound is registered under the key "SND_anticipation", which is the key
            // InitializeAssets passes to GetPhantomSample.
            commonSceneAssetConfig.AddFileToLoad(new AssetData("SND_anticipation", "anticipation", AssetType.Audio));

            commonSceneAssetConfig.AddFileToLoad(new AssetData("G+5x3Coords", AssetType.Text));

            assetConfigs.Add(commonSceneAssetConfig);
        }

        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            pTexture_BigWinPanel = GetPhantomTextureFromJSON("BigWinPanel");
            pTexture_BigWinText = GetPhantomTextureFromJSON("BigWinText");
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger");

            // Each tile map is built from a one-sprite array, so the panel and its text get
            // separate maps and separate animations.
            string[] jitterSprites = { "BigWinPanel" };
            string[] jitterSprites2 = { "BigWinText" };
            pTileMap_BigWin = GetPhantomTileMap(jitterSprites);
            pTileMap_BigWinText = GetPhantomTileMap(jitterSprites2);

            // These wrap the tile maps built just above, so they must run after GetPhantomTileMap;
            // the same map instance is passed as both map arguments.
            pAnimTileMap_BigWin = new AnimatingTileMap(pTileMap_BigWin, pTileMap_BigWin, 0, 0, 0, 16f, false, 0f, 0, 0);
            pAnimTileMap_BigWinText = new AnimatingTileMap(pTileMap_BigWinText, pTileMap_BigWinText, 0, 0, 0, 16f, false, 0f, 0, 0);

            pParticleSystem_5ofaKindAnim = GetNewParticleSystem("5ofaKindAnim");
            pParticleSystem_GPlus5x3AnticipationFrame = GetNewParticleSystem("GPlus5x3AnticipationFrame");
            pParticleSystem_TouchToStart = GetNewParticleSystem("TouchToStart");
            pParticleSystem_TouchToStartExits = GetNewParticleSystem("TouchToStartExits");
            pParticleSystem_CoinSpray = GetNewParticleSystem("CoinSpray_GPlus");

            // The font is read from the "Fonts1" JSON file registered in InitAssetConfigs, using
            // the name "BigWinFont_".
            pFont_BigWinFont = GetPhantomFont("Fonts1", "BigWinFont_");

            pSample_anticipation = GetPhantomSample("SND_anticipation");

            // Reads the text asset registered as "G+5x3Coords"; if that key is renamed in
            // InitAssetConfigs, this lookup must be renamed with it.
            pCoordLoader = GetCoordLoader("G+5x3Coords");
        }
    }
}
