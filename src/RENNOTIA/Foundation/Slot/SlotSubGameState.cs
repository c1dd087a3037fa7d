namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Sub-game state values shared by the games that keep an int sub-game state.
	/// </summary>
	public static class SlotSubGameState
	{
		public const int NotInit = 0;
	}
}
