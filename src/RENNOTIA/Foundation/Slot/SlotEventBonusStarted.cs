namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A bonus round has started. bonusID is the BonusInformation.iUniqueID of the round, the same
	/// value GetCurrentBonusID returns while it runs.
	/// </summary>
	public class SlotEventBonusStarted : SlotEvent
	{
		public int bonusID;
		public bool bDoingFreeSpins;

		public SlotEventBonusStarted(int bonusID)
		{
			this.eventType = SlotEventTypes.BONUS_STARTED;
			this.bonusID = bonusID;
			this.bDoingFreeSpins = false;
		}

		public SlotEventBonusStarted(int bonusID, bool bDoingFreeSpins)
		{
			this.eventType = SlotEventTypes.BONUS_STARTED;
			this.bonusID = bonusID;
			this.bDoingFreeSpins = bDoingFreeSpins;
		}

		public override string ToString()
		{
			return string.Format("[SlotEventBonusStarted]: Bonus ID: {0}, Doing Free Spins: {1}", bonusID.ToString(), bDoingFreeSpins.ToString());
		}
	}
}
