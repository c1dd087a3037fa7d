namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Runs the filter handlers over a set of symbols.
	/// </summary>
	public interface ICollectablesFilterEventDispatcher
	{
		void DispatchFilterEvent(SymbolInfo[] infos);
	}
}
