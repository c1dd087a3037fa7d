/*
 * Defines a second fixed table of 100 five-column paylines and their colors by overriding
 * PaylineConfiguration's shape and color methods. Here the values span 1 to 6: rows 0 to 49 use
 * only 1 to 4, and rows 50 to 99 use only 3 to 6. Within each half, rows are grouped by their
 * middle-column value in ascending order. The color table is made of consecutive runs of identical
 * entries. Both methods only assign inherited fields and read no other state, so their order does
 * not matter.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	/// <summary>
	/// Declares no fields; the two overrides below only replace the inherited paylines and
	/// paylineColors arrays.
	/// </summary>
	public class PaylineConfiguration_100_LinesDoubleMoneyBurst : PaylineConfiguration {
		
		
		
		/// <summary>
		/// The empty body adds nothing after PaylineConfiguration's constructor, so neither table
		/// is filled here.
		/// </summary>
		public PaylineConfiguration_100_LinesDoubleMoneyBurst() {}
		/// <summary>
		/// Every row has exactly five entries. In rows 0 to 49 the first two columns are each 1 or
		/// 2, and in rows 50 to 99 they are each 3 or 4. The first two columns alone therefore show
		/// which half a row belongs to, and a new row must keep this split to stay in its half.
		/// </summary>
		protected override void SetPaylineShapes ()
		{
			// The outer length of 100 fixes the line count. Indices 0 to 99 are all assigned in
			// order below, leaving no null row. Each call builds a fresh jagged array.
			paylines = new int[100][];
			// Rows 0 to 9 all have middle value 1. They vary only in the first column (1 or 2) and
			// in the last two columns, which reach up to 3 in rows 8 and 9.
			paylines[0] = new int[] {1,1,1,1,1};
			paylines[1] = new int[] {2,1,1,1,1};
			paylines[2] = new int[] {1,1,1,1,2};
			paylines[3] = new int[] {2,1,1,1,2};
			paylines[4] = new int[] {1,1,1,2,1};
			paylines[5] = new int[] {2,1,1,2,1};
			paylines[6] = new int[] {1,1,1,2,2};
			paylines[7] = new int[] {2,1,1,2,2};
			paylines[8] = new int[] {1,1,1,2,3};
			paylines[9] = new int[] {2,1,1,2,3};
			// Rows 10 to 25 have middle value 2. Up to row 25, neighbouring columns never differ
			// by more than 1.
			paylines[10] = new int[] {1,1,2,1,1};
			paylines[11] = new int[] {1,2,2,1,1};
			paylines[12] = new int[] {2,1,2,1,1};
			paylines[13] = new int[] {2,2,2,1,1};
			paylines[14] = new int[] {1,1,2,1,2};
			paylines[15] = new int[] {1,2,2,1,2};
			paylines[16] = new int[] {2,1,2,1,2};
			paylines[17] = new int[] {2,2,2,1,2};
			paylines[18] = new int[] {1,2,2,2,3};
			paylines[19] = new int[] {1,1,2,2,2};
			paylines[20] = new int[] {2,2,2,2,2};
			paylines[21] = new int[] {2,1,2,2,2};
			paylines[22] = new int[] {1,1,2,3,2};
			paylines[23] = new int[] {1,2,2,3,4};
			paylines[24] = new int[] {2,1,2,3,4};
			paylines[25] = new int[] {2,2,2,3,4};
			// Rows 26 to 41 have middle value 3. Row 26 {1,1,3,2,1} is the first row whose columns
			// jump by 2, from 1 in column two to 3 in the middle.
			paylines[26] = new int[] {1,1,3,2,1};
			paylines[27] = new int[] {1,2,3,2,1};
			paylines[28] = new int[] {2,1,3,2,1};
			paylines[29] = new int[] {2,2,3,2,3};
			paylines[30] = new int[] {1,2,3,3,2};
			paylines[31] = new int[] {2,1,3,3,2};
			paylines[32] = new int[] {1,1,3,3,3};
			paylines[33] = new int[] {2,2,3,3,3};
			paylines[34] = new int[] {1,1,3,4,3};
			paylines[35] = new int[] {1,2,3,4,3};
			paylines[36] = new int[] {2,1,3,4,3};
			paylines[37] = new int[] {2,2,3,4,3};
			paylines[38] = new int[] {1,1,3,4,4};
			paylines[39] = new int[] {1,2,3,4,4};
			paylines[40] = new int[] {2,1,3,4,4};
			paylines[41] = new int[] {2,2,3,4,4};
			// Rows 42 to 49 have middle value 4, the highest in the lower half. Their first column
			// is 1 or 2 and their second column is always 2.
			paylines[42] = new int[] {1,2,4,3,2};
			paylines[43] = new int[] {2,2,4,3,2};
			paylines[44] = new int[] {1,2,4,4,3};
			paylines[45] = new int[] {2,2,4,4,3};
			paylines[46] = new int[] {1,2,4,3,4};
			paylines[47] = new int[] {2,2,4,3,4};
			paylines[48] = new int[] {1,2,4,4,4};
			paylines[49] = new int[] {2,2,4,4,4};
			// The upper half starts here. Middle values run 3 (rows 50 to 57), 4 (58 to 73), 5 (74
			// to 89) and 6 (90 to 99). Some upper rows equal a lower row with 2 added to each
			// column: row 0 plus 2 gives row 50 {3,3,3,3,3}. The index offset is not always 50,
			// though, since row 2 {1,1,1,1,2} plus 2 gives row 54, not row 52.
			paylines[50] = new int[] {3,3,3,3,3};
			paylines[51] = new int[] {4,3,3,3,3};
			paylines[52] = new int[] {3,3,3,4,3};
			paylines[53] = new int[] {4,3,3,4,3};
			paylines[54] = new int[] {3,3,3,3,4};
			paylines[55] = new int[] {4,3,3,3,4};
			// Rows 56 and 57 are the first to reach value 5, in their last column. All rows before
			// them stay at 4 or below.
			paylines[56] = new int[] {3,3,3,4,5};
			paylines[57] = new int[] {4,3,3,4,5};
			paylines[58] = new int[] {3,3,4,3,3};
			paylines[59] = new int[] {3,4,4,3,3};
			paylines[60] = new int[] {4,3,4,3,3};
			paylines[61] = new int[] {4,4,4,3,3};
			paylines[62] = new int[] {3,3,4,3,4};
			paylines[63] = new int[] {3,4,4,3,4};
			paylines[64] = new int[] {4,3,4,3,4};
			paylines[65] = new int[] {4,4,4,3,4};
			paylines[66] = new int[] {3,3,4,4,4};
			paylines[67] = new int[] {4,4,4,4,4};
			paylines[68] = new int[] {3,4,4,4,5};
			paylines[69] = new int[] {4,3,4,4,5};
			paylines[70] = new int[] {3,3,4,5,4};
			// Row 71 {3,4,4,5,6} is the first to reach 6, the largest value the table uses.
			paylines[71] = new int[] {3,4,4,5,6};
			paylines[72] = new int[] {4,3,4,5,6};
			paylines[73] = new int[] {4,4,4,5,6};
			paylines[74] = new int[] {3,3,5,4,3};
			paylines[75] = new int[] {4,3,5,4,3};
			paylines[76] = new int[] {3,4,5,4,3};
			paylines[77] = new int[] {4,4,5,4,5};
			paylines[78] = new int[] {3,3,5,5,5};
			paylines[79] = new int[] {3,4,5,5,5};
			paylines[80] = new int[] {4,4,5,5,5};
			paylines[81] = new int[] {4,3,5,5,4};
			paylines[82] = new int[] {3,3,5,6,5};
			paylines[83] = new int[] {3,4,5,6,5};
			paylines[84] = new int[] {4,3,5,6,5};
			paylines[85] = new int[] {4,4,5,6,5};
			paylines[86] = new int[] {3,3,5,6,6};
			paylines[87] = new int[] {3,4,5,6,6};
			paylines[88] = new int[] {4,3,5,6,6};
			paylines[89] = new int[] {4,4,5,6,6};
			// Rows 90 to 99 all have 4 in the second column and 6 in the middle. They differ only
			// in the first column (3 or 4) and in the last two columns, which stay between 4 and
			// 6.
			paylines[90] = new int[] {3,4,6,5,4};
			paylines[91] = new int[] {4,4,6,5,4};
			paylines[92] = new int[] {3,4,6,5,5};
			paylines[93] = new int[] {4,4,6,5,5};
			paylines[94] = new int[] {3,4,6,5,6};
			paylines[95] = new int[] {4,4,6,5,6};
			paylines[96] = new int[] {3,4,6,6,5};
			paylines[97] = new int[] {4,4,6,6,5};
			paylines[98] = new int[] {3,4,6,6,6};
			paylines[99] = new int[] {4,4,6,6,6};
			
    	
    	
		}
		/// <summary>
		/// Colors are listed in row-index order, one entry per row, so the entry at index i goes
		/// with paylines[i].
		/// </summary>
		protected override void SetPaylineColors ()
		{
			// The entries form four consecutive runs, and each run repeats one identical
			// PhantomColor value. The fourth component is 1f in every entry. Each entry is written
			// out separately rather than shared, so changing a run's color means editing every
			// entry in it. Moving a row to another run means changing the entry at that row's
			// index.
			paylineColors = new PhantomColor[] {
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.1764706f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.88235295f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.11764706f, 1f, 0.05882353f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f),
			new PhantomColor(0.039215688f, 0.64705884f, 0.7058824f, 1f)};
		}
	}
}
