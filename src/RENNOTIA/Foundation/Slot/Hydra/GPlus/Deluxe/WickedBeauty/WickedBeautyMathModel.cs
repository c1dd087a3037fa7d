/*
 * Extends the shared GPlus math with mystery-symbol replacement on the reel strips. At load, each
 * reel set's strips are copied once, and weight tables are read for the clump symbol, the clump
 * on/off choice and each reel's normal symbol spread. Before each spin, SetReelProbs rebuilds the
 * live strips from the copies and replaces every mystery entry, either with one shared clump
 * symbol or with a per-reel random draw.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.WickedBeauty
{
	public class WickedBeautyMathModel : HydraGPlusMathClass
	{
		protected int iTempClump;
		protected bool bUseClumpSymbol;
		
		PhantomWeightTable[] pwt_MysterySymbol;
		PhantomWeightTable[] pwt_DoClumpSymbols;
		PhantomWeightTable[][] pwt_NormalSymbolDistribution;
		
		public WickedBeautyMathModel()
		{
		}
		
		public override void InitMathVars()
		{
			// The award table is copied into nFreeSpins before base.InitMathVars runs, so it is
			// already in place during base initialization.
			PhantomArrayList<int> fsAwards =  mathLoader.GetValueTable("Free_Spins_Awarded");
			
			nFreeSpins = new int[fsAwards.Size()];
			
			for(int i=0; i<fsAwards.Size(); i++)
			{
				nFreeSpins[i] = fsAwards.At(i);

			}
			
			base.InitMathVars();
		}

		public override void InitWeightTables()
		{
			base.InitWeightTables();
			
			pwt_MysterySymbol = new PhantomWeightTable[2];
			pwt_MysterySymbol[0] = mathLoader.GetWeightTable("BaseGame_Clump");
			pwt_MysterySymbol[1] = mathLoader.GetWeightTable("FreeGames_Clump");
			
			pwt_DoClumpSymbols = new PhantomWeightTable[2];
			pwt_DoClumpSymbols[0] = mathLoader.GetWeightTable("BaseGame_Clump_Weights");
			pwt_DoClumpSymbols[1] = mathLoader.GetWeightTable("FreeGames_Clump_Weights");
				
			// Index 0 is the base game and index 1 free games, matching the reel set IDs. Each set
			// holds one table per reel, named like FreeGames_Reel3NormalSymbolDist for set 1, reel
			// index 2.
			pwt_NormalSymbolDistribution = new PhantomWeightTable[2][];
			
			string sName = string.Empty;
			string sBaseGame = "BaseGame_Reel";
			string sFreeGames = "FreeGames_Reel";
			string sNormalDist = "NormalSymbolDist";
			
			for(int iReelSet=0; iReelSet<2; iReelSet++)
			{
				pwt_NormalSymbolDistribution[iReelSet] = new PhantomWeightTable[m_iNumberOfReels];
				
				for(int iReel=0; iReel<m_iNumberOfReels; iReel++)
				{
					sName = sBaseGame;
					if (iReelSet == 1)
					{
						sName = sFreeGames;
					}
					
					sName = sName + (iReel + 1).ToString() + sNormalDist;
					pwt_NormalSymbolDistribution[iReelSet][iReel] = mathLoader.GetWeightTable(sName);
				}
			}
		}
		
		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
			
			// The deep copy keeps the unmodified strips. SetReelProbs always reads from this copy,
			// so a mystery entry overwritten on one spin is still found on the next.
			iReelProbsCopy[0] = new int[iReelProbs[0].Length][];
			for(int i=0; i<iReelProbs[0].Length; i++)
			{
				iReelProbsCopy[0][i] = new int[iReelProbs[0][i].Length];
				for(int j=0; j<iReelProbs[0][i].Length; j++)
				{
					iReelProbsCopy[0][i][j] = iReelProbs[0][i][j];
				}
			}
		}
		
		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
			
			iReelProbsCopy[1] = new int[iReelProbs[1].Length][];
			for(int i=0; i<iReelProbs[1].Length; i++)
			{
				iReelProbsCopy[1][i] = new int[iReelProbs[1][i].Length];
				for(int j=0; j<iReelProbs[1][i].Length; j++)
				{
					iReelProbsCopy[1][i][j] = iReelProbs[1][i][j];
				}
			}
		}
		
		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			base.SetReelProbs(bDoingFreeSpins);
			
			int iReelSet = bDoingFreeSpins ? 1 : 0;
			
			SetTempClump(bDoingFreeSpins);
			
			for(int iReel=0; iReel<iReelProbs[iReelSet].Length; iReel++)
			{
				for(int iRow=0; iRow<iReelProbs[iReelSet][iReel].Length; iRow++)
				{
					iReelProbs[iReelSet][iReel][iRow] = GetClumpSymbolWithReel(iReelProbsCopy[iReelSet][iReel][iRow], iReelSet, iReel);
				}
			}
		}
		
		protected void SetTempClump(bool bDoingFreeSpins)
		{
			// A clump symbol is drawn on every call, but bUseClumpSymbol becomes true only when
			// the clump weight table returns ID 1; otherwise the drawn symbol is not applied this
			// spin.
			iTempClump = pwt_MysterySymbol[bDoingFreeSpins ? 1 : 0].GetRandomID();
			
			bUseClumpSymbol = false;
			if (pwt_DoClumpSymbols[bDoingFreeSpins ? 1 : 0].GetRandomID() == 1)
			{
				bUseClumpSymbol = true;
			}
		}
		
		/// <summary>
		/// A non-mystery index passes through unchanged. A mystery entry becomes iTempClump when
		/// clumping is on, or a fresh draw from that reel's table when it is off. For example, with
		/// clumping off, three mystery entries on reel 2 can become three different symbols; with
		/// it on, they all become the same one.
		/// </summary>
		private int GetClumpSymbolWithReel(int iClumpIndex, int iReelSetId, int iReelID)
		{
			if (IsMysterySymbol(iClumpIndex))
			{
				return bUseClumpSymbol ? iTempClump : pwt_NormalSymbolDistribution[iReelSetId][iReelID].GetRandomID();
			}
			else
			{
				return iClumpIndex;
			}
		}
		
		protected bool IsMysterySymbol(int iSymbolIndex)
		{
			if (iSymbolIndex == WickedBeautySlotEnums.SYMBOL_MYSTERY)	
				return true;
			
			return false;
		}
	}
}
