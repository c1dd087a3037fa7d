namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PlayboyDontStopTheParty
{
	/// <summary>
	/// Rows of the main reels as the reels number them: row 0 is above the window, rows 1 to 4
	/// are visible, ROW_5 is one past the last visible row.
	/// </summary>
	public enum PlayboyReelRows
	{
		ROW_1 = 1,
		ROW_2 = 2,
		ROW_3 = 3,
		ROW_4 = 4,
		ROW_5 = 5
	}
}
