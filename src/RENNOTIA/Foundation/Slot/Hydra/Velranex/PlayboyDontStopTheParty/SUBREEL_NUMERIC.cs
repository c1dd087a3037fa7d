namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Reel indices of a reel set, left to right.
	/// </summary>
	public enum SUBREEL_NUMERIC
	{
		REEL_1 = 0,
		REEL_2 = 1,
		REEL_3 = 2,
		REEL_4 = 3,
		REEL_5 = 4
	}
}
