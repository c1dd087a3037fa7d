using System;
using Newtonsoft.Json.Linq;
using RENNOTIA.Foundation;

/// <summary>
/// A QA tool: asks the server to change the player's data (reset_player, add_one_million_credits,
/// add_twenty_levels, zero_bankroll, fill_ruby_meter, reset_*_purchase_data,
/// reset_facebook_request_ids), then fetches the changed player info.
/// </summary>
public class PlayerDataSetupPacket : Packet
{
	private string sAction;

	public PlayerDataSetupPacket(string sNewAction)
	{
		sAction = sNewAction;

		url = StaticClient.GetAppServerHostName(true) + "test_system/player_data/" + StaticClient.GetPlayerID() + "?action=" + Uri.EscapeDataString(sAction);
		InitializePacket(url, StaticClient.GetAppServerHostName(false));
	}

	public override void OnReturn(string message)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST player data " + sAction + ": " + message);

		JObject reply = ParseJSON<JObject>(message);
		if(reply != null && (string)reply["status"] == "ok")
		{
			PersistentMonobehavior.instance.packetList.Add(new RequestPlayerInfoPacket(), true);
			GameListManager.Instance.RequestGamesList();
		}
	}
}
