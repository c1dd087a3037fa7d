namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// What a slot game shows: its reels, its paycharts, or a bonus round.
	/// </summary>
	public static class RenderStates
	{
		public const int SHOWING_REELS = 0;
		public const int SHOWING_PAYCHARTS = 1;
		public const int SHOWING_BONUS = 2;
	}
}
