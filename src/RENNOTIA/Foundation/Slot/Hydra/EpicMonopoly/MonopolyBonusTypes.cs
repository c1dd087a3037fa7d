namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// Bonus ids the spin queues, by the plate bonus step that plays them.
	/// </summary>
	public enum MonopolyBonusTypes
	{
		MIDSPIN_WHEEL = HydraBonusIDs.PLATE_BONUSKICKOFF,
		MIDSPIN_AROUND_THE_BOARD = HydraBonusIDs.PLATE_AROUNDTHEBOARD,
		MIDSPIN_HANDLE_PAYOUT = HydraBonusIDs.PLATE_BONUSPAYOUT,
		MONOPOLY_TRANSITION_OUT = HydraBonusIDs.PLATE_FREESPINEND
	}
}
