/*
 * Reads payline and pay-window settings from a JSON string into private arrays, then hands them
 * back through getters.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Foundation.Slot
{
	public class PaylineConfigData
	{
		#region Private Field
		[JsonProperty("paylines")]
		private int[][] paylines;
		[JsonProperty("paylineColors")]
		private PhantomColor[] paylineColors;
		[JsonProperty("payWindowOffset")]
		private int[] iWindowOffset;
		[JsonProperty("payWindowSize")]
		private int[] iWindowSize;
		[JsonProperty("payWindowPatterns")]
		int[][][] payWindowPatterns;
		#endregion

		#region Public Method
		public PaylineConfigData(string data)
		{
			// The JsonProperty attributes let Newtonsoft fill these private fields by key; any key
			// missing from the JSON leaves its field null.
			JsonConvert.PopulateObject(data,this);
		}

		/// <summary>
		/// Each getter returns the stored array itself, so caller edits change this object.
		/// </summary>
		public int[][] GetPaylineShapes()
		{
			return paylines;
		}

		public PhantomColor[] GetPaylineColors()
		{
			return paylineColors;
		}

		public int[] GetPayWindowOffset()
		{
			return iWindowOffset;
		}

		public int[] GetPayWindowSize()
		{
			return iWindowSize;
		}

		public int[][][] GetPayWindowPatterns()
		{
			return payWindowPatterns;
		}
		#endregion
	}
}
