namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The slot's side of the collectables hooks: the engine reports symbols and reel states to it,
	/// and it filters them before handing them to the client manager.
	/// </summary>
	public interface ISGSlotCollectablesManager
	{
		bool bEnabled { get; set; }

		ICollectablesFilterTableController filterTableController { get; }
		ICollectablesFilterTableChecker filterTableChecker { get; }
		ICollectablesFilterEventController filterEventController { get; }
		ICollectablesFilterEventDispatcher filterEventDispatcher { get; }

		void SetClientCollectablesManager(ISGCollectablesManager clientManager);
		void Init();
		void OnSymbolSpawn(SymbolInfo info);
		void OnSymbolDeSpawn(SymbolInfo info);
		void OnReelStateChanged(ReelStates iReelState, SymbolInfo[] visableSymbols);
		void SetCollectablesSlotInfoObject(ICollectablesSlotInfo slotInfo);
		void OnSlotDestroy();
	}
}
