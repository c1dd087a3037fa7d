using Newtonsoft.Json;
using System.Collections.Generic;

namespace TimedPromotions
{
	/*
		""timed_promotions"" : {
			""promotions"" : { ""xp_multiplier"" : { ... } },
			""popups"" : [ { ""asset_bundle"" : ""..."", ""promotion_key"" : ""xp_multiplier"" } ]
		}
	*/
	/// <summary>
	/// The timed promotions block carried in player info and spin replies. A null promotions
	/// dictionary keeps the client's promotions; an empty one clears them.
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class TimedPromotionsFeaturesJSONModel
	{
		[JsonProperty("promotions")]
		public Dictionary<string, TimedPromotionJSONModel> promotionsList;

		[JsonProperty("popups")]
		public TimedPromotionsPopupJSONModel[] popups;
	}
}
