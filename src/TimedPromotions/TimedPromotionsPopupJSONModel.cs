using Newtonsoft.Json;

namespace TimedPromotions
{
	/// <summary>
	/// A popup the server asks the client to show, drawn from its own asset bundle. A popup with a
	/// promotion key is dropped once that promotion has ended.
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class TimedPromotionsPopupJSONModel
	{
		[JsonProperty("asset_bundle")]
		public string sAssetBundleName;

		[JsonProperty("promotion_key")]
		public string sPromotionKey;
	}
}
