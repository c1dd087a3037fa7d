using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base of every slot math model, five-reel and Hydra alike. It holds the reel strips
	/// (iReelProbs, one set of strips per reel set, each strip a list of symbol image indices),
	/// the pay of every symbol for each count of a kind, the map from symbol IDs to image indices,
	/// and the loader a Hydra game reads its math from. Every random draw goes through
	/// UnityEngine.Random, so seeding it repeats a session.
	/// </summary>
	public class PhantomMathModel
	{
		/// <summary>
		/// Number of symbol slots: the size of the pay table and of the default image index map.
		/// Subclasses may lower it in their constructor.
		/// </summary>
		protected int MAX_SYMBOL_COUNT = 248;
		protected int m_iNumberOfReels = 5;

		/// <summary>
		/// symbolImageIndices[symbolID] is the image index the symbol is drawn with and stands for
		/// on the strips. Until SetSymbolImageIndices is called every ID is its own image.
		/// </summary>
		protected int[] symbolImageIndices;

		/// <summary>
		/// [reel set][reel][stop]: the strips as image indices. iReelProbsCopy keeps the strips as
		/// loaded, so SetReelProbs can restore them after a spin changed them.
		/// </summary>
		protected int[][][] iReelProbs;
		protected int[][][] iReelProbsCopy;

		protected MathLoader mathLoader;

		/// <summary>
		/// [symbol][count - 1]: pay per credit bet per line for that many of a kind.
		/// </summary>
		private int[][] m_iSymbolPayTable;

		public PhantomMathModel()
		{
			symbolImageIndices = new int[MAX_SYMBOL_COUNT];
			for(int i = 0; i < symbolImageIndices.Length; i++)
			{
				symbolImageIndices[i] = i;
			}
			m_iSymbolPayTable = new int[MAX_SYMBOL_COUNT][];
		}

		#region Set up

		public virtual void SetMathLoader(MathLoader loader)
		{
			mathLoader = loader;
		}

		public MathLoader GetMathLoader()
		{
			return mathLoader;
		}

		/// <summary>
		/// Takes a copy of the game's symbol-to-image map. IDs past its end keep their own index.
		/// </summary>
		public void SetSymbolImageIndices(int[] indices)
		{
			int size = indices.Length > MAX_SYMBOL_COUNT ? indices.Length : MAX_SYMBOL_COUNT;
			symbolImageIndices = new int[size];
			for(int i = 0; i < size; i++)
			{
				symbolImageIndices[i] = i < indices.Length ? indices[i] : i;
			}
		}

		public int GetSymbolImageIndex(int symbolID)
		{
			if(symbolID < 0 || symbolID >= symbolImageIndices.Length)
			{
				return symbolID;
			}
			return symbolImageIndices[symbolID];
		}

		public int GetNumberOfReels()
		{
			return m_iNumberOfReels;
		}

		/// <summary>
		/// Builds the model: weight tables, value tables, then the base and free-spin strips.
		/// </summary>
		public virtual void InitMathVars()
		{
			InitWeightTables();
			InitValueTables();
			CreateReelProbs();
			CreateFreeSpinReelProbs();
		}

		public virtual void InitWeightTables()
		{
		}

		public virtual void InitValueTables()
		{
		}

		/// <summary>
		/// Loads reel set 0 from the loader's "Main" strips, when there is a loader and a slot for
		/// it.
		/// </summary>
		protected virtual void CreateReelProbs()
		{
			LoadReelSetFromLoader(0, "Main");
		}

		/// <summary>
		/// Loads reel set 1 from the loader's "Free" strips, when there is a loader and a slot for
		/// it.
		/// </summary>
		protected virtual void CreateFreeSpinReelProbs()
		{
			LoadReelSetFromLoader(1, "Free");
		}

		/// <summary>
		/// Puts the strips of the reel set for the coming spin back as they were loaded.
		/// </summary>
		protected virtual void SetReelProbs(bool bDoingFreeSpins)
		{
			int iReelSet = bDoingFreeSpins ? 1 : 0;
			if(iReelProbs == null || iReelProbsCopy == null || iReelSet >= iReelProbs.Length || iReelSet >= iReelProbsCopy.Length || iReelProbsCopy[iReelSet] == null)
			{
				return;
			}
			iReelProbs[iReelSet] = CopyStrips(iReelProbsCopy[iReelSet]);
		}

		protected void LoadReelSetFromLoader(int iReelSet, string key)
		{
			if(mathLoader == null || iReelProbs == null || iReelSet >= iReelProbs.Length)
			{
				return;
			}

			iReelProbs[iReelSet] = mathLoader.GetReelProbs(key);

			if(iReelProbsCopy == null || iReelProbsCopy.Length < iReelProbs.Length)
			{
				int[][][] copy = new int[iReelProbs.Length][][];
				for(int i = 0; iReelProbsCopy != null && i < iReelProbsCopy.Length; i++)
				{
					copy[i] = iReelProbsCopy[i];
				}
				iReelProbsCopy = copy;
			}
			iReelProbsCopy[iReelSet] = CopyStrips(iReelProbs[iReelSet]);
		}

		protected static int[][] CopyStrips(int[][] strips)
		{
			if(strips == null)
			{
				return null;
			}
			int[][] copy = new int[strips.Length][];
			for(int reel = 0; reel < strips.Length; reel++)
			{
				if(strips[reel] == null)
				{
					continue;
				}
				copy[reel] = new int[strips[reel].Length];
				for(int stop = 0; stop < strips[reel].Length; stop++)
				{
					copy[reel][stop] = strips[reel][stop];
				}
			}
			return copy;
		}

		#endregion

		#region Reels

		/// <summary>
		/// A uniformly drawn stop on the strip of one reel of a reel set.
		/// </summary>
		public virtual int GetNextReelStop(int iReelSetId, int iReel)
		{
			if(iReelProbs == null || iReelSetId < 0 || iReelSetId >= iReelProbs.Length || iReelProbs[iReelSetId] == null)
			{
				return 0;
			}
			int[][] strips = iReelProbs[iReelSetId];
			if(iReel < 0 || iReel >= strips.Length || strips[iReel] == null || strips[iReel].Length == 0)
			{
				return 0;
			}
			return UnityEngine.Random.Range(0, strips[iReel].Length);
		}

		/// <summary>
		/// Puts every reel at a random stop of its strip, so the first screen is not always stop 0.
		/// </summary>
		public void RandomizeAllReelPositions(SlotReel[] slotReels)
		{
			for(int i = 0; i < slotReels.Length; i++)
			{
				if(slotReels[i] != null && slotReels[i].GetNumberOfStops() > 0)
				{
					slotReels[i].SetReelPosition(UnityEngine.Random.Range(0, slotReels[i].GetNumberOfStops()));
				}
			}
		}

		public virtual int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			return 0;
		}

		public virtual int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return 0;
		}

		#endregion

		#region Pays

		/// <summary>
		/// Sets the pays of a symbol: pays[j] for j + 1 of a kind. Takes the pays as an array or one
		/// by one, as many as the math has counts.
		/// </summary>
		protected void AddSymbolPay(int iSymbol, params int[] pays)
		{
			if(iSymbol < 0)
			{
				return;
			}
			if(iSymbol >= m_iSymbolPayTable.Length)
			{
				int[][] grown = new int[iSymbol + 1][];
				for(int i = 0; i < m_iSymbolPayTable.Length; i++)
				{
					grown[i] = m_iSymbolPayTable[i];
				}
				m_iSymbolPayTable = grown;
			}

			int[] row = new int[pays.Length];
			for(int i = 0; i < pays.Length; i++)
			{
				row[i] = pays[i];
			}
			m_iSymbolPayTable[iSymbol] = row;
		}

		/// <summary>
		/// Pay of a symbol for iMatchIndex + 1 of a kind; 0 for symbols or counts with no pay.
		/// </summary>
		protected int GetSymbolPay(int iSymbol, int iMatchIndex)
		{
			if(iSymbol < 0 || iSymbol >= m_iSymbolPayTable.Length)
			{
				return 0;
			}
			int[] row = m_iSymbolPayTable[iSymbol];
			if(row == null || iMatchIndex < 0 || iMatchIndex >= row.Length)
			{
				return 0;
			}
			return row[iMatchIndex];
		}

		/// <summary>
		/// The pays of a symbol indexed by count of a kind (entry 0 is unused), as Hydra symbols
		/// take them.
		/// </summary>
		public virtual int[] GetHydraSymbolPays(int iSymbolIndex)
		{
			int[] pays = new int[m_iNumberOfReels + 1];
			for(int count = 1; count <= m_iNumberOfReels; count++)
			{
				pays[count] = GetSymbolPay(iSymbolIndex, count - 1);
			}
			return pays;
		}

		#endregion
	}
}
