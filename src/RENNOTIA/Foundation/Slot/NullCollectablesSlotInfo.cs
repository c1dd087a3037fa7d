namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Slot info of a slot that offers no collectables: every count is 0 and no set has a bonus.
	/// </summary>
	public class NullCollectablesSlotInfo : ICollectablesSlotInfo
	{
		public NullCollectablesSlotInfo()
		{
		}

		public int GetPotentialCollectablesForReel(uint RSUID)
		{
			return 0;
		}

		public int GetPotentialCollectablesForSet(int iSetID)
		{
			return 0;
		}

		public int GetAssociatedBonusIDForSet(int iSetID)
		{
			return 0;
		}
	}
}
