using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal
{
	/// <summary>
	/// Graphics shared by the Colossal games; it holds the layout of the main and colossal reel
	/// areas, read by index from its coordinate file.
	/// </summary>
	public class HydraColossalGraphicsAssetMap : AssetMap
	{
		public CoordLoader coordLoader_HydraColossal;

		public HydraColossalGraphicsAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig assetConfig = new AssetConfig("HydraColossal.unity3d");
			assetConfig.AddFileToLoad(new AssetData("HydraColossalCoords", AssetType.Text));
			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			coordLoader_HydraColossal = GetCoordLoader("HydraColossalCoords");
		}
	}
}
