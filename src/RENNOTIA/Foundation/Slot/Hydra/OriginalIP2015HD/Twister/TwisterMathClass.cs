#if SLOT_USE_IP2015HD
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Twister
{
	public class TwisterMathClass : PhantomMathModel
	{
		private bool bUsingNonSpinnerProbs = false;
		private int[][] iMainReelProbsWithoutSpinners = new int[5][];

		public TwisterMathClass()
		{
		}
		
		public override void InitMathVars()
		{
			iReelProbs = new int[2][][];
			m_iNumberOfReels = 5; // update maths when this changes
			
			base.InitMathVars();
		}

		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			if (bUsingNonSpinnerProbs && iReelSetId == TwisterSlotEnums.REEL_SET_MAIN)
			{
				return Random.Range(0, iMainReelProbsWithoutSpinners[iReel].Length);
			}
			else
			{
				return base.GetNextReelStop(iReelSetId, iReel);
			}
		}

		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			if (iReelSetID == TwisterSlotEnums.REEL_SET_MAIN)
			{
				bUsingNonSpinnerProbs = false;
			}
			return iReelProbs[iReelSetID];
		}
		
		protected override void CreateReelProbs()
		{
			int iReel, k;
			int iIndex = 0;
			int iNumSpinners = 0;
			iReelProbs[TwisterSlotEnums.REEL_SET_MAIN] = mathLoader.GetReelProbs("Main");

			for (iReel=0; iReel<5; iReel++)
			{
				if (iReel != 2)
				{
					iMainReelProbsWithoutSpinners[iReel] = iReelProbs[TwisterSlotEnums.REEL_SET_MAIN][iReel];
				}
				else
				{
					for (k=0; k<iReelProbs[TwisterSlotEnums.REEL_SET_MAIN][iReel].Length; k++)
					{
						if (iReelProbs[TwisterSlotEnums.REEL_SET_MAIN][iReel][k] == TwisterSlotEnums.SYMBOL_SPINNER)
						{
							iNumSpinners++;
						}
					}
					iMainReelProbsWithoutSpinners[iReel] = new int[iReelProbs[TwisterSlotEnums.REEL_SET_MAIN][iReel].Length - iNumSpinners];
					for (k=0; k<iReelProbs[TwisterSlotEnums.REEL_SET_MAIN][iReel].Length; k++)
					{
						if (iReelProbs[TwisterSlotEnums.REEL_SET_MAIN][iReel][k] != TwisterSlotEnums.SYMBOL_SPINNER)
						{
							iMainReelProbsWithoutSpinners[iReel][iIndex] = iReelProbs[TwisterSlotEnums.REEL_SET_MAIN][iReel][k];
							iIndex++;
						}
					}
				}
			}
		}
		
		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[TwisterSlotEnums.REEL_SET_FREE] = mathLoader.GetReelProbs("Free");
		}

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
		}

		public int[][] GetMainReelProbsWithoutSpinners()
		{
			bUsingNonSpinnerProbs = true;
			return iMainReelProbsWithoutSpinners;
		}
		
		public override int GetNumberOfInitialFreeSpins(int iBonusSymbolType)
		{
			return 0;	// Twister has 0 initial free spins
		}
	}
}
#endif
