/*
 * Keeps three tables that map state IDs to actions run on entering, updating and leaving a state.
 * SetState runs the current state's end action, tells pre-change listeners, stores the new ID,
 * then runs its init action and tells post-change listeners only if that action ran. An ordered
 * list of IDs and a tracker index let AdvanceState step through states in sequence. The current
 * state starts at -1, which has no actions unless one is registered for it.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
	public class StateManager 
	{
		#region Constructor

		public StateManager()
		{
			/// Allocate space for our infinite State Types.
			/// Initialize the Dictionaries for our State Initiate, Update, and End functions (separation of concerns).
			pDict_MasterDict = new Dictionary<int, Dictionary<int, Action> >();
							   
			// ExecuteState and AddStateIDToStateType index these three tables directly, so all of
			// them must exist before either is called.
			pDict_MasterDict.Add( STATE_TYPE_INIT, new Dictionary<int, Action>());
			pDict_MasterDict.Add( STATE_TYPE_UPDATE, new Dictionary<int, Action>());
			pDict_MasterDict.Add( STATE_TYPE_END, new Dictionary<int, Action>());

			pList_PostStateChangeNotify = new List<Action<int, int>>();
			pList_PreStateChangeNotify = new List<Action<int, int>>();

			iList_StateOrder = new List<int>();
			// The tracker starts at 0, so the first AdvanceState moves to index 1. For example,
			// with order [5, 7, 9] the first advance goes to 7.
			iStateTracker = 0;
		}
		#endregion

		#region Constants
		public const int STATE_TYPE_INIT = 0;
		public const int STATE_TYPE_UPDATE = 1;
		public const int STATE_TYPE_END = 2;
		#endregion
		
		#region Edit Statement Properties
		public int CurrentState
		{
			get 
			{
				return iCurrentState;
			}
		}
		
		/// <summary>
		/// A null action still registers the ID, but ExecuteState then treats that ID as having no
		/// action. A duplicate ID returns false and keeps the existing action.
		/// </summary>
		public bool AddStateIDToStateType( int iStateType, int iStateID, Action delegateToAdd = null )
		{
			bool returnValue = false;
			
			//Error checking, assert the type is valid
			if( iStateType > STATE_TYPE_END )
				return returnValue;
			
			// If we don't  already have the state ID in the state type, add it
			if( !(pDict_MasterDict[iStateType].ContainsKey( iStateID )) )
			{
				pDict_MasterDict[iStateType].Add( iStateID, delegateToAdd );
				returnValue = true;
			}
			
			return returnValue;
		}

		public bool AddPostStateChangeNotify(Action<int, int> onNotifyToAdd)
		{			
			// If there isn't already an entry with that delegate
			if(pList_PostStateChangeNotify.Contains(onNotifyToAdd) == false)
			{
				pList_PostStateChangeNotify.Add(onNotifyToAdd);
				return true;
			}

			return false;
		}

		public bool AddPreStateChangeNotify(Action<int, int> onNotifyToAdd)
		{			
			// If there isn't already an entry with that delegate
			if(pList_PreStateChangeNotify.Contains(onNotifyToAdd) == false)
			{
				pList_PreStateChangeNotify.Add(onNotifyToAdd);
				return true;
			}

			return false;
		}
		#endregion
		
		#region State Delegate Executes
		public void UpdateState()
		{
			ExecuteState( (int)STATE_TYPE_UPDATE );
		}

		public void AdvanceState()
		{
			// The tracker moves before the bounds check, so after one failed advance every later
			// advance also throws until ResetStateToFirst.
			++iStateTracker;

			if(iStateTracker < iList_StateOrder.Count)
			{
				SetState(iList_StateOrder[iStateTracker]);
			}
			else
			{
				throw new Exception("You're trying to advance to a state that doesn't exist in the state order. \n" +
				                    "Attempted State: " + iStateTracker.ToString() + "\n" +
				                    "Did you intend to reset state first?");
			}
		}

		public void SetState( int iNewStateID )
		{
			int previousState = iCurrentState;
			// The end action runs while iCurrentState still holds the old state.
			ExecuteState( STATE_TYPE_END );
			
			foreach(Action<int, int> onNotify in pList_PreStateChangeNotify)
			{
				onNotify(iCurrentState, iNewStateID);
			}

			iCurrentState = iNewStateID;
			
			// If  Our  State Starts Off  Correctly
			if( ExecuteState( STATE_TYPE_INIT ) )
			{
				foreach(Action<int, int> onNotify in pList_PostStateChangeNotify)
				{
					onNotify(previousState, iCurrentState);
				}
			}
		}
		#endregion

		#region Reordering Functions
		public void SetStateOrder(List<int> iList_Order)
		{
			// Keeps the caller's list itself, so the caller's later edits to it change the order.
			iList_StateOrder = iList_Order;
		}

		public void ResetStateToFirst(bool bAdvanceStateAsWell = false)
		{
			if (bAdvanceStateAsWell)
			{
				iStateTracker = 0;
				// Throws if the order list is empty.
				SetState(iList_StateOrder[iStateTracker]);
			}
			else
			{
				iStateTracker = 0;
			}
		}

		public void AddStateToOrder(int iState)
		{
			iList_StateOrder.Add(iState);
		}

		public void ClearStateOrder()
		{
			iList_StateOrder.Clear();
		}
		#endregion
		
		#region Implementation
		private bool ExecuteState( int iStateType )
		{
			//Assert that our state exists
			if( pDict_MasterDict[ iStateType ].ContainsKey( iCurrentState ) )
			{
				if( pDict_MasterDict[ iStateType ][iCurrentState] != null )
				{
					pDict_MasterDict[ iStateType ][iCurrentState].Invoke();
					return true;
				}
			}
			
			return false;
		}
		#endregion
		
		#region Private Variables
		private int iCurrentState = -1;

		//Keep track of our dicts.
		private Dictionary< int, Dictionary<int, Action> > pDict_MasterDict;
		private List<Action<int, int>> pList_PostStateChangeNotify;
		private List<Action<int, int>> pList_PreStateChangeNotify;
		private List<int> iList_StateOrder;
		private int iStateTracker;
		#endregion
	}
}
