namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Kinds of credit count-up sound, from a single ding to the large-jackpot loop.
	/// </summary>
	public enum CreditCounterLoopTypes
	{
		GENERIC_DING,
		NORMAL,
		SMALL_JACKPOT,
		LARGE_JACKPOT
	}
}
