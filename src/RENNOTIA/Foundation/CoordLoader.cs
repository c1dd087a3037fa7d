/*
 * Parses coordinate CSV text into rectangles and centre points that are divided by the source
 * screen size, so each one is a fraction of that screen. The first line gives the width and height
 * unless overrides are passed, and every later line with at least five fields becomes one named
 * entry. Entries can be looked up by name through a dictionary or by position through parallel
 * lists. Each Load call adds to what earlier calls stored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	// Format of CSV files:
	// 1334, 750		<-- The screen width/height of the project used to create the CSV
	// Color,7,48,79,82	<-- "ElementName", pixel count left X, pixelcount top Y, pixelcount width, pixelcount height
	public class CoordLoader
	{
		/// <summary>
		/// names, points and rects are parallel lists in accepted-row order, so index i in each
		/// refers to the same row.
		/// </summary>
		private Dictionary<string, Data> dataMap;
        private List<string> names;
        private List<PhantomPoint> points;
        private List<PhantomRect> rects;
		
		public CoordLoader()
		{
			dataMap =	new Dictionary<string, Data>();
			names =		new List<string>();
			points =	new	List<PhantomPoint>();
			rects =		new List<PhantomRect>();
		}
		
		/// <summary>
		/// The TextAsset is unloaded once its text has been parsed.
		/// </summary>
		public void Load(PhantomAssetBundle assetBundle, string filename, string subdirectory, float screenWidthOverride = 0.0f, float screenHeightOverride = 0.0f)
		{
			TextAsset textAsset = (TextAsset)assetBundle.Load(filename, typeof(TextAsset), subdirectory);
			Load (textAsset.text, screenWidthOverride, screenHeightOverride);
			Resources.UnloadAsset(textAsset);
		}
		
		public void Load(String text, float screenWidthOverride = 0.0f, float screenHeightOverride = 0.0f)
		{
            // Splitting on both characters and dropping empty entries handles CRLF endings and
            // blank lines, so stTokens[0] is the first non-empty line.
            string[] stTokens = text.Split("\n\r".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);

			float width = screenWidthOverride;
			float height = screenHeightOverride;
			// The header is read only when both overrides are zero.
			if(width == 0.0f && height == 0.0f)
			{
				if(stTokens.Length > 0)
				{
					string[] dimensionTokens = stTokens[0].Split(',');
		            if (dimensionTokens.Length > 0)
		            {
		                // Convert.ToInt32 throws FormatException on a non-integer value such as
		                // "1334.5".
		                width = Convert.ToInt32(dimensionTokens[0]);
		            }
		            if (dimensionTokens.Length > 1)
		            {
		                height = Convert.ToInt32(dimensionTokens[1]);
		            }
				}
			}

            // Starting at 1 skips the header line even when overrides are used. For example, with
            // header 1334,750 the row "Color,7,48,79,82" gives x≈0.0052, y=0.064, w≈0.0592,
            // h≈0.1093. Rows with fewer than five fields are skipped, and any extra fields are
            // ignored.
            for (int nIndex = 1; nIndex < stTokens.Length; nIndex++)
            {
                String[] dataTokens = stTokens[nIndex].Split(',');
                if (dataTokens.Length > 4)
                {
                    names.Add(dataTokens[0]);
                    rects.Add(
						new PhantomRect(Convert.ToInt32(dataTokens[1]) / width, 
										Convert.ToInt32(dataTokens[2]) / height, 
										Convert.ToInt32(dataTokens[3]) / width, 
										Convert.ToInt32(dataTokens[4]) / height
									));
					points.Add(rects[rects.Count - 1].Center());

                    // Dictionary.Add throws ArgumentException on a repeated name, and this happens
                    // after the three lists have already grown.
                    dataMap.Add( names[names.Count-1], new Data(points[points.Count-1], rects[rects.Count-1] ) );
                }
            }
		}
		
		/// <summary>
		/// Name lookups throw KeyNotFoundException for unknown keys, so check ContainsKey first.
		/// </summary>
		public PhantomRect GetRect(String key)
		{
			return dataMap[key].rect.Clone();
		}
		
		public PhantomPoint GetMidPoint(String key)
		{
			return dataMap[key].point.Clone();
		}
		/// <summary>
		/// Builds a new rectangle from the stored fields rather than calling Clone.
		/// </summary>
		public PhantomRect GetNewRect(String key)
		{
			return new PhantomRect(dataMap[key].rect.x, dataMap[key].rect.y, dataMap[key].rect.w, dataMap[key].rect.h);
		}
		
		public PhantomPoint GetNewMidPoint(String key)
		{
			return new PhantomPoint(dataMap[key].point.x, dataMap[key].point.y);
		}
		
		/// <summary>
		/// Indexes follow the file order of accepted rows, from 0 to GetDataCount()-1 when the
		/// names are unique.
		/// </summary>
		public PhantomRect GetRect(int index)
		{
			return rects[index].Clone();
		}
		
		public PhantomPoint GetMidPoint(int index)
		{
			return points[index].Clone();
		}
		public PhantomRect GetNewRect(int index)
		{
			return new PhantomRect(rects[index].x, rects[index].y, rects[index].w, rects[index].h);
		}
		
		public PhantomPoint GetNewMidPoint(int index)
		{
			return new PhantomPoint(points[index].x, points[index].y);
		}
		
		public Boolean ContainsKey(String sKeyName)
		{
			return dataMap.ContainsKey(sKeyName);
		}
		
		public string GetName(int index)
		{
			return names[index];
		}

        public int GetDataCount()
        {
            return dataMap.Count;
        }
		
		/// <summary>
		/// Holds the same point and rect instances that are stored in the lists.
		/// </summary>
		private class Data
		{
			public PhantomPoint point;
			public PhantomRect rect;
			
			public Data(PhantomPoint newPoint, PhantomRect newRect)
			{
				point = newPoint;
				rect = newRect;
			}
		}
	}
}
