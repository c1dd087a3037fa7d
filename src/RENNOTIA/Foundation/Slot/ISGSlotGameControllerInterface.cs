namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// What the host shell tells an embedded slot each frame: whether it runs at all, whether it
	/// takes input now, and whether it is drawn.
	/// </summary>
	public interface ISGSlotGameControllerInterface
	{
		bool Enabled { get; }
		bool Visible { get; }

		bool ShouldSlotHandleInput();
	}
}
