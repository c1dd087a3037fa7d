namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A spin and everything it triggered (payouts, bonuses, free spins) is over, and the slot
	/// takes bets again. Hosts report the spin to the server on it.
	/// </summary>
	public class SlotEventReadyForNewSpin : SlotEvent
	{
		public long creditsInMachine;

		public SlotEventReadyForNewSpin(long creditsInMachine)
		{
			this.eventType = SlotEventTypes.READY_FOR_NEW_SPIN;
			this.creditsInMachine = creditsInMachine;
		}
	}
}
