using Newtonsoft.Json;

/*
	""daily_catch_v2"" : {
		""available"" : true,
		""day"" : 3,
		""credits"" : 30000,
		""seconds_remaining"" : 0
	}
*/
/// <summary>
/// The daily bonus: whether it can be collected now, the streak day, its credits, and the seconds
/// until it can be collected when it cannot.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class DailyBonusJSONModel
{
	[JsonProperty("available")]
	public bool bAvailable;

	[JsonProperty("day")]
	public int iDay;

	[JsonProperty("credits")]
	public long lCredits;

	[JsonProperty("seconds_remaining")]
	public int iSecondsRemaining;
}
