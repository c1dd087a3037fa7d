using RENNOTIA.Foundation;

/// <summary>
/// Broadcast through GameEventDispatcher to change the status line of the loading screen.
/// </summary>
public class LoadingScreenTextEvent
{
	public string sText;

	public LoadingScreenTextEvent(string sNewText)
	{
		sText = sNewText;
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MAJOR, "Loading screen: " + sNewText);
	}
}
