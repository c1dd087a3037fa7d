/*
 * Holds the gift call replies: the list of received gifts, and the results of accepting one gift
 * or all of them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
class AcceptAllGiftsJSONModel
{
	[JsonProperty("status")]
	public string sStatus { get; set; }

	/// <summary>
	/// Here lCredits is filled from the "player" key, whereas AcceptGiftJSONModel fills its
	/// lCredits from "credits"; the two replies differ in that key.
	/// </summary>
	[JsonProperty("player")]
	public long lCredits { get; set; }
}

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
class AcceptGiftJSONModel
{
	[JsonProperty("status")]
	public string sStatus { get; set; }

	[JsonProperty("credits")]
	public long lCredits { get; set; }

	[JsonProperty("gift_count")]
	public int iGiftCount { get; set; }
}

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class GiftsListJSONModel
{
	[JsonProperty("status")]
	public string sStatus { get; set; }

	[JsonProperty("gifts")]
	public List<GiftJSONModel> gifts { get; set; }
}

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class GiftJSONModel
{
	[JsonProperty("giver_first_name")]
	public string sSourceFirstName { get; set; }

	[JsonProperty("giver_last_name")]
	public string sSourceLastName { get; set; }

	[JsonProperty("giver_facebook_id")]
	public string sSourceFacebookID { get; set; }

	[JsonProperty("type")]
	public int iType { get; set; }

	/// <summary>
	/// The amount arrives as a string, so callers must parse it before using it as a number.
	/// </summary>
	[JsonProperty("amount")]
	public string sAmount { get; set; }

	[JsonProperty("gift_id")]
	public int iGiftID { get; set; }

	[JsonProperty("gifted_back")]
	public bool bGiftedBack { get; set; }
}
