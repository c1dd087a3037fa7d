//=============================================================================
namespace RENNOTIA.Foundation.Slot
{
	public static class BonusInformationFactory
	{
		/// <summary>
		/// Fills only the ID and the two timing values, and sets the task type to BONUS. Every
		/// other field of bInfo keeps whatever value it already had.
		/// </summary>
		public static void CreateGenericInfo(BonusInformation bInfo, int iUniqueID,
			                                 float fTimeToShowTriggered=0.0f, float fTimeToTransOut=0.0f)
		{
			CreateGeneric(bInfo, iUniqueID, fTimeToShowTriggered, fTimeToTransOut);
		}

		/// <summary>
		/// The generic setup runs first and then eTaskType is overwritten with FREE_SPINS. Calling
		/// CreateGeneric after this would put the type back to BONUS. This version also turns on
		/// the payout queue and payline info and turns off the triggered text.
		/// </summary>
		public static void CreateGenericFreeSpinsInfo(BonusInformation bInfo, int iUniqueID,
			                                          float fTimeToShowTriggered=0.0f, float fTimeToTransOut=0.0f)
		{
			CreateGeneric(bInfo, iUniqueID, fTimeToShowTriggered, fTimeToTransOut);

			bInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
			bInfo.m_bUsePayoutTaskQueue = true;
			bInfo.bNeedsToShowPaylineInfo = true;
			bInfo.bNeedToShowTriggeredText = false;
			bInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		}

		/// <summary>
		/// Changes the passed object in place, so bInfo must not be null.
		/// </summary>
		private static void CreateGeneric(BonusInformation bInfo, int iUniqueID,
			                              float fTimeToShowTriggered, float fTimeToTransOut)
		{
			bInfo.iUniqueID = iUniqueID;
			bInfo.fTimeToShowTriggered = fTimeToShowTriggered;
			bInfo.fTimeToTransitionOutOf = fTimeToTransOut;
			bInfo.eTaskType = BonusRoundTasks.BONUS;
		}
	}
}
//=============================================================================
