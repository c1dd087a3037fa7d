namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// What a queued BonusInformation does when its turn comes: run a bonus round, run free spins,
	/// or pay out what the rounds before it won.
	/// </summary>
	public enum BonusRoundTasks
	{
		BONUS,
		FREE_SPINS,
		PAYOUT
	}
}
