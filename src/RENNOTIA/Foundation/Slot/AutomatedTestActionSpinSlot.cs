using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// QA step "spin_slot": spins the slot being played once with its current bet. It passes when
	/// the game is ready for the next spin after a spin this step started, and fails outside a
	/// slot, in another slot than the step names, when the bet cannot be paid, or when no spin has
	/// started SPIN_START_TIMEOUT after the first request (the request is repeated meanwhile, in
	/// case the game was still busy).
	/// </summary>
	public class AutomatedTestActionSpinSlot : AutomatedTestAction
	{
		private const float SPIN_REQUEST_INTERVAL = 2000f;
		private const float SPIN_START_TIMEOUT = 15000f;
		
		private bool bSpinRequested = false;
		private bool bSpinStarted = false;
		private float fFirstRequestTime;
		private float fLastRequestTime;
		
		public AutomatedTestActionSpinSlot() {}
		
		public override void AddEventListeners()
		{
			base.AddEventListeners();
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpin);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.INSUFFICIENT_FUNDS_BET, HandleInsufficientFunds);
		}
		
		public override void RemoveEventListeners()
		{
			base.RemoveEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpin);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.INSUFFICIENT_FUNDS_BET, HandleInsufficientFunds);
		}
		
		public override void Execute()
		{
			base.Execute();
			
			bSpinRequested = false;
			bSpinStarted = false;
			
			int iCurrentGameID = GoldFishSceneManager.Instance.iCurrentSceneID;
			if(iCurrentGameID <= 0)
			{
				SetFailed("Attempting to spin outside of a slot");
			}
			else if(gameID > 0 && gameID != iCurrentGameID)
			{
				SetFailed("Attempting to spin slot " + gameID + " while in slot " + iCurrentGameID);
			}
			else
			{
				fFirstRequestTime = PhantomUtil.PhantomGetTimeMS();
				RequestSpin();
			}
		}
		
		/// <summary>
		/// Polled through IsComplete: repeats the request until the spin starts, or fails.
		/// </summary>
		public override bool AllNonEventBasedActionsAreCompleted()
		{
			if(bSpinRequested && !bSpinStarted && AllowActionToComplete())
			{
				float fNow = PhantomUtil.PhantomGetTimeMS();
				if(fNow - fFirstRequestTime > SPIN_START_TIMEOUT)
				{
					SetFailed("The slot did not start a spin");
				}
				else if(fNow - fLastRequestTime > SPIN_REQUEST_INTERVAL)
				{
					RequestSpin();
				}
			}
			
			return true;
		}
		
		private void RequestSpin()
		{
			bSpinRequested = true;
			fLastRequestTime = PhantomUtil.PhantomGetTimeMS();
			SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
		}
		
		private void HandleSpinStarted(SlotEvent e)
		{
			if(bSpinRequested && AllowActionToComplete())
			{
				bSpinStarted = true;
			}
		}
		
		private void HandleReadyForNewSpin(SlotEvent e)
		{
			if(bSpinStarted && AllowActionToComplete())
			{
				SetPassed("Slot spun successfully");
			}
		}
		
		private void HandleInsufficientFunds(SlotEvent e)
		{
			if(bSpinRequested && !bSpinStarted && AllowActionToComplete())
			{
				SetFailed("Not enough credits to spin");
			}
		}
	}
}
