namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One payline has paid: the rank of the paying symbol (0 is the best) and how many in a row.
	/// </summary>
	public class SlotEventLinePay : SlotEvent
	{
		public int symbolRank;
		public int symbolCount;
		public bool bDoingFreeSpins;

		public SlotEventLinePay(int symbolRank, int symbolCount, bool bDoingFreeSpins)
		{
			this.eventType = SlotEventTypes.LINE_PAY;
			this.symbolRank = symbolRank;
			this.symbolCount = symbolCount;
			this.bDoingFreeSpins = bDoingFreeSpins;
		}

		public override string ToString()
		{
			return string.Format("[SlotEventLinePay]: Symbol Rank: {0}, Symbol Count: {1}, Doing Free Spins: {2}", symbolRank.ToString(), symbolCount.ToString(), bDoingFreeSpins.ToString());
		}
	}
}
