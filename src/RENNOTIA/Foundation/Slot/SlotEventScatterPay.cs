namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A scatter has paid: how many scatter symbols counted and the credits won.
	/// </summary>
	public class SlotEventScatterPay : SlotEvent
	{
		public int symbolCount;
		public bool bDoingFreeSpins;
		public long credits;

		public SlotEventScatterPay(int symbolCount, bool bDoingFreeSpins, long credits)
		{
			this.eventType = SlotEventTypes.SCATTER_PAY;
			this.symbolCount = symbolCount;
			this.bDoingFreeSpins = bDoingFreeSpins;
			this.credits = credits;
		}

		public override string ToString()
		{
			return string.Format("[SlotEventScatterPay]: Symbol Count: {0}, Doing Free Spins: {1}, Credits: {2}", symbolCount.ToString(), bDoingFreeSpins.ToString(), credits.ToString());
		}
	}
}
