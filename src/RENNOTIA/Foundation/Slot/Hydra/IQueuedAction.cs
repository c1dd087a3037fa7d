namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// A step that runs on a timer: it begins at its start time, continues every update while its
	/// duration lasts and finishes once. Times are in milliseconds (PhantomUtil.PhantomGetTimeMS).
	/// </summary>
	public interface IQueuedAction
	{
		float GetStartTime();
		float GetDuration();
		bool IsFinished();

		/// <summary>
		/// Runs the step for the given time; returns true once it has finished.
		/// </summary>
		bool UpdateQueuedAction(object pParent, float fCurrentTime);
	}
}
