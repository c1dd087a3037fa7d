using System;
using System.Collections.Generic;
using RENNOTIA.Foundation;

/// <summary>
/// The progressive jackpots of the slots. A slot has them when its games list entry carries a
/// "jackpot_slots_v2" block. A pot grows from its last known amount by its velocity, in credits
/// per second, up to its maximum, until the server sends a new amount: the games list for any
/// slot, a spin reply for the slot being played.
/// </summary>
public static class Jackpots
{
	/// <summary>
	/// When each pot's amount was received. Keyed by the pot object itself: new data arrives as
	/// new objects, so a pot seen for the first time was received now.
	/// </summary>
	private static Dictionary<JackpotTrackGameJSONModel, DateTime> receivedTimes = new Dictionary<JackpotTrackGameJSONModel, DateTime>();
	
	/// <summary>
	/// The pots of the last spin reply, which replace the games list pots of that slot while it is
	/// played.
	/// </summary>
	private static List<JackpotTrackGameJSONModel> spinPots = null;
	private static int iSpinPotsGameID = 0;
	
	static Jackpots()
	{
		GameEventDispatcher.AddGameEventListener(typeof(SpinReturnEvent), HandleSpinReturnEvent);
	}
	
	public static bool IsJackpotActiveForSlot(int iGameID)
	{
		return GetPot(iGameID, JackpotData.JackpotTypes.Small) != null;
	}
	
	public static bool GetHasMultipleJackpot(int iGameID)
	{
		return GetPot(iGameID, JackpotData.JackpotTypes.Medium) != null;
	}
	
	/// <summary>
	/// The smallest pot, which is the only one of a single jackpot slot.
	/// </summary>
	public static string GetCurrentJackpotDisplayAmount(int iGameID)
	{
		return GetCurrentJackpotDisplayAmount(iGameID, JackpotData.JackpotTypes.Small);
	}
	
	public static string GetCurrentJackpotDisplayAmount(int iGameID, JackpotData.JackpotTypes jackpotType)
	{
		return GetCurrentJackpotAmount(iGameID, jackpotType).ToString("N0");
	}
	
	/// <summary>
	/// 0 for a pot the slot does not have. A pot of 1,000,000 growing 500 a second reads
	/// 1,005,000 ten seconds after it arrived.
	/// </summary>
	public static long GetCurrentJackpotAmount(int iGameID, JackpotData.JackpotTypes jackpotType)
	{
		JackpotTrackGameJSONModel pot = GetPot(iGameID, jackpotType);
		if(pot == null)
		{
			return 0;
		}
		
		DateTime received;
		if(!receivedTimes.TryGetValue(pot, out received))
		{
			received = DateTime.UtcNow;
			receivedTimes.Add(pot, received);
		}
		
		long lAmount = pot.jackpot + (long)((DateTime.UtcNow - received).TotalSeconds * pot.velocity);
		if(pot.maxJackpot > 0 && lAmount > pot.maxJackpot)
		{
			lAmount = pot.maxJackpot;
		}
		if(lAmount < pot.minJackpot)
		{
			lAmount = pot.minJackpot;
		}
		
		return lAmount;
	}
	
	/// <summary>
	/// The smallest total bet that can win the slot's jackpots, 0 when it has none.
	/// </summary>
	public static long GetQualifyingBet(int iGameID)
	{
		SlotGameInfo slotGame = GameListManager.Instance.GetSlotGameInfo(iGameID);
		if(!IsJackpotActiveForSlot(iGameID) || slotGame == null || slotGame.features == null || slotGame.features.jackpotsJSONModel == null)
		{
			return 0;
		}
		
		return slotGame.features.jackpotsJSONModel.minBet;
	}
	
	/// <summary>
	/// The pot's name, as the server gives it.
	/// </summary>
	public static string GetJackpotName(int iGameID, JackpotData.JackpotTypes jackpotType)
	{
		JackpotTrackGameJSONModel pot = GetPot(iGameID, jackpotType);
		return pot != null && pot.name != null ? pot.name : string.Empty;
	}
	
	/// <summary>
	/// Fills the jackpot fields for the slot being played: each pot's amount and last win, by pot
	/// index.
	/// </summary>
	public static void PopulateJackpotStdKontagent(StandardKontagentJSONModel standardKontagentJSONModel)
	{
		int iGameID = GoldFishSceneManager.Instance.iCurrentSceneID;
		standardKontagentJSONModel.bIsJackpot = IsJackpotActiveForSlot(iGameID);
		
		if(standardKontagentJSONModel.bIsJackpot)
		{
			Dictionary<string, long> pots = new Dictionary<string, long>();
			Dictionary<string, long> lastWins = new Dictionary<string, long>();
			
			for(int i = (int)JackpotData.JackpotTypes.Small; i <= (int)JackpotData.JackpotTypes.Large; ++i)
			{
				JackpotTrackGameJSONModel pot = GetPot(iGameID, (JackpotData.JackpotTypes)i);
				if(pot != null)
				{
					pots.Add(i.ToString(), GetCurrentJackpotAmount(iGameID, (JackpotData.JackpotTypes)i));
					if(pot.winner != null)
					{
						lastWins.Add(i.ToString(), pot.winner.winnings);
					}
				}
			}
			
			standardKontagentJSONModel.jackpotPots = pots;
			standardKontagentJSONModel.jackpotLastWins = lastWins;
		}
	}
	
	private static JackpotTrackGameJSONModel GetPot(int iGameID, JackpotData.JackpotTypes jackpotType)
	{
		int iIndex = (int)jackpotType;
		
		// Spin pots are for the slot being played; elsewhere the games list has the newer ones.
		if(spinPots != null && iSpinPotsGameID == iGameID && GoldFishSceneManager.Instance.iCurrentSceneID == iGameID)
		{
			return iIndex < spinPots.Count ? spinPots[iIndex] : null;
		}
		
		SlotGameInfo slotGame = GameListManager.Instance.GetSlotGameInfo(iGameID);
		if(slotGame == null || slotGame.features == null || slotGame.features.jackpotsJSONModel == null)
		{
			return null;
		}
		
		JackpotTrackGameFeatureJSONModel jackpots = slotGame.features.jackpotsJSONModel;
		switch(jackpotType)
		{
			case JackpotData.JackpotTypes.Small:
				return jackpots.jackpotZero;
			case JackpotData.JackpotTypes.Medium:
				return jackpots.jackpotOne;
			case JackpotData.JackpotTypes.Large:
				return jackpots.jackpotTwo;
		}
		
		return null;
	}
	
	private static void HandleSpinReturnEvent(object e)
	{
		SpinReturnJSONModel spinReturn = ((SpinReturnEvent)e).spinReturn;
		
		if(spinReturn != null && spinReturn.features != null && spinReturn.features.jackpots != null && spinReturn.features.jackpots.Count > 0)
		{
			spinPots = spinReturn.features.jackpots;
			iSpinPotsGameID = GoldFishSceneManager.Instance.iCurrentSceneID;
		}
	}
}
