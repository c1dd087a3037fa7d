using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Watches the slot's total bet and warns the player, once per drop, when a bet change takes
	/// the bet below what a feature of the slot needs: its jackpots, or the buried treasure or chip
	/// drop meter the player is enrolled in.
	/// </summary>
	public class SlotBetHelper
	{
		private long lTotalBet = -1;
		
		/// <summary>
		/// Made by the slot's controller; the slot is the scene's, GoldFishSceneManager's current one.
		/// </summary>
		public SlotBetHelper(GoldfishGameController controller)
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		}
		
		public void Unload()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
		}
		
		/// <summary>
		/// The first bet seen is the slot's starting bet and is not checked; free spins keep the bet
		/// they started with.
		/// </summary>
		private void HandleDashInfo(SlotEvent e)
		{
			long lNewTotalBet = ((SlotEventDashInfo)e).totalBetAmount;
			
			if(lTotalBet >= 0 && lNewTotalBet != lTotalBet && lNewTotalBet > 0)
			{
				int iGameID = GoldFishSceneManager.Instance.iCurrentSceneID;
				
				WarnIfBetDroppedBelow("jackpots_popups", Jackpots.GetQualifyingBet(iGameID), lNewTotalBet);
				WarnIfBetDroppedBelow("buried_treasure_bet_popups", SGSingleton<BuriedTreasure>.Instance.GetQualifyingBet(iGameID), lNewTotalBet);
				WarnIfBetDroppedBelow("chip_drop_bet_popups", SGSingleton<ChipDrop>.Instance.GetQualifyingBet(iGameID), lNewTotalBet);
			}
			
			lTotalBet = lNewTotalBet;
		}
		
		private void WarnIfBetDroppedBelow(string sThemeKey, long lQualifyingBet, long lNewTotalBet)
		{
			if(lQualifyingBet > 0 && lTotalBet >= lQualifyingBet && lNewTotalBet < lQualifyingBet)
			{
				PopupManager.AddPopup(new PopupBetWarning(sThemeKey, lQualifyingBet));
			}
		}
	}
}
