using RENNOTIA.Foundation;

/// <summary>
/// Asks for the player's info (bankroll, experience, level, rubies, settings, features) and hands
/// it to StaticClient.
/// </summary>
public class RequestPlayerInfoPacket : Packet
{
	public RequestPlayerInfoPacket()
	{
		url = StaticClient.GetAppServerHostName(true) + "player/info/" + StaticClient.GetPlayerID();
		InitializePacket(url, StaticClient.GetAppServerHostName(false));
	}

	public override void OnReturn(string message)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "RequestPlayerInfoReturn: " + message);
		StaticClient.HandlePlayerInfo(ParseJSON<PlayerInfoJSONModel>(message));
	}

	public override void OnError(string message)
	{
		base.OnError(message);
		StaticClient.HandlePlayerInfoFailed();
	}

	public override void OnTimeout(string message)
	{
		base.OnTimeout(message);
		StaticClient.HandlePlayerInfoFailed();
	}
}
