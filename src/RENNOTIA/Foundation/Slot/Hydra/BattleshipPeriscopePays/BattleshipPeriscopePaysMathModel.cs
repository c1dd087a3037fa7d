/*
 * Declares the weight-table keys for the sonar wild feature and uses them to pick random wild
 * positions. The constructor registers, for both main and free-spin modes, table-selection keys
 * for the reel patterns and wild-count keys per reel. SetWildSymbolPositions builds a pattern from
 * the empty reels, draws a table from it, and then moves randomly drawn positions out of the
 * caller's lists.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.BattleshipPeriscopePays
{
	public class BattleshipPeriscopePaysMathModel : HydraPhantomMathModel
	{
		private const string		SONAR_WILD_MAIN					= "SonarWild_Main";
		private const string		SONAR_WILD_FREE					= "SonarWild_FS";
		private const string		WILD_REEL_INFIX					= "_Reel";
		private const string		WILD_COUNT_INFIX				= "_Wild";
		private const string		WILD_TABLE_INFIX				= "_Table";
		private const string		TABLE_SELECTION_INFIX			= "_TableSelection_";
		private const string		WILD							= "W";
		private const string		NOT								= "X";
		private const int			TABLE_OFFSET					= 1;
		private const int			REEL_COUNT						= 5;
		private const int			TABLE_COUNT						= 5;
		private const int			WILD_COUNT						= 3;
		private const int			BIN_32							= 0x1F;
		private const int			MAX_WILDS						= 3;
		private const int			TOTAL_POSITIONS					= 15;
		
		public BattleshipPeriscopePaysMathModel () : base ()
		{
			sReelProbKeys.Add ( "Main" );
			sReelProbKeys.Add ( "Free" );

			int iReel;

			for ( iReel = 0; iReel < REEL_COUNT; iReel++ )
			{
				for ( int iWilds = 0; iWilds <= MAX_WILDS; iWilds++ )
				{
					for ( int iTable = TABLE_OFFSET; iTable <= TABLE_COUNT ; iTable++ )
					{
						// 5 reels × 4 wild counts (0 to 3) × 5 tables × 2 modes gives 200 keys,
						// for example SonarWild_Main_Reel1_Wild0_Table1. Reel numbers become
						// 1-based through TABLE_OFFSET.
						sWeightKeys.Add ( SONAR_WILD_MAIN + WILD_REEL_INFIX + ( iReel + TABLE_OFFSET ) + WILD_COUNT_INFIX + iWilds + WILD_TABLE_INFIX + iTable );
						sWeightKeys.Add ( SONAR_WILD_FREE + WILD_REEL_INFIX + ( iReel + TABLE_OFFSET ) + WILD_COUNT_INFIX + iWilds + WILD_TABLE_INFIX + iTable );
					}
				}
			}

			string sSelectionKey;

			for ( int i = 0; i < BIN_32; i++ )
			{
				sSelectionKey = string.Empty;
				for ( iReel = 0; iReel < REEL_COUNT; iReel++ )
				{
					// Bit n of i marks reel n, so i = 5 (binary 00101) gives WXWXX. Because i runs
					// from 0 to 30, the pattern WWWWW is not registered.
					sSelectionKey += ( ( ( i >> ( iReel & BIN_32 ) ) & 1 ) == 1 ) ? WILD : NOT;
				}
				sWeightKeys.Add ( SONAR_WILD_MAIN + TABLE_SELECTION_INFIX + sSelectionKey );
				sWeightKeys.Add ( SONAR_WILD_FREE + TABLE_SELECTION_INFIX + sSelectionKey );
			}

			sFSKeys.Add ( "FS_Count" );
			sFSKeys.Add ( "FS_Count" );
		}

		public System.Collections.Generic.List<SlotSymbolPosition> SetWildSymbolPositions( System.Collections.Generic.List<SlotSymbolPosition>[ ] sspAvailablePositions, bool bDoingFreeSpins )
		{
			int iReelIndex;
			int iAvailablePositions = 0;
			int iTableSelectionIndex;
			int iRandomIndex;
			int iWilds;
			string sTableSelectionKey = ( bDoingFreeSpins ? SONAR_WILD_FREE : SONAR_WILD_MAIN ) + TABLE_SELECTION_INFIX;
			string sReelWildsKey = ( bDoingFreeSpins ? SONAR_WILD_FREE : SONAR_WILD_MAIN ) + WILD_REEL_INFIX;

			List<SlotSymbolPosition> result = new List<SlotSymbolPosition> ();

			foreach ( System.Collections.Generic.List<SlotSymbolPosition> l in sspAvailablePositions )
			{
				// A reel with no open positions appends W. For example, open counts 3,0,2,3,3 give
				// the suffix XWXXX, which follows the same bit layout as the constructor.
				sTableSelectionKey += ( ( l.Count == 0 ) ? WILD : NOT );
				iAvailablePositions += l.Count;
			}

			// When all 15 positions or none are open, nothing is drawn and the result is empty.
			if ( ( iAvailablePositions < TOTAL_POSITIONS ) && ( 0 < iAvailablePositions ) )
			{
				iTableSelectionIndex = GetWeightTable ( sTableSelectionKey ).GetRandomID ();
				for ( iReelIndex = 0; iReelIndex < REEL_COUNT; iReelIndex++ )
				{
					// This is 3 minus the reel's open count. A reel with 0 open positions gives 3
					// and is skipped. For the first reel with 2 open and table 4, the key is
					// SonarWild_Main_Reel1_Wild1_Table4.
					iAvailablePositions = MAX_WILDS - sspAvailablePositions[ iReelIndex ].Count;
					if ( ( 0 <= iAvailablePositions ) && ( iAvailablePositions <= ( MAX_WILDS - 1 ) ) )
					{
						for ( iWilds = GetWeightTable ( sReelWildsKey + ( iReelIndex + TABLE_OFFSET ) + WILD_COUNT_INFIX + iAvailablePositions + WILD_TABLE_INFIX + iTableSelectionIndex ).GetRandomID (); 0 < iWilds; iWilds-- )
						{
							iRandomIndex = Random.Range ( 0, sspAvailablePositions[ iReelIndex ].Count );
							// Each chosen position is removed from the caller's list, so the input
							// is changed. It is inserted at a random index in the result, which
							// mixes positions from different reels.
							result.Insert ( Random.Range ( 0, result.Count ), sspAvailablePositions[ iReelIndex ][ iRandomIndex ] );
							sspAvailablePositions[ iReelIndex ].RemoveAt ( iRandomIndex );
						}
					}
				}
			}

			return result;
		}
	}
}
