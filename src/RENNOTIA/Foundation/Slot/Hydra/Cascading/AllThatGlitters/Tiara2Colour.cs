namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.AllThatGlitters
{
	/// <summary>
	/// Colour of the Tiara2 jewel part; indexes its animation arrays in AllThatGlittersAssetMap
	/// (four slots).
	/// </summary>
	public enum Tiara2Colour
	{
		Blue = 0,
		Green = 1,
		Red = 2,
		White = 3
	}
}
