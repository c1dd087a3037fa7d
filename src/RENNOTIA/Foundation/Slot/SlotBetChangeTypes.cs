namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Which part of the bet a bet-change warning is about.
	/// </summary>
	public enum SlotBetChangeTypes
	{
		BET_PER_LINE,
		LINES,
		MAX_BET,
		DENOMINATION
	}
}
