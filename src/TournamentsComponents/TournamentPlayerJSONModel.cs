/*
 * Reads one tournament leaderboard entry: the player id, a user id string, the score and the
 * position.
 */
namespace TournamentsComponents
{
	using Newtonsoft.Json;

	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class TournamentPlayerJSONModel
	{
		/// <summary>
		/// This id is a long, while LoginSettingsJSONModel and PlayerInfoJSONModel read player_id
		/// as an int.
		/// </summary>
		[JsonProperty("player_id")]
		public long lPlayerID;

		[JsonProperty("user_id")]
		public string sUserID;	// The Facebook ID

		[JsonProperty("score")]
		public long lScore;

		[JsonProperty("position")]
		public int iPosition;
	}
}
