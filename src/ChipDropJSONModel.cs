using Newtonsoft.Json;

/*
	""chip_drop"" : {
		""enrolled"" : true,
		""bet_index"" : 1,
		""multiplier"" : 1
	}
*/
/// <summary>
/// The player's side of the chip drop feature, from player info: whether the player takes part,
/// the bet level chosen for it, and the award multiplier.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class ChipDropJSONModel : PickemMeterJSONModel
{
}
