/*
 * Static helpers for money strings, reel-stop arrays, rectangle interpolation, a modulo that wraps
 * negative values, and normalization.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot
{	
	// A static util class
	public static class HydraUtil
	{
		/// <summary>
		/// Converts pennies to whole dollars rounded by the "#" format. With bAbbreviate, amounts
		/// of 7 or more digits are shown in millions and amounts of 5 or more digits in thousands.
		/// Any other amount goes to GetFormattedFromCents. The significantDigitsAfterDecimal digits
		/// after the point are cut after their last nonzero digit, or after their last digit when
		/// showDecimal is set. For example, 123456789000 pennies gives 1234567890, then
		/// 1234.567890, and with 1 digit, $1234.5M.
		/// </summary>
		public static string GetMoneyStringFromPennies(long number, bool bAbbreviate, bool truncate, bool showDecimal, int significantDigitsAfterDecimal)
		{
			decimal num = (decimal)number;
			string strNum = string.Empty;
			
			decimal dollars = num / 100m;
			strNum = dollars.ToString("#");
			
			if(strNum.Length >= 7 && bAbbreviate)
			{
				@strNum = strNum.Substring(0, strNum.Length - 6) + "." + strNum.Substring(strNum.Length - 6);
				
				var indexOfDollarSign = strNum.IndexOf(".");
				var digits = strNum.IndexOf(".") + 1;
				// If every digit in the window is 0 and showDecimal is false, the cut stays at the
				// point and the point is dropped: 100000000 pennies gives $1M.
				while(digits < strNum.IndexOf(".") + significantDigitsAfterDecimal + 1)
				{
					if(strNum[digits] != '0' || showDecimal)
					{
						indexOfDollarSign = digits + 1;
					}
					
					digits ++;
				}
				
				@strNum = "$" + @strNum.Substring(0, indexOfDollarSign) + "M";
				
			}
			else if(strNum.Length >= 5 && bAbbreviate)
			{
				@strNum = @strNum.Substring(0, @strNum.Length - 3) + "." + @strNum.Substring(@strNum.Length - 3);
				
				var indexOfDollarSign = @strNum.IndexOf(".");
				var digits = @strNum.IndexOf(".") + 1;
				while(digits < @strNum.IndexOf(".") + significantDigitsAfterDecimal + 1)
				{
					if(@strNum[digits] != '0' || showDecimal)
					{
						indexOfDollarSign = digits + 1;
					}
					
					digits ++;
				}
				
				@strNum = "$" + @strNum.Substring(0, indexOfDollarSign) + "k";
			}
			else
			{
				return HydraUtil.GetFormattedFromCents(number, true, true, !truncate);
			}
			
			// Counts the digits in the whole part. Without a point, this is the length minus the $
			// and the suffix. With a point, it is the point's index minus the $. Commas then go in
			// every 3 digits, so 4 digits give one comma at index 2, turning $1234.5M into
			// $1,234.5M.
			long commasNeeded = (@strNum.Length - 2);
			
			if(strNum.Contains("."))
			{
				commasNeeded = @strNum.IndexOf(".") - 1;
			}
				
			long numberOfGapsBeforeDecimals = (long)((commasNeeded - 1) / 3);
			int firstIndex = (int)((commasNeeded - 1) % 3) + 2;
			
			for(int i = 0; i < numberOfGapsBeforeDecimals; i ++)
			{
				@strNum = InsertString(@strNum, ",", firstIndex + (i * 4));
			}
			
			return strNum;
		}
		
		
		public static string InsertString(string targetString, string insert, 
										  int insertIndex)
		{
			string head = targetString.Substring(0, insertIndex);
			string tail = targetString.Substring(insertIndex);
			
			return head + insert + tail;			
		}
		
		public static string GetFormattedFromCents(long amount, bool bShowCommas, 
													bool bShowMoney, bool bShowCents)
		{
			string strFormat = "G";
			string strPrefix = string.Empty;
			string strPostfix = string.Empty;
			// The cents are split off before the division. With all options on, 123456 gives 1234
			// and 56, shown as $1,234.56. A value of 5 cents is padded to .05.
			long iCents = amount % 100;
			amount /= 100;
			
			if(bShowMoney)
			{
				strPrefix = "$";
			}
			
			if(bShowCommas)
			{
				strFormat = "N0";
			}
			
			if(bShowCents)
			{
				strPostfix = ".";
				if(iCents < 10)
				{
					strPostfix += "0";
				}
				strPostfix += iCents;
			}
			
			return strPrefix + amount.ToString(strFormat) + strPostfix;
		}

		
		// Creates an int[][][] for a reelSet count and reel count for storing active reel stops
		static public int[][][] CreateActiveReelStops(int iReelSetCount, int iReelCount)
		{
			int[][][] iActiveReelStops = new int[iReelSetCount][][];

			for(int set = 0; set < iReelSetCount; set ++)
			{
				iActiveReelStops[set] = new int[iReelCount][];
				
				for(int reel = 0; reel < iReelCount; reel ++)
				{
					// Initialize everything to 0
					iActiveReelStops[set][reel] = new int[1];
				}
			}
			
			return iActiveReelStops;
		}
		
		static public int[][] CreateReelStops(int iReelCount)
		{
			int[][] iReelStops = new int[iReelCount][];
			
			for(int reel = 0; reel < iReelCount; reel ++)
			{
				// One entry per reel, reel stop only
				iReelStops[reel] = new int[1];
			}
			
			return iReelStops;
		}
		
		static public PhantomRect GetInterpolatedRectangle(PhantomRect pRectStart, PhantomRect pRectEnd, float interp)
		{	
			float x, y, width, height;
			
			// A linear blend with no clamping. An interp of 0 gives the start and 1 gives the end,
			// and 0.25 from x 10 to x 30 gives 15. Values outside 0 to 1 extrapolate.
			x = pRectStart.x + (pRectEnd.x - pRectStart.x) * interp;
			y = pRectStart.y + (pRectEnd.y - pRectStart.y) * interp;
			
			width = pRectStart.w + (pRectEnd.w - pRectStart.w) * interp;
			height = pRectStart.h + (pRectEnd.h - pRectStart.h) * interp;
			
			return new PhantomRect(x, y, width, height);
		}
		
		// This is not integer division, if the answer is negative subtract from b
		static public int Mod(int a, int b)
		{
	    	// C# % keeps the sign of a, so adding b and taking % again lifts negative results.
	    	// Mod(-1, 5) gives 4 and Mod(7, 5) gives 2. For the int and long versions, a b of 0
	    	// throws.
	    	return (a % b + b) % b;
		}
		
		// This is not integer division, if the answer is negative subtract from b
		static public long Mod(long a, long b)
		{
	    	return (a % b + b) % b;
		}
		
		// This is not integer division, if the answer is negative subtract from b
		static public float Mod(float a, float b)
		{
	    	return (a % b + b) % b;
		}
		
		// This is not integer division, if the answer is negative subtract from b
		static public double Mod(double a, double b)
		{
	    	return (a % b + b) % b;
		}
		
		static public float Normalize(float iCurrentVal, float fMax, float fMin)
		{
			// Maps fMin to 0 and fMax to 1 with no clamping. Note that fMax comes before fMin, so
			// Normalize(15, 20, 10) gives 0.5.
			return (iCurrentVal - fMin) / (fMax - fMin);
		}
	}
}
