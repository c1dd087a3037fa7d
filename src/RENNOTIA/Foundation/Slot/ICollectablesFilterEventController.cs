namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Registers the handlers that run over a reel's symbols when it stops.
	/// </summary>
	public interface ICollectablesFilterEventController
	{
		void AddHandleFilterEvent(CollectablesFilter.FilterDelegate handleFilterEvent);
		void RemoveHandleFilterEvent(CollectablesFilter.FilterDelegate handleFilterEvent);
		void ClearHandleFilterEvents();
	}
}
