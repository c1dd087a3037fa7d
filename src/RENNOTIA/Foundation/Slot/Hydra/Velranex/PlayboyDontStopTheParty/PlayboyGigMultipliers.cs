namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Multipliers a gig reel set pays its lines with; the value is the multiplier itself.
	/// </summary>
	public enum PlayboyGigMultipliers
	{
		GIG_2X = 2,
		GIG_3X = 3,
		GIG_4X = 4
	}
}
