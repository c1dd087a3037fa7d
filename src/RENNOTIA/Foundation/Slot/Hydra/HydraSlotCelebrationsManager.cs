namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Base of the Hydra win celebrations: follows the slot events a celebration reacts to
	/// (payouts, spin starts, free spins starting and ending) and hands them to virtual handlers.
	/// It listens once its game calls AddSlotEventListeners (after all the game's Init steps, so a
	/// manager a layout replaced never listens) until RemoveSlotEventListeners.
	/// </summary>
	public class HydraSlotCelebrationsManager
	{
		protected bool bListeningForSlotEvents;

		public HydraSlotCelebrationsManager()
		{
			bListeningForSlotEvents = false;
		}

		public void AddSlotEventListeners()
		{
			if (bListeningForSlotEvents)
			{
				return;
			}
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleSlotEvent);
			bListeningForSlotEvents = true;
		}

		public void RemoveSlotEventListeners()
		{
			if (!bListeningForSlotEvents)
			{
				return;
			}
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.PAYOUT, HandleSlotEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSlotEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleSlotEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleSlotEvent);
			bListeningForSlotEvents = false;
		}

		/// <summary>
		/// Sends each followed event to its handler. A FinishedPayout is a payout too, but it only
		/// marks the end of one, so it is not celebrated again.
		/// </summary>
		protected virtual void HandleSlotEvent(SlotEvent e)
		{
			switch (e.eventType)
			{
				case SlotEventTypes.PAYOUT:
					if (!(e is SlotEventFinishedPayout))
					{
						SlotEventPayout payout = (SlotEventPayout)e;
						HandleSlotPaidOut(payout.gameType, payout.creditsPaid, payout.creditsBet, (SlotMachineDenominations)payout.denom, payout.bDreamWorldOdds, payout.bDoingFreeSpins, payout.bPaidForSpin);
					}
					break;
				case SlotEventTypes.SPIN_STARTED:
					HandleSpinStarted(e);
					break;
				case SlotEventTypes.FREE_SPINS_STARTED:
					HandleFreeSpinsStarted(e);
					break;
				case SlotEventTypes.FREE_SPINS_ENDED:
					HandleFreeSpinsEnded(e);
					break;
			}
		}

		protected virtual void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
		}

		protected virtual void HandleSpinStarted(SlotEvent e)
		{
		}

		protected virtual void HandleFreeSpinsStarted(SlotEvent e)
		{
		}

		protected virtual void HandleFreeSpinsEnded(SlotEvent e)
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
	}
}
