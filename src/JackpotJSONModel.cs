/*
 * Models the "jackpot_slots_v2" data in its different shapes. In the player features it is a
 * multiplier. Per game it is a block whose pots sit under the keys "0", "1" and "2", together with
 * bet limits and denominations. A separate winners reply lists winners. The sample block above
 * each class shows the JSON that class reads.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

/*	🌴
	""features"" : {
		""jackpot_slots_v2"" : {
			""multiplier"" : 100
		}
	}
*/
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class JackpotPlayerInfoFeatureJSONModel
{
	[JsonProperty("multiplier")]
	public int multiplier;
}



/* 🌴
	""features"" : {
		""jackpot_slots_v2"" : {
			""0"" : {
				""name"" : ""Hot 7"",
				""winner"" : null,
				""jackpot"" : 648526506,
				""velocity"" : 835,
				""max_jackpot"" : 4000000000,
				""min_jackpot"" : 2456385
			},
			""1"" : {
				""name"" : ""Top Dog"",
				""winner"" : null,
				""jackpot"" : 765266094,
				""velocity"" : 529,
				""max_jackpot"" : 20000000000,
				""min_jackpot"" : 2456385
			},
			""2"" : {
				""name"" : ""Quick Hit Progressive"",
				""winner"" : null,
				""jackpot"" : 972984982,
				""velocity"" : 824,
				""max_jackpot"" : 20000000000,
				""min_jackpot"" : 2456385
			},
			""max_bet"" : 25000000,
			""min_bet"" : 125000,
			""max_non_bet"" : 374545025,
			""min_non_bet"" : 12500,
			""pay_lines"" : 1,
			""denoms"" : [
				125000,
				250000,
				500000,
				1250000,
				2500000,
				5000000,
				10000000,
				20000000,
				25000000
			]
		}
	},
*/
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class JackpotTrackGameFeatureJSONModel
{
	/// <summary>
	/// Pots are bound by fixed key, not as a list: a pot under "3" has no field here, and a missing
	/// key leaves its field null.
	/// </summary>
	[JsonProperty("0")]
	public JackpotTrackGameJSONModel jackpotZero;

	[JsonProperty("1")]
	public JackpotTrackGameJSONModel jackpotOne;

	[JsonProperty("2")]
	public JackpotTrackGameJSONModel jackpotTwo;

	[JsonProperty("max_bet")]
	public long maxBet;

	[JsonProperty("min_bet")]
	public long minBet;

	[JsonProperty("max_non_bet")]
	public long maxNonBet;

	[JsonProperty("min_non_bet")]
	public long minNonBet;

	[JsonProperty("pay_lines")]
	public int payLines;

	[JsonProperty("denoms")]
	public List<long> denoms;
}


/*
	""0"" : {
		""name"" : ""Hot 7"",
		""winner"" : null,
		""jackpot"" : 648526506,
		""velocity"" : 835,
		""max_jackpot"" : 4000000000,
		""min_jackpot"" : 2456385
	},
*/
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class JackpotTrackGameJSONModel
{
	[JsonProperty("name")]
	public string name;

	/// <summary>
	/// A JSON null, as in the sample, leaves winner null, so readers must check it before use.
	/// </summary>
	[JsonProperty("winner")]
	public JackpotWinnerJSONModel winner;

	[JsonProperty("jackpot")]
	public long jackpot;

	[JsonProperty("velocity")]
	public long velocity;

	/// <summary>
	/// These fields must be long: the sample max_jackpot values 4000000000 and 20000000000 are both
	/// above the int limit of 2,147,483,647.
	/// </summary>
	[JsonProperty("max_jackpot")]
	public long maxJackpot;

	[JsonProperty("min_jackpot")]
	public long minJackpot;
}


[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class JackpotWinnerJSONModel
{
	/// <summary>
	/// This field is nullable, so a winner whose player_id is null or absent reads as null rather
	/// than 0.
	/// </summary>
	[JsonProperty("player_id")]
	public int? playerID;

	[JsonProperty("first_name")]
	public string firstName;

	[JsonProperty("last_name")]
	public string lastName;

	[JsonProperty("winnings")]
	public long winnings;

	[JsonProperty("timestamp")]
	public long timestamp;
}



[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class JackpotWinnersJSONModel
{
	[JsonProperty("status")]
	public string status;

	/// <summary>
	/// Each string key from the JSON object maps to a list of winners, kept in array order.
	/// </summary>
	[JsonProperty("winners")]
	public Dictionary<string,List<JackpotWinnerJSONModel>> winners;
}
