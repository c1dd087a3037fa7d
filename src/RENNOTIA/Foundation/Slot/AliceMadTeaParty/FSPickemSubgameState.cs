namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
	/// <summary>
	/// States of the free-spin teapot pick. A picked prize becomes the state, so the prize values
	/// are the game's FS_PICKED_ numbers (0 to 7) and the two pick states follow them (FS_END_PICKEM
	/// and FS_PICK_A_TEAPOT). The free-spin pick art shows prize n at tile n.
	/// </summary>
	public static class FSPickemSubgameState
	{
		/// <summary>
		/// 2x multiplier.
		/// </summary>
		public const int PRIZE_2_COINS = 0;
		/// <summary>
		/// 2x multiplier and pick again.
		/// </summary>
		public const int PRIZE_2_FREE_SPINS_WITH_2X = 1;
		/// <summary>
		/// 3x multiplier.
		/// </summary>
		public const int PRIZE_3_COINS_WITH_2X = 2;
		/// <summary>
		/// The queen's respin (FS_PICKED_RESPIN).
		/// </summary>
		public const int PRIZE_QUEEN = 3;
		/// <summary>
		/// The four Cheshire cat wild prizes, the suits FS_PICKED_CLUB to FS_PICKED_SPADE.
		/// </summary>
		public const int PRIZE_CAT_WILD = 4;
		public const int PRIZE_CAT_WILD_TOP = 5;
		public const int PRIZE_CAT_WILD_MIDDLE = 6;
		public const int PRIZE_CAT_WILD_BOTTOM = 7;
		/// <summary>
		/// The pick is over; the game waits for its timer and moves on.
		/// </summary>
		public const int CHEAT = 8;
		public const int PICK_A_TEAPOT = 9;
	}
}
