using System;
using UnityEngine;
using Newtonsoft.Json.Linq;
using RENNOTIA.Foundation;

/// <summary>
/// Reports a finished spin to the server: what was bet and won on which game. The server books
/// it and answers with the authoritative bankroll, experience, level and rubies
/// (SpinReturnJSONModel). The controller's spin totals are taken and cleared for the next spin.
/// </summary>
class SubmitSpinDataPacket : Packet
{
	private long lBet;
	private long lWon;

	public SubmitSpinDataPacket(GoldfishGameController controller)
	{
		// The controller subtracts each bet from its total, so the total bet is its negative.
		lBet = -controller.totalCreditsBetForSpin;
		lWon = controller.totalCreditsWonForSpin;
		long lBetPerLine = controller.creditsBetPerLine;
		int iGameID = GoldFishSceneManager.Instance.iCurrentSceneID;
		bool bMaxBet = StaticClient.GetCurrentSpinIsMaxBet();

		controller.ResetVarsForNextSpin();
		StaticClient.SetCurrentSpinIsMaxBet(false);

		string cSalt = "YOUR_PACKET_SALT";
		string cMd5 = Util.Md5Sum(cSalt + StaticClient.GetPlayerID() + lBet + lWon);

		url = StaticClient.GetAppServerHostName(true) + "spin/submit/" + StaticClient.GetPlayerID()
			+ "?game_id=" + iGameID
			+ "&bet=" + lBet
			+ "&won=" + lWon
			+ "&bet_per_line=" + lBetPerLine
			+ "&max_bet=" + (bMaxBet ? "1" : "0")
			+ "&key=" + cMd5;

		InitializePacket(url, StaticClient.GetAppServerHostName(false));
	}

	public override void OnReturn(string message)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "SubmitSpinDataReturn: " + message);

		StaticClient.SetWaitingForServerResponse(false);

		JObject reply = ParseJSON<JObject>(message);
		if(reply == null)
			return;

		// A refusal may carry no bankroll; only one that does sets the client's.
		StaticClient.HandleSpinReturn(reply.ToObject<SpinReturnJSONModel>(), reply["credits"] != null);
	}

	public override void OnError(string message)
	{
		base.OnError(message);
		LoseConnection();
	}

	public override void OnTimeout(string message)
	{
		base.OnTimeout(message);
		LoseConnection();
	}

	public override void OnAbort(string message)
	{
		StaticClient.SetWaitingForServerResponse(false);
	}

	/// <summary>
	/// A spin the server did not book cannot be played on from; the player reconnects.
	/// </summary>
	private void LoseConnection()
	{
		StaticClient.SetWaitingForServerResponse(false);
		PopupManager.Clear();
		GoldFishSceneManager.Instance.RequestSceneChange(GoldFishSceneManager.ClientScenes.LostConnection);
	}
}
