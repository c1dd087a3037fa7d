using System.Collections.Generic;
using com.adjust.sdk;
using RENNOTIA.Foundation;

/// <summary>
/// Starts the attribution service with the app's token, and tracks the events whose tokens the
/// server sends (features "adjust_event_data").
/// </summary>
public static class AdjustManager
{
	private static bool bInitialized = false;
	private static Dictionary<string, string> eventTokens = new Dictionary<string, string>();

	public static void Initialize(string sAppToken, AdjustEnvironment environment)
	{
		if(bInitialized)
			return;

		AdjustConfig config = new AdjustConfig(sAppToken, environment);
		Adjust.start(config);
		bInitialized = true;

		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Adjust started (" + environment + ").");
	}

	public static void SetEventTokens(AdjustJSONModel adjustData)
	{
		eventTokens = adjustData != null && adjustData.eventTokens != null
			? new Dictionary<string, string>(adjustData.eventTokens)
			: new Dictionary<string, string>();
	}

	/// <summary>
	/// Tracks an event by name; an event the server gave no token for is not tracked.
	/// </summary>
	public static bool TrackEvent(string sEventName)
	{
		string sToken;
		if(!bInitialized || !eventTokens.TryGetValue(sEventName, out sToken) || string.IsNullOrEmpty(sToken))
			return false;

		Adjust.trackEvent(new AdjustEvent(sToken));
		return true;
	}
}
