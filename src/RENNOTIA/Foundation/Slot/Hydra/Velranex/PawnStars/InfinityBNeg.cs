namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PawnStars
{
	/// <summary>
	/// Stages of the Pawn Stars negotiation bonus ("infinity" negotiation), as PawnStarsMathModel
	/// reads them to pick the offer and multiplier tables: the start, the three normal offers by
	/// how high the opening offer was, and the two counter offers.
	/// </summary>
	public class InfinityBNeg
	{
		public const int GAME_STATE_START = 0;
		public const int GAME_STATE_HIGH_NORMAL_OFFER = 1;
		public const int GAME_STATE_MEDIUM_NORMAL_OFFER = 2;
		public const int GAME_STATE_LOW_NORMAL_OFFER = 3;
		public const int GAME_STATE_HIGH_COUNTER_OFFER = 4;
		public const int GAME_STATE_MEDIUM_COUNTER_OFFER = 5;
	}
}
