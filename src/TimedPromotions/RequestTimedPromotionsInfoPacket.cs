using RENNOTIA.Foundation;

namespace TimedPromotions
{
	/// <summary>
	/// Asks for the promotions running now; sent when one of the client's promotions ran out.
	/// </summary>
	public class RequestTimedPromotionsInfoPacket : Packet
	{
		public RequestTimedPromotionsInfoPacket()
		{
			url = StaticClient.GetAppServerHostName(true) + "timed_promotions/info/" + StaticClient.GetPlayerID();
			InitializePacket(url, StaticClient.GetAppServerHostName(false));
		}

		public override void OnReturn(string message)
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "RequestTimedPromotionsInfoReturn: " + message);
			TimedPromotionsManager.ParseJSONData(ParseJSON<TimedPromotionsInfoJSONModel>(message));
		}
	}
}
