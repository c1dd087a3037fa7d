using Newtonsoft.Json;

/*
	""prize_vault"" : {
		""bets"" : [ 125000, 250000, 500000 ],
		""max_progress"" : 100
	}
*/
/// <summary>
/// The prize vault (buried treasure) feature of one game in the games list: the bets that take part and the progress
/// that fills the meter.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class BuriedTreasureTrackGameFeatureJSONModel : PickemMeterTrackGameFeatureJSONModel
{
}
