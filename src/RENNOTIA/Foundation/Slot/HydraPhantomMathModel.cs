using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Math model read entirely from a MathLoader. A subclass names its tables in its constructor:
	/// sReelProbKeys - one reel set per key, in reel set ID order (reel set i = key i);
	/// sWeightKeys   - weight tables (GetWeightTable);
	/// sValueKeys    - value lists (GetArrayList, GetArrayListValueAt);
	/// sFSKeys       - free spins awarded per number of bonus symbols, the first for the initial
	///                 award, the second (when present) for retriggers.
	/// Before each spin the game asks SetHydraClumpSymbols for the strips to spin on: every strip
	/// entry goes through GetHydraClumpSymbol, which subclasses use to turn mystery (clump) entries
	/// into the symbols drawn for this spin.
	/// </summary>
	public class HydraPhantomMathModel : PhantomMathModel
	{
		protected PhantomArrayList<string> sReelProbKeys;
		protected PhantomArrayList<string> sWeightKeys;
		protected PhantomArrayList<string> sValueKeys;
		protected PhantomArrayList<string> sFSKeys;

		protected HydraMathTables pwtWeightTables;
		protected HydraMathTables palValueTables;

		public HydraPhantomMathModel() : base()
		{
			sReelProbKeys = new PhantomArrayList<string>();
			sWeightKeys = new PhantomArrayList<string>();
			sValueKeys = new PhantomArrayList<string>();
			sFSKeys = new PhantomArrayList<string>();

			pwtWeightTables = new HydraMathTables();
			palValueTables = new HydraMathTables();
		}

		/// <summary>
		/// Loads the named tables, then runs the usual set-up (weight and value tables, strips).
		/// </summary>
		public override void InitMathVars()
		{
			LoadNamedTables();
			base.InitMathVars();
		}

		protected virtual void LoadNamedTables()
		{
			pwtWeightTables.Clear();
			palValueTables.Clear();

			if (mathLoader == null)
			{
				return;
			}

			for (int i = 0; i < sWeightKeys.Size(); i++)
			{
				pwtWeightTables.Set(sWeightKeys.At(i), mathLoader.GetWeightTable(sWeightKeys.At(i)));
			}

			for (int i = 0; i < sValueKeys.Size(); i++)
			{
				palValueTables.Set(sValueKeys.At(i), mathLoader.GetValueTable(sValueKeys.At(i)));
			}

			for (int i = 0; i < sFSKeys.Size(); i++)
			{
				if (!palValueTables.Contains(sFSKeys.At(i)))
				{
					palValueTables.Set(sFSKeys.At(i), mathLoader.GetValueTable(sFSKeys.At(i)));
				}
			}
		}

		/// <summary>
		/// With named reel sets every set is read from the loader; otherwise the usual Main/Free.
		/// </summary>
		protected override void CreateReelProbs()
		{
			if (sReelProbKeys.Size() == 0)
			{
				base.CreateReelProbs();
				return;
			}

			iReelProbs = new int[sReelProbKeys.Size()][][];
			iReelProbsCopy = new int[sReelProbKeys.Size()][][];

			for (int i = 0; i < sReelProbKeys.Size(); i++)
			{
				iReelProbsCopy[i] = (mathLoader != null) ? mathLoader.GetReelProbs(sReelProbKeys.At(i)) : new int[0][];
				iReelProbs[i] = iReelProbsCopy[i];
			}
		}

		protected override void CreateFreeSpinReelProbs()
		{
			if (sReelProbKeys.Size() == 0)
			{
				base.CreateFreeSpinReelProbs();
			}
		}

		/// <summary>
		/// Named reel sets are all live at once, so free spins change nothing here.
		/// </summary>
		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			if (sReelProbKeys.Size() == 0)
			{
				base.SetReelProbs(bDoingFreeSpins);
			}
		}

		/// <summary>
		/// The strips of reel set iReelSetID, one per reel, as the math lists them (clump entries
		/// not yet replaced).
		/// </summary>
		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			if (iReelProbs == null || iReelSetID < 0 || iReelSetID >= iReelProbs.Length || iReelProbs[iReelSetID] == null)
			{
				return new int[0][];
			}

			return iReelProbs[iReelSetID];
		}

		public int GetNumberOfReelSets()
		{
			return (iReelProbs != null) ? iReelProbs.Length : 0;
		}

		/// <summary>
		/// The strips to spin on this spin, [reel set][reel][stop]: a copy of every strip with each
		/// entry passed through GetHydraClumpSymbol.
		/// </summary>
		protected virtual int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			int iSets = GetNumberOfReelSets();
			int[][][] iStrips = new int[iSets][][];

			for (int iSet = 0; iSet < iSets; iSet++)
			{
				int[][] iSetStrips = GetReelProbsForSet(iSet);
				iStrips[iSet] = new int[iSetStrips.Length][];

				for (int iReel = 0; iReel < iSetStrips.Length; iReel++)
				{
					int[] iStrip = iSetStrips[iReel];
					iStrips[iSet][iReel] = new int[(iStrip != null) ? iStrip.Length : 0];

					for (int iStop = 0; iStop < iStrips[iSet][iReel].Length; iStop++)
					{
						iStrips[iSet][iReel][iStop] = GetHydraClumpSymbol(iStrip[iStop], iSet, iReel);
					}
				}
			}

			return iStrips;
		}

		/// <summary>
		/// Called by the game before each spin; see SetHydraClumpSymbols.
		/// </summary>
		public int[][][] GetReelStripsForSpin(bool bDoingFreeSpins)
		{
			return SetHydraClumpSymbols(bDoingFreeSpins);
		}

		/// <summary>
		/// The symbol a strip entry shows this spin. Plain symbols show themselves.
		/// </summary>
		protected virtual int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			return iClumpIndex;
		}

		/// <summary>
		/// The weight table of that name; names not listed in sWeightKeys are read on first use.
		/// </summary>
		public PhantomWeightTable GetWeightTable(string sName)
		{
			PhantomWeightTable pTable = pwtWeightTables.Get(sName) as PhantomWeightTable;

			if (pTable == null)
			{
				pTable = (mathLoader != null) ? mathLoader.GetWeightTable(sName) : new PhantomWeightTable();
				pwtWeightTables.Set(sName, pTable);
			}

			return pTable;
		}

		/// <summary>
		/// The value list of that name; names not listed in sValueKeys are read on first use.
		/// </summary>
		public PhantomArrayList<int> GetArrayList(string sName)
		{
			PhantomArrayList<int> pValues = palValueTables.Get(sName) as PhantomArrayList<int>;

			if (pValues == null)
			{
				pValues = (mathLoader != null) ? mathLoader.GetValueTable(sName) : new PhantomArrayList<int>();
				palValueTables.Set(sName, pValues);
			}

			return pValues;
		}

		/// <summary>
		/// Entry iIndex of a value list, or 0 past its end.
		/// </summary>
		public int GetArrayListValueAt(string sName, int iIndex)
		{
			PhantomArrayList<int> pValues = GetArrayList(sName);

			if (iIndex < 0 || iIndex >= pValues.Size())
			{
				return 0;
			}

			return pValues.At(iIndex);
		}

		/// <summary>
		/// Pays of one symbol from pay table 0 of the math, for the symbol's SetSymbolPay:
		/// pays[n] is the pay for n of a kind (the math lists it at n - 1).
		/// </summary>
		public override int[] GetHydraSymbolPays(int iSymbolIndex)
		{
			if (mathLoader == null)
			{
				return new int[0];
			}

			int[][] iPayTable = mathLoader.GetSymbolPayArray(0);

			if (iSymbolIndex < 0 || iSymbolIndex >= iPayTable.Length)
			{
				return new int[0];
			}

			int[] iRow = iPayTable[iSymbolIndex];
			int[] iPays = new int[iRow.Length + 1];

			for (int i = 0; i < iRow.Length; i++)
			{
				iPays[i + 1] = iRow[i];
			}

			return iPays;
		}

		/// <summary>
		/// Free spins awarded for nBonusSymbols bonus symbols: entry nBonusSymbols of the first
		/// free-spin table (counts past its end award its last entry).
		/// </summary>
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			if (sFSKeys.Size() == 0)
			{
				return base.GetNumberOfInitialFreeSpins(nBonusSymbols);
			}

			return GetFreeSpinsFromTable(sFSKeys.At(0), nBonusSymbols);
		}

		/// <summary>
		/// Retriggers read the second free-spin table when there is one.
		/// </summary>
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			if (sFSKeys.Size() == 0)
			{
				return base.GetNumberOfRetriggerFreeSpins(nBonusSymbols);
			}

			return GetFreeSpinsFromTable(sFSKeys.At(sFSKeys.Size() > 1 ? 1 : 0), nBonusSymbols);
		}

		protected int GetFreeSpinsFromTable(string sTable, int nBonusSymbols)
		{
			PhantomArrayList<int> pTable = GetArrayList(sTable);

			if (nBonusSymbols < 0 || pTable.Size() == 0)
			{
				return 0;
			}

			if (nBonusSymbols >= pTable.Size())
			{
				return pTable.Last();
			}

			return pTable.At(nBonusSymbols);
		}

		/// <summary>
		/// Free spins from a table whose index 0 is for iMinBonusSymbols bonus symbols, one more
		/// symbol for each next index: counts past the table award its last entry, and fewer than
		/// iMinBonusSymbols award none.
		/// </summary>
		protected static int GetFreeSpinsFromTable(int[] nFreeSpins, int nBonusSymbols, int iMinBonusSymbols)
		{
			int iIndex = nBonusSymbols - iMinBonusSymbols;

			if (iIndex < 0 || nFreeSpins == null || nFreeSpins.Length == 0)
			{
				return 0;
			}

			if (iIndex >= nFreeSpins.Length)
			{
				iIndex = nFreeSpins.Length - 1;
			}

			return nFreeSpins[iIndex];
		}

		/// <summary>
		/// Shuffles the array in place (Fisher-Yates, UnityEngine.Random).
		/// </summary>
		public void RandomizeArray(int[] iValues)
		{
			if (iValues == null)
			{
				return;
			}

			for (int i = iValues.Length - 1; i > 0; i--)
			{
				int j = UnityEngine.Random.Range(0, i + 1);
				int iTemp = iValues[i];
				iValues[i] = iValues[j];
				iValues[j] = iTemp;
			}
		}
	}
}
