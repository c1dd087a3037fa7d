namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Symbols of the Super Gig big reels. HUNDRED_PERCENT is the small reel symbol (id 25, drawn
	/// with the small reel composition): landing it on the bottom row locks the reel and shows its
	/// mini reel set.
	/// </summary>
	public enum PlayboySymbolsGigs
	{
		HUNDRED_PERCENT = 25
	}
}
