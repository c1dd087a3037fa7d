using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// QA step "cash_out_slot": cashes out of the slot being played and leaves it. It passes when
	/// the game reports the cash-out with leaving, and fails outside a slot or in another slot
	/// than the step names.
	/// </summary>
	public class AutomatedTestActionSlotCashOut : AutomatedTestAction
	{
		private bool bCashOutRequested = false;
		
		public AutomatedTestActionSlotCashOut() {}
		
		public override void AddEventListeners()
		{
			base.AddEventListeners();
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CASH_OUT, HandleCashOut);
		}
		
		public override void RemoveEventListeners()
		{
			base.RemoveEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CASH_OUT, HandleCashOut);
		}
		
		public override void Execute()
		{
			base.Execute();
			
			bCashOutRequested = false;
			
			int iCurrentGameID = GoldFishSceneManager.Instance.iCurrentSceneID;
			if(iCurrentGameID <= 0)
			{
				SetFailed("Attempting to cash out outside of a slot");
			}
			else if(gameID > 0 && gameID != iCurrentGameID)
			{
				SetFailed("Attempting to cash out of slot " + gameID + " while in slot " + iCurrentGameID);
			}
			else
			{
				bCashOutRequested = true;
				
				SlotEventDoCashout cashout = new SlotEventDoCashout();
				cashout.bDoLeaveSlot = true;
				SlotEventDispatcher.Broadcast(cashout);
			}
		}
		
		private void HandleCashOut(SlotEvent e)
		{
			if(bCashOutRequested && AllowActionToComplete() && ((SlotEventCashOut)e).bLeaveMachine)
			{
				SetPassed("Cashed out of slot");
			}
		}
	}
}
