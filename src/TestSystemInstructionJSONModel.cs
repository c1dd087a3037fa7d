using Newtonsoft.Json;

/// <summary>
/// One step of a QA test: load_slot, load_premium_slot, spin_slot, cash_out_slot,
/// download_asset_bundle or download_premium_asset_bundle, on a game.
/// </summary>
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class TestSystemInstructionJSONModel
{
	[JsonProperty("instruction")]
	public string instruction;

	[JsonProperty("game_id")]
	public int gameID;
}
