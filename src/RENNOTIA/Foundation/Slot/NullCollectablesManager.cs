namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The collectables manager used when the client has none: it ignores every call.
	/// </summary>
	public class NullCollectablesManager : SGCollectablesManager
	{
		public override void Init()
		{
		}

		public override void OnSymbolSpawn(SymbolInfo info)
		{
		}

		public override void OnSymbolDeSpawn(SymbolInfo info)
		{
		}

		public override void OnReelStateChanged(ReelStates iReelState, SymbolInfo[] visableSymbols)
		{
		}

		public override void OnSlotDestroy()
		{
		}
	}
}
