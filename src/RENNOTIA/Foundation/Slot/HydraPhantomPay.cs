using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One pay found in a reel set's pay window: what paid (symbol and count), where (payline,
	/// positions) and how much. A DoPay delegate of ReelSetPayResult returns a list of these for
	/// one kind of pay (line, scatter or pattern).
	/// </summary>
	public class HydraPhantomPay
	{
		public int iSymbolIndex;
		public int iSymbolCount;
		/// <summary>
		/// Payline index, or -1 for pays that are not on a payline.
		/// </summary>
		public int iPaylineIndex;
		public int iMultiplier;
		/// <summary>
		/// Pay per credit bet (per line for line pays, per total bet for scatters), before the
		/// multiplier.
		/// </summary>
		public long lPay;
		public List<SlotSymbolPosition> lPositions;

		public HydraPhantomPay()
		{
			iSymbolIndex = -1;
			iSymbolCount = 0;
			iPaylineIndex = -1;
			iMultiplier = 1;
			lPay = 0;
			lPositions = new List<SlotSymbolPosition>();
		}

		public HydraPhantomPay(int iSymbol, int iCount, int iPayline, long lPayIn, int iMultiplierIn) : this()
		{
			iSymbolIndex = iSymbol;
			iSymbolCount = iCount;
			iPaylineIndex = iPayline;
			lPay = lPayIn;
			iMultiplier = iMultiplierIn;
		}

		public void AddPosition(int iReel, int iRow)
		{
			lPositions.Add(new SlotSymbolPosition(iReel, iRow));
		}

		/// <summary>
		/// The pay with its multiplier, per credit bet.
		/// </summary>
		public long GetTotalPay()
		{
			return lPay * iMultiplier;
		}
	}
}
