/*
 * Holds the guest account reply: status and reason strings, the shared features block, the login
 * settings and the minimum app version.
 */
using Newtonsoft.Json;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class GuestAccountJSONModel
{
	[JsonProperty("status")]
		public string status;

	[JsonProperty("reason")]
		public string reason;

	[JsonProperty("features")]
		public FeaturesJSONModel features;

	[JsonProperty("login_settings")]
		public LoginSettingsJSONModel loginSettings;

	[JsonProperty("min_app_version")]
		public int minAppVersion;
}
