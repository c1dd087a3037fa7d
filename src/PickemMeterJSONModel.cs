using Newtonsoft.Json;
using System.Collections.Generic;

/// <summary>
/// The player's side of a pick'em meter feature (prize vault / buried treasure, chip drop), from player info:
/// whether the player takes part, the bet level chosen for it, and the award multiplier.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class PickemMeterJSONModel
{
	[JsonProperty("enrolled")]
	public bool bEnrolled;

	[JsonProperty("bet_index")]
	public int iBetIndex;

	[JsonProperty("multiplier")]
	public int iMultiplier;
}

/// <summary>
/// A pick'em meter after a spin: its progress, whether the pick'em is ready, and the credits awarded by this spin.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class PickemMeterTrackGameJSONModel
{
	[JsonProperty("progress")]
	public int iProgress;

	[JsonProperty("max_progress")]
	public int iMaxProgress;

	[JsonProperty("pickem_ready")]
	public bool bPickemReady;

	[JsonProperty("award")]
	public long lAward;
}

/// <summary>
/// A pick'em meter feature of one game in the games list: the bets that take part and the progress that fills
/// the meter.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class PickemMeterTrackGameFeatureJSONModel
{
	[JsonProperty("bets")]
	public List<long> bets;

	[JsonProperty("max_progress")]
	public int iMaxProgress;
}
