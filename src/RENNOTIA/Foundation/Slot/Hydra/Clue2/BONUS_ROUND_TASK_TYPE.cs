namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Bonus ids of the steps the base game queues on its own: the lucky spin prompt before a room
	/// spin, the wait for the landing animations and the jackpot banner of three mega balls.
	/// </summary>
	public enum BONUS_ROUND_TASK_TYPE
	{
		SHOW_WE_DETECTED_LUCKY_SPIN = Clue2SlotEnums.BONUS_SINGLE_SPINS_TRANS_IN,
		WAIT_FOR_LANDING_ANIMATIONS = Clue2SlotEnums.BONUS_WAIT_FOR_ANIMATION,
		JACKPOT_TRIGGERED_BY_3_MEGA_BALLS = Clue2SlotEnums.BONUS_SHOW_JACKPOT_BANNER
	}
}
