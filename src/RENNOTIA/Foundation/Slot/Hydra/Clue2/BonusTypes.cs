namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// The Clue 2 bonus steps by what they do, for the bonus switches of the game. The values are
	/// the bonus ids the game queues (Clue2SlotEnums.BONUS_*).
	/// </summary>
	public class BonusTypes
	{
		public const int SINGLE_SPIN_TRANS_IN = Clue2SlotEnums.BONUS_SINGLE_SPINS_TRANS_IN;
		public const int TALLY_REELSET_TRANS_IN = Clue2SlotEnums.BONUS_INDIVIDUAL_REELSET_TRANS_IN;
		public const int BASE_GAME_PICKEM_GAME = Clue2SlotEnums.BONUS_DETECTIVE_PICKEM;
		public const int SINGLE_SPIN_TRANS_OUT = Clue2SlotEnums.BONUS_SINGLE_SPINS_TRANS_OUT;
		public const int TALLY_REELSET_TRANS_OUT = Clue2SlotEnums.BONUS_INDIVIDUAL_REELSET_TRANS_OUT;
		/// <summary>
		/// The room effects of reel sets 2 to 5 (billiard shot, library, kitchen and dining room
		/// wilds).
		/// </summary>
		public const int ROOM_0_MAIN_ROOM_EFFECT = Clue2SlotEnums.BONUS_BILLIARD_SHOT;
		public const int ROOM_1_MAIN_ROOM_EFFECT = Clue2SlotEnums.BONUS_LIBRARY_WILDS;
		public const int ROOM_2_MAIN_ROOM_EFFECT = Clue2SlotEnums.BONUS_KITCHEN_WILDS;
		public const int ROOM_3_MAIN_ROOM_EFFECT = Clue2SlotEnums.BONUS_DINING_ROOM_WILDS;
		public const int PROGRESSIVE_PAYOUT_BONUS = Clue2SlotEnums.BONUS_PROGRESSIVE_PAYOUT;
		public const int FREE_SPINS_TRANS_IN = Clue2SlotEnums.BONUS_FREE_SPINS_TRANS_IN;
		public const int FREE_SPINS_RESHIFT_REELSET_BONUS = Clue2SlotEnums.BONUS_FREE_SPINS_REEL_SHIFT;
		public const int FREE_SPINS_PICKEM_GAME = Clue2SlotEnums.BONUS_FREESPINS_PICKEM;
		/// <summary>
		/// The free spins tally, which also takes the game back out of free spins.
		/// </summary>
		public const int FREE_SPINS_TALLY = Clue2SlotEnums.BONUS_FREE_SPINS_TRANS_OUT;
		public const int CHEAT_SCREEN = Clue2SlotEnums.BONUS_CHEAT_ROOM;
		public const int WAIT_FOR_LANDING_ANIMATIONS = Clue2SlotEnums.BONUS_WAIT_FOR_ANIMATION;
		public const int PAYOUT_JACKPOT_BANNER = Clue2SlotEnums.BONUS_SHOW_JACKPOT_BANNER;
	}
}
