/*
 * Carries the guest ID, device ID, OS and version strings, under the capitalised keys Guest_ID,
 * Device_ID and OS plus the lowercase key version.
 */
using Newtonsoft.Json;

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class LogInKontagentJSONModel
{
    [JsonProperty("Guest_ID")]
	public string guestID;

	[JsonProperty("Device_ID")]
	public string deviceID;

	[JsonProperty("OS")]
	public string os;

	[JsonProperty("version")]
	public string version;
}
