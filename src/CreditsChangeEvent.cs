/// <summary>
/// Broadcast through GameEventDispatcher after StaticClient.credits was changed by a server reply.
/// Listeners read the new bankroll from StaticClient.GetPlayerBankroll().
/// </summary>
public class CreditsChangeEvent
{
	public CreditsChangeEvent()
	{
	}
}
