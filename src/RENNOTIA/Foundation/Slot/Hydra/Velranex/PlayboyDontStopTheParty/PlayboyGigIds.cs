namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// The gigs (the bonus reel layouts). The values key the gig dictionaries of the game and of
	/// PlayboyDontStopThePartyAssetMap (intro sounds, reel frame textures): 0 Four, 1 Six, 2 Nine,
	/// 3 Super Gig; the Super Gig's three mini reel sets are built under id 4.
	/// </summary>
	public enum PlayboyGigIds
	{
		GIG_FOUR_GIG = 0,
		GIG_SIX_GIG = 1,
		GIG_NINE_GIG = 2,
		GIG_SUPER_GIG = 3,
		GIG_SUPER_GIG_MINI = 4
	}
}
