namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Walks the visible symbols of a stopped reel for filter handlers, which may despawn the
	/// collectable of the current symbol or of another row.
	/// </summary>
	public interface ICollectableFilterIterator
	{
		int iSetID { get; }
		int iReelID { get; }
		int iRowID { get; }
		int iSymbolID { get; }

		bool GetNext();
		void FilterCurrentSymbol();
		void FilterTargetSymbol(int iRowID);
	}
}
