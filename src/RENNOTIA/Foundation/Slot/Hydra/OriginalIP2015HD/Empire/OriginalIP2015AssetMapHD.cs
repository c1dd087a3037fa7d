namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	/// <summary>
	/// The shared art of the Original IP 2015 HD games, which EmpireMediaController is handed.
	/// Nothing in this project reads a member of it, and its art is not in this project:
	/// it registers its bundle only.
	/// </summary>
	public class OriginalIP2015AssetMapHD : AssetMap
	{
		public OriginalIP2015AssetMapHD(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			assetConfigs.Add(new AssetConfig("OriginalIP2015HD.unity3d"));
		}
	}
}
