/*
 * Defines a fixed table of 100 paylines, each listing five values from 1 to 4, and a parallel
 * table of 100 colors, by overriding the two set-up methods of PaylineConfiguration.
 * SetPaylineShapes writes the inherited paylines field as a jagged int array, and SetPaylineColors
 * writes the inherited paylineColors field with the same number of entries, so any index valid in
 * one table is valid in the other. Neither method reads any state or depends on the other, so they
 * can run in either order, and running one again replaces its array with one of equal contents.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	/// <summary>
	/// Declares no fields of its own; everything it defines is stored in the inherited paylines and
	/// paylineColors fields by the two overrides below.
	/// </summary>
	public class PaylineConfiguration_100_GPlus5x4 : PaylineConfiguration {
		
		
		/// <summary>
		/// The empty body adds nothing after PaylineConfiguration's constructor runs, so this
		/// constructor fills neither table itself.
		/// </summary>
		public PaylineConfiguration_100_GPlus5x4() {}
		/// <summary>
		/// Every row has exactly five entries, listed left to right, and every value lies between 1
		/// and 4. Rows come in mirrored pairs: for each even index 2k, row 2k+1 is row 2k with
		/// every value v replaced by 5 − v. Editing one row of a pair breaks that symmetry unless
		/// its partner is changed to match.
		/// </summary>
		protected override void SetPaylineShapes ()
		{
			// The outer length of 100 fixes the line count. Indices 0 to 99 are each assigned
			// exactly once below, so no inner array is left null. Each call allocates a new array
			// and drops the previous one.
			paylines = new int[100][];
			// Rows 0 to 3 are flat lines, one at each of the four values, paired as 1 with 4 and 2
			// with 3 by the 5 − v mirror rule.
			paylines[0] = new int[] {1,1,1,1,1};
			paylines[1] = new int[] {4,4,4,4,4};
			paylines[2] = new int[] {2,2,2,2,2};
			paylines[3] = new int[] {3,3,3,3,3};
			// Worked mirror example: row 4 is {1,2,3,2,1}. Applying 5 − v to each column gives
			// {4,3,2,3,4}, which is exactly row 5.
			paylines[4] = new int[] {1,2,3,2,1};
			paylines[5] = new int[] {4,3,2,3,4};
			paylines[6] = new int[] {3,2,1,2,3};
			paylines[7] = new int[] {2,3,4,3,2};
			paylines[8] = new int[] {1,2,1,2,1};
			paylines[9] = new int[] {4,3,4,3,4};
			paylines[10] = new int[] {2,1,2,1,2};
			paylines[11] = new int[] {3,4,3,4,3};
			paylines[12] = new int[] {2,3,2,3,2};
			paylines[13] = new int[] {3,2,3,2,3};
			paylines[14] = new int[] {1,2,2,2,1};
			paylines[15] = new int[] {4,3,3,3,4};
			paylines[16] = new int[] {2,1,1,1,2};
			paylines[17] = new int[] {3,4,4,4,3};
			paylines[18] = new int[] {2,3,3,3,2};
			paylines[19] = new int[] {3,2,2,2,3};
			// Rows 20 to 25 keep columns one, two, four and five equal and move only the middle
			// column by one, up or down.
			paylines[20] = new int[] {1,1,2,1,1};
			paylines[21] = new int[] {4,4,3,4,4};
			paylines[22] = new int[] {2,2,1,2,2};
			paylines[23] = new int[] {3,3,4,3,3};
			paylines[24] = new int[] {2,2,3,2,2};
			paylines[25] = new int[] {3,3,2,3,3};
			// Rows from 26 on include lines whose two ends differ. Row 26, {1,1,1,2,3}, climbs
			// from 1 to 3 over its last three columns, and its mirror, row 27, falls from 4 to 2.
			paylines[26] = new int[] {1,1,1,2,3};
			paylines[27] = new int[] {4,4,4,3,2};
			paylines[28] = new int[] {1,2,3,3,3};
			paylines[29] = new int[] {4,3,2,2,2};
			paylines[30] = new int[] {1,1,2,3,3};
			paylines[31] = new int[] {4,4,3,2,2};
			paylines[32] = new int[] {2,2,3,4,4};
			paylines[33] = new int[] {3,3,2,1,1};
			paylines[34] = new int[] {1,2,2,2,3};
			paylines[35] = new int[] {4,3,3,3,2};
			paylines[36] = new int[] {2,1,2,3,2};
			paylines[37] = new int[] {3,4,3,2,3};
			paylines[38] = new int[] {1,2,1,1,1};
			paylines[39] = new int[] {4,3,4,4,4};
			paylines[40] = new int[] {1,2,3,4,3};
			paylines[41] = new int[] {4,3,2,1,2};
			paylines[42] = new int[] {2,2,2,3,4};
			paylines[43] = new int[] {3,3,3,2,1};
			paylines[44] = new int[] {2,3,3,3,4};
			paylines[45] = new int[] {3,2,2,2,1};
			paylines[46] = new int[] {1,2,1,2,3};
			paylines[47] = new int[] {4,3,4,3,2};
			paylines[48] = new int[] {2,3,2,1,2};
			paylines[49] = new int[] {3,2,3,4,3};
			paylines[50] = new int[] {1,2,3,4,4};
			paylines[51] = new int[] {4,3,2,1,1};
			paylines[52] = new int[] {1,1,1,1,2};
			paylines[53] = new int[] {4,4,4,4,3};
			paylines[54] = new int[] {2,2,2,2,1};
			paylines[55] = new int[] {3,3,3,3,4};
			paylines[56] = new int[] {1,2,1,2,2};
			paylines[57] = new int[] {4,3,4,3,3};
			paylines[58] = new int[] {2,2,3,4,3};
			paylines[59] = new int[] {3,3,2,1,2};
			paylines[60] = new int[] {1,1,1,2,1};
			paylines[61] = new int[] {4,4,4,3,4};
			paylines[62] = new int[] {2,3,2,2,2};
			paylines[63] = new int[] {3,2,3,3,3};
			paylines[64] = new int[] {2,2,1,1,1};
			paylines[65] = new int[] {3,3,4,4,4};
			paylines[66] = new int[] {2,2,2,1,2};
			paylines[67] = new int[] {3,3,3,4,3};
			paylines[68] = new int[] {1,1,2,2,1};
			paylines[69] = new int[] {4,4,3,3,4};
			paylines[70] = new int[] {2,2,1,2,3};
			paylines[71] = new int[] {3,3,4,3,2};
			paylines[72] = new int[] {2,1,1,1,1};
			paylines[73] = new int[] {3,4,4,4,4};
			paylines[74] = new int[] {2,3,3,3,3};
			paylines[75] = new int[] {3,2,2,2,2};
			paylines[76] = new int[] {2,2,2,2,3};
			paylines[77] = new int[] {3,3,3,3,2};
			paylines[78] = new int[] {2,3,4,4,4};
			paylines[79] = new int[] {3,2,1,1,1};
			// In rows 0 to 79, neighbouring columns never differ by more than 1. From here to row
			// 99, every row has at least one step of 2. For example, row 80 {1,1,3,1,1} jumps from
			// 1 to 3 into the middle column and back.
			paylines[80] = new int[] {1,1,3,1,1};
			paylines[81] = new int[] {4,4,2,4,4};
			paylines[82] = new int[] {3,3,1,3,3};
			paylines[83] = new int[] {2,2,4,2,2};
			paylines[84] = new int[] {1,3,3,3,1};
			paylines[85] = new int[] {4,2,2,2,4};
			paylines[86] = new int[] {3,1,1,1,3};
			paylines[87] = new int[] {2,4,4,4,2};
			paylines[88] = new int[] {2,1,3,1,2};
			paylines[89] = new int[] {3,4,2,4,3};
			paylines[90] = new int[] {2,3,1,3,2};
			paylines[91] = new int[] {3,2,4,2,3};
			paylines[92] = new int[] {1,3,1,3,1};
			paylines[93] = new int[] {4,2,4,2,4};
			paylines[94] = new int[] {3,1,3,1,3};
			paylines[95] = new int[] {2,4,2,4,2};
			paylines[96] = new int[] {1,3,2,3,1};
			paylines[97] = new int[] {4,2,3,2,4};
			paylines[98] = new int[] {3,1,2,1,3};
			// Row 99 {2,4,3,4,2} closes the last mirrored pair with row 98 {3,1,2,1,3}, since
			// 5−3=2, 5−1=4 and 5−2=3.
			paylines[99] = new int[] {2,4,3,4,2};
			
    	
    	
		}
		/// <summary>
		/// Supplies one color per row index in the same order as SetPaylineShapes. The array has
		/// 100 entries, matching the 100 rows, so paylineColors[i] exists for every valid row i.
		/// </summary>
		protected override void SetPaylineColors ()
		{
			// Each PhantomColor takes four float components, and the fourth is 1f in every entry.
			// Because the entries are positional, inserting or removing one shifts the color of
			// every later row by one index.
			paylineColors = new PhantomColor[] {
			new PhantomColor(0f, 0.18039216f, 1f, 1f),
			new PhantomColor(0f, 0.81960785f, 0.6156863f, 1f),
			new PhantomColor(0f, 0.46666667f, 0.92156863f, 1f),
			new PhantomColor(0f, 0.8745098f, 0.99215686f, 1f),
			new PhantomColor(0f, 0.12941177f, 0.83137256f, 1f),
			new PhantomColor(0.08235294f, 0.9490196f, 0.7764706f, 1f),
			new PhantomColor(0f, 0.88235295f, 0.9607843f, 1f),
			new PhantomColor(0f, 0.43529412f, 0.94509804f, 1f),
			new PhantomColor(0f, 0.078431375f, 1f, 1f),
			new PhantomColor(0f, 0.9019608f, 0.7764706f, 1f),
			new PhantomColor(0f, 0.4117647f, 1f, 1f),
			new PhantomColor(0f, 0.827451f, 1f, 1f),
			new PhantomColor(0.06666667f, 0.41568628f, 1f, 1f),
			new PhantomColor(0f, 0.78431374f, 1f, 1f),
			new PhantomColor(0f, 0.023529412f, 0.972549f, 1f),
			new PhantomColor(0f, 0.9254902f, 0.84313726f, 1f),
			new PhantomColor(0f, 0.63529414f, 1f, 1f),
			new PhantomColor(0f, 0.84313726f, 0.85490197f, 1f),
			new PhantomColor(0.1882353f, 0.45490196f, 1f, 1f),
			new PhantomColor(0f, 0.7176471f, 1f, 1f),
			new PhantomColor(0f, 0.24313726f, 1f, 1f),
			new PhantomColor(0f, 0.9529412f, 0.6745098f, 1f),
			new PhantomColor(0f, 0.6627451f, 1f, 1f),
			new PhantomColor(0.14901961f, 0.9411765f, 0.92156863f, 1f),
			new PhantomColor(0f, 0.5529412f, 0.9882353f, 1f),
			new PhantomColor(0.4509804f, 0.8901961f, 0.13725491f, 1f),
			new PhantomColor(0f, 0.9254902f, 0.4745098f, 1f),
			new PhantomColor(0.8784314f, 0.9372549f, 0.03137255f, 1f),
			new PhantomColor(0.3529412f, 0.9764706f, 0.1764706f, 1f),
			new PhantomColor(0.047058824f, 0.8862745f, 0.23921569f, 1f),
			new PhantomColor(0f, 0.91764706f, 0.5137255f, 1f),
			new PhantomColor(0.73333335f, 0.9137255f, 0.0627451f, 1f),
			new PhantomColor(0.2901961f, 0.9764706f, 0.19215687f, 1f),
			new PhantomColor(0f, 1f, 0.2627451f, 1f),
			new PhantomColor(0f, 1f, 0.3254902f, 1f),
			new PhantomColor(0.40392157f, 0.9372549f, 0.13725491f, 1f),
			new PhantomColor(0.14117648f, 1f, 0.28627452f, 1f),
			new PhantomColor(0.5411765f, 0.94509804f, 0.12156863f, 1f),
			new PhantomColor(0.23137255f, 0.99607843f, 0.7058824f, 1f),
			new PhantomColor(0.7529412f, 0.9843137f, 0.24705882f, 1f),
			new PhantomColor(0.22352941f, 0.9764706f, 0.21176471f, 1f),
			new PhantomColor(0.6039216f, 0.9254902f, 0.105882354f, 1f),
			new PhantomColor(0.10980392f, 0.9529412f, 0.5254902f, 1f),
			new PhantomColor(0.8352941f, 0.95686275f, 0.14117648f, 1f),
			new PhantomColor(0.16470589f, 1f, 0.21960784f, 1f),
			new PhantomColor(0f, 1f, 0.3529412f, 1f),
			new PhantomColor(0.9411765f, 0.91764706f, 0.023529412f, 1f),
			new PhantomColor(0f, 0.9882353f, 0.45490196f, 1f),
			new PhantomColor(0.9882353f, 0.9019608f, 0f, 1f),
			new PhantomColor(0f, 0.9882353f, 0.40392157f, 1f),
			new PhantomColor(1f, 0.8117647f, 0f, 1f),
			new PhantomColor(1f, 0.6392157f, 0f, 1f),
			new PhantomColor(1f, 0.43529412f, 0.003921569f, 1f),
			new PhantomColor(1f, 0.27058825f, 0.09411765f, 1f),
			new PhantomColor(1f, 0.93333334f, 0.2784314f, 1f),
			new PhantomColor(0.9647059f, 0.5764706f, 0f, 1f),
			new PhantomColor(0.9254902f, 0.27058825f, 0.06666667f, 1f),
			new PhantomColor(1f, 0.44705883f, 0f, 1f),
			new PhantomColor(1f, 0.47058824f, 0f, 1f),
			new PhantomColor(1f, 0.31764707f, 0.050980393f, 1f),
			new PhantomColor(0.96862745f, 0.76862746f, 0f, 1f),
			new PhantomColor(1f, 0.67058825f, 0.1764706f, 1f),
			new PhantomColor(1f, 0.9254902f, 0.06666667f, 1f),
			new PhantomColor(1f, 0.77254903f, 0f, 1f),
			new PhantomColor(1f, 0.654902f, 0f, 1f),
			new PhantomColor(1f, 0.7294118f, 0.05882353f, 1f),
			new PhantomColor(1f, 0.59607846f, 0.05490196f, 1f),
			new PhantomColor(1f, 0.7176471f, 0f, 1f),
			new PhantomColor(0.9490196f, 0.45882353f, 0f, 1f),
			new PhantomColor(1f, 0.44313726f, 0.0627451f, 1f),
			new PhantomColor(1f, 0.5176471f, 0f, 1f),
			new PhantomColor(0.9843137f, 0.35686275f, 0.019607844f, 1f),
			new PhantomColor(1f, 0.35686275f, 0.043137256f, 1f),
			new PhantomColor(1f, 0.24313726f, 0.105882354f, 1f),
			new PhantomColor(0.9019608f, 0.6666667f, 0f, 1f),
			new PhantomColor(1f, 0.1254902f, 0.13333334f, 1f),
			new PhantomColor(0.65882355f, 0f, 0.6313726f, 1f),
			new PhantomColor(1f, 0.08627451f, 0.3372549f, 1f),
			new PhantomColor(1f, 0f, 0.22352941f, 1f),
			new PhantomColor(0.78039217f, 0.011764706f, 0.57254905f, 1f),
			new PhantomColor(0.7294118f, 0f, 0.42745098f, 1f),
			new PhantomColor(0.45490196f, 0f, 0.827451f, 1f),
			new PhantomColor(0.85882354f, 0f, 0.40784314f, 1f),
			new PhantomColor(0.9490196f, 0.16078432f, 0.1254902f, 1f),
			new PhantomColor(0.6156863f, 0.14117648f, 0.8862745f, 1f),
			new PhantomColor(0.9882353f, 0.050980393f, 0.22352941f, 1f),
			new PhantomColor(1f, 0.08235294f, 0.21568628f, 1f),
			new PhantomColor(0.8235294f, 0.101960786f, 0.13725491f, 1f),
			new PhantomColor(0.59607846f, 0f, 0.6666667f, 1f),
			new PhantomColor(0.9843137f, 0f, 0.3019608f, 1f),
			new PhantomColor(0.45490196f, 0f, 0.92941177f, 1f),
			new PhantomColor(0.64705884f, 0f, 0.69803923f, 1f),
			new PhantomColor(0.91764706f, 0f, 0.32941177f, 1f),
			new PhantomColor(1f, 0.21568628f, 0.12941177f, 1f),
			new PhantomColor(0.60784316f, 0.015686275f, 0.7607843f, 1f),
			new PhantomColor(0.9019608f, 0f, 0.4f, 1f),
			new PhantomColor(0.40784314f, 0f, 0.96862745f, 1f),
			new PhantomColor(0.7176471f, 0f, 0.6156863f, 1f),
			new PhantomColor(1f, 0.09411765f, 0.18431373f, 1f),
			new PhantomColor(0.56078434f, 0f, 0.7921569f, 1f)};
		}
	}
}
