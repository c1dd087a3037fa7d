using Newtonsoft.Json;
using System.Collections.Generic;

/*
	""slot_release_system"" : {
		""released_on_mobile"" : true,
		""bundles"" : [
			{ ""name"" : ""Goldfish.unity3d"", ""version"" : 3, ""size"" : 41 }
		]
	}
*/
/// <summary>
/// Release state of one slot on mobile and the asset bundles its scene needs, downloaded from the
/// asset server's folder of the game.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class SlotReleaseSystemJSONModel
{
	[JsonProperty("released_on_mobile")]
	public bool bReleasedOnMobile;

	[JsonProperty("bundles")]
	public List<SlotBundleJSONModel> bundles;
}
