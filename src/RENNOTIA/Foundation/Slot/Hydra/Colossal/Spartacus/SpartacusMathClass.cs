/*
 * Supplies the Spartacus spin math on top of the shared Hydra colossal base. It loads the main and
 * free-spin reel strips and two weight tables, then replaces placeholder clump symbols with
 * concrete symbols each time SetReelProbs runs. CreateReelProbs and CreateFreeSpinReelProbs keep
 * an untouched copy of each strip set. SetReelProbs rebuilds the live strips from that copy after
 * SetTempClump has drawn one entry for the active set. The draw yields one symbol for reels below
 * index 5 and one for reels from 5 up, and GetClumpSymbol applies them reel by reel. The class
 * also sets free-spin awards, symbol pays, bonus-symbol tests and the scatter payout.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Spartacus
{
	public class SpartacusMathClass : HydraColossalMathClass
	{
		/// <summary>
		/// Current clump pick: element 0 is the symbol for reels 0 to 4 and element 1 the symbol
		/// for reels 5 and up. SetTempClump overwrites both before the strips are rebuilt.
		/// </summary>
		protected int[] iTempClump;
		
		/// <summary>
		/// Index 0 is drawn from in the main game and index 1 during free spins. A draw must return
		/// an ID from 0 to 19 so it can index the reference rows.
		/// </summary>
		private PhantomWeightTable[] pwt_SymbolChoiceIndex;
		
		/// <summary>
		/// Row 0 holds the candidate main-size symbols and row 1 the colossal ones. Both rows are
		/// indexed by the same weight-table ID, so one draw picks a matched pair.
		/// </summary>
		private int[][] mainSymbolReference;
		/// <summary>
		/// Same layout as mainSymbolReference but read only during free spins; the values set below
		/// match it entry for entry.
		/// </summary>
		private int[][] freeSpinSymbolReference;
		
		public SpartacusMathClass()
			: base()
		{
		}

		public override void InitMathVars()
		{
			iTempClump = new int[2];
			
			mainSymbolReference = new int[2][];
			freeSpinSymbolReference = new int[2][];
			mainSymbolReference[0] = new int[20];
			mainSymbolReference[1] = new int[20];
			freeSpinSymbolReference[0] = new int[20];
			freeSpinSymbolReference[1] = new int[20];
						
			// IDs 0 to 9 give the main wild, and IDs 10 to 19 give MAN_A, WOMAN_A, then opponent
			// through diamond. MAN_A and WOMAN_A are later offset per placeholder, so for example
			// ID 10 turns the four main placeholders into MAN_A to MAN_D.
			mainSymbolReference[0][0] = 0;
			mainSymbolReference[0][1] = 0;
			mainSymbolReference[0][2] = 0;
			mainSymbolReference[0][3] = 0;
			mainSymbolReference[0][4] = 0;
			mainSymbolReference[0][5] = 0;
			mainSymbolReference[0][6] = 0;
			mainSymbolReference[0][7] = 0;
			mainSymbolReference[0][8] = 0;
			mainSymbolReference[0][9] = 0;
			mainSymbolReference[0][10] = 1;
			mainSymbolReference[0][11] = 5;
			mainSymbolReference[0][12] = 9;
			mainSymbolReference[0][13] = 10;
			mainSymbolReference[0][14] = 11;
			mainSymbolReference[0][15] = 12;
			mainSymbolReference[0][16] = 13;
			mainSymbolReference[0][17] = 14;
			mainSymbolReference[0][18] = 15;
			mainSymbolReference[0][19] = 16;
			
			// Colossal candidates repeat every ten IDs. For example, ID 0 pairs the main wild with
			// COLOSSAL_MAN_A (24), and ID 10 pairs MAN_A with that same colossal symbol.
			mainSymbolReference[1][0] = 24;
			mainSymbolReference[1][1] = 32;
			mainSymbolReference[1][2] = 40;
			mainSymbolReference[1][3] = 41;
			mainSymbolReference[1][4] = 42;
			mainSymbolReference[1][5] = 43;
			mainSymbolReference[1][6] = 44;
			mainSymbolReference[1][7] = 45;
			mainSymbolReference[1][8] = 46;
			mainSymbolReference[1][9] = 47;
			mainSymbolReference[1][10] = 24;
			mainSymbolReference[1][11] = 32;
			mainSymbolReference[1][12] = 40;
			mainSymbolReference[1][13] = 41;
			mainSymbolReference[1][14] = 42;
			mainSymbolReference[1][15] = 43;
			mainSymbolReference[1][16] = 44;
			mainSymbolReference[1][17] = 45;
			mainSymbolReference[1][18] = 46;
			mainSymbolReference[1][19] = 47;
			
			freeSpinSymbolReference[0][0] = 0;
			freeSpinSymbolReference[0][1] = 0;
			freeSpinSymbolReference[0][2] = 0;
			freeSpinSymbolReference[0][3] = 0;
			freeSpinSymbolReference[0][4] = 0;
			freeSpinSymbolReference[0][5] = 0;
			freeSpinSymbolReference[0][6] = 0;
			freeSpinSymbolReference[0][7] = 0;
			freeSpinSymbolReference[0][8] = 0;
			freeSpinSymbolReference[0][9] = 0;
			freeSpinSymbolReference[0][10] = 1;
			freeSpinSymbolReference[0][11] = 5;
			freeSpinSymbolReference[0][12] = 9;
			freeSpinSymbolReference[0][13] = 10;
			freeSpinSymbolReference[0][14] = 11;
			freeSpinSymbolReference[0][15] = 12;
			freeSpinSymbolReference[0][16] = 13;
			freeSpinSymbolReference[0][17] = 14;
			freeSpinSymbolReference[0][18] = 15;
			freeSpinSymbolReference[0][19] = 16;
			
			freeSpinSymbolReference[1][0] = 24;
			freeSpinSymbolReference[1][1] = 32;
			freeSpinSymbolReference[1][2] = 40;
			freeSpinSymbolReference[1][3] = 41;
			freeSpinSymbolReference[1][4] = 42;
			freeSpinSymbolReference[1][5] = 43;
			freeSpinSymbolReference[1][6] = 44;
			freeSpinSymbolReference[1][7] = 45;
			freeSpinSymbolReference[1][8] = 46;
			freeSpinSymbolReference[1][9] = 47;
			freeSpinSymbolReference[1][10] = 24;
			freeSpinSymbolReference[1][11] = 32;
			freeSpinSymbolReference[1][12] = 40;
			freeSpinSymbolReference[1][13] = 41;
			freeSpinSymbolReference[1][14] = 42;
			freeSpinSymbolReference[1][15] = 43;
			freeSpinSymbolReference[1][16] = 44;
			freeSpinSymbolReference[1][17] = 45;
			freeSpinSymbolReference[1][18] = 46;
			freeSpinSymbolReference[1][19] = 47;
			
			base.InitMathVars();
		}

		public override void InitWeightTables()
		{
			base.InitWeightTables();
			
			// Array order matches iReelSetIndex: 0 for the main game, 1 for free spins.
			pwt_SymbolChoiceIndex = new PhantomWeightTable[2];
			pwt_SymbolChoiceIndex[0] = mathLoader.GetWeightTable("SymbolChoice_Index");
			pwt_SymbolChoiceIndex[1] = mathLoader.GetWeightTable("FSSymbolChoice_Index");
		}

		protected override void CreateReelProbs()
		{
			// The live strips at index 0 are rewritten on every SetReelProbs call. The
			// element-by-element copy below keeps the original placeholders; without it, the first
			// spin would erase them and later spins could not apply a new clump.
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
			
			iReelProbsCopy[0] = new int[iReelProbs[0].Length][];
			for (int i=0; i<iReelProbs[0].Length; i++)
			{
				iReelProbsCopy[0][i] = new int[iReelProbs[0][i].Length];
				for (int j=0; j<iReelProbs[0][i].Length; j++)
				{
					iReelProbsCopy[0][i][j] = iReelProbs[0][i][j];
				}
			}
		}

		protected override void CreateFreeSpinReelProbs()
		{
			// Same pattern as CreateReelProbs, for the free-spin set at index 1.
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
			
			iReelProbsCopy[1] = new int[iReelProbs[1].Length][];
			for (int i=0; i<iReelProbs[1].Length; i++)
			{
				iReelProbsCopy[1][i] = new int[iReelProbs[1][i].Length];
				for (int j=0; j<iReelProbs[1][i].Length; j++)
				{
					iReelProbsCopy[1][i][j] = iReelProbs[1][i][j];
				}
			}
		}

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			// The base runs first. Then the clump is drawn and every strip position of the active
			// set is rebuilt from the untouched copy.
			base.SetReelProbs(bDoingFreeSpins);
			
			int i,j;
			int iReelSetIndex = (bDoingFreeSpins == true) ? 1 : 0;

			// Choose the temp clump symbols for this spin
			SetTempClump(bDoingFreeSpins);
			
			// Outer index i is the reel, which lets GetClumpSymbol tell reels 0 to 4 from reels 5
			// and up; inner index j is the strip position.
			for (i=0; i<iReelProbs[iReelSetIndex].Length; i++)
			{
				for (j=0; j<iReelProbs[iReelSetIndex][i].Length; j++)
				{
					iReelProbs[iReelSetIndex][i][j] = GetClumpSymbol(iReelProbsCopy[iReelSetIndex][i][j], i);
				}
			}
		}
		
		/// <summary>
		/// Draws one weight-table ID for the active set and stores the matching main and colossal
		/// symbols in iTempClump.
		/// </summary>
		protected void SetTempClump(bool bDoingFreeSpins)
		{
			int iReelSetIndex = (bDoingFreeSpins == true) ? 1 : 0;
			
			// Choose new clump instances
			int iTempClumpIndex = pwt_SymbolChoiceIndex[iReelSetIndex].GetRandomID();
			
			int iArrayIndex0 = 0;
			int iArrayIndex1 = 1;
			
			// For example, ID 11 in the main game stores MAIN_SYMBOL_WOMAN_A (5) and
			// COLOSSAL_SYMBOL_WOMAN_A (32).
			iTempClump[0] = (bDoingFreeSpins) ? freeSpinSymbolReference[iArrayIndex0][iTempClumpIndex] : mainSymbolReference[iArrayIndex0][iTempClumpIndex];
			iTempClump[1] = (bDoingFreeSpins) ? freeSpinSymbolReference[iArrayIndex1][iTempClumpIndex] : mainSymbolReference[iArrayIndex1][iTempClumpIndex];
		}
		
		protected int GetTempClump(int iArrayIndex)
		{
			return iTempClump[iArrayIndex];
		}
		
		/// <summary>
		/// Maps one strip symbol for reel iReelId: placeholders take the current clump pick, and
		/// other symbols pass through unchanged.
		/// </summary>
		protected override int GetClumpSymbol(int iSymbolIndex, int iReelId)
		{
			int iResultIndex;
			
			int iArrayIndex = 0;
			if (iReelId >= 5)
			{
				iArrayIndex = 1;
			}
			
			// Clump symbols are 19 - 22 and 50 - 57
			if (IsClumpSymbol(iSymbolIndex))
			{
				// A pick other than the four A symbols, such as the wild or the lion, replaces
				// every placeholder on the reel with that one symbol.
				iResultIndex = GetTempClump(iArrayIndex);
				
				// Adjust usage of clump selector
				if (iResultIndex == (int)SpartacusSlotEnums.MAIN_SYMBOL_MAN_A || iResultIndex == (int)SpartacusSlotEnums.MAIN_SYMBOL_WOMAN_A)
				{
					// Main placeholders map onto consecutive symbols. For example, CLUMP_C (21)
					// with MAN_A (1) gives 1 + 21 - 19 = 3, which is MAIN_SYMBOL_MAN_C.
					iResultIndex = iResultIndex + iSymbolIndex - 19;
				}
				else if (iResultIndex == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_MAN_A || iResultIndex == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_WOMAN_A)
				{
					// Colossal placeholders map onto the eight consecutive variants. For example,
					// CLUMP_D (53) with WOMAN_A (32) gives 32 + 53 - 50 = 35, which is
					// COLOSSAL_SYMBOL_WOMAN_D.
					iResultIndex = iResultIndex + iSymbolIndex - (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_CLUMP_A;
				}
			}
			else
			{
				iResultIndex = iSymbolIndex;
			}
			
			return iResultIndex;
		}
		
		// First row of colossals
		protected bool IsMainClumpSymbol(int iClumpIndex)
		{
			return (iClumpIndex == (int)SpartacusSlotEnums.MAIN_SYMBOL_CLUMP_A ||
					iClumpIndex == (int)SpartacusSlotEnums.MAIN_SYMBOL_CLUMP_B ||
					iClumpIndex == (int)SpartacusSlotEnums.MAIN_SYMBOL_CLUMP_C ||
					iClumpIndex == (int)SpartacusSlotEnums.MAIN_SYMBOL_CLUMP_D);
		}
		
		// Second row of colossals
		protected bool IsColossalClumpSymbol(int iClumpIndex)
		{
			return (iClumpIndex == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_CLUMP_A ||
					iClumpIndex == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_CLUMP_B ||
					iClumpIndex == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_CLUMP_C ||
					iClumpIndex == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_CLUMP_D ||
					iClumpIndex == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_CLUMP_E ||
					iClumpIndex == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_CLUMP_F ||
					iClumpIndex == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_CLUMP_G ||
					iClumpIndex == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_CLUMP_H);
		}
		
		// Both rows of clump symbols
		protected bool IsClumpSymbol(int iClumpIndex)
		{
			return (IsMainClumpSymbol(iClumpIndex) || IsColossalClumpSymbol(iClumpIndex));
		}

		/// <summary>
		/// Counts 3 to 6 are fixed here, with 5 and 6 both giving 20. Any other count, including 0
		/// to 2, is left to the base class.
		/// </summary>
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			int iNumberOfFreeSpinsAwarded = 0;
			
			switch (nBonusSymbols)
			{
				case 3:
				{
					iNumberOfFreeSpinsAwarded = 8;
					break;
				}
				case 4:
				{
					iNumberOfFreeSpinsAwarded = 12;
					break;
				}
				case 5:
				{
					iNumberOfFreeSpinsAwarded = 20;
					break;
				}
				case 6:
				{
					iNumberOfFreeSpinsAwarded = 20;
					break;
				}
				default:
				{
					iNumberOfFreeSpinsAwarded = base.GetNumberOfInitialFreeSpins(nBonusSymbols);
					break;
				}
			}
			
			return iNumberOfFreeSpinsAwarded;
		}

		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			// Retriggers use the same table as the first award, so 4 bonus symbols give 12 spins
			// either way.
			return GetNumberOfInitialFreeSpins(nBonusSymbols);
		}
		
		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			// Main game
			int[][] mainSymbolPayArray = mathLoader.GetSymbolPayArray(0);
			
			// Only pay array 0 is loaded, and it needs at least SYMBOL_COUNT_TOTAL (58) rows, one
			// per symbol ID.
			for (int i=0; i<(int)SpartacusSlotEnums.SYMBOL_COUNT_TOTAL; i++)
			{
				AddSymbolPay(i, mainSymbolPayArray[i]);
			}
			
			// set slotgamepays array...
			for (int iSymbolId = 0; iSymbolId < MAX_SYMBOL_COUNT; ++iSymbolId)
			{
				// slotGameSymbolPays must be at least MAX_SYMBOL_COUNT by m_iNumberOfReels; it is
				// filled from the pays just added.
				for (int iReelId = 0; iReelId < m_iNumberOfReels; ++iReelId)
				{
					slotGameSymbolPays[iSymbolId][iReelId] = GetSymbolPay(iSymbolId, iReelId);
				}
			}
		}
		
		protected override bool IsMainBonusSymbol(int iSymbolID)
		{
			bool bIsBonusSymbol = false;
			
			// Both halves, top (17) and bottom (18), count as a main bonus symbol.
			if (iSymbolID == (int)SpartacusSlotEnums.MAIN_SYMBOL_BONUS_TOP ||
				iSymbolID == (int)SpartacusSlotEnums.MAIN_SYMBOL_BONUS_BOT)
			{
				bIsBonusSymbol = true;
			}
			
			return bIsBonusSymbol;
		}
		
		protected override bool IsColossalBonusSymbol(int iSymbolID)
		{
			bool bIsBonusSymbol = false;
			
			// The colossal bonus halves are IDs 48 and 49.
			if (iSymbolID == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_BONUS_TOP ||
				iSymbolID == (int)SpartacusSlotEnums.COLOSSAL_SYMBOL_BONUS_BOT)
			{
				bIsBonusSymbol = true;
			}
			
			return bIsBonusSymbol;
		}
		
		/// <summary>
		/// Returns a new six-element array on every call, so a caller that changes it alters no
		/// shared state; iSymbolID does not affect the values.
		/// </summary>
		public override int[] GetScatterPayout(int iSymbolID)
		{
			// Scatters are BONUS
			return new int []{0, 0, 2, 5, 20, 20};	// from pay table
		}
	}
}
