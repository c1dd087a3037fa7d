using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// Asks the server for the state of the player's tournament and hands it to Tournaments.
/// </summary>
public class RequestTournamentInfoPacket : Packet
{
	public RequestTournamentInfoPacket()
	{
		url = StaticClient.GetAppServerHostName(true) + "tournament/info/" + StaticClient.GetPlayerID();
		InitializePacket(url, StaticClient.GetAppServerHostName(false));
	}
	
	public override void OnReturn(string message)
	{
		TournamentInfoJSONModel reply = ParseJSON<TournamentInfoJSONModel>(message);
		
		if(reply != null && reply.sStatus == "ok")
		{
			Tournaments.ParseJSONData(reply.tournament);
		}
		else
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "RequestTournamentInfoPacket: no tournament info in " + message);
		}
	}
}
