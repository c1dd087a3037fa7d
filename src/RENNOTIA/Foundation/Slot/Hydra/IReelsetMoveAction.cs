namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// One thing to do when a ReelsetMover starts or ends its move (fade a sprite, switch a reel
	/// set on, spin it, start another move...).
	/// </summary>
	public interface IReelsetMoveAction
	{
		/// <summary>
		/// Runs the action; fCurrentTime is the time in ms at which the move started or ended.
		/// </summary>
		void PerformAction(float fCurrentTime);
	}
}
