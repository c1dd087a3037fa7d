using Newtonsoft.Json;

/*
	""flags"" : {
		""cheats_enabled"" : false,
		""exception_log"" : false
	}
*/
/// <summary>
/// Per-player switches set on the server: the slot cheat window and the on-screen exception log
/// for testers.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class FeaturesFlagsJSONModel
{
	[JsonProperty("cheats_enabled")]
	public bool bCheatsEnabled;

	[JsonProperty("exception_log")]
	public bool bExceptionLog;
}
