namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.AllThatGlitters
{
	/// <summary>
	/// Colour of the gem being carved; indexes the carved-stage and shatter animation arrays of
	/// AllThatGlittersAssetMap (four slots).
	/// </summary>
	public enum Carver
	{
		Blue = 0,
		Green = 1,
		Red = 2,
		White = 3
	}
}
