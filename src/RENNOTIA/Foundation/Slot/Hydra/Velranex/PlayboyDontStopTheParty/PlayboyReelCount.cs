namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Reel sets each gig plays at once (the Super Gig plays one big set; its mini sets are
	/// counted apart).
	/// </summary>
	public enum PlayboyReelCount
	{
		SUPER_GIG = 1,
		FOUR = 4,
		SIX = 6,
		NINE = 9
	}
}
