/*
 * Holds the single shared test state: the tests built from server JSON, the running, showing and
 * waiting flags, and the indices of the current test and action. BuildTestList creates named tests
 * with no actions, and BuildTestActionLists later fills one test's actions; both do nothing while
 * a test is executing or waiting to start. StartTest selects a test and executes its first action.
 * ExecuteTestAction and IsCurrentActionComplete work on whichever action the indices point at, and
 * FinishTest sets the test result and then resets the actions and indices.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

public sealed class StaticAutomatedTestData // Singleton static class to hold data about tests 
{
	public PhantomArrayList<AutomatedTest> tests = new PhantomArrayList<AutomatedTest>(); 
	
	/// <summary>
	/// Created once at type initialization; the private constructor allows no other instance.
	/// </summary>
	private static readonly StaticAutomatedTestData instance = new StaticAutomatedTestData();
	private StaticAutomatedTestData() { }
	public static StaticAutomatedTestData Instance
	{
		get
		{
			return instance;
		}
	}
	
	public bool isWaitingToStartTest { get; set; }
	public bool isShowingGUI { get; set; }
	public bool isExecutingATest { get; set; }
	
	public int currentActionIndex { get; set; } 
	public int currentTestIndex { get; set; }

	// Build test lists from JSON info
	
	public void BuildTestList(PlayerInfoJSONModel playerInfoJSONModel)
	{ 
		// Does nothing mid-run, so the current test and indices keep pointing at the same objects.
		if(playerInfoJSONModel.features.testSystem != null && !isExecutingATest && !isWaitingToStartTest )
		{  
			// The old tests' actions are deinitialized before the list is emptied.
			ClearTestList();
			
			for ( int i = 0; i < playerInfoJSONModel.features.testSystem.Count; i++)
			{
				TestSystemJSONModel testSystemItem = playerInfoJSONModel.features.testSystem[i];
				
				// Null entries are skipped, so list positions can differ from JSON positions.
				if(testSystemItem != null)
				{
					AutomatedTest test = new AutomatedTest();
					test.name = playerInfoJSONModel.features.testSystem[i].name;
					test.description = playerInfoJSONModel.features.testSystem[i].description;
					
					PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST adding Test to list: " + test.name);
					tests.Add (test);
				}
			}
		}

	}
	
	private void ClearTestList()
	{
		for(int i = 0; i < tests.Size(); i++)
		{
			DeInitTestActions(tests[i].name);
		}
		
		tests.Clear();
	}
	
	private void DeInitTestActions(string testName)
	{ 
		for(int i = 0; i < tests.Size(); i++)
		{
			if(tests.At(i).name == testName)
			{ 
				tests[i].DeInitActions();
			}
		}
	}

	public void BuildTestActionLists(string testName, string testHash, List<TestSystemInstructionJSONModel> jsonInstructionData)
	{ 
		if(jsonInstructionData != null && !isExecutingATest && !isWaitingToStartTest)
		{
			// The test's existing actions are deinitialized before new ones are added.
			DeInitTestActions(testName);
			
			for(int i = 0; i < tests.Size(); i++)
			{
				if(tests.At(i).name == testName)
				{
					for(int j = 0; j < jsonInstructionData.Count; j++)
					{ 
						AutomatedTestAction actionItem = null;
						TestSystemInstructionJSONModel instructionItem = jsonInstructionData[j];
						
						if(instructionItem != null)
						{
							actionItem = GetActionByName(instructionItem); 
							actionItem.parentTest = tests.At(i); 
							// actionID is the position j in the JSON list, counting skipped null
							// entries, and AllowActionToComplete compares against it.
							actionItem.actionID = j; 
							tests.At(i).testHash = testHash;
							// Every test with a matching name gets its own new action objects.
							tests.At(i).AddAction(actionItem);
							
							PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST Adding instruction: " + actionItem.name);
						}
					}
				} // End get this test and create a list of actions
			}
		}
	}
	
	private AutomatedTestAction GetActionByName(TestSystemInstructionJSONModel jsonInstructionItem)
	{ 
		AutomatedTestAction action = null;
		string instructionString = jsonInstructionItem.instruction;
		int instructionGameID = jsonInstructionItem.gameID;

		// The premium variants map to the same action classes as the standard ones.
		if(instructionString == "load_slot" || instructionString == "load_premium_slot")
		{ 
			action = new AutomatedTestActionLoadSlot();
		}
		else if(instructionString == "spin_slot")
		{ 
			action = new AutomatedTestActionSpinSlot();
		}
		else if(instructionString == "cash_out_slot")
		{
			action = new AutomatedTestActionSlotCashOut();
		}
		else if(instructionString == "download_asset_bundle" || instructionString == "download_premium_asset_bundle")
		{
			action = new AutomatedTestActionDownloadSlotAssets();
		}
		
		if(action != null)
		{
			action.name = instructionString;
			action.gameID = instructionGameID;
		}
		else
		{
			// An unknown instruction throws, which stops building the rest of this test's actions.
			throw new System.Exception("GetActionByName() Action not found");
		}
		
		return action;
	}
	
	public PhantomArrayList<AutomatedTest> GetTests()
	{ 
		if(tests != null)
			return tests;
		
		return null;
	}
	
	public void StartTest(string testName)
	{ 
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST Starting Test " + testName);

		isExecutingATest = true;
		isShowingGUI = false;
		
		// If no test has this name, currentTestIndex keeps its previous value.
		SetCurrentTestIndexByName(testName);
		currentActionIndex = 0;

		ExecuteTestAction();
	}
	
	public void FinishTest()
	{ 
		isExecutingATest = false; 
		isShowingGUI = true;

		// The result is computed before the actions are reset, and the indices are cleared last
		// because both of these steps read the current test.
		SetCurrentTestResult();
		
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST Finishing Test " + tests[currentTestIndex].name + " Result: " + GetCurrentTest().Result);
		
		ResetCurrentTestActionsToNotComplete();
		
		currentTestIndex = 0;
		currentActionIndex = 0;
	}
	
	private void SetCurrentTestResult()
	{ 
		bool testHasFailed = false;
		
		// The first failed action makes the test Failed, and actions with an empty result do not
		// count. Passed, empty, Failed gives Failed; Passed, empty gives Passed.
		for(int i = 0; !testHasFailed && i < GetCurrentTest().GetNumberOfActions(); i++)
		{
			if(GetCurrentTest().GetAction(i).Result == "Failed")
			{ 
				GetCurrentTest().Result = "Failed";
				testHasFailed = true;
			}
		}
		
		if(!testHasFailed)
		{
			GetCurrentTest().Result = "Passed";
		}
	}
	
	private void ResetCurrentTestActionsToNotComplete()
	{ 
		for(int i = 0; i < GetCurrentTest().GetNumberOfActions(); i++)
		{
			// Setting the flag to false never queues a packet, and it lets each action report
			// again on the next run.
			GetCurrentTest().GetAction(i).IsComplete = false;
		}
	}
	
	public void ExecuteTestAction()
	{ 
		// Out-of-range indices are only logged, and no action runs.
		if(currentTestIndex >= 0 && currentTestIndex < tests.Size())
		{
			if(currentActionIndex >= 0 && currentActionIndex < GetCurrentTest().GetNumberOfActions())
			{
				tests[currentTestIndex].GetAction(currentActionIndex).Execute();
			}
			else
			{ 
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST: BAD ACTION INDEX");
			}	
		}
		else
		{ 
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST: BAD TEST INDEX");
		}
	}
	
	public bool IsCurrentActionComplete()
	{ 
		if(isExecutingATest)
		{ 
			if(currentTestIndex >= 0 && currentTestIndex < tests.Size())
			{
				if(currentActionIndex >= 0 && currentActionIndex < GetCurrentTest().GetNumberOfActions())
				{
					// Reading IsComplete can run the action's poll, which may retry a download or
					// call SetPassed or SetFailed.
					AutomatedTestAction currentAction = tests[currentTestIndex].GetAction(currentActionIndex);
				
					// Check the current action to see if it's complete
					return currentAction.IsComplete;
				}
				else
				{ 
					PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST: BAD ACTION INDEX");
					return false;
				} 
			}
			else
			{ 
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST: BAD TEST INDEX");
				return false;
			} 
		}
		
		// When no test is executing, the current action always reads as not complete.
		return false;
	}
	
	public void SetCurrentTestIndexByName(string testName)
	{
		bool hasFoundIndex = false;
		for(int i = 0; !hasFoundIndex && i < tests.Size(); i++)
		{ 
			if(tests.At(i).name == testName)
			{ 
				currentTestIndex = i;
				hasFoundIndex = true;
			}
		}
	}
	
	public AutomatedTest GetCurrentTest()
	{  
		return tests[currentTestIndex];
	}

}
