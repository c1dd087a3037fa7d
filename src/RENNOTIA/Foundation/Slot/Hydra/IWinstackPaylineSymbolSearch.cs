namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Picks which symbols of a winning line a HydraWinstack shows as its mini symbols.
	/// </summary>
	public interface IWinstackPaylineSymbolSearch
	{
		PhantomArrayList<HydraSymbol> GetRelevantSymbolsForWinstackMiniSymbols(WinningLineInfo pWinningLine);
	}
}
