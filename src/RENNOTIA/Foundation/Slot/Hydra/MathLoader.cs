using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Reads a game's math from the JSON text asset shipped in its bundle. Every table sits under
	/// its own top-level name:
	/// reel strips   "Main": [[symbol, symbol, ...], ...]  one array of symbol indices per reel;
	/// weight tables "Name": [[id, weight], ...]  or {"ID": [...], "Weight": [...]}  or [w0, w1, ...]
	///               (the position is the id);
	/// value tables  "Name": [v0, v1, ...];
	/// symbol pays   "SymbolPays_0": [[pay for 1, 2, 3 ... of a kind], ...] one row per symbol, for
	///               pay table 0 (or "SymbolPays": [table 0, table 1, ...]); the pay for n of a kind
	///               is at index n - 1, as PhantomMathModel.AddSymbolPay takes it.
	/// When the text asset is not in the game's bundle the loader is blank: it logs so once, and
	/// every table it is asked for is empty.
	/// </summary>
	public class MathLoader
	{
		protected JSONObject jSONObject;
		protected string sName;
		protected bool bBlank;
		/// <summary>
		/// The strips are listed from the bottom of the reel up, so they are read in reverse.
		/// </summary>
		protected bool bReelStripsListedBottomUp;
		protected bool bLogTables;

		protected Dictionary<string, int[][]> pDict_ReelProbs;
		protected Dictionary<string, PhantomArrayList<int>> pDict_ValueTables;

		public MathLoader(string sJSONText) : this(sJSONText, false, false)
		{
		}

		public MathLoader(string sJSONText, bool bStripsListedBottomUp, bool bLogEachTable)
		{
			sName = "math data";
			bReelStripsListedBottomUp = bStripsListedBottomUp;
			bLogTables = bLogEachTable;
			pDict_ReelProbs = new Dictionary<string, int[][]>();
			pDict_ValueTables = new Dictionary<string, PhantomArrayList<int>>();

			if (string.IsNullOrEmpty(sJSONText))
			{
				bBlank = true;
				jSONObject = null;
				return;
			}

			try
			{
				jSONObject = new JSONObject(sJSONText);
				bBlank = false;
			}
			catch (Exception e)
			{
				Debug.Log("MathLoader: the math data could not be read (" + e.Message + "); the game stays blank.");
				jSONObject = null;
				bBlank = true;
			}
		}

		/// <summary>
		/// Names the text asset in the log. A blank loader logs here that its asset is missing.
		/// </summary>
		public void SetName(string sAssetName)
		{
			sName = sAssetName;

			if (bBlank)
			{
				Debug.Log("MathLoader: " + sName + ": math data not in this project.");
			}
		}

		public string GetName()
		{
			return sName;
		}

		/// <summary>
		/// True when no math data was read: the text asset is missing or unreadable.
		/// </summary>
		public bool IsBlank()
		{
			return bBlank;
		}

		protected JSONObject GetTable(string sKey)
		{
			if (bBlank || jSONObject == null || string.IsNullOrEmpty(sKey))
			{
				return null;
			}

			JSONObject pTable = jSONObject.getObject(sKey);

			if (pTable == null && bLogTables)
			{
				Debug.Log("MathLoader: " + sName + " has no table " + sKey);
			}

			return pTable;
		}

		protected static int GetCount(JSONObject pObject)
		{
			if (pObject == null || pObject.list == null)
			{
				return 0;
			}

			return pObject.list.Count;
		}

		protected static int GetInt(JSONObject pObject)
		{
			if (pObject == null)
			{
				return 0;
			}

			return (int)Math.Round(pObject.f);
		}

		protected static int[] GetIntArrayFromObject(JSONObject pObject)
		{
			int iCount = GetCount(pObject);
			int[] iValues = new int[iCount];

			for (int i = 0; i < iCount; i++)
			{
				iValues[i] = GetInt(pObject.getIndex(i));
			}

			return iValues;
		}

		/// <summary>
		/// Reads an array of arrays of numbers, row by row.
		/// </summary>
		public int[][] GetTwoDimensionalIntArrayFromObject(JSONObject pObject)
		{
			int iRows = GetCount(pObject);
			int[][] iValues = new int[iRows][];

			for (int i = 0; i < iRows; i++)
			{
				iValues[i] = GetIntArrayFromObject(pObject.getIndex(i));
			}

			return iValues;
		}

		/// <summary>
		/// The reel strips stored under the reel set's name, one array of symbol indices per reel.
		/// </summary>
		public int[][] GetReelProbs(string sReelSetName)
		{
			int[][] iStrips;

			if (sReelSetName != null && pDict_ReelProbs.TryGetValue(sReelSetName, out iStrips))
			{
				return CopyStrips(iStrips);
			}

			iStrips = GetTwoDimensionalIntArrayFromObject(GetTable(sReelSetName));

			if (bReelStripsListedBottomUp)
			{
				for (int i = 0; i < iStrips.Length; i++)
				{
					Array.Reverse(iStrips[i]);
				}
			}

			if (sReelSetName != null)
			{
				pDict_ReelProbs[sReelSetName] = iStrips;
			}

			return CopyStrips(iStrips);
		}

		protected static int[][] CopyStrips(int[][] iStrips)
		{
			int[][] iCopy = new int[iStrips.Length][];

			for (int i = 0; i < iStrips.Length; i++)
			{
				iCopy[i] = (int[])iStrips[i].Clone();
			}

			return iCopy;
		}

		/// <summary>
		/// A new weight table each call, so a caller may remove entries from its copy.
		/// </summary>
		public PhantomWeightTable GetWeightTable(string sTableName)
		{
			PhantomWeightTable pTable = new PhantomWeightTable();
			JSONObject pObject = GetTable(sTableName);

			if (pObject == null)
			{
				return pTable;
			}

			JSONObject pIDs = pObject.getObject("ID");
			JSONObject pWeights = pObject.getObject("Weight");

			if (pIDs != null && pWeights != null)
			{
				int iCount = Math.Min(GetCount(pIDs), GetCount(pWeights));
				for (int i = 0; i < iCount; i++)
				{
					pTable.Add(GetInt(pIDs.getIndex(i)), GetInt(pWeights.getIndex(i)));
				}
				return pTable;
			}

			int iEntries = GetCount(pObject);
			for (int i = 0; i < iEntries; i++)
			{
				JSONObject pEntry = pObject.getIndex(i);

				if (GetCount(pEntry) >= 2)
				{
					pTable.Add(GetInt(pEntry.getIndex(0)), GetInt(pEntry.getIndex(1)));
				}
				else
				{
					pTable.Add(i, GetInt(pEntry));
				}
			}

			return pTable;
		}

		/// <summary>
		/// A list of values; the caller gets its own copy.
		/// </summary>
		public PhantomArrayList<int> GetValueTable(string sTableName)
		{
			PhantomArrayList<int> pValues;

			if (sTableName == null || !pDict_ValueTables.TryGetValue(sTableName, out pValues))
			{
				pValues = new PhantomArrayList<int>(GetIntArrayFromObject(GetTable(sTableName)));

				if (sTableName != null)
				{
					pDict_ValueTables[sTableName] = pValues;
				}
			}

			return pValues.CreateCopy();
		}

		/// <summary>
		/// Pay table iPayTable: one row per symbol; row[n - 1] is the pay for n of a kind.
		/// </summary>
		public int[][] GetSymbolPayArray(int iPayTable)
		{
			JSONObject pTable = GetTable("SymbolPays_" + iPayTable);

			if (pTable == null)
			{
				JSONObject pAllTables = GetTable("SymbolPays");
				if (pAllTables != null && iPayTable >= 0 && iPayTable < GetCount(pAllTables))
				{
					pTable = pAllTables.getIndex(iPayTable);
				}
			}

			return GetTwoDimensionalIntArrayFromObject(pTable);
		}

		/// <summary>
		/// True when the math data holds a table of that name.
		/// </summary>
		public bool HasTable(string sTableName)
		{
			return GetTable(sTableName) != null;
		}
	}
}
