/*
 * Holds the login settings block: the player id, a player_created flag, a map of A/B test names to
 * string values, and the server URLs.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class LoginSettingsJSONModel
{
	[JsonProperty("player_id")]
	public int playerID;

	[JsonProperty("player_created")]
	public bool playerCreated;

	[JsonProperty("ab_tests")]
	public Dictionary<string,string> abtests;

	[JsonProperty("urls")]
	public URLsJSONModel serverURLs;
}
