/*
 * Reads the reply to a spin: credits, XP, level and a level-up flag, ruby counts, and optional
 * nested blocks. Those blocks cover level info, pick'em awards, A/B tests, promo slots,
 * tournament, mobile rating and per-spin feature updates. Any block the server leaves out stays
 * null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using PromoSlotsComponents;
using TournamentsComponents;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class SpinReturnFeaturesJSONModel
{
	/// <summary>
	/// Here "jackpot_slots_v2" is read as a JSON array of pots, unlike the keyed "0"/"1"/"2" object
	/// that JackpotTrackGameFeatureJSONModel reads.
	/// </summary>
	[JsonProperty("jackpot_slots_v2")]
	public List<JackpotTrackGameJSONModel> jackpots;

	[JsonProperty("prize_vault")]
	public BuriedTreasureTrackGameJSONModel buriedTreasure;

	[JsonProperty("chip_drop")]
	public ChipDropTrackGameJSONModel chipdrop;

	[JsonProperty("challenges")]
	public ChallengesJSONModel challenges;

	[JsonProperty("timed_promotions")]
	public TimedPromotions.TimedPromotionsFeaturesJSONModel timedPromotions;
}

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class SpinReturnJSONModel
{
	[JsonProperty("ruby_level")]
	public long lifetimeRubyUnlocks;

	[JsonProperty("rubies_total")]
	public long rubiesTotal;

	[JsonProperty("rubies_max")]
	public long rubiesMax;

	/// <summary>
	/// The key "rubies_awarded" fills the int rubyAwardRange, while "rubies" fills the long
	/// rubiesAwarded.
	/// </summary>
	[JsonProperty("rubies_awarded")]
	public int rubyAwardRange;

	[JsonProperty("rubies")]
	public long rubiesAwarded;

	[JsonProperty("status")]
	public string status;

	[JsonProperty("credits")]
	public long credits;

	[JsonProperty("experience")]
	public long experience;

	[JsonProperty("level_max_xp")]
	public long levelMaxXP;

	[JsonProperty("level")]
	public int level;

	[JsonProperty("leveled_up")]
	public bool leveledUp;

	[JsonProperty("total_lifetime_spins")]
	public int totalLifetimeSpins;

	/// <summary>
	/// This field is nullable, so a reply without max_denom_amt leaves it null instead of 0.
	/// </summary>
	[JsonProperty("max_denom_amt")]
	public long? maxDenominationAmount;

	[JsonProperty("level_info")]
	public LevelInfoJSONModel levelInfoJSONModel;
		
	[JsonProperty("pickem_items")]
	public LevelUpPickemItemsJSONModel levelUpPickemItemsJSONModel;
		
	[JsonProperty("abtests")]
	public Dictionary<string,string> abTestsDictionary;

	[JsonProperty("promo_slots")]
	public PromoSlotsJSONModel promoSlotsJSONModel;	

	[JsonProperty("tournament")]
	public TournamentJSONModel tournamentsJSONModel;

	[JsonProperty("mobile_rating")]
	public MobileSurveyJSONModel mobileSurveyJSONModel;

	[JsonProperty("features")]
	public SpinReturnFeaturesJSONModel features;
}
