namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Blocks and unblocks collectables on reels, symbols and single reel stops.
	/// </summary>
	public interface ICollectablesFilterTableController
	{
		void ReelFilterAdd(int iSetID, int iReelID);
		void ReelFilterRemove(int iSetID, int iReelID);
		void SymbolFilterAdd(int iSetID, int iSymbolID);
		void SymbolFilterRemove(int iSetID, int iSymbolID);
		void ReelStopFilterAdd(int iSetID, int iReelID, int iStopID);
		void ReelStopFilterRemove(int iSetID, int iReelID, int iStopID);
	}
}
