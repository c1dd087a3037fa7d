namespace TournamentsComponents
{
	using Newtonsoft.Json;
	using System.Collections.Generic;

	/*
		""tournament"" : {
			""status"" : ""running"",
			""tournament_id"" : 7,
			""seconds_remaining"" : 1500,
			""seconds_until_start"" : 0,
			""score"" : 125000,
			""position"" : 1,
			""top_players"" : [ { ""player_id"" : 1001, ""user_id"" : """", ""score"" : 125000, ""position"" : 1 } ],
			""current_players"" : [ ... ],
			""payouts"" : [ 500000, 250000, 100000 ]
		}
	*/
	/// <summary>
	/// A slot tournament: its state ("waiting", "running", "finished"), the seconds to its start or
	/// end, the player's score and place, the leaders, the players around the player, and the
	/// credits paid per place.
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class TournamentJSONModel
	{
		[JsonProperty("status")]
		public string sStatus;

		[JsonProperty("tournament_id")]
		public int iTournamentID;

		[JsonProperty("seconds_remaining")]
		public int iSecondsRemaining;

		[JsonProperty("seconds_until_start")]
		public int iSecondsUntilStart;

		[JsonProperty("score")]
		public long lScore;

		[JsonProperty("position")]
		public int iPosition;

		[JsonProperty("top_players")]
		public List<TournamentPlayerJSONModel> topPlayers;

		[JsonProperty("current_players")]
		public List<TournamentPlayerJSONModel> currentPlayers;

		[JsonProperty("payouts")]
		public List<long> payouts;
	}
}
