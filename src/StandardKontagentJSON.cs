/*
 * Builds the JSON string sent with analytics calls. It combines a fixed set of player and session
 * fields with per-call data, after dropping any per-call keys that the standard fields already
 * cover. Other systems (jackpots, buried treasure, chip drop, challenges, tournaments) each fill
 * their own fields on the shared model before it is serialized. The per-call pairs are spliced
 * into the same top-level JSON object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Collections.Specialized;

public static class StandardKontagentJSON
{
    /// <summary>
    /// These three session properties each pick the HD counters or the regular counters, based on
    /// StaticConfig.hdApp.
    /// </summary>
    private static int iDailySessions 
    {
        get
        {
            int iResult = 0;
            iResult = 
                StaticConfig.hdApp ? 
                    StaticClient.sSessionCountInfo.androidHD_daily_count :
                    StaticClient.sSessionCountInfo.android_daily_count;
            return iResult;   
        }
    }
    private static int iWeeklySessions 
    { 
        get
        {
            int iResult = 0;
            iResult = 
                StaticConfig.hdApp ? 
                    StaticClient.sSessionCountInfo.androidHD_weekly_count :
                    StaticClient.sSessionCountInfo.android_weekly_count;
            return iResult;   
        }
    }
    private static int iLifetimeSessions 
    {
        get
        {
            int iResult = 0;
            iResult = 
                StaticConfig.hdApp ? 
                    StaticClient.sSessionCountInfo.androidHD_lifetime_count :
                    StaticClient.sSessionCountInfo.android_lifetime_count;
            return iResult;   
        }
    }

	/// <summary>
	/// Mutates callSpecificData: the caller's dictionary loses every key judged to overlap. It must
	/// not be null, since Count is read without a check.
	/// </summary>
	public static string GetStandardJSONString (OrderedDictionary callSpecificData) 
	{
		StandardKontagentJSONModel standardKontagentJsonModel = new StandardKontagentJSONModel();
		standardKontagentJsonModel.iPlayerID = StaticClient.playerID;
        standardKontagentJsonModel.iPlayerLevel = StaticClient.level;
        standardKontagentJsonModel.iLevelTrack = StaticClient.level_track;
       	standardKontagentJsonModel.iBetTrack = StaticClient.abTestData.betTrack;
        standardKontagentJsonModel.lBankroll = StaticClient.credits;
        // The cast truncates, so an experience fraction of 0.456 becomes 45.
        standardKontagentJsonModel.iExperiencePercent = (int)(StaticClient.GetExperiencePercent()*100f);
        standardKontagentJsonModel.iPremiumSlotsUnlocked =  RENNOTIA.SGMonoBehaviourSingleton<GameListManager>.Instance.iPremiumSlotUnlockedCount;	
        standardKontagentJsonModel.lLifetimePremiumSlotUnlocks =StaticClient.lifetime_ruby_unlocks;
        standardKontagentJsonModel.iLifetimeSpins = StaticClient.total_lifetime_spins;
        standardKontagentJsonModel.iDailySessions = iDailySessions;
        standardKontagentJsonModel.iWeeklySessions = iWeeklySessions;
        standardKontagentJsonModel.iLifetimeSessions = iLifetimeSessions;
        // For example, 30 rubies out of 120 gives 25. When rubies_max is 0 the result is 0, which
        // avoids dividing by zero.
        standardKontagentJsonModel.iRubiesPercent = StaticClient.rubies_max > 0 ? (int)((float)StaticClient.rubies_total/(float)StaticClient.rubies_max*100f) : 0;
        // Removes any curly braces from the session UUID, so a braced GUID string is sent without
        // them.
        standardKontagentJsonModel.sSessionUUID = StaticClient.sSessionUUID.Replace( "{", string.Empty ).Replace( "}", string.Empty );
        standardKontagentJsonModel.bIsTester = StaticClient.IsPlayerInABTestGroup("TestingSystem") || StaticClient.GetCheatEnabled();
        standardKontagentJsonModel.sPreviewSlotStatus = PromoSlots.sStandardJSONStatusString;
        standardKontagentJsonModel.sFeaturedSlotStatus = FeaturedSlot.sStandardJSONStatusString;
        standardKontagentJsonModel.sAutospinStatus = SpinSlotBarComponent.bAutoSpinEnabled ? "active" : "inactive";
        standardKontagentJsonModel.sLoginType = FacebookManager.instance.IsLoggedIn() ? "Facebook" : "Guest";
        standardKontagentJsonModel.sAdvertisingID = StaticClient.sAdvertisingID;

        // These populators must run before serialization, because they write into the model that
        // is serialized below.
        Jackpots.PopulateJackpotStdKontagent(standardKontagentJsonModel);
        RENNOTIA.SGSingleton<BuriedTreasure>.Instance.PopulateBuriedTreasureStdKontagent(standardKontagentJsonModel);
        RENNOTIA.SGSingleton<ChipDrop>.Instance.PopulateChipDropStdKontagent(standardKontagentJsonModel);
        RENNOTIA.SGSingleton<Challenges>.Instance.PopulateChallengesStdKontagent(standardKontagentJsonModel);
        Tournaments.PopulateStandardJSONString(standardKontagentJsonModel);

        // Null fields are left out, so a field nobody set adds no key to the JSON.
        string callSpecificJson = JsonConvert.SerializeObject(standardKontagentJsonModel, Newtonsoft.Json.Formatting.None, 
                                                                                          new JsonSerializerSettings{
                                                                                              NullValueHandling = NullValueHandling.Ignore
                                                                                          });

        if (callSpecificData.Count > 0)
        {
			// To prevent overlapping keys, clean the call specific data
			// of any duplicate keys
			List<object> overlappingDataKeys = new List<object>();
			foreach (DictionaryEntry entry in callSpecificData)
			{
				// A key counts as overlapping if its quoted name appears anywhere in the standard
				// JSON text, whether it matches a key or a string value.
				if (callSpecificJson.Contains("\"" + entry.Key + "\""))
				{
					Debug.LogWarning ("Removing \"" + entry.Key + "\" from the call-specific data, as it already exists in the standard JSON return!  Clean this!");
					overlappingDataKeys.Add(entry.Key);
				}
			}
			
			// Remove the overlapping keys that we previously stored
			// from the call-specific entry
			overlappingDataKeys.ForEach(x => callSpecificData.Remove(x));
			
			// The outer braces are stripped to leave bare pairs, which are spliced in before the final
			// brace. For example, {"p":1} merged with {"k":2} becomes {"p":1,"k":2}.
			string call_specific_results = JsonConvert.SerializeObject(callSpecificData);
			call_specific_results = call_specific_results.Substring(1, call_specific_results.Length - 2);
			// If every key was removed, the serialized "{}" shrinks to an empty string, and this
			// check then leaves the standard JSON unchanged, with no trailing comma.
			if (callSpecificData.Count > 0)
				callSpecificJson = callSpecificJson.Insert(callSpecificJson.LastIndexOf('}'), "," + call_specific_results);
        }

		return callSpecificJson;
	}
	
}
