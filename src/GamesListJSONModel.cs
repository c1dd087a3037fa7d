/*
 * Reads the game list reply: a status string and a map keyed by integer to each slot's settings.
 * Each slot's own feature block reuses the featured slot, jackpot, prize vault and chip drop keys,
 * but with per-game shapes.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class GamesListJSONModel
{
	[JsonProperty("status")]
	public string sStatus;

	/// <summary>
	/// JSON object keys are strings, so Newtonsoft parses each one into an int: {"12": {...}} lands
	/// at gameList[12], and a non-numeric key fails the parse.
	/// </summary>
	[JsonProperty("list")]
	public Dictionary<int,SlotGameInfoJSONModel> gameList;
}

/// <summary>
/// This class has no JsonObject(OptIn) attribute, so the default opt-out rule applies: any public
/// member added without JsonProperty is still serialized under its C# name.
/// </summary>
public class SlotGameFeaturesJSONModel
{
	[JsonProperty("featured_slot")]
	public FeaturedSlotComponents.FeaturedSlotJSONModel featuredSlotJSONModel;

	[JsonProperty("jackpot_slots_v2")]
	public JackpotTrackGameFeatureJSONModel jackpotsJSONModel;

	[JsonProperty("prize_vault")]
	public BuriedTreasureTrackGameFeatureJSONModel buriedTreasureJSONModel;

	[JsonProperty("chip_drop")]
	public ChipDropTrackGameFeatureJSONModel chipDropJSONModel;

	[JsonProperty("slot_release_system")]
	public SlotReleaseSystemJSONModel slotReleaseSystemJSONModel;
}

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class SlotGameInfoJSONModel
{
	[JsonProperty("name")]
	public string sGameName;

	[JsonProperty("folder")]
	public string sFolderName;
	
	[JsonProperty("bet_lines")]
	public int iBetLines;

	[JsonProperty("locked")]
	public bool bUnderMaintenance;

	[JsonProperty("locations")]
	public List<string> locationsList;

	[JsonProperty("level")]
	public int iRequiredLevel;

	[JsonProperty("flags")]
	public List<string> flagsList;

	[JsonProperty("seconds_until_expiration")]
	public int iSecondsToExpiration;

	[JsonProperty("seconds_of_play_remaining")]
	public int iSecondsPlayableRemaining;

	[JsonProperty("features")]
	public SlotGameFeaturesJSONModel featuresJSONModel;
}
