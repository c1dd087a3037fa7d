using RENNOTIA.Foundation;
using com.adjust.sdk;

/// <summary>
/// Debug version of bootstrap
/// </summary>
public class SetupAndroidQA : SetupAndroid
{
    /// <summary>
    /// Set the appropriate server to talk to. Debug builds are testing
    /// </summary>
    override public void SetServer()
    {
        // Staging server, MINOR logging and Adjust sandbox. Because this is not production, base
        // Start also initialises the QA exception handler.
        StaticClient.SetServerToUse(GFCMobileServerName.StagingServer);
    }

    /// <summary>
    /// Allow debug builds to log varying levels
    /// </summary>
    override public void SetMinLogLevel()
    {
        PhantomDebug.SetDebugLevel(PhantomDebug.DebugLevelEnum.MINOR);
    }

    /// <summary>
    /// Allow debug builds to log varying levels
    /// </summary>
    override public AdjustEnvironment GetAdjustEnvironment()
    {
        return AdjustEnvironment.Sandbox;
    }
}
