namespace RENNOTIA.Foundation.Slot.Goldfish
{
	/// <summary>
	/// Steps of the gold fish bubble pick: the fish swims in, the game waits for a pick, then the
	/// picked prize is shown and the bowl leaves. Initial is the rest state.
	/// </summary>
	public enum GoldFishBonusStates
	{
		Initial,
		PickEmInit,
		PickEmWaitForPick,
		PickEmExit
	}
}
