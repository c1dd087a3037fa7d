/*
 * Reads the full player state reply: credits, XP and level, ruby counters, bonus amounts and
 * timers, purchase totals, the sound setting, the shared features block, A/B tests and server
 * URLs. Many of its fields match fields in SpinReturnJSONModel under the same JSON keys.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class PlayerInfoJSONModel
{
	[JsonProperty("achievement_game_folder_name")]
	public string achievementGameFolderName;		// achievement button animation

	/// <summary>
	/// The key "ruby_level" fills lifetimeRubyUnlocks; SpinReturnJSONModel maps the same key to a
	/// field of the same name.
	/// </summary>
	[JsonProperty("ruby_level")]
	public long lifetimeRubyUnlocks;
	
	[JsonProperty("rubies_max")]
		public long rubiesMax;
	
	[JsonProperty("rubies_total")]
		public long rubiesTotal;
	
	[JsonProperty("fifo_unlock_duration")]
	public long fifoUnlockDuration;
	
	[JsonProperty("status")]
		public string status;

	[JsonProperty("player_id")]
		public int playerID;

	[JsonProperty("credits")]
		public long credits;

	[JsonProperty("experience")]
		public long experience;

	[JsonProperty("level_max_xp")]
	public long levelMaxXP;

	[JsonProperty("level")]
		public int level;
	
	[JsonProperty("level_track")]
		public int levelTrack;
		
	[JsonProperty("total_lifetime_spins")]
		public int totalLifetimeSpins;

	[JsonProperty("sound_on")]
		public bool soundOn;

	[JsonProperty("gift_id_count")]
		public int giftIDCount;

	[JsonProperty("daily_bonus_credits")]
		public long dailyBonusCredits;

	[JsonProperty("friend_bonus_credits")]
		public long friendBonusCredits;

	[JsonProperty("mega_bonus_level")]
		public int megaBonusLevel;

	[JsonProperty("mega_bonus_multiplier")]
		public int megaBonusMultiplier;

	[JsonProperty("bonus_timer_seconds_left")]
		public int bonusTimerSecondsLeft;

	[JsonProperty("purchase_count")]
		public int purchaseCount;

	[JsonProperty("total_spent")]
		public int totalSpent;

	[JsonProperty("features")]
		public FeaturesJSONModel features;

	/// <summary>
	/// The key here is "abtests", while LoginSettingsJSONModel reads the same kind of map from
	/// "ab_tests".
	/// </summary>
	[JsonProperty("abtests")]
		public Dictionary<string,string> abTests;

	[JsonProperty("min_app_version")]
		public int minAppVersion;

	[JsonProperty("urls")]
		public URLsJSONModel serverURLs;
}
