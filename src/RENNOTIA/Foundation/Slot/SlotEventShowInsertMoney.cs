namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The slot asks its host for money (the denomination / insert-money button). A host may veto
	/// it; GoldfishGameController answers with a SlotEventInsertMoney of the bankroll.
	/// </summary>
	public class SlotEventShowInsertMoney : SlotEvent
	{
		public SlotEventShowInsertMoney()
		{
			this.eventType = SlotEventTypes.SHOW_INSERT_MONEY;
		}
	}
}
