namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The slot has cashed out. bLeaveMachine asks the host to leave the slot scene.
	/// </summary>
	public class SlotEventCashOut : SlotEvent
	{
		public long creditsCashedOut;
		public bool bLeaveMachine;

		public SlotEventCashOut(long credits, bool bLeaveMachine)
		{
			this.eventType = SlotEventTypes.CASH_OUT;
			this.creditsCashedOut = credits;
			this.bLeaveMachine = bLeaveMachine;
		}

		public override string ToString()
		{
			return string.Format("[SlotEventCashOut]: Credits: {0}, Leave Machine: {1}", creditsCashedOut.ToString(), bLeaveMachine.ToString());
		}
	}
}
