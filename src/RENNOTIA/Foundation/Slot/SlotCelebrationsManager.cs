namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of a slot's win celebrations (big-win titles, win meter effects). The game updates and
	/// draws it each frame and tells it how long a count-up lasts; subclasses register
	/// HandleSlotEvent for the events they follow.
	/// </summary>
	public class SlotCelebrationsManager
	{
		public SlotCelebrationsManager()
		{
		}

		public virtual void Update()
		{
		}

		public virtual void DrawMainAreaCelebrations()
		{
		}

		public virtual void DrawWinMeterCelebrations()
		{
		}

		/// <summary>
		/// A count-up of iWinValue credits from iStartValue, lasting fDuration ms, has started.
		/// </summary>
		public virtual void SetPayoutDurationInfo(float fDuration, long iStartValue, long iWinValue, long totalBet)
		{
		}

		/// <summary>
		/// Hands PAYOUT to HandleSlotPaidOut and FINISHED_PAYOUT to StopWinMeterCelebrations.
		/// </summary>
		public virtual void HandleSlotEvent(SlotEvent e)
		{
			if(e.eventType == SlotEventTypes.PAYOUT)
			{
				SlotEventPayout payout = (SlotEventPayout)e;
				HandleSlotPaidOut(payout.gameType, payout.creditsPaid, payout.creditsBet, (SlotMachineDenominations)payout.denom, payout.bDreamWorldOdds, payout.bDoingFreeSpins, payout.bPaidForSpin);
			}
			else if(e.eventType == SlotEventTypes.FINISHED_PAYOUT)
			{
				StopWinMeterCelebrations();
			}
		}

		public virtual void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
		}

		public virtual void StopWinMeterCelebrations()
		{
		}

		public virtual void FlushAllTextures(float fTime)
		{
		}
	}
}
