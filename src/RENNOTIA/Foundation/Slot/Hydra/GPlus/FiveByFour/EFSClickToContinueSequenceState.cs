namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour
{
	/// <summary>
	/// Steps of the free spins click to continue prompt of the 5x4 G+ games: show the prompt,
	/// wait for the release of a click, play the click, then hand control back.
	/// </summary>
	public enum EFSClickToContinueSequenceState
	{
		kInitial = 0,
		kBeginMouseUpWait = 1,
		kClickedTrigger = 2,
		kWaitAfterClick = 3
	}
}
