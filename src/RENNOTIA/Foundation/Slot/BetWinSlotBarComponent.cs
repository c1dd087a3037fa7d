/*
 * Shows the total bet and the last win from DASH_INFO events, and turns button presses into
 * bet-change request events. HandleDashInfo decides whether the buttons should be on, and
 * DerivedUpdate applies that on each update, so a change takes effect on the update after the
 * event. The texts are rewritten only when the bet or the win has changed.
 */
using System.Collections;
using UnityEngine;
using Theming;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The total bet and the last win, with the bet down, bet up and max bet buttons. The buttons
	/// are off whenever the game takes no input or the reels spin.
	/// </summary>
	public class BetWinSlotBarComponent : ThemedSlotBarComponent
	{
		private long lTotalBet = 0;
		private long lWin = 0;
		private bool bBetButtonsEnabled = false;
		
		public BetWinSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
		}
		
		protected override string sThemeKey
		{
			get { return "slot_bar"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "bet_win"; }
		}
		
		protected override void InitializeComponents()
		{
			// The buttons only broadcast requests. The bet shown here changes only when a later
			// DASH_INFO carries the new total.
			componentCollection.SetButtonComponentHandler("betdown", HandleBetDownButton);
			componentCollection.SetButtonComponentHandler("betup", HandleBetUpButton);
			componentCollection.SetButtonComponentHandler("maxbet", HandleMaxBetButton);
			UpdateTexts();
		}
		
		protected override void AddEventListeners()
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		}
		
		protected override void RemoveEventListeners()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		}
		
		protected override void DerivedUpdate()
		{
			// This is applied on every update from the flag HandleDashInfo last set, not only when
			// the flag changes.
			SetButtonEnabled("betdown", bBetButtonsEnabled);
			SetButtonEnabled("betup", bBetButtonsEnabled);
			SetButtonEnabled("maxbet", bBetButtonsEnabled);
			base.DerivedUpdate();
		}
		
		private void HandleBetDownButton(ButtonEvent e)
		{
			SlotEventDispatcher.Broadcast(new SlotEventRequestBetDecrementExternal());
		}
		
		private void HandleBetUpButton(ButtonEvent e)
		{
			SlotEventDispatcher.Broadcast(new SlotEventRequestBetIncrementExternal());
		}
		
		private void HandleMaxBetButton(ButtonEvent e)
		{
			SlotEventDispatcher.Broadcast(new SlotEventRequestMaxBetExternal());
		}
		
		private void HandleDashInfo(SlotEvent e)
		{
			SlotEventDashInfo dashInfo = (SlotEventDashInfo)e;
			
			// The buttons are also off while the parent slot bar is in free spins. For example,
			// input enabled with the reels still but free spinning under way still gives off.
			bBetButtonsEnabled = dashInfo.buttonInputEnabled && !dashInfo.slotIsSpinning && !parent.bFreeSpinning;
			
			// If neither amount changed, the text is not rewritten, so repeated DASH_INFO events
			// with the same values cost nothing here.
			if(lTotalBet != dashInfo.totalBetAmount || lWin != dashInfo.creditsWon)
			{
				lTotalBet = dashInfo.totalBetAmount;
				lWin = dashInfo.creditsWon;
				UpdateTexts();
			}
		}
		
		private void UpdateTexts()
		{
			// When componentCollection is null, the amounts are still kept and are shown by the
			// next UpdateTexts call, such as the one in InitializeComponents.
			if(componentCollection != null)
			{
				componentCollection.SetTextComponentText("bet", lTotalBet.ToString("N0"));
				componentCollection.SetTextComponentText("win", lWin.ToString("N0"));
			}
		}
	}
}
