/*
 * Asks the app server for a named QA test's steps; an "ok" reply builds that test from its hash
 * and instructions and starts it. An unparsable reply, or one without "ok", is only logged.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using RENNOTIA.Foundation;

/// <summary>
/// Fetches the steps of a QA test by name; with the reply the test's actions are built and the
/// test starts.
/// </summary>
public class AutomatedTestDataPacket : Packet
{
	private string sTestName;

	public AutomatedTestDataPacket(string sNewTestName)
	{
		sTestName = sNewTestName;

		// The name is escaped so that spaces or "&" in it stay inside the name parameter.
		url = StaticClient.GetAppServerHostName(true) + "test_system/test/" + StaticClient.GetPlayerID() + "?name=" + Uri.EscapeDataString(sTestName);
		InitializePacket(url, StaticClient.GetAppServerHostName(false));
	}

	public override void OnReturn(string message)
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST test data: " + message);

		JObject reply = ParseJSON<JObject>(message);
		if(reply == null || (string)reply["status"] != "ok")
		{
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST no test data for " + sTestName);
			return;
		}

		string sHash = (string)reply["hash"];
		List<TestSystemInstructionJSONModel> instructions = reply["instructions"] != null
			? reply["instructions"].ToObject<List<TestSystemInstructionJSONModel>>()
			: null;

		StaticAutomatedTestData testData = StaticAutomatedTestData.Instance;
		// A reply that arrives while a test runs or waits to start is dropped rather than starting
		// a second test.
		if(testData.isExecutingATest || testData.isWaitingToStartTest)
			return;

		// The actions are built before StartTest so the test has its steps; instructions is null
		// when the reply has none.
		testData.BuildTestActionLists(sTestName, sHash, instructions);
		testData.StartTest(sTestName);
	}
}
