namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Source that asset maps load their assets from (the Atlas, which reads the game's bundles).
	/// Asset maps built on an ILoader ask it for each named asset.
	/// </summary>
	public interface ILoader
	{
		/// <summary>
		/// Returns the named asset of the given type, or null when the loader does not hold it.
		/// </summary>
		UnityEngine.Object LoadAsset(string sAssetName, System.Type type);
	}
}
