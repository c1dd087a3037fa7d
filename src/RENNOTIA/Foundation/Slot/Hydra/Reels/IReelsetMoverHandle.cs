namespace RENNOTIA.Foundation.Slot.Hydra.Reels
{
	/// <summary>
	/// What ReelsetMoverList.AddMover hands back: the added mover, so the caller can start it later.
	/// </summary>
	public interface IReelsetMoverHandle
	{
		ReelsetMover Item { get; }
	}
}
