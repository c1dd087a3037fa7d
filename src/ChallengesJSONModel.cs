using Newtonsoft.Json;
using System.Collections.Generic;

/*
	""challenges"" : {
		""completed"" : 2,
		""total"" : 5,
		""active_rewards"" : { ""xp_multiplier"" : { ""seconds_remaining"" : 600, ""multiplier"" : 2 } }
	}
*/
/// <summary>
/// The player's challenge progress and the rewards it has earned that are still running; those
/// rewards work like timed promotions and are merged into them.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class ChallengesJSONModel
{
	[JsonProperty("completed")]
	public int iCompleted;

	[JsonProperty("total")]
	public int iTotal;

	[JsonProperty("active_rewards")]
	public Dictionary<string, TimedPromotions.TimedPromotionJSONModel> activeRewards;
}
