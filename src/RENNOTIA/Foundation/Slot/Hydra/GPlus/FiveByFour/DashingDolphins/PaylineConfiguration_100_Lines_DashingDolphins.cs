/*
 * Supplies the shape and colour tables for a 100-line layout by overriding two hooks of
 * PaylineConfiguration. SetPaylineShapes fills the inherited paylines field with 100 arrays of
 * five row numbers, and SetPaylineColors fills paylineColors with 100 PhantomColor values. Neither
 * method reads the other's field, so they can run in either order, and the constructor adds no
 * setup of its own. The shapes come in mirrored pairs, and both tables hold exactly 100 entries.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.DashingDolphins
{
	/// <summary>
	/// 100 paylines configuration for DashingDolphins.
	/// Complete implementation with all payline shapes and colors.
	/// </summary>
	public class PaylineConfiguration_100_Lines_DashingDolphins : PaylineConfiguration
	{
		/// <summary>
		/// Adds no setup of its own; this class fills its tables only in the two overrides below.
		/// </summary>
		public PaylineConfiguration_100_Lines_DashingDolphins() 
		{
		}

		/// <summary>
		/// Replaces the whole paylines field with a fresh jagged array, so any earlier shapes are
		/// discarded on each call. Each entry holds five values, one per column in order, and every
		/// value lies between 1 and 4; no entry uses 0.
		/// </summary>
		protected override void SetPaylineShapes()
		{
			// Sized to 100, and every index from 0 to 99 is assigned below, so no slot is left
			// null. Changing the count means changing this size and the assignments together; the
			// colour table below also holds 100 entries.
			paylines = new int[100][];

// Entries 0 to 3 are flat lines, one for each row value: 1, 4, 2 and 3 in that order.
paylines[0] = new int[] {1,1,1,1,1};
// Entries come in pairs: for every even index k, entry k+1 is entry k flipped top to bottom, so
// each value v becomes 5 minus v. Here 1,1,1,1,1 becomes 4,4,4,4,4, and later 1,2,3,2,1 at index 4
// becomes 4,3,2,3,4 at index 5. Editing one member of a pair breaks this mirroring unless its
// partner changes too.
paylines[1] = new int[] {4,4,4,4,4};
paylines[2] = new int[] {2,2,2,2,2};
paylines[3] = new int[] {3,3,3,3,3};
// Entries 4 to 7 are V and inverted-V shapes spanning three rows, with the turn at the middle
// column; for example, 1,2,3,2,1 reaches row 3 at column three.
paylines[4] = new int[] {1,2,3,2,1};
paylines[5] = new int[] {4,3,2,3,4};
paylines[6] = new int[] {3,2,1,2,3};
paylines[7] = new int[] {2,3,4,3,2};
// Entries 8 to 13 zigzag between two neighbouring rows on every column, for example 1,2,1,2,1.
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
paylines[20] = new int[] {1,1,2,1,1};
paylines[21] = new int[] {4,4,3,4,4};
paylines[22] = new int[] {2,2,1,2,2};
paylines[23] = new int[] {3,3,4,3,3};
paylines[24] = new int[] {2,2,3,2,2};
paylines[25] = new int[] {3,3,2,3,3};
// From index 26 on, the set includes drifting lines such as 1,1,1,2,3, which holds row 1 for three
// columns and then steps one row per column.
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
// Every entry from index 80 to 99 has at least one step of two rows between neighbouring columns;
// for example, 1,1,3,1,1 jumps from row 1 to row 3. Entries 0 to 79 never move more than one row
// between neighbours.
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
// Last entry, index 99, is the mirror of index 98: flipping 3,1,2,1,3 gives 2,4,3,4,2.
paylines[99] = new int[] {2,4,3,4,2};

		}

		/// <summary>
		/// Replaces paylineColors with a new array on each call. It does not look at paylines, so
		/// this table matches the 100 shapes only because exactly 100 entries are written here.
		/// </summary>
		protected override void SetPaylineColors()
		{
			// Each PhantomColor gets four floats between 0 and 1 inclusive, and the fourth is 1.00
			// in all 100 entries. Values such as 0.18039216 equal 46/255.
			paylineColors = new PhantomColor[]
			{
				new PhantomColor(0.00f, 0.18039216f, 1.00f, 1.00f),
				new PhantomColor(0.078431375f, 0.972549f, 0.75686276f, 1.00f),
				new PhantomColor(0.11372549f, 0.5921569f, 1.00f, 1.00f),
				new PhantomColor(0.00f, 0.8745098f, 0.99215686f, 1.00f),
				new PhantomColor(0.00f, 0.1254902f, 1.00f, 1.00f),
				new PhantomColor(0.078431375f, 0.96862745f, 0.79607844f, 1.00f),
				new PhantomColor(0.015686275f, 0.8980392f, 0.98039216f, 1.00f),
				new PhantomColor(0.11372549f, 0.5411765f, 1.00f, 1.00f),
				new PhantomColor(0.043137256f, 0.13333334f, 1.00f, 1.00f),
				new PhantomColor(0.00f, 0.93333334f, 0.8039216f, 1.00f),
				new PhantomColor(0.015686275f, 0.42352942f, 1.00f, 1.00f),
				new PhantomColor(0.00f, 0.83137256f, 1.00f, 1.00f),
				new PhantomColor(0.00f, 0.34509805f, 0.99215686f, 1.00f),
				new PhantomColor(0.00f, 0.78431374f, 1.00f, 1.00f),
				new PhantomColor(0.00f, 0.023529412f, 0.972549f, 1.00f),
				new PhantomColor(0.00f, 0.9254902f, 0.84313726f, 1.00f),
				new PhantomColor(0.00f, 0.63529414f, 1.00f, 1.00f),
				new PhantomColor(0.00f, 0.9137255f, 0.9254902f, 1.00f),
				new PhantomColor(0.00f, 0.27058825f, 0.9411765f, 1.00f),
				new PhantomColor(0.05882353f, 0.76862746f, 1.00f, 1.00f),
				new PhantomColor(0.05882353f, 0.30980393f, 1.00f, 1.00f),
				new PhantomColor(0.00f, 0.9254902f, 0.64705884f, 1.00f),
				new PhantomColor(0.00f, 0.6627451f, 1.00f, 1.00f),
				new PhantomColor(0.007843138f, 0.92941177f, 0.90588236f, 1.00f),
				new PhantomColor(0.00f, 0.5529412f, 0.9882353f, 1.00f),
				new PhantomColor(0.5058824f, 0.98039216f, 0.16470589f, 1.00f),
				new PhantomColor(0.00f, 0.8745098f, 0.4392157f, 1.00f),
				new PhantomColor(0.8862745f, 0.94509804f, 0.05490196f, 1.00f),
				new PhantomColor(0.3882353f, 1.00f, 0.20f, 1.00f),
				new PhantomColor(0.03529412f, 0.9764706f, 0.25490198f, 1.00f),
				new PhantomColor(0.105882354f, 1.00f, 0.627451f, 1.00f),
				new PhantomColor(0.78039217f, 0.98039216f, 0.043137256f, 1.00f),
				new PhantomColor(0.22745098f, 0.8666667f, 0.13725491f, 1.00f),
				new PhantomColor(0.03137255f, 1.00f, 0.29803923f, 1.00f),
				new PhantomColor(0.039215688f, 1.00f, 0.36862746f, 1.00f),
				new PhantomColor(0.41568628f, 0.94509804f, 0.15294118f, 1.00f),
				new PhantomColor(0.06666667f, 1.00f, 0.22745098f, 1.00f),
				new PhantomColor(0.69803923f, 1.00f, 0.32941177f, 1.00f),
				new PhantomColor(0.34901962f, 1.00f, 0.8156863f, 1.00f),
				new PhantomColor(0.6784314f, 0.9529412f, 0.08235294f, 1.00f),
				new PhantomColor(0.27450982f, 1.00f, 0.2627451f, 1.00f),
				new PhantomColor(0.7137255f, 1.00f, 0.21568628f, 1.00f),
				new PhantomColor(0.34901962f, 1.00f, 0.68235296f, 1.00f),
				new PhantomColor(0.8352941f, 0.98039216f, 0.023529412f, 1.00f),
				new PhantomColor(0.16862746f, 1.00f, 0.22352941f, 1.00f),
				new PhantomColor(0.14509805f, 1.00f, 0.49019608f, 1.00f),
				new PhantomColor(1.00f, 0.99607843f, 0.17254902f, 1.00f),
				new PhantomColor(0.00f, 1.00f, 0.4509804f, 1.00f),
				new PhantomColor(1.00f, 1.00f, 0.06666667f, 1.00f),
				new PhantomColor(0.00f, 0.99607843f, 0.36862746f, 1.00f),
				new PhantomColor(1.00f, 0.85490197f, 0.023529412f, 1.00f),
				new PhantomColor(1.00f, 0.7607843f, 0.15686275f, 1.00f),
				new PhantomColor(1.00f, 0.5372549f, 0.14117648f, 1.00f),
				new PhantomColor(1.00f, 0.23529412f, 0.047058824f, 1.00f),
				new PhantomColor(1.00f, 0.94509804f, 0.050980393f, 1.00f),
				new PhantomColor(1.00f, 0.7176471f, 0.09411765f, 1.00f),
				new PhantomColor(1.00f, 0.34901962f, 0.12941177f, 1.00f),
				new PhantomColor(1.00f, 0.43529412f, 0.00f, 1.00f),
				new PhantomColor(1.00f, 0.5803922f, 0.11764706f, 1.00f),
				new PhantomColor(1.00f, 0.36078432f, 0.08235294f, 1.00f),
				new PhantomColor(1.00f, 0.89411765f, 0.06666667f, 1.00f),
				new PhantomColor(1.00f, 0.5803922f, 0.00f, 1.00f),
				new PhantomColor(1.00f, 0.92941177f, 0.015686275f, 1.00f),
				new PhantomColor(1.00f, 0.7882353f, 0.00f, 1.00f),
				new PhantomColor(1.00f, 0.69803923f, 0.007843138f, 1.00f),
				new PhantomColor(1.00f, 0.7254902f, 0.050980393f, 1.00f),
				new PhantomColor(1.00f, 0.5803922f, 0.003921569f, 1.00f),
				new PhantomColor(1.00f, 0.7490196f, 0.050980393f, 1.00f),
				new PhantomColor(0.9764706f, 0.44705883f, 0.00f, 1.00f),
				new PhantomColor(0.95686275f, 0.3529412f, 0.00f, 1.00f),
				new PhantomColor(1.00f, 0.65882355f, 0.14901961f, 1.00f),
				new PhantomColor(0.94509804f, 0.3019608f, 0.00f, 1.00f),
				new PhantomColor(0.9019608f, 0.3137255f, 0.03137255f, 1.00f),
				new PhantomColor(1.00f, 0.21176471f, 0.07058824f, 1.00f),
				new PhantomColor(1.00f, 0.8392157f, 0.09803922f, 1.00f),
				new PhantomColor(1.00f, 0.1764706f, 0.18431373f, 1.00f),
				new PhantomColor(0.8039216f, 0.14901961f, 0.78039217f, 1.00f),
				new PhantomColor(1.00f, 0.00f, 0.25882354f, 1.00f),
				new PhantomColor(0.90588236f, 0.019607844f, 0.22745098f, 1.00f),
				new PhantomColor(0.8901961f, 0.003921569f, 0.65882355f, 1.00f),
				new PhantomColor(0.84313726f, 0.00f, 0.45490196f, 1.00f),
				new PhantomColor(0.49019608f, 0.00f, 0.8784314f, 1.00f),
				new PhantomColor(0.8509804f, 0.12156863f, 0.09019608f, 1.00f),
				new PhantomColor(0.8627451f, 0.007843138f, 0.41568628f, 1.00f),
				new PhantomColor(0.5803922f, 0.0627451f, 0.8745098f, 1.00f),
				new PhantomColor(1.00f, 0.12941177f, 0.3137255f, 1.00f),
				new PhantomColor(0.8901961f, 0.06666667f, 0.19215687f, 1.00f),
				new PhantomColor(0.9254902f, 0.18039216f, 0.22352941f, 1.00f),
				new PhantomColor(0.65882355f, 0.00f, 0.7372549f, 1.00f),
				new PhantomColor(0.95686275f, 0.00f, 0.27058825f, 1.00f),
				new PhantomColor(0.5294118f, 0.10980392f, 1.00f, 1.00f),
				new PhantomColor(0.6666667f, 0.16470589f, 0.7058824f, 1.00f),
				new PhantomColor(1.00f, 0.039215688f, 0.3882353f, 1.00f),
				new PhantomColor(1.00f, 0.21960784f, 0.12941177f, 1.00f),
				new PhantomColor(0.5647059f, 0.00f, 0.7254902f, 1.00f),
				new PhantomColor(1.00f, 0.00f, 0.42745098f, 1.00f),
				new PhantomColor(0.36078432f, 0.00f, 0.85882354f, 1.00f),
				new PhantomColor(0.6509804f, 0.00f, 0.5529412f, 1.00f),
				new PhantomColor(1.00f, 0.101960786f, 0.19215687f, 1.00f),
				new PhantomColor(0.6392157f, 0.105882354f, 0.85882354f, 1.00f)
			};
		}
	}
}
