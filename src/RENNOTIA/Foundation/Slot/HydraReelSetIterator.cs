/*
 * Walks the visible symbols of a reel set one at a time, reel by reel, from first to last or from
 * last to first, and exposes the current reel, row and symbol. Reset parks the cursor just outside
 * the set, so the first GetNext call lands on the first symbol. ShiftToNextReel skips the rest of
 * the current reel.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot{
	public class HydraReelSetIterator
	{

		#region ACCESSORS
		HydraReelSet _pSet; public HydraReelSet pSet{get {return _pSet;} }
		HydraSlotReel _pReel; public HydraSlotReel pReel{get {return _pReel;} }
		HydraSymbol _pSymbol;public HydraSymbol pSymbol{get {return _pSymbol;} }
		int _iReelID;public int iReelID{get {return _iReelID;} }
		int _iRowID; public int iRowID{get {return _iRowID;} }
		bool _bReverse; public bool bReverse{get {return _bReverse;} }

		#endregion
		public HydraReelSetIterator(HydraReelSet targetReelSet, bool iterateBackwards)
		{
			_pSet = targetReelSet;
			_bReverse = iterateBackwards;
			
			Reset();
		}

		
		public void Reset()
		{
			if(_bReverse)
			{
				_iReelID = _pSet.GetNumberOfReels();
				_pReel = _pSet.GetReel(_iReelID - 1);
				_iRowID = -1;
				_pSymbol = null;
			}
			else
			{
				_iReelID = -1;
				_pReel = _pSet.GetReel(0);
				_iRowID = _pReel.iVisibleRowCount;
				_pSymbol = null;
			}

		}
		
		public bool GetNext()
		{
			if(_bReverse)
			{
				return GetNextBackwards();
			}
			else
			{
				return GetNextForwards();
			}
		}
		
		public void ShiftToNextReel()
		{
			if(_bReverse)
			{
				if(iReelID > 0){
					_iReelID --;
					_pReel = _pSet.GetReel(_iReelID);
					// This is one past the last visible row, so the next GetNextBackwards call
					// steps down onto that row. On the first reel, setting row 1 makes the next
					// call return false.
					_iRowID = _pReel.GetNumberOfVisibleRows() + 1;
				}
				else{
					_iRowID = 1;
				}
				
			}
			else
			{
				if(iReelID < _pSet.GetNumberOfReels() - 1)
				{
					_iReelID ++;
					_pReel = _pSet.GetReel(_iReelID);
					_iRowID = 0;
				}
				else
				{
					_iRowID = _pReel.iVisibleRowCount;
				}
				
			}
		}
		
		private bool GetNextForwards()
		{
			
			// Visible rows are read from slotSymbols indices 1 through iVisibleRowCount. After
			// Reset, iReelID is -1, so the first call moves to reel 0, row 1.
			if(_iRowID < _pReel.iVisibleRowCount)
			{
				_iRowID++;
			}
			else
			{
				// We are at the max counting up
				if(iReelID < _pSet.GetNumberOfReels() - 1)
				{
					// Go to next reel
					_iReelID ++;
					_pReel = _pSet.GetReel(_iReelID);
					_iRowID = 1;
				}
				else
				{
					// Completely done
					return false;
				}
			}
			
			_pSymbol = _pReel.slotSymbols[_iRowID];
			return true;
		}
		
		private bool GetNextBackwards()
		{
			if(_iRowID > 1)
			{
				_iRowID --;
			}
			else
			{
				if(iReelID > 0)
				{
					// Because we're counting up backwards, use the previous reel
					_iReelID --;
					_pReel = _pSet.GetReel(_iReelID);
					_iRowID = _pReel.GetNumberOfVisibleRows();
				}
				else
				{
					// Completely done
					return false;
				}
			}
			
			_pSymbol = _pReel.slotSymbols[_iRowID];
			return true;
		}
	}
}
