using System;
using RENNOTIA.Foundation;

/// <summary>
/// Sends one analytics event with its JSON payload to the analytics address.
/// </summary>
public class KontagentPacket : Packet
{
	public string sEventName { get; private set; }

	public KontagentPacket(string sNewEventName, string sPayload)
	{
		sEventName = sNewEventName;

		url = StaticClient.GetAnalyticsURL() + StaticClient.GetPlayerID() + "?event=" + Uri.EscapeDataString(sEventName) + "&data=" + Uri.EscapeDataString(sPayload);
		InitializePacket(url, StaticClient.GetAppServerHostName(false));

		// Analytics are not worth holding the queue for long.
		fTimeoutSeconds = 10.0f;
		iMaxRetries = 1;
	}

	public override void OnReturn(string message)
	{
	}
}
