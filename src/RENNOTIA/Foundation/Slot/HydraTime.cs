using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot{
	/// <summary>
	/// Millisecond timers keyed by integer ID. Entries are never removed here, so a cleared ID
	/// stays taken and can be started again.
	/// </summary>
	static public class HydraTime
	{
		
		#region ACCESSORS
		static Dictionary<int, HydraTimer> pDict_Timers = new Dictionary<int, HydraTimer>();
		

		static public float fTimeOffset = 0f;
		
		public static float Time
		{
			get
			{
				// Unity's time is in seconds. For example, time 2.5 with fTimeOffset 0.5 gives
				// 2000 ms.
				return (UnityEngine.Time.time - fTimeOffset) * 1000f;
			}
		}
		#endregion


		/***************************************************************************************	 
		* InitializeTimer (function)
		* 
		* Create a timer with the given ID that has a callback, don't start it yet
		* 
		****************************************************************************************/
		static public int InitializeTimer(int iTimerID, Action callBack)
		{
			// This timer ID does not exist yet
			if(!pDict_Timers.ContainsKey(iTimerID))
			{
				// If timer ID is -1 then we need to assign and return a unique timer ID for use later
				if(iTimerID == -1)
				{
					iTimerID = GetFirstAvailableTimerID();
				}
				
				// An ID that already exists is left as is, and its callback is not replaced.
				pDict_Timers.Add(iTimerID, new HydraTimer(callBack));	
			}
			return iTimerID;
		}
		
		/***************************************************************************************	 
		* StartTimer (function)
		* 
		* Start a timer with the given ID with a callback function to be called when it reaches
		* 0 seconds.  If the ID was -1, create the timer befor starting it and return the timer
		* id
		* 
		****************************************************************************************/
		static public int StartTimer(float fDuration /*ms*/, bool bRepeat = false, int iTimerID = -1, Action callBack = null)
		{			
			// This timer ID does not exist yet
			if(iTimerID == -1)
			{
				// If timer ID is -1 then we need to assign and return a unique timer ID for use later
				iTimerID = GetFirstAvailableTimerID();
				// -1 always creates a new timer under the lowest free ID.
				pDict_Timers.Add(iTimerID, new HydraTimer(callBack));
			}
			// Just not present yet
			else if(!pDict_Timers.ContainsKey(iTimerID))
			{
				// An existing ID keeps its original callback; callBack is only used when the timer
				// is created here.
				pDict_Timers.Add(iTimerID, new HydraTimer(callBack));
			}
			
			// Start the timer with a duration and repeat option
			pDict_Timers[iTimerID].StartTimer(fDuration, bRepeat);
			
			return iTimerID;
		}
		
		/***************************************************************************************	 
		* ClearTimer (function)
		* 
		* Cancel the timer with the given id
		* 
		****************************************************************************************/		
		static public void ClearTimer(int iTimerID, bool performCallback = true)
		{
			if(!pDict_Timers.ContainsKey(iTimerID))
			{
				// Unknown IDs throw rather than being ignored.
				throw new Exception("Failed to cancel timer ID: " + iTimerID + " does not exist.");
			}
			pDict_Timers[iTimerID].ClearTimer(performCallback);
		}
		
		static public void Update()
		{	
			// A timer may be added while this loop runs, for example from a callback; it is
			// updated from the next call on.
			foreach(HydraTimer pTimer in new List<HydraTimer>(pDict_Timers.Values))
			{
				pTimer.Update();
			}
		}
		
		static public HydraTimer GetHydraTimerByID(int iTimerID)
		{
			if(!pDict_Timers.ContainsKey(iTimerID))
			{
				throw new Exception("Trying to retrieve a timer with an ID that doesn't exist. Timer ID: " + iTimerID);
			}
			
			return pDict_Timers[iTimerID];
		}
		
		/// <summary>
		/// Returns the lowest free non-negative ID. With 0, 1 and 3 taken it returns 2.
		/// </summary>
		static private int GetFirstAvailableTimerID()
		{
			int iUniqueTimerID = 0;
			
			while(pDict_Timers.ContainsKey(iUniqueTimerID))
			{
				iUniqueTimerID++;
			}
			
			return iUniqueTimerID;
		}
		
	}
}
