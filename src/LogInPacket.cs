using System;
using RENNOTIA.Foundation;

/// <summary>
/// Logs the player in: with a Facebook ID when one is given, else as the device's guest account.
/// The reply (GuestAccountJSONModel) carries the player ID, A/B tests and server addresses.
/// </summary>
class LogInPacket : Packet
{
	private bool bNewSession;

	public LogInPacket(string sFacebookID, string sPhoneUUID, bool bIsNewSession)
	{
		bNewSession = bIsNewSession;

		string sHD = StaticConfig.hdApp ? "1" : "0";
		if(!string.IsNullOrEmpty(sFacebookID))
		{
			url = StaticClient.GetAppServerHostName(true) + "player/facebook_login?fb_id=" + Uri.EscapeDataString(sFacebookID) + "&uuid=" + Uri.EscapeDataString(sPhoneUUID) + "&hd=" + sHD;
		}
		else
		{
			url = StaticClient.GetAppServerHostName(true) + "player/guest_login?uuid=" + Uri.EscapeDataString(sPhoneUUID) + "&hd=" + sHD;
		}

		InitializePacket(url, StaticClient.GetAppServerHostName(false));
	}

	public override void OnReturn(string message)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "LogInReturn: " + message);
		StaticClient.HandleLogIn(ParseJSON<GuestAccountJSONModel>(message), bNewSession);
	}

	public override void OnError(string message)
	{
		base.OnError(message);
		StaticClient.HandleLogInFailed();
	}

	public override void OnTimeout(string message)
	{
		base.OnTimeout(message);
		StaticClient.HandleLogInFailed();
	}
}
