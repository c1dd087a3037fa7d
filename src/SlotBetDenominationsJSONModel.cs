/*
 * Reads a status, the bet denomination list and the default denomination. With no OptIn attribute,
 * every public member is serialized.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

public class SlotBetDenominationsJSONModel
{
	[JsonProperty("status")]
	public string sStatus;

	[JsonProperty("denominations")]
	public List<long> denominations;

	[JsonProperty("default_denomination")]
	public long lDefaultDenomination;
}
