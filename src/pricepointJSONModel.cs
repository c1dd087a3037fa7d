using Newtonsoft.Json;

/*
	{
		""id"" : 12,
		""product_id"" : ""coins_tier_2"",
		""price"" : ""$4.99"",
		""credits"" : 500000,
		""original_credits"" : 250000,
		""bonus_percent"" : 100
	}
*/
/// <summary>
/// One price point of a store: the platform product, the shown price and the credits it buys.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class pricepointJSONModel
{
	[JsonProperty("id")]
	public int id;

	[JsonProperty("product_id")]
	public string product_id;

	[JsonProperty("price")]
	public string price;

	[JsonProperty("credits")]
	public long credits;

	[JsonProperty("original_credits")]
	public long original_credits;

	[JsonProperty("bonus_percent")]
	public int bonus_percent;
}
