
/*
 * Reads reel weights, progressive reset values and the free spin award from the math loader's
 * named tables. The constructor allocates the one-slot copy array that CreateReelProbs fills.
 * Three bonus symbols return the award that InitValueTables stores, for both an initial trigger
 * and a retrigger.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
	public class GameOfDragonsIMathClass :  HydraRoyalSeriesMathClass
	{
		public GameOfDragonsIMathClass ()
		{
			iReelProbsCopy = new int [1][][];
		}

		override protected void CreateReelProbs ()
		{
			iReelProbs [0] = mathLoader.GetReelProbs("Main");
			// Copies each reel's weights value by value into newly allocated arrays, so the copy
			// does not share arrays with the loaded weights.
			iReelProbsCopy [0] = new int[iReelProbs [0].Length][];
			for (int i = 0; i < iReelProbs[0].Length; i++) {
				iReelProbsCopy [0] [i] = new int[iReelProbs [0] [i].Length];
				for (int j = 0; j < iReelProbs [0] [i].Length; j++) {
					iReelProbsCopy [0] [i] [j] = iReelProbs [0] [i] [j];
				}
			}
		}

		public override void InitValueTables ()
		{
			PhantomArrayList<int> progValues = mathLoader.GetValueTable ("Prog_Values");
            for (int i = 0; i < progValues.Size(); i++)
            {
				int key;
				switch (i)
				{
				    case 0: key = 0; break;
				    case 1: key = 1; break;
				    case 2: key = 2; break;
				    default: key = -1; break;
				}
				// Table position i sets reset value i; for example, the third entry sets
				// iProgressiveResetValues[2].
				iProgressiveResetValues [key] = progValues.At(i);
            }
			var freeSpinTable = mathLoader.GetValueTable("Free_Spins_Awarded");
			nFreeSpins = new int[freeSpinTable.Size()];
			nFreeSpins[0] = freeSpinTable.At(0);
		}

		public int GetProgressiveWinAmount(int index)
		{
            return mathLoader.GetValueTable("Prog_Values")[index];
		}

		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			if (nBonusSymbols == 3)
				return nFreeSpins [0];
			else
				return base.GetNumberOfInitialFreeSpins (nBonusSymbols);
		}

		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return GetNumberOfInitialFreeSpins (nBonusSymbols);
		}
	}
}
