using Newtonsoft.Json;

namespace FeaturedSlotComponents
{
	/*
		""featured_slot"" : {
			""status"" : ""active"",
			""game_id"" : 66,
			""multiplier"" : 2,
			""seconds_remaining"" : 7200
		}
	*/
	/// <summary>
	/// The featured slot: a game whose wins or experience are multiplied for a while. Sent in
	/// player features and in each game's features of the games list.
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class FeaturedSlotJSONModel
	{
		[JsonProperty("status")]
		public string sStatus;

		[JsonProperty("game_id")]
		public int iGameID;

		[JsonProperty("multiplier")]
		public int iMultiplier;

		[JsonProperty("seconds_remaining")]
		public int iSecondsRemaining;
	}
}
