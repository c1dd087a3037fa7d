using Newtonsoft.Json;

/// <summary>
/// Reply of the tournament info endpoint.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class TournamentInfoJSONModel
{
	[JsonProperty("status")]
	public string sStatus;

	[JsonProperty("tournament")]
	public TournamentsComponents.TournamentJSONModel tournament;
}
