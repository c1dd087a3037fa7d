namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Substates shared by the Epic Wild Reels and Epic Chance bonuses, in the order they run:
	/// init, begin, wait for a choice, finish (the chance card click jumps straight to it), end,
	/// and one more step after the end. EpicMonopolyConstants.FS_STATE_TALLY follows them.
	/// </summary>
	public class TrueFalseHelper
	{
		public const int NEXT_INIT = 1;
		public const int NEXT_BEGIN = 2;
		public const int NEXT_CHOICE = 3;
		public const int NEXT_FINISH = 4;
		public const int NEXT_END = 5;
		public const int NEXT_GODADLY_SHIT_WE_NEED_ANOTHER_STATE = 6;
	}
}
