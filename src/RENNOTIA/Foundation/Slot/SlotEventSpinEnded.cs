namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Every reel of the spin has landed; the result is on screen but not yet paid.
	/// </summary>
	public class SlotEventSpinEnded : SlotEvent
	{
		public bool bFreeSpin;

		public SlotEventSpinEnded(bool bFreeSpin)
		{
			this.eventType = SlotEventTypes.SPIN_ENDED;
			this.bFreeSpin = bFreeSpin;
		}
	}
}
