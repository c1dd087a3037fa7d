namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Where an asset is loaded from.
	/// </summary>
	public enum LoadingType
	{
		/// <summary>
		/// Not set yet (an AssetData not added to an AssetConfig).
		/// </summary>
		None,
		/// <summary>
		/// From Resources.
		/// </summary>
		LoadFromFile,
		/// <summary>
		/// From the asset bundle the AssetConfig names.
		/// </summary>
		LoadFromBundle
	}
}
