using Newtonsoft.Json;

namespace TimedPromotions
{
	/*
		""xp_multiplier"" : {
			""seconds_remaining"" : 3412,
			""bundle"" : ""TPSXPMultiplier.unity3d"",
			""multiplier"" : 2,
			""duration"" : 3600,
			""level_modulus"" : 0
		}
	*/
	/// <summary>
	/// One running promotion, keyed by its promotion key in the promotions dictionary.
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class TimedPromotionJSONModel
	{
		[JsonProperty("seconds_remaining")]
		public int iSecondsRemaining;

		[JsonProperty("bundle")]
		public string sBundleName;

		[JsonProperty("multiplier")]
		public int iMultiplier;

		[JsonProperty("duration")]
		public int iDuration;

		[JsonProperty("level_modulus")]
		public int iLevelModulus;
	}
}
