namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// What a slot tells the collectables system about itself: how many collectables each reel and
	/// reel set may hold, and which bonus a reel set belongs to.
	/// </summary>
	public interface ICollectablesSlotInfo
	{
		int GetPotentialCollectablesForReel(uint RSUID);
		int GetPotentialCollectablesForSet(int iSetID);
		int GetAssociatedBonusIDForSet(int iSetID);
	}
}
