/*
 * Reads a batched store reply that carries three shops at once, under the keys "splash_sale",
 * "out_of_coins" and "buy_coins". Each shop gives its ids, an asset bundle name, an optional end
 * timer and its price point items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class BatchedStoreJSONModel
{
	[JsonProperty("status")]
		public string status;
	
	[JsonProperty("shops")]
		public ShopsJSONModel shops;
}

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class ShopsJSONModel
{
	[JsonProperty("splash_sale")]
		public StoreJSONModel splashSale;

	[JsonProperty("out_of_coins")]
		public StoreJSONModel outOfCoins;
	
	[JsonProperty("buy_coins")]
		public StoreJSONModel getCoins;
}

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class StoreJSONModel
{
	[JsonProperty("shop_id")]
		public int shop_id;

	[JsonProperty("event_id")]
		public int event_id;

	[JsonProperty("asset_bundle")]
		public string asset_bundle;

	/// <summary>
	/// This field is nullable, so a shop without an end timer reads as null rather than 0.
	/// </summary>
	[JsonProperty("event_end_timer")]
		public long? event_end_timer;
	
	[JsonProperty("items")]
		public List<pricepointJSONModel> items;
}
