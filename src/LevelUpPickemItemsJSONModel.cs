/*
 * Reads the pick'em awards list of a reply; each award carries only a minimum coin amount.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

/*
    {
      ""status"": ""ok"",
      ""awards"": [
        {
          ""min"": 7059
        },
        {
          ""min"": 23450
        },
        {
          ""min"": 70355
        },
        {
          ""min"": 140728
        },
        {
          ""min"": 234554
        },
        {
          ""min"": 281456
        }
      ]
    }
*/
[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class LevelUpPickemAwardJSONModel
{
	[JsonProperty("min")]
	public long minimumCoins;
}

[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
public class LevelUpPickemItemsJSONModel
{
	/// <summary>
	/// Order follows the JSON array; the sample has six awards, rising from 7059 to 281456.
	/// </summary>
	[JsonProperty("awards")]
	public List<LevelUpPickemAwardJSONModel> awardList;
}
