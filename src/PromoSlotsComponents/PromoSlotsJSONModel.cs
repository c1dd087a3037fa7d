using Newtonsoft.Json;

namespace PromoSlotsComponents
{
	/*
		""promo_slots"" : {
			""status"" : ""enrolled"",
			""game_id"" : 61,
			""seconds_remaining"" : 86000,
			""spins_required"" : 50,
			""spins_completed"" : 12,
			""award"" : 100000
		}
	*/
	/// <summary>
	/// The preview ("promo") slot offer: the game shown in the preview location, the player's
	/// status in it ("not_enrolled", "enrolled", "completed", "expired"), the spins asked and made,
	/// and the award for completing it.
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class PromoSlotsJSONModel
	{
		[JsonProperty("status")]
		public string sStatus;

		[JsonProperty("game_id")]
		public int iGameID;

		[JsonProperty("seconds_remaining")]
		public int iSecondsRemaining;

		[JsonProperty("spins_required")]
		public int iSpinsRequired;

		[JsonProperty("spins_completed")]
		public int iSpinsCompleted;

		[JsonProperty("award")]
		public long lAward;
	}
}
