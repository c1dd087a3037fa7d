using Newtonsoft.Json;

/*
	""bankroll_update"" : {
		""credits"" : 1250000,
		""delta"" : 250000,
		""reason"" : ""gift""
	}
*/
/// <summary>
/// A bankroll change made on the server outside a spin (gifts, purchases, QA tools). credits is
/// the new bankroll.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class BankrollUpdateObjectJSONModel
{
	[JsonProperty("credits")]
	public long credits;

	[JsonProperty("delta")]
	public long delta;

	[JsonProperty("reason")]
	public string reason;
}
