using System;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;

namespace Theming
{
	// Format of style files:
	// texture_full_color,255,200,0,255		<-- "key", then one or more comma separated values
	// text_topbar_font,tw_cent_bold_48_pt
	// Blank lines and lines starting with "//" are skipped.
	/// <summary>
	/// Holds the look of a component collection (colours, fonts, alignment) by key. Colours are
	/// written as four 0-255 values, red, green, blue and alpha.
	/// </summary>
	public class StyleLoader
	{
		private Dictionary<string, string[]> styleMap;
		
		public StyleLoader()
		{
			styleMap = new Dictionary<string, string[]>();
		}
		
		public void Load(PhantomAssetBundle assetBundle, string filename, string subdirectory)
		{
			TextAsset textAsset = (TextAsset)assetBundle.Load(filename, typeof(TextAsset), subdirectory);
			Load(textAsset.text);
			// The text has already been parsed, so the asset can be released.
			Resources.UnloadAsset(textAsset);
		}
		
		public void Load(string text)
		{
			string[] lines = text.Split("\n\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			
			for(int i = 0; i < lines.Length; ++i)
			{
				string line = lines[i].Trim();
				if(line.Length == 0 || line.StartsWith("//"))
				{
					continue;
				}
				
				string[] tokens = line.Split(',');
				// A key without a value carries nothing and is skipped.
				if(tokens.Length < 2)
				{
					continue;
				}
				
				string[] values = new string[tokens.Length - 1];
				for(int j = 1; j < tokens.Length; ++j)
				{
					values[j - 1] = tokens[j].Trim();
				}
				
				// A repeated key keeps its last line.
				styleMap[tokens[0].Trim()] = values;
			}
		}
		
		public bool ContainsKey(string sKey)
		{
			return styleMap.ContainsKey(sKey);
		}
		
		/// <summary>
		/// Unknown keys give opaque white, so an unstyled element draws with its own colours.
		/// </summary>
		public PhantomColor GetColor(string sKey)
		{
			PhantomColor color = new PhantomColor(1f, 1f, 1f, 1f);
			
			string[] values;
			if(styleMap.TryGetValue(sKey, out values) && values.Length >= 3)
			{
				color.r = Convert.ToInt32(values[0]) / 255f;
				color.g = Convert.ToInt32(values[1]) / 255f;
				color.b = Convert.ToInt32(values[2]) / 255f;
				color.a = values.Length > 3 ? Convert.ToInt32(values[3]) / 255f : 1f;
			}
			
			return color;
		}
		
		/// <summary>
		/// The first value of the key, or sDefault when the key is missing.
		/// </summary>
		public string GetString(string sKey, string sDefault)
		{
			string[] values;
			if(styleMap.TryGetValue(sKey, out values))
			{
				return values[0];
			}
			
			return sDefault;
		}
		
		public float GetFloat(string sKey, float fDefault)
		{
			string[] values;
			if(styleMap.TryGetValue(sKey, out values))
			{
				return Convert.ToSingle(values[0], System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return fDefault;
		}
	}
}
