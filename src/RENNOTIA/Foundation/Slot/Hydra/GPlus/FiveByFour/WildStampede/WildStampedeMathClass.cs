/*
 * Supplies this game's pay table. InitSymbolPays registers a five-value pay row for each of 17
 * symbol image indices through AddSymbolPay. It then copies the GetSymbolPay result for every
 * symbol and reel position into the caller's jagged array.
 */
using System.Xml.Serialization;



namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WildStampede
{
	#region WildStampedeMathClass	
	
	/// <summary>
	/// Slot machine game math class. Specific to this game.
	/// </summary>
	public abstract class WildStampedeMathClass : HydraGPlusMathClass
	{
		#region symbols

		// constants
		protected const int NUM_REELS = 5;
		
		#endregion
		
		#region game methods
		//------------------------------------------------
		// Pays
		//------------------------------------------------
		/// <summary>
		/// Initializes all symbols pays into int[][]
		/// </summary>
		/// <param name="slotGameSymbolPays"></param>
		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			// Rows are keyed by symbolImageIndices entries, not by the WildStampedeSlotEnums
			// constants. Each row has five values, matching NUM_REELS, with zeros in the first two
			// places.
			AddSymbolPay(symbolImageIndices[ 8 ], new int[] { 0, 0, 25, 200,  500} );
			AddSymbolPay(symbolImageIndices[ 9 ], new int[] { 0, 0, 15, 100,  300} );
			AddSymbolPay(symbolImageIndices[ 10 ], new int[] { 0, 0, 15, 75,  250} );
			AddSymbolPay(symbolImageIndices[ 11 ], new int[] { 0, 0, 10, 50,  100} );
			AddSymbolPay(symbolImageIndices[ 12 ], new int[] { 0, 0, 10, 25,  100} );
			AddSymbolPay(symbolImageIndices[ 13 ], new int[] { 0, 0, 10, 25,  100} );
			AddSymbolPay(symbolImageIndices[ 14 ], new int[] { 0, 0, 10, 25,  100} );
			AddSymbolPay(symbolImageIndices[ 15 ], new int[] { 0, 0, 5, 15,  100} );
			AddSymbolPay(symbolImageIndices[ 16 ], new int[] { 0, 0, 5, 15,  100} );
			AddSymbolPay(symbolImageIndices[ 17 ], new int[] { 0, 0, 5, 15,  100} );
			AddSymbolPay(symbolImageIndices[ 18 ], new int[] { 0, 0, 5, 15,  100} );
			AddSymbolPay(symbolImageIndices[ 0 ], new int[] { 0, 0, 25, 200,  500} );
			// Indices 47 to 50 are registered with all-zero rows, so they appear in the table but
			// pay nothing.
			AddSymbolPay(symbolImageIndices[ 47 ], new int[] { 0, 0, 0, 0,  0} );
			AddSymbolPay(symbolImageIndices[ 48 ], new int[] { 0, 0, 0, 0,  0} );
			AddSymbolPay(symbolImageIndices[ 49 ], new int[] { 0, 0, 0, 0,  0} );
			AddSymbolPay(symbolImageIndices[ 50 ], new int[] { 0, 0, 0, 0,  0} );
			AddSymbolPay(symbolImageIndices[ 42 ], new int[] { 0, 0, 2, 20,  50} );
			
			// set the symbol pays for all symbols
			for(int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				for (int j = 0; j < m_iNumberOfReels; j++)
				{
					// slotGameSymbolPays needs MAX_SYMBOL_COUNT rows, each at least
					// m_iNumberOfReels long. Symbols not added above receive whatever GetSymbolPay
					// returns for them.
					slotGameSymbolPays[i][j] = GetSymbolPay(i,j);
				}
			}
		}
	}
	#endregion
}
#endregion
