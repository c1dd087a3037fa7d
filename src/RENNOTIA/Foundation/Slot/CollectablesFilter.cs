/*
 * Keeps three tables of disabled keys (set and reel, set and symbol, set, reel and stop) and
 * answers whether a SymbolInfo passes all three. It also holds a multicast FilterDelegate.
 * DispatchFilterEvent loads one shared iterator with the given symbols and hands it to every
 * subscribed handler, which can despawn symbols through it.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot
{
	// ==========================================================================================
	// CLASS COLLECTABLES FILTER
	// ==========================================================================================
	
	public sealed class CollectablesFilter : ICollectablesFilter, ICollectablesFilterEventController, ICollectablesFilterEventDispatcher, ICollectablesFilterTableChecker, ICollectablesFilterTableController
	{
		
		public delegate void FilterDelegate( ICollectableFilterIterator filter );
		
		private FilterDelegate m_filterEvent;
		private CollectableFilterIterator m_filterIterator;
		private Hashtable filterTable_RSUID = new Hashtable();
		private Hashtable filterTable_SSUID = new Hashtable();
		private Hashtable filterTable_SUID	= new Hashtable();
		
		public CollectablesFilter(ISGSlotCollectablesManager collectableManager)
		{
			this.m_filterIterator = new CollectableFilterIterator(collectableManager);
		}

		public void ReelFilterAdd(int iSetID, int iReelID)
		{
			// Puts the set ID from bit 8 up, so set 1, reel 2 gives 258, the same value
			// SymbolInfo.RSUID yields. Hashtable.Add throws if the same pair is already filtered.
			uint uiReelSetReelID = (uint)((iSetID << 8) + iReelID);
			this.filterTable_RSUID.Add(uiReelSetReelID, true);
		}
		
		public void ReelFilterRemove(int iSetID, int iReelID)
		{
			uint uiReelSetReelID = (uint)((iSetID << 8) + iReelID );
			this.filterTable_RSUID.Remove(uiReelSetReelID);	
		}
		
		public void SymbolFilterAdd(int iSetID, int iSymbolID)
		{
			// Set 1, symbol 5 gives 65541, the same value SymbolInfo.SSUID yields.
			uint skey = (uint)((iSetID << 16) + iSymbolID);
			this.filterTable_SSUID.Add(skey, true);
		}
		
		public void SymbolFilterRemove(int iSetID, int iSymbolID)
		{
			uint skey = (uint)((iSetID << 16) + iSymbolID);
			this.filterTable_SSUID.Remove(skey);
		}
		
		public void ReelStopFilterAdd(int iSetID, int iReelID, int iStopID)
		{
			// Same layout as SymbolInfo.SUID: set 1, reel 2, stop 3 gives 0x01020003.
			uint skey = (uint)((iSetID << 24) + (iReelID << 16) + iStopID);
			this.filterTable_SUID.Add(skey, true);
		}
		
		public void ReelStopFilterRemove(int iSetID, int iReelID, int iStopID)
		{
			uint skey = (uint)((iSetID << 24) + (iReelID << 16) + iStopID);
			this.filterTable_SUID.Remove(skey);
		}

		public bool ReelEnabled(uint RSUID)
		{
			// A Hashtable indexer yields null for a missing key, so a key counts as enabled unless
			// it was added. Removing an absent key changes nothing.
			return (this.filterTable_RSUID[RSUID] == null);
		}
		
		public bool SymbolEnabled(uint SSUID) 
		{
			return (this.filterTable_SSUID[SSUID] == null);
		}
		
		public bool StopEnabled(uint SUID)
		{
			return (this.filterTable_SUID[SUID] == null);
		}
	
		public bool SymbolInfoEnabled(SymbolInfo symbolInfo)
		{
			// Uses the non-short-circuit & so all three lookups run. The symbol passes only if
			// none of its three keys is filtered.
			return	this.filterTable_RSUID[symbolInfo.RSUID] == null &
					this.filterTable_SSUID[symbolInfo.SSUID] == null &
					this.filterTable_SUID[symbolInfo.SUID] == null;
		}

		
		public void AddHandleFilterEvent(FilterDelegate handleFilterEvent) {
			m_filterEvent += handleFilterEvent;
		}
		
		public void RemoveHandleFilterEvent(FilterDelegate handleFilterEvent) {
			m_filterEvent -= handleFilterEvent;
		}
		
		public void ClearHandleFilterEvents () {
			m_filterEvent = null;
		}
		
		/// <summary>
		/// The iterator is reset even when there are no handlers. Every handler receives the same
		/// iterator in turn, so its cursor stays where the previous handler left it.
		/// </summary>
		public void DispatchFilterEvent(SymbolInfo[] infos) {
			m_filterIterator.Setup(infos);
			
			if (m_filterEvent != null) {
				m_filterEvent(m_filterIterator);
			}
			
			
		}
		
	}
	
}
