/*
 * Base class for one step of an automated test: it holds the step's result and completion flag,
 * and it queues a results packet the first time the step completes. Subclasses start work in
 * Execute, hear events through AddEventListeners and RemoveEventListeners, and poll in
 * AllNonEventBasedActionsAreCompleted. The IsComplete getter combines that poll with the flag that
 * SetPassed or SetFailed sets.
 */
using System;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

public class AutomatedTestAction
{
	public AutomatedTestAction() 
	{
		gameID = -1;
	}

	public int actionID { get; set; }
	public AutomatedTest parentTest { get; set; }
	public string name { get; set; }
	public int gameID { get; set; }
	
	private bool isComplete;
	/// <summary>
	/// Accepts only "Passed" or "Failed" and throws on any other value, so the result stays empty
	/// until one of them is set.
	/// </summary>
	public string Result {
		get {return result;}
		set { 
			if(value == "Passed" || value == "Failed")
			{
				result = value;
			}
			else
			{
				throw new System.Exception ("AutomatedTestAction.Result must be \"Passed\" or \"Failed\"");
			}
		}
	}
	private string result = string.Empty;

	public string DescriptionOfResult
	{
		get
		{
			if(descriptionOfResult == string.Empty || descriptionOfResult == null)
			{
				return "Result Description Not Set";
			}
			else
			{
				return descriptionOfResult;
			}
		}
		set { descriptionOfResult = value; }
	}
	private string descriptionOfResult = string.Empty;

	public bool IsComplete
	{
		get
		{
			// The step reads as not complete while a server response is pending, unless the run is
			// still waiting to start. Otherwise the poll runs before the flag is read, so a poll
			// that calls SetPassed or SetFailed counts in the same check.
			if(StaticClient.GetWaitingForServerResponse() && !StaticAutomatedTestData.Instance.isWaitingToStartTest)
			{
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST: Action NOT complete, Waiting for Server!");
				return false;
			}
			else
			{
				return AllNonEventBasedActionsAreCompleted() && isComplete;
			}
		}
		set
		{ 
			// The packet is queued only on a change from false to true; setting the flag back to
			// false re-arms it for the next run.
			if(!isComplete && value)
			{ 
				// Send back results to server, but only once.
				PersistentMonobehavior.instance.packetList.Add( new AutomatedTestResultsPacket(parentTest, this), false ); 
			} 
			
			isComplete = value;
		}
	}
	
	public bool AllowActionToComplete()
	{ 
		bool allowActionToComplete = false;
		
		// True only for the running test's action at currentActionIndex, matched by test name and
		// by actionID.
		if( StaticAutomatedTestData.Instance.isExecutingATest && 
			StaticAutomatedTestData.Instance.GetCurrentTest().name == parentTest.name &&
			StaticAutomatedTestData.Instance.GetCurrentTest().GetAction(StaticAutomatedTestData.Instance.currentActionIndex).actionID == actionID) // only if this is the current action
		{ 
			allowActionToComplete = true;
		}
		
		return allowActionToComplete;
	}
	
	public void SetPassed(string description)
	{
		Result 				= "Passed";
		DescriptionOfResult = description;
		IsComplete 			= true;
		
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST Marking Action Passed, Action name: " + name + " Description: " + DescriptionOfResult);
	}
	
	public void SetFailed(string description)
	{  
		Result 				= "Failed";
		DescriptionOfResult = description;
		IsComplete 			= true;
		
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST Marking Action Failed, Action name: " + name + " Description: " + DescriptionOfResult);
	}
	
	public virtual void Execute()
	{
		PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TESTING, "AUTOTEST Execute Action: " + name + " for Test: " + parentTest.name);
	}

	// This will be overridden in other classes when evaluating IsComplete
	public virtual bool AllNonEventBasedActionsAreCompleted() { return true; }

	public virtual void RemoveEventListeners() {}
	public virtual void AddEventListeners() {}
}
