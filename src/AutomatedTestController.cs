using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;

/// <summary>
/// Runs the QA test that StaticAutomatedTestData holds: starts a test waiting to start once no
/// server request is pending, and moves to the next step each time the current one completes,
/// finishing the test after its last step. Each scene's test GUI owns one controller; while one
/// is listening, every step of every test listens for the events it completes on, so a test
/// carries on across the scene changes its steps cause.
/// </summary>
public class AutomatedTestController
{
	/// <summary>
	/// True while a controller listens; steps added meanwhile start listening as they are added.
	/// </summary>
	public static bool bListening { get; private set; }
	
	public AutomatedTestController()
	{
	}
	
	public void AddEventListeners()
	{
		if(bListening)
		{
			return;
		}
		
		bListening = true;
		ForEachAction(true);
	}
	
	public void RemoveEventListeners()
	{
		if(!bListening)
		{
			return;
		}
		
		ForEachAction(false);
		bListening = false;
	}
	
	public void Update()
	{
		StaticAutomatedTestData testData = StaticAutomatedTestData.Instance;
		
		if(testData.isWaitingToStartTest)
		{
			if(!StaticClient.GetWaitingForServerResponse() && testData.currentTestIndex >= 0 && testData.currentTestIndex < testData.tests.Size())
			{
				testData.isWaitingToStartTest = false;
				testData.StartTest(testData.GetCurrentTest().name);
			}
		}
		else if(testData.isExecutingATest && testData.IsCurrentActionComplete())
		{
			testData.currentActionIndex++;
			
			if(testData.currentActionIndex < testData.GetCurrentTest().GetNumberOfActions())
			{
				testData.ExecuteTestAction();
			}
			else
			{
				testData.FinishTest();
			}
		}
	}
	
	private void ForEachAction(bool bAdd)
	{
		PhantomArrayList<AutomatedTest> tests = StaticAutomatedTestData.Instance.GetTests();
		
		for(int i = 0; i < tests.Size(); ++i)
		{
			for(int j = 0; j < tests.At(i).GetNumberOfActions(); ++j)
			{
				if(bAdd)
				{
					tests.At(i).GetAction(j).AddEventListeners();
				}
				else
				{
					tests.At(i).GetAction(j).RemoveEventListeners();
				}
			}
		}
	}
}
