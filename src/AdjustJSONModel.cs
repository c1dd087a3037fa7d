using Newtonsoft.Json;
using System.Collections.Generic;

/*
	""adjust_event_data"" : {
		""event_tokens"" : {
			""login"" : ""abc123"",
			""level_up"" : ""def456""
		}
	}
*/
/// <summary>
/// Attribution event tokens by event name, handed to AdjustManager.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class AdjustJSONModel
{
	[JsonProperty("event_tokens")]
	public Dictionary<string, string> eventTokens;
}
