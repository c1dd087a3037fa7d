namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A complete collectables filter: its tables, their checks and its filter events.
	/// </summary>
	public interface ICollectablesFilter : ICollectablesFilterEventController, ICollectablesFilterEventDispatcher, ICollectablesFilterTableChecker, ICollectablesFilterTableController
	{
	}
}
