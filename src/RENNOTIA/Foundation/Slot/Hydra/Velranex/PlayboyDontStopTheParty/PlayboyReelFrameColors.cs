namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Frame colours of the feature reels. GOLD is the first free games frame colour (the
	/// free games cycle 1 to 4 through the win box colours); the blue (Four, Six and Nine Gig) and
	/// pink (Super Gig) frames double as the math reel sets their gig reels spin on, after the
	/// base (0) and free games (1) sets.
	/// </summary>
	public enum PlayboyReelFrameColors
	{
		GOLD = 1,
		BLUE = 2,
		PINK = 3
	}
}
