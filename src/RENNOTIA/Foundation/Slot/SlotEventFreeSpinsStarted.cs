namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Free spins have started. iFreeSpinWinOffset is a win already counted towards the free-spin
	/// total before the first free spin (win meters start from it).
	/// </summary>
	public class SlotEventFreeSpinsStarted : SlotEvent
	{
		public long iFreeSpinWinOffset;
		public int numberOfFreeSpins;
		public int bonusID;

		public SlotEventFreeSpinsStarted(long iFreeSpinWinOffset, int numberOfFreeSpins, int bonusID)
		{
			this.eventType = SlotEventTypes.FREE_SPINS_STARTED;
			this.iFreeSpinWinOffset = iFreeSpinWinOffset;
			this.numberOfFreeSpins = numberOfFreeSpins;
			this.bonusID = bonusID;
		}

		public override string ToString()
		{
			return string.Format("[SlotEventFreeSpinsStarted]: Win Offset: {0}, Free Spins: {1}, Bonus ID: {2}", iFreeSpinWinOffset.ToString(), numberOfFreeSpins.ToString(), bonusID.ToString());
		}
	}
}
