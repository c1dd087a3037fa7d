namespace RENNOTIA.Foundation
{
	/// <summary>
	/// What an AssetData entry loads.
	/// </summary>
	public enum AssetType
	{
		/// <summary>
		/// A Texture2D (for a JsonAssetData also its TexturePacker sheet data).
		/// </summary>
		Texture,
		/// <summary>
		/// An AudioClip, handed out as a PhantomSample.
		/// </summary>
		Audio,
		/// <summary>
		/// A TextAsset (coordinates, math data, configuration).
		/// </summary>
		Text,
		/// <summary>
		/// An object built from a file: a composition or a particle effect (WrappedAssetData).
		/// </summary>
		Wrapped
	}
}
