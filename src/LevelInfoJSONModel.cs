/*
 * Reads the "level_info" block that a spin reply carries. It holds the data of the level just
 * reached and of the next level, each with its XP cap, bonus credit amounts, unlock value and
 * highest denomination. Three feature blocks are kept as raw dictionaries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

/*
	""level_info"" : {
		""new_level"" : {
			""level"" : 4,
			""max_xp"" : 120,
			""bonus_credits"" : 40000,
			""friend_bonus_credits"" : 8000,
			""daily_bonus_credits"" : 20000,
			""unlocks_slot"" : 0,
			""max_denom_amt"" : 20000
		},
		""next_level"" : {
			""level"" : 5,
			""max_xp"" : 260,
			""bonus_credits"" : 80000,
			""friend_bonus_credits"" : 8000,
			""daily_bonus_credits"" : 20000,
			""unlocks_slot"" : 0,
			""max_denom_amt"" : 40000
		},
		""jackpot_slots_v2"" : {},
		""prize_vault"" : {},
		""chip_drop"" : {}
	}
*/

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class LevelInfoDataJSONModel
{
	[JsonProperty("level")]
	public int level;

	/// <summary>
	/// In the sample, the new level 4 caps at 120 XP and the next level 5 caps at 260.
	/// </summary>
	[JsonProperty("max_xp")]
	public long levelMaxXP;

	[JsonProperty("bonus_credits")]
	public long bonusCredits;

	[JsonProperty("friend_bonus_credits")]
	public long friendBonusCredits;

	[JsonProperty("daily_bonus_credits")]
	public long dailyBonusCredits;

	[JsonProperty("max_denom_amt")]
	public long maxDenominationAmount;

	[JsonProperty("unlocks_slot")]
	public int unlocksSlot;
}

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class LevelInfoJSONModel
{
	[JsonProperty("new_level")]
	public LevelInfoDataJSONModel newLevelDataJSONModel;

	[JsonProperty("next_level")]
	public LevelInfoDataJSONModel nextLevelDataJSONModel;

	/// <summary>
	/// These blocks are kept untyped. Values deserialize as Newtonsoft types, with nested objects
	/// as JObject and numbers as long or double, so readers must cast them. The sample sends these
	/// blocks empty.
	/// </summary>
	[JsonProperty("jackpot_slots_v2")]
	public Dictionary<string,object> jackpots;

	[JsonProperty("prize_vault")]
	public Dictionary<string,object> buriedTreasure;

	[JsonProperty("chip_drop")]
	public Dictionary<string,object> chipDrop;
}
