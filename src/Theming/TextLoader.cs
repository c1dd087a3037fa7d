using System;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming
{
	// Format of text files:
	// text_unlocked,TAP TO DOWNLOAD		<-- "key", then the text; everything after the first comma,
	//										    so the text itself may hold commas.
	// A literal "\n" in the text becomes a line break.
	/// <summary>
	/// Holds the display strings of a component collection by key, so wording can change with the
	/// theme instead of the code.
	/// </summary>
	public class TextLoader
	{
		private Dictionary<string, string> textMap;
		
		public TextLoader()
		{
			textMap = new Dictionary<string, string>();
		}
		
		public void Load(PhantomAssetBundle assetBundle, string filename, string subdirectory)
		{
			TextAsset textAsset = (TextAsset)assetBundle.Load(filename, typeof(TextAsset), subdirectory);
			Load(textAsset.text);
			Resources.UnloadAsset(textAsset);
		}
		
		public void Load(string text)
		{
			string[] lines = text.Split("\n\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			
			for(int i = 0; i < lines.Length; ++i)
			{
				int iComma = lines[i].IndexOf(',');
				// Lines without a comma have no text and are skipped.
				if(iComma <= 0)
				{
					continue;
				}
				
				string sKey = lines[i].Substring(0, iComma).Trim();
				string sText = lines[i].Substring(iComma + 1).Trim().Replace("\\n", "\n");
				
				textMap[sKey] = sText;
			}
		}
		
		public bool ContainsKey(string sKey)
		{
			return textMap.ContainsKey(sKey);
		}
		
		/// <summary>
		/// Unknown keys give an empty string, so a missing line shows nothing instead of throwing.
		/// </summary>
		public string GetText(string sKey)
		{
			string sText;
			if(textMap.TryGetValue(sKey, out sText))
			{
				return sText;
			}
			
			return string.Empty;
		}
	}
}
