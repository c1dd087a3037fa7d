using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Tables of a Hydra math model kept by name (weight tables, value lists). Get returns the
	/// table as stored, or null for an unknown name; callers cast it to the table's type.
	/// </summary>
	public class HydraMathTables
	{
		protected Dictionary<string, object> pDict_Tables;

		public HydraMathTables()
		{
			pDict_Tables = new Dictionary<string, object>();
		}

		public object Get(string sName)
		{
			object pTable;

			if (sName != null && pDict_Tables.TryGetValue(sName, out pTable))
			{
				return pTable;
			}

			return null;
		}

		public void Set(string sName, object pTable)
		{
			if (sName != null)
			{
				pDict_Tables[sName] = pTable;
			}
		}

		public bool Contains(string sName)
		{
			return sName != null && pDict_Tables.ContainsKey(sName);
		}

		public void Clear()
		{
			pDict_Tables.Clear();
		}

		public int Size()
		{
			return pDict_Tables.Count;
		}
	}
}
