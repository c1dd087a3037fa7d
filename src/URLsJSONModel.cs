using Newtonsoft.Json;

/*
	""urls"" : {
		""app_server"" : ""http://host:port/"",
		""asset_server"" : ""http://host:port/bundles"",
		""analytics_server"" : ""http://host:port/analytics/""
	}
*/
/// <summary>
/// Server addresses the app server hands out at log-in and with player info. A missing or empty
/// entry keeps the address the client already uses.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class URLsJSONModel
{
	[JsonProperty("app_server")]
	public string sAppServer;

	[JsonProperty("asset_server")]
	public string sAssetServer;

	[JsonProperty("analytics_server")]
	public string sAnalyticsServer;
}
