/// <summary>
/// Broadcast through GameEventDispatcher after a player info reply was applied to StaticClient;
/// the feature managers take their parts of the reply from it.
/// </summary>
public class PlayerInfoUpdatedEvent
{
	public PlayerInfoJSONModel playerInfo;

	public PlayerInfoUpdatedEvent(PlayerInfoJSONModel newPlayerInfo)
	{
		playerInfo = newPlayerInfo;
	}
}
