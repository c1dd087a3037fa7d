/*
 * Maps the "features" object of server replies onto one typed field per feature key through
 * Newtonsoft.Json. Because of OptIn, only members tagged with JsonProperty are read or written,
 * and a key missing from the JSON leaves its field null. GuestAccountJSONModel,
 * PlayerInfoJSONModel and PurchaseReceiptJSONModel all nest this same class.
 */
using FeaturedSlotComponents;
using PromoSlotsComponents;
using TournamentsComponents;
using Newtonsoft.Json;
using System.Collections.Generic;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class FeaturesJSONModel
{
	[JsonProperty("flags")]
	public FeaturesFlagsJSONModel flags;

	[JsonProperty("promo_slots")]
	public PromoSlotsJSONModel promoSlotsJSONModel;

	[JsonProperty("featured_slot")]
	public FeaturedSlotJSONModel featuredSlotJSONModel;

	[JsonProperty("test_system")]
	public List<TestSystemJSONModel> testSystem;

	[JsonProperty("tournament")]
	public TournamentJSONModel tournamentsJSONModel;

	[JsonProperty("daily_catch_v2")]
	public DailyBonusJSONModel dailyCatch;

	[JsonProperty("adjust_event_data")]
	public AdjustJSONModel adjustJSONModel;

	/// <summary>
	/// Each entry of the "mobile_theme" array is read as a flat object whose keys and values are
	/// strings.
	/// </summary>
	[JsonProperty("mobile_theme")]
	public List<Dictionary<string, string>> themes;

	[JsonProperty("jackpot_slots_v2")]
	public JackpotPlayerInfoFeatureJSONModel jackpots;

	[JsonProperty("prize_vault")]
	public BuriedTreasureJSONModel buriedTreasure;

	[JsonProperty("chip_drop")]
	public ChipDropJSONModel chipDrop;

	[JsonProperty("bankroll_update")]
	public BankrollUpdateObjectJSONModel bankrollUpdate;

	[JsonProperty("challenges")]
	public ChallengesJSONModel challenges;

	[JsonProperty("timed_promotions")]
	public TimedPromotions.TimedPromotionsFeaturesJSONModel timedPromotions;
}
