/*
 * Abstract base for the bonus games: a subclass supplies an id, a name and its own sample table.
 * InitAssetConfigs queues every entry of that table as audio into a supplied config, and
 * InitializeAssets then attaches the loaded samples by the same keys. The static BonusGames array
 * holds one slot per BONUSGAME_* id, two in all.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public abstract class HydraStarTrekBonusGame
    {
        protected AssetMap assetMap;
        protected SampleLoader sl_Samples;

        public PhantomTexture PickScreen { get; protected set; }
        public AnimatingTileMap PickTitle { get; protected set; }

        public static HydraStarTrekBonusGame[] BonusGames = new HydraStarTrekBonusGame[(int)HydraStarTrekSlotEnums.BONUSGAME_COUNT];
        public static bool BonusGamesConfigured = false;

        public abstract int GetId();
        public abstract string GetName();
        
        public HydraStarTrekBonusGame(AssetMap _assetMap)
        {
            assetMap = _assetMap;
        }

        /// <summary>
        /// Nothing here assigns sl_Samples, so a subclass must set it before either method runs, or
        /// the foreach throws on null; unlike the asset map, no id filter is applied.
        /// </summary>
        public virtual void InitAssetConfigs(AssetConfig config)
        {
            foreach(KeyValuePair<int, string> kvp in sl_Samples.Map)
            {
                config.AddFileToLoad(new AssetData(kvp.Value, AssetType.Audio));
            }
        }

        public virtual void InitializeAssets()
        {
            foreach (KeyValuePair<int, string> kvp in sl_Samples.Map)
            {
                sl_Samples.SetSample(kvp.Key, assetMap.GetPhantomSample(kvp.Value));
            }
        }

        public virtual void Activate()
        {
            UnityEngine.Debug.Log("Bonus Game Activated - " + GetName());
        }
    }
}
