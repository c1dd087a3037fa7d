using Newtonsoft.Json;

/*
	""prize_vault"" : {
		""progress"" : 40,
		""max_progress"" : 100,
		""pickem_ready"" : false,
		""award"" : 0
	}
*/
/// <summary>
/// The prize vault (buried treasure) meter after a spin: its progress, whether the pick'em is ready, and the credits
/// awarded by this spin.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class BuriedTreasureTrackGameJSONModel : PickemMeterTrackGameJSONModel
{
}
