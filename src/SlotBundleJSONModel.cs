using Newtonsoft.Json;

/// <summary>
/// One downloadable bundle of a slot: its file name, version and packed size in bytes.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class SlotBundleJSONModel
{
	[JsonProperty("name")]
	public string sName;

	[JsonProperty("version")]
	public int iVersion;

	[JsonProperty("size")]
	public uint uSize;
}
