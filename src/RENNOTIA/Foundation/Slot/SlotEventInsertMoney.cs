namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The host puts money into the machine: credits replaces the credit meter of the slot (the
	/// scene controller sends the player's whole bankroll).
	/// </summary>
	public class SlotEventInsertMoney : SlotEvent
	{
		public long credits;
		public int denom;
		public bool bDreamWorldOdds;
		public bool bShowAsCash;

		public SlotEventInsertMoney(long credits, int denom, bool bDreamWorld, bool bShowAsCash)
		{
			this.eventType = SlotEventTypes.INSERT_MONEY;
			this.credits = credits;
			this.denom = denom;
			this.bDreamWorldOdds = bDreamWorld;
			this.bShowAsCash = bShowAsCash;
		}

		public override string ToString()
		{
			return string.Format("[SlotEventInsertMoney]: Credits: {0}, Denomination: {1}, Dream World: {2}, Show As Cash: {3}", new object[]{credits.ToString(), denom.ToString(), bDreamWorldOdds.ToString(), bShowAsCash.ToString()});
		}
	}
}
