/*
 * Defines two purchase payloads. MissingTokenJSONModel holds shop, event and item ids, an optional
 * coin amount and a device store id. PurchaseCompletionJSONModel puts player, level, purchase
 * count, cost, method, shop, item and event values under terse keys.
 */
using Newtonsoft.Json;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
class MissingTokenJSONModel
{
    [JsonProperty("shop_id")]
	public int iShopID
    {
        get;
        set;
    }

    [JsonProperty("event_id")]
	public int iEventID
    {
        get;
        set;
    }

    [JsonProperty("item_id")]
	public int iItemID
    {
        get;
        set;
    }

    /// <summary>
    /// This field is nullable, so an absent or null coins value stays null instead of reading as 0.
    /// </summary>
    [JsonProperty("coins")]
	public long? lCoins
    {
        get;
        set;
    }

    [JsonProperty("device_store_id")]
	public string sDeviceStoreID
    {
        get;
        set;
    }
}

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class PurchaseCompletionJSONModel
{
    /// <summary>
    /// Only the short key strings reach the JSON. Renaming the C# fields leaves the wire format
    /// unchanged, but editing a key string breaks the match with the other side.
    /// </summary>
    [JsonProperty("PID")]
	public int playerID;

    [JsonProperty("PL")]
	public int playerLevel;

    [JsonProperty("LP")]
	public int lifetimePurchases;

    [JsonProperty("IC")]
	public int itemCost;

    [JsonProperty("st1")]
	public string modifiedPurchaseMethod;

    [JsonProperty("st2")]
	public int shopID;

    [JsonProperty("st3")]
	public int itemID;

    [JsonProperty("S1")]
	public int eventID;

    [JsonProperty("url")]
	public string url;
}
