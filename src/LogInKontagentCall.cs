/*
 * Builds the "login" analytics event. The constructor fills a log-in model from the given IDs, the
 * operating system and the app version; GetCallSpecificData serializes that model with Json.NET
 * and reads each property back, so the event's fields carry the serialized names in the serialized
 * order.
 */
using System.Collections.Specialized;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// Analytics event for the first log-in of a launch: who logged in, from which device and system.
/// </summary>
public class LogInKontagentCall : KontagentCall
{
	private LogInKontagentJSONModel logInData = new LogInKontagentJSONModel();

	public LogInKontagentCall(string sFacebookID, string sDeviceID)
	{
		// A null or empty Facebook ID falls back to the player ID as the guest ID.
		logInData.guestID = string.IsNullOrEmpty(sFacebookID) ? StaticClient.GetPlayerID().ToString() : sFacebookID;
		logInData.deviceID = sDeviceID;
		logInData.os = SystemInfo.operatingSystem;
		logInData.version = Application.version;
	}

	public override string sEventName
	{
		get { return "login"; }
	}

	protected override OrderedDictionary GetCallSpecificData()
	{
		OrderedDictionary data = new OrderedDictionary();
		JObject fields = JObject.Parse(JsonConvert.SerializeObject(logInData));
		foreach(JProperty field in fields.Properties())
		{
			data.Add(field.Name, field.Value.ToObject<object>());
		}
		return data;
	}
}
