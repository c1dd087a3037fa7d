namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.AllThatGlitters
{
	/// <summary>
	/// Colour of the Ring2 jewel part; indexes its animation arrays in AllThatGlittersAssetMap
	/// (four slots).
	/// </summary>
	public enum Ring2Colour
	{
		Blue = 0,
		Green = 1,
		Red = 2,
		White = 3
	}
}
