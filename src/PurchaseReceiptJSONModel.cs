/*
 * Holds the reply to a purchase receipt call: status and reason, the transaction ID and purchase
 * token, the player ID, the credits and the shared features block.
 */
using Newtonsoft.Json;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class PurchaseReceiptJSONModel
{
	[JsonProperty("status")]
	public string	status { get; set; }

	[JsonProperty("transactionID")]
	public string	transactionID { get; set; }
	
	[JsonProperty("purchaseToken")]
	public string	purchaseToken { get; set; }

	[JsonProperty("playerID")]
	public int 		playerID { get; set; }	

	[JsonProperty("credits")]
	public long 	credits	{ get; set; }
	
	[JsonProperty("reason")]
	public string	reason	{ get; set; }

	[JsonProperty("features")]
	public FeaturesJSONModel features { get; set; }
}
