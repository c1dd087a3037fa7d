namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// States of a slot game's play loop. UpdateGameState runs the update of the current one.
	/// </summary>
	public enum GameStates
	{
		INSERTING_MONEY,
		PLACING_BETS,
		SPINNING_REELS,
		SHOWING_PAYOUTS,
		SHOWING_FIVE_OF_A_KIND,
		SHOWING_FREE_SPINS_TRIGGERED,
		SHOWING_BONUS_TRIGGERED,
		TRANSITION_OUT_OF_FREE_SPINS,
		TRANSITION_OUT_OF_BONUS
	}
}
