using RENNOTIA.Foundation;

/// <summary>
/// Asks for the games the player can see, with their locations, levels, unlock times and
/// features, and hands them to GameListManager.
/// </summary>
public class RequestGamesListPacket : Packet
{
	public RequestGamesListPacket()
	{
		url = StaticClient.GetAppServerHostName(true) + "games/list/" + StaticClient.GetPlayerID();
		InitializePacket(url, StaticClient.GetAppServerHostName(false));
	}

	public override void OnReturn(string message)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "RequestGamesListReturn: " + message);
		GameListManager.Instance.HandleGamesList(ParseJSON<GamesListJSONModel>(message));
	}

	public override void OnError(string message)
	{
		base.OnError(message);
		GameListManager.Instance.HandleGamesListFailed();
	}

	public override void OnTimeout(string message)
	{
		base.OnTimeout(message);
		GameListManager.Instance.HandleGamesListFailed();
	}
}
