using Newtonsoft.Json;
using System.Collections.Generic;

namespace TimedPromotions
{
	/// <summary>
	/// Reply of the timed promotions endpoint; used only when the status is "ok".
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class TimedPromotionsInfoJSONModel
	{
		[JsonProperty("status")]
		public string sStatus;

		[JsonProperty("promotions")]
		public Dictionary<string, TimedPromotionJSONModel> promotionsList;
	}
}
