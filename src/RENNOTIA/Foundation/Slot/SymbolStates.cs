namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// States a game sets on all its reel symbols at once (SetAllSymbolsState).
	/// </summary>
	public static class SymbolStates
	{
		public const int IDLE = SymbolAnimStates.IDLE;
		public const int ANIMATING = SymbolAnimStates.ANIMATING;
		public const int INVISIBLE = SymbolAnimStates.INVISIBLE;
	}
}
