namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Server happenings reported to a slot with SlotEventServerEvent.
	/// </summary>
	public enum ServerEventType
	{
		SPIN_ACCEPTED,
		SPIN_REJECTED,
		CONNECTION_LOST,
		CONNECTION_RESTORED
	}
}
