using System;
using System.Linq;
using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// A packet for unlocking an FIFO gam for a given timeframe
/// </summary>
class SubmitFIFOGameUnlockPacket : Packet
{
    /// <summary>
    /// The GameID for the game we are unlocking
    /// </summary>
    private int iGameIDToUnlock;

    /// <summary>
    /// A constructor for this packet
    /// </summary>
    /// <param name="iGameID">The GameID of the game to unlock</param>
    [Obsolete("Remove after converting to new release strategy.")]
    public SubmitFIFOGameUnlockPacket(int iGameID)
    {
        string cSalt = "YOUR_PACKET_SALT";

        // The key is an MD5 of the salt followed directly by the player ID, and it is sent as the
        // key query parameter.
        string cMd5 = RENNOTIA.Foundation.Util.Md5Sum(cSalt + StaticClient.GetPlayerID().ToString());

        iGameIDToUnlock = iGameID;

        // The URL has the form host + "games/unlock/{playerID}?gameID={id}&key={md5}".
        url = StaticClient.GetAppServerHostName(true) + "games/unlock/" + StaticClient.GetPlayerID() + "?gameID=" + iGameIDToUnlock + "&key=" + cMd5;

        InitializePacket(url, StaticClient.GetAppServerHostName(false));
    }

    #region Base Packet Methods
    /// <summary>
    /// Called when PHantomServer returns our request
    /// </summary>
    /// <param name="message">The message the server returned</param>
    public override void OnReturn(string message)
    {
        PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "SubmitFIFOGameUnlockReturn: " + message);

        JSONObject fifoHeader = new JSONObject(message);
        if (fifoHeader.getString("status").Equals("ok"))
        {
            // Uses the game ID from the response rather than the requested one. getIntOrString
            // accepts it either as a number or as text.
            int iNewGameID = fifoHeader.getIntOrString("gameID");
            // fifoGameExpires is read as the number of seconds left to play.
            GameListManager.Instance.GetSlotGameInfo(iNewGameID).timeRemainingToPlay = TimeSpan.FromSeconds(fifoHeader.getLong("fifoGameExpires"));
            StaticClient.rubies_max = fifoHeader.getLong("rubies_max");
            // Each unlock sets a new ruby cap from the server and restarts the ruby total at 0.
            StaticClient.rubies_total = 0;
        }
    }

    /// <summary>
    /// Called if a error results from the request
    /// </summary>
    /// <param name="message">The message the server returned</param>
    public override void OnError(string message)
    {
    }

    /// <summary>
    /// Called if a timeout happens
    /// </summary>
    /// <param name="message">The message the server returned</param>
    public override void OnTimeout(string message)
    {
        // A timeout clears popups and loads the LostConnection scene. Errors, retries and aborts
        // are ignored.
        PopupManager.Clear();
        Application.LoadLevel("LostConnection");
    }

    /// <summary>
    /// Called when a packet is retried
    /// </summary>
    /// <param name="message">The message the server returned</param>
    public override void OnRetry(string message)
    {
    }

    /// <summary>
    /// Called when a packet fails
    /// </summary>
    /// <param name="message">The message the server returned</param>
    public override void OnAbort(string message)
    {
    }

    /// <summary>
    /// Sets up local variables to mimic what the server would send back
    /// </summary>
    public override string Spoof()
    {
        // The canned reply carries status, an expiry in seconds and the requested game ID.
        return "{\"status\":\"ok\",\"fifoGameExpires\":1231,\"gameID\":" + iGameIDToUnlock.ToString() + "}";
    }

    /// <summary>
    /// Sets up local variables to mimic what the server would send back
    /// </summary>
    public override string SlotDevelopmentSpoof()
    {
        return string.Empty;
    }
    
    /// <summary>
    /// Called to determine if we should spoof for Local Builds
    /// </summary>
    public override bool ShouldSpoof()
    {
        return false;
    }

    /// <summary>
    /// Called to determine if we should spoof a packet for Slot Development
    /// </summary>
    public override bool ShouldSpoofForSlotDevelopment()
    {
        return false;
    }
    #endregion
}
