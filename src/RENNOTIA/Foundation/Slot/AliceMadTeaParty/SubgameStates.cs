namespace RENNOTIA.Foundation.Slot.AliceMadTeaParty
{
	/// <summary>
	/// States of the super mad respin that other code checks by name. DROP is the state in which
	/// the respin reels drop, MR_REELS_SPINNING (5) in the game's respin numbering.
	/// </summary>
	public static class SubgameStates
	{
		public const int DROP = 5;
	}
}
