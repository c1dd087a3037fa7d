using System;
using System.Linq;
using UnityEngine;
using RENNOTIA.Foundation;

/// <summary>
/// Unlocks the PickEm Award and updates the UI
/// </summary>
class SubmitLevelUpPickemAwardPacket : Packet
{
    /// <summary>
    /// Stored local bonus amount
    /// </summary>
    private long lPickemAward;
    
    /// <summary>
    /// Constructor sets up the various elements
    /// </summary>
    /// <param name="lNewAward">The award the user won from the pickem game</param>
    public SubmitLevelUpPickemAwardPacket(long lNewAward)
    {
        lPickemAward = lNewAward;
            
        string cSalt = "YOUR_PACKET_SALT";

        // The key hashes salt, player ID, award and level joined with no separators. ID 42, award
        // 500 and level 7 hash salt + "425007". The URL carries only the ID and credits.
        string cMd5 = Util.Md5Sum(cSalt + StaticClient.GetPlayerID() + lPickemAward + StaticClient.GetPlayerLevel().ToString());

        url = StaticClient.GetAppServerHostName(true) + "pickem/results/" + StaticClient.GetPlayerID() + "?credits=" + lPickemAward + "&key=" + cMd5;

        InitializePacket(url, StaticClient.GetAppServerHostName(false));
    }

    /// <summary>
    /// Called when PHantomServer returns our request
    /// </summary>
    /// <param name="message">The message the server returned</param>
    public override void OnReturn(string message)
    {
        PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "SubmitLevelUpPickemAwardReturn: " + message);

        JSONObject pickemResult = new JSONObject(message);
        if (pickemResult.getString("status").Equals("ok"))
        {
            // Credits are replaced with the server total rather than added to. The event lets the
            // UI refresh.
            StaticClient.credits = pickemResult.getLong("credits");
            GameEventDispatcher.Broadcast(new CreditsChangeEvent());
        }
    }
}
