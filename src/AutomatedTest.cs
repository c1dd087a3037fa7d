using System.Collections.Generic;
using RENNOTIA;
using RENNOTIA.Foundation;

/// <summary>
/// One QA test from the server: its name and description, the hash of its current step list, and
/// its steps (actions) in order. Result is "Passed" or "Failed" once the test has run, empty
/// before. Steps listen for their events while an AutomatedTestController is listening.
/// </summary>
public class AutomatedTest
{
	public string name { get; set; }
	public string description { get; set; }
	public string testHash { get; set; }
	public string Result { get; set; }
	
	private List<AutomatedTestAction> actions = new List<AutomatedTestAction>();
	
	public AutomatedTest()
	{
		Result = string.Empty;
	}
	
	public void AddAction(AutomatedTestAction action)
	{
		actions.Add(action);
		
		if(AutomatedTestController.bListening)
		{
			action.AddEventListeners();
		}
	}
	
	public AutomatedTestAction GetAction(int iIndex)
	{
		return actions[iIndex];
	}
	
	public int GetNumberOfActions()
	{
		return actions.Count;
	}
	
	/// <summary>
	/// Drops every step, after taking it off the events it listens to.
	/// </summary>
	public void DeInitActions()
	{
		if(AutomatedTestController.bListening)
		{
			for(int i = 0; i < actions.Count; ++i)
			{
				actions[i].RemoveEventListeners();
			}
		}
		
		actions.Clear();
	}
}
