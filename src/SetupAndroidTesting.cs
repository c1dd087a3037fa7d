using RENNOTIA.Foundation;
using com.adjust.sdk;

/// <summary>
/// Version of setup for push builds
/// </summary>
public class SetupAndroidTesting : SetupAndroid
{
    /// <summary>
    /// Set the appropriate server to talk to. Development servers
    /// </summary>
    override public void SetServer()
    {
        // Development server, TESTING logging and Adjust sandbox. Because this is not production,
        // base Start also initialises the QA exception handler.
        StaticClient.SetServerToUse(GFCMobileServerName.DevelopmentServer);
    }

    /// <summary>
    /// Allow debug builds to log varying levels
    /// </summary>
    override public void SetMinLogLevel()
    {
        PhantomDebug.SetDebugLevel(PhantomDebug.DebugLevelEnum.TESTING);
    }

    /// <summary>
    /// Allow debug builds to log varying levels
    /// </summary>
    override public AdjustEnvironment GetAdjustEnvironment()
    {
        return AdjustEnvironment.Sandbox;
    }
}
