namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// The five reels of the main reel set, seen as the wheel and its four sub-wheels; MAX is one
	/// past the last.
	/// </summary>
	public enum PlayboyWheelReelStrips
	{
		WHEEL = 0,
		SUBWHEEL_1 = 1,
		SUBWHEEL_2 = 2,
		SUBWHEEL_3 = 3,
		SUBWHEEL_4 = 4,
		MAX = 5
	}
}
