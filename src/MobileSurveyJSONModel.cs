using Newtonsoft.Json;

/*
	""mobile_rating"" : {
		""show"" : true,
		""survey_id"" : 3
	}
*/
/// <summary>
/// Asks the client to show the rating survey after a spin.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class MobileSurveyJSONModel
{
	[JsonProperty("show")]
	public bool bShow;

	[JsonProperty("survey_id")]
	public int iSurveyID;
}
