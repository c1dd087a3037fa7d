using System;
using System.Collections.Specialized;

/// <summary>
/// Analytics event for a spin at a bet below the maximum: the credits bet and the credits bet per line.
/// </summary>
public class SpinStartedKontagentCall : KontagentCall
{
	private long lTotalBet;
	private long lBetPerLine;

	/// <summary>
	/// The controller keeps the total bet negative (credits leaving the bankroll); the event
	/// reports the amount bet.
	/// </summary>
	public SpinStartedKontagentCall(long lTotalCreditsBet, long lCreditsBetPerLine)
	{
		lTotalBet = Math.Abs(lTotalCreditsBet);
		lBetPerLine = lCreditsBetPerLine;
	}

	public override string sEventName
	{
		get { return "spin_started"; }
	}

	protected override OrderedDictionary GetCallSpecificData()
	{
		OrderedDictionary data = new OrderedDictionary();
		data.Add("game_id", GoldFishSceneManager.Instance.iCurrentSceneID);
		data.Add("total_bet", lTotalBet);
		data.Add("bet_per_line", lBetPerLine);
		return data;
	}
}
