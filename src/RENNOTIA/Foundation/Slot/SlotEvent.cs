namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of every slot event. eventType is one of the SlotEventTypes constants; listeners
	/// register with SlotEventDispatcher under that value and cast the event to its class.
	/// </summary>
	public class SlotEvent
	{
		public int eventType;

		public SlotEvent()
		{
			this.eventType = -1;
		}

		public SlotEvent(int eventType)
		{
			this.eventType = eventType;
		}

		public override string ToString()
		{
			return "[" + GetType().Name + ": " + eventType.ToString() + "]";
		}
	}
}
