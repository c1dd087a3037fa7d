using Newtonsoft.Json;

/// <summary>
/// One QA test offered to the player, listed in player info features "test_system".
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class TestSystemJSONModel
{
	[JsonProperty("name")]
	public string name;

	[JsonProperty("description")]
	public string description;
}
