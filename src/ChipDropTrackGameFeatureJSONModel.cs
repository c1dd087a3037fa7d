using Newtonsoft.Json;

/*
	""chip_drop"" : {
		""bets"" : [ 125000, 250000, 500000 ],
		""max_progress"" : 100
	}
*/
/// <summary>
/// The chip drop feature of one game in the games list: the bets that take part and the progress
/// that fills the meter.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class ChipDropTrackGameFeatureJSONModel : PickemMeterTrackGameFeatureJSONModel
{
}
