namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// The wild forms of the three animal symbols: the other wilds of the symbol list (14, 15 and
	/// 16 wild alongside the plain wild 0).
	/// </summary>
	public enum PlayboySymbolsFreeSpin
	{
		PINK_BUNNY_WILD = 14,
		ORANGE_CAT_WILD = 15,
		BLUE_MONKEY_WILD = 16
	}
}
