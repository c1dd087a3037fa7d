/*
 * Books a special award by sending its amount, the current scene's game ID and an MD5 key in the
 * query of a request to the app server, then takes the bankroll from an "ok" reply and broadcasts
 * the change. Each of the four reply handlers clears the waiting-for-server flag.
 */
using System;
using UnityEngine;
using Newtonsoft.Json.Linq;
using RENNOTIA.Foundation;

/// <summary>
/// Books a slot's special award (credits a game gives outside its paytable) on the server and
/// takes the bankroll it answers with.
/// </summary>
class SpecialAwardPacket : Packet
{
	private long lAward;

	public SpecialAwardPacket(long lAwardAmount)
	{
		lAward = lAwardAmount;

		string cSalt = "YOUR_PACKET_SALT";
		// The key hashes salt, player ID and award joined with no separators, so the server must
		// build the same string.
		string cMd5 = Util.Md5Sum(cSalt + StaticClient.GetPlayerID() + lAward);

		url = StaticClient.GetAppServerHostName(true) + "player/special_award/" + StaticClient.GetPlayerID()
			+ "?credits=" + lAward
			+ "&game_id=" + GoldFishSceneManager.Instance.iCurrentSceneID
			+ "&key=" + cMd5;

		InitializePacket(url, StaticClient.GetAppServerHostName(false));
	}

	public override void OnReturn(string message)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "SpecialAwardReturn: " + message);

		// Cleared before parsing, so even a refused or unreadable reply releases the held spin.
		StaticClient.SetWaitingForServerResponse(false);

		JObject reply = ParseJSON<JObject>(message);
		// Credits stay unchanged unless status is "ok" and a credits value is present.
		if(reply != null && (string)reply["status"] == "ok" && reply["credits"] != null)
		{
			StaticClient.credits = (long)reply["credits"];
			GameEventDispatcher.Broadcast(new CreditsChangeEvent());
		}
	}

	public override void OnError(string message)
	{
		base.OnError(message);
		StaticClient.SetWaitingForServerResponse(false);
	}

	public override void OnTimeout(string message)
	{
		base.OnTimeout(message);
		StaticClient.SetWaitingForServerResponse(false);
	}

	/// <summary>
	/// Unlike error and timeout, an abort skips the base handler.
	/// </summary>
	public override void OnAbort(string message)
	{
		StaticClient.SetWaitingForServerResponse(false);
	}
}
