namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Reel indices of a Clue 2 reel set (first and last of the five).
	/// </summary>
	public enum REELS
	{
		ONE = 0,
		FIVE = 4
	}
}
