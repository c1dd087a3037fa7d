namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Answers whether a reel, symbol or reel stop may carry collectables.
	/// </summary>
	public interface ICollectablesFilterTableChecker
	{
		bool ReelEnabled(uint RSUID);
		bool SymbolEnabled(uint SSUID);
		bool StopEnabled(uint SUID);
		bool SymbolInfoEnabled(SymbolInfo symbolInfo);
	}
}
