namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Sent when the reels start a spin, with the bet the spin was made at. bFreeSpin is true for a
	/// free spin or any spin the player did not pay for, so hosts leave it out of their bet totals.
	/// </summary>
	public class SlotEventSpinStarted : SlotEvent
	{
		public int linesBet;
		public int numberOfPaylines;
		public long creditsPerLine;
		public long maxCreditsPerLine;
		public long totalBetAmount;
		public long maxBetAmount;
		public bool bFreeSpin;
		public long featureBet;
		public int linesPerBet;

		public SlotEventSpinStarted(int linesBet, int numberOfPaylines, long creditsPerLine, long maxCreditsPerLine, long totalBetAmount, long maxBetAmount, bool bFreeSpin, long featureBet, int linesPerBet)
		{
			this.eventType = SlotEventTypes.SPIN_STARTED;
			this.linesBet = linesBet;
			this.numberOfPaylines = numberOfPaylines;
			this.creditsPerLine = creditsPerLine;
			this.maxCreditsPerLine = maxCreditsPerLine;
			this.totalBetAmount = totalBetAmount;
			this.maxBetAmount = maxBetAmount;
			this.bFreeSpin = bFreeSpin;
			this.featureBet = featureBet;
			this.linesPerBet = linesPerBet;
		}

		public override string ToString()
		{
			return string.Format("[SlotEventSpinStarted]: Lines Bet: {0}, Paylines: {1}, Credits Per Line: {2}, Total Bet: {3}, Max Bet: {4}, Free Spin: {5}, Feature Bet: {6}", new object[]{linesBet.ToString(), numberOfPaylines.ToString(), creditsPerLine.ToString(), totalBetAmount.ToString(), maxBetAmount.ToString(), bFreeSpin.ToString(), featureBet.ToString()});
		}
	}
}
