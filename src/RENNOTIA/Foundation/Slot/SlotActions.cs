namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Player actions a slot game takes through FireAction.
	/// </summary>
	public enum SlotActions
	{
		PLAY_REPEAT_BET,
		MAX_BET,
		BET_ONE_CREDIT,
		BET_ONE_LESS_CREDIT,
		BET_ONE_PAYLINE,
		BET_ONE_LESS_PAYLINE,
		SHOW_PAYCHART,
		SHOW_NEXT_PAYCHART,
		SHOW_PREVIOUS_PAYCHART,
		CLOSE_PAYCHARTS,
		SHOW_INSERT_MONEY,
		FINISH_PAYOUTS,
		CASH_OUT
	}
}
