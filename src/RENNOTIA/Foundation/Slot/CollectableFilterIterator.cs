/*
 * Walks a SymbolInfo array one entry at a time for filter event handlers and lets them despawn
 * entries through the collectables manager given at construction. Setup must run first: it stores
 * the array and resets the cursor, then each GetNext advances it.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class CollectableFilterIterator : ICollectableFilterIterator {
		
		private ISGSlotCollectablesManager m_collectableManager;
		private SymbolInfo[] m_pSymbolInfos;
		private SymbolInfo m_targetInfo;
		
		private int m_infoLength;
		private int m_iSetID = -1;
		private int m_iReelID = -1;
		private int m_iRowID = -1;
		private int m_iSymbolID = -1;
		
		public CollectableFilterIterator( ISGSlotCollectablesManager m_collectableManager ) {
			this.m_collectableManager = m_collectableManager;
		}
		
		public int iSetID
		{
			get { return m_iSetID; }
		}
		
		public int iReelID
		{
			get { return m_iReelID; }
		}
		
		public int iRowID
		{
			get { return m_iRowID; }
		}
		
		public int iSymbolID
		{
			get { return m_iSymbolID; }
		}
		
		public void Setup(SymbolInfo[] symbolInfos) {
			m_pSymbolInfos = symbolInfos;
			Reset();
		}
		
		/// <summary>
		/// Returns false once every entry has been read. After a read, iRowID is the read index
		/// plus one, so it is 1 after element 0 has been read.
		/// </summary>
		public bool GetNext() {
			if (m_iRowID == m_infoLength)
			{
				return false;
			}
			else 
			{
				m_targetInfo = m_pSymbolInfos[m_iRowID];
				m_iSymbolID = m_targetInfo.iSymbolID;
				m_iRowID++;
				return true;
			}
		}
		
		public void FilterCurrentSymbol() {
			if (m_targetInfo != null)
			{
				m_collectableManager.OnSymbolDeSpawn(m_targetInfo);
			}
		}
		
		/// <summary>
		/// Takes the one-based value that iRowID reports, so 1 despawns element 0; values outside
		/// the array do nothing.
		/// </summary>
		public void FilterTargetSymbol(int iRowID) {
			iRowID--;
			if (iRowID >= 0 && iRowID < m_infoLength)
			{
				m_collectableManager.OnSymbolDeSpawn(m_pSymbolInfos[iRowID]);
			}
		}
		
		private void Reset() {
			// Needs a non-empty array, since element 0 supplies the set and reel IDs. The current
			// entry is then cleared so FilterCurrentSymbol does nothing before the first GetNext.
			m_targetInfo = m_pSymbolInfos[0];
			m_iSetID = m_targetInfo.iSetID;
			m_iReelID = m_targetInfo.iReelID;
			m_iRowID = 0;
			m_iSymbolID = -1;
			m_infoLength = m_pSymbolInfos.Length;
			
			m_targetInfo = null;
		}
		
	}
	
}
