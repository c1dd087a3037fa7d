namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// An embeddable slot (SGSlotGameController): the host shell attaches its interface to drive it.
	/// </summary>
	public interface ISGSlotGameController
	{
		ISGSlotGameControllerInterface SlotInterface { get; set; }
	}
}
