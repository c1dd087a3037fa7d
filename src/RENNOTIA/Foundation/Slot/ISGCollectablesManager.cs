namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A client collectables system: it is told when symbols spawn and despawn on the reels and
	/// when a reel changes state, and may put collectables on them.
	/// </summary>
	public interface ISGCollectablesManager
	{
		ICollectablesSlotInfo collectableSlotInfo { get; }

		void Init();
		void OnSymbolSpawn(SymbolInfo info);
		void OnSymbolDeSpawn(SymbolInfo info);
		void OnReelStateChanged(ReelStates iReelState, SymbolInfo[] visableSymbols);
		void OnSlotDestroy();
		void SetCollectablesSlotInfoObject(ICollectablesSlotInfo slotInfo);
	}
}
