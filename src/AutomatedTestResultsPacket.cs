/*
 * Sends one step's outcome to the app server as query parameters of the results URL; the reply is
 * only logged.
 */
using System;
using RENNOTIA.Foundation;

/// <summary>
/// Reports the result of one QA test step to the server.
/// </summary>
public class AutomatedTestResultsPacket : Packet
{
	public AutomatedTestResultsPacket(AutomatedTest test, AutomatedTestAction action)
	{
		// A null test, name, hash or action name is sent as an empty string, but action must not
		// be null, and Uri.EscapeDataString throws on a null Result or DescriptionOfResult.
		url = StaticClient.GetAppServerHostName(true) + "test_system/results/" + StaticClient.GetPlayerID()
			+ "?name=" + Uri.EscapeDataString(test != null && test.name != null ? test.name : string.Empty)
			+ "&hash=" + Uri.EscapeDataString(test != null && test.testHash != null ? test.testHash : string.Empty)
			+ "&action_id=" + action.actionID
			+ "&action=" + Uri.EscapeDataString(action.name != null ? action.name : string.Empty)
			+ "&game_id=" + action.gameID
			+ "&result=" + Uri.EscapeDataString(action.Result)
			+ "&description=" + Uri.EscapeDataString(action.DescriptionOfResult);

		InitializePacket(url, StaticClient.GetAppServerHostName(false));
	}

	public override void OnReturn(string message)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST results stored: " + message);
	}
}
