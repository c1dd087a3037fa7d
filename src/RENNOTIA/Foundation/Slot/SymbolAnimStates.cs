namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// State of one symbol slot on a SlotReel: drawn still, animating (a winning symbol), or not
	/// drawn at all.
	/// </summary>
	public static class SymbolAnimStates
	{
		public const int IDLE = 0;
		public const int ANIMATING = 1;
		public const int INVISIBLE = 2;
	}
}
