using UnityEngine;
using LitJson;
using RENNOTIA.Foundation;

/// <summary>
/// This saves the users sound setting to the server
/// </summary>
class SubmitSoundLevelsPacket : Packet
{
    /// <summary>
    /// Function that sets up our packet
    /// </summary>
    public SubmitSoundLevelsPacket()
    {
        // Only a sound value of exactly 100 sends "true". Every other value, including partial
        // volumes, sends "false".
        url = StaticClient.GetAppServerHostName(true) + "player/set_setting/" + StaticClient.GetPlayerID() + "?setting=sound_on&value=" + (StaticClient.GetSoundValues() == 100 ? "true" : "false");
        InitializePacket(url, StaticClient.GetAppServerHostName(false));
    }

    /// <summary>
    /// On return function that deals with server messages
    /// </summary>
    /// <param name="message">The message the server returned</param>
    public override void OnReturn(string message)
    {
    }
}
