/*
 * Has fields for bundle sizes, texture lists and a total texture memory count, together with
 * reset, record and report methods. GetMegabyteString turns a byte count into megabytes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	// Used for asset size metrics over the life of the game.
	public class Metrics
	{
		Dictionary<string,int> BundleSizes;
		List<Texture> PreSlotTextures;
		List<Texture> PostSlotTextures;
		Dictionary<string,int> TextureSizes;
		int totalTextureMemory;

		public Metrics() {}

		public void Reset()
		{
		}

		public void AddBundleSize(string name, int size)
		{
		}
		
		public void RecordLobbyTextures()
		{
		}

		public void RecordGameTextures()
		{
		}
		
		/// <summary>
		/// With no assignment shown, this returns the field's default of zero.
		/// </summary>
		int GetTotalSlotTextureMemory()
		{
		    return totalTextureMemory;
		}

		public List<string> GetDataStringList()
		{
			return null;
		}

		string GetMegabyteString(int bytes)
		{
			// Divides by 1024 twice, so 1572864 bytes gives 1.5, which "F" formats with the
			// culture's default number of decimals.
			return (bytes / 1024.0 / 1024.0).ToString("F") + "MB";
		}
	}
}
