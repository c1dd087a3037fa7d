namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Plain numbers of a standard Hydra reel set: five reels, visible rows 1 (top) to 3
	/// (bottom), and the count that means nothing is there.
	/// </summary>
	public class HydraSlotGameConstants
	{
		public const int EMPTY = 0;
		public const int STANDARD_REEL_COUNT = 5;
		public const int SYMBOL_STOP_ID_BOTTOM = 1;
		public const int SYMBOL_STOP_ID_TOP = 3;
	}
}
