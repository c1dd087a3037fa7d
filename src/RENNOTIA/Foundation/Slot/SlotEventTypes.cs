namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Event type IDs carried in SlotEvent.eventType. They are constants so handlers can switch on
	/// them; each value is unique.
	/// </summary>
	public static class SlotEventTypes
	{
		// Spin life cycle
		public const int SPIN_STARTED = 0;
		public const int SPIN_ENDED = 1;
		public const int REEL_LANDED = 2;
		public const int PAYOUT = 3;
		public const int START_PAYOUTS = 4;
		public const int FINISHED_PAYOUT = 5;
		public const int LINE_PAY = 6;
		public const int READY_FOR_NEW_SPIN = 7;
		public const int SHOW_WINNING_LINE = 8;
		public const int SHOW_SINGLE_LINE = 9;
		public const int CLEAR_WINNING_LINES = 10;
		public const int SCATTER_PAY = 11;

		// Bonuses and free spins
		public const int BONUS_STARTED = 20;
		public const int BONUS_ENDED = 21;
		public const int FREE_SPINS_STARTED = 22;
		public const int FREE_SPINS_ENDED = 23;
		public const int TRANSITION_OUT_OF_FREE_SPINS = 24;
		public const int SLOT_SPECIAL_EVENT = 25;
		public const int SPECIAL_AWARD = 26;
		public const int SPECIAL_AWARD_ACKNOWLEDGED = 27;
		public const int FREE_SPINS_PROGRESSION = 28;

		// Money and machine
		public const int SHOW_INSERT_MONEY = 40;
		public const int CASH_OUT = 41;
		public const int DO_CASHOUT = 42;
		public const int HAND_PAY = 43;
		public const int INSUFFICIENT_FUNDS_BET = 44;
		public const int FORCE_PLAYER_HUD_BANKROLL = 45;
		public const int TOGGLE_SHOW_CASH_CREDITS = 46;
		public const int CHANGE_DENOM_BUTTON_STATE = 47;
		public const int WARNING_DECISION = 48;
		public const int LEVEL_UP = 49;
		public const int SERVER_EVENT = 50;
		/// <summary>
		/// The host pushes the player's bankroll into the slot (SlotEventInsertMoney). It is not
		/// SHOW_INSERT_MONEY, which is the slot asking for money.
		/// </summary>
		public const int INSERT_MONEY = 51;

		// Loading, input, paycharts, dashboard
		public const int FINISHED_LOADING = 60;
		public const int ENABLE_INPUT = 61;
		public const int DISABLE_INPUT = 62;
		public const int SHOW_PAYCHARTS = 63;
		public const int CLOSE_PAYCHARTS = 64;
		public const int DASH_INFO = 65;
		public const int SET_DASH_TEXT = 66;
		public const int SET_SUBREGION_RECT = 67;
		public const int ADJUST_POWER_MULTIPLIER = 68;
		public const int HANDLE_POWER_DATA = 69;
		public const int SAVE_SPECIAL_DATA = 70;
		public const int LOAD_SPECIAL_DATA = 71;
		public const int CHANGE_RANK_FOR_THE_PIRATE_CODE = 72;

		// Requests from inside the slot (its own buttons)
		public const int REQUEST_MAX_BET_INTERNAL = 80;
		public const int REQUEST_REPEAT_BET_INTERNAL = 81;
		public const int REQUEST_LINE_INCREMENT_INTERNAL = 82;
		public const int REQUEST_BET_INCREMENT_INTERNAL = 83;
		public const int REQUEST_PAYGLASS_INTERNAL = 84;

		// Requests from outside the slot (slot bar, host)
		public const int REQUEST_MAX_BET_EXTERNAL = 100;
		public const int REQUEST_REPEAT_BET_EXTERNAL = 101;
		public const int REQUEST_LINE_INCREMENT_EXTERNAL = 102;
		public const int REQUEST_LINE_DECREMENT_EXTERNAL = 103;
		public const int REQUEST_BET_INCREMENT_EXTERNAL = 104;
		public const int REQUEST_BET_DECREMENT_EXTERNAL = 105;
		public const int REQUEST_PAYGLASS_EXTERNAL = 106;
		public const int REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL = 107;
		public const int REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL = 108;
		public const int REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL = 109;
		public const int REQUEST_HOTHOT_EXTERNAL = 110;
		public const int REQUEST_SHOW_INSERT_MONEY_EXTERNAL = 111;
		public const int REQUEST_SET_REELS_EXTERNAL = 112;

		// Development
		public const int SET_CHEAT_FOR_NEXT_SPIN = 120;
		public const int FORCE_REEL_STOPS = 121;
		public const int TOGGLE_CHEATING = 122;
		public const int TOGGLE_DEVELOPMENT_UI = 123;
	}
}
