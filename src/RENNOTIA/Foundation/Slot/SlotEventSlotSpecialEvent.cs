namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A title-specific happening. specialEventID says what it is (each title picks its own IDs)
	/// and value carries one number with it.
	/// </summary>
	public class SlotEventSlotSpecialEvent : SlotEvent
	{
		public int specialEventID;
		public int value;

		public SlotEventSlotSpecialEvent(int specialEventID, int value)
		{
			this.eventType = SlotEventTypes.SLOT_SPECIAL_EVENT;
			this.specialEventID = specialEventID;
			this.value = value;
		}

		public override string ToString()
		{
			return string.Format("[SlotEventSlotSpecialEvent]: ID: {0}, Value: {1}", specialEventID.ToString(), value.ToString());
		}
	}
}
