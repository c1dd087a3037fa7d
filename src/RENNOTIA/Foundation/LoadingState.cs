namespace RENNOTIA.Foundation
{
	/// <summary>
	/// How far an AssetMap has got with its assets.
	/// </summary>
	public enum LoadingState
	{
		NotLoaded,
		Loading,
		Loaded,
		Unloaded
	}
}
