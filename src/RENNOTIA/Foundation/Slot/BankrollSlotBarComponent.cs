/*
 * Keeps two amounts: the target, set by DASH_INFO events, and the shown amount, which
 * DerivedUpdate moves toward the target on each update and writes to the "bankroll" text. Both
 * start at the bankroll StaticClient reports, so nothing rolls up when the component is created.
 */
using System;
using System.Collections;
using UnityEngine;
using Theming;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The player's credits. The shown amount counts toward the amount in the machine, a tenth of
	/// the gap per frame and then 1 at a time over the last 10, so wins roll up.
	/// </summary>
	public class BankrollSlotBarComponent : ThemedSlotBarComponent
	{
		private long lTargetBankroll;
		private long lDisplayedBankroll;
		
		public BankrollSlotBarComponent(UniversalSlotBar newParent) : base(newParent)
		{
			lTargetBankroll = StaticClient.GetPlayerBankroll();
			lDisplayedBankroll = lTargetBankroll;
		}
		
		protected override string sThemeKey
		{
			get { return "slot_bar"; }
		}
		
		protected override string sCollectionKey
		{
			get { return "bankroll"; }
		}
		
		protected override void InitializeComponents()
		{
			componentCollection.SetTextComponentText("bankroll", lDisplayedBankroll.ToString("N0"));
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
			if(lDisplayedBankroll != lTargetBankroll && componentCollection != null)
			{
				long lDifference = lTargetBankroll - lDisplayedBankroll;
				if(Math.Abs(lDifference) > 10)
				{
					// Integer division rounds toward zero. A gap of 1000 adds 100, a gap of -250
					// takes off 25, and a gap of 15 adds only 1.
					lDisplayedBankroll += lDifference / 10;
				}
				else
				{
					// When the gap is 10 or less, the shown amount moves one step per update, so
					// it lands exactly on the target without overshooting.
					lDisplayedBankroll += Math.Sign(lDifference);
				}
				
				componentCollection.SetTextComponentText("bankroll", lDisplayedBankroll.ToString("N0"));
				// The log line is written once per arrival, because the outer check is false once
				// the two amounts match.
				if(lDisplayedBankroll == lTargetBankroll)
				{
					PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Slot bar credits: " + lDisplayedBankroll.ToString("N0"));
				}
			}
			
			base.DerivedUpdate();
		}
		
		private void HandleDashInfo(SlotEvent e)
		{
			// Only the target changes here. The shown amount catches up in DerivedUpdate.
			lTargetBankroll = ((SlotEventDashInfo)e).creditsInMachine;
		}
	}
}
