namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Symbols of the base reel set that Mr WorldWild turns into their own wild forms
	/// (PlayboySymbolsFreeSpin); every other symbol he covers becomes the plain wild, NONE.
	/// </summary>
	public enum PlayboySymbolsBase
	{
		NONE = 0,
		PINK_BUNNY = 1,
		ORANGE_CAT = 2,
		BLUE_MONKEY = 3
	}
}
