/*
 * Holds 100 line shapes, each five values from 1 to 4, plus one color per line. Two overrides of
 * PaylineConfiguration fill base-class fields: SetPaylineShapes builds the jagged int array
 * paylines, and SetPaylineColors builds the PhantomColor array paylineColors. Both arrays are
 * allocated at length 100 and filled at indices 0 to 99, so any index valid in one is valid in the
 * other. The constructor adds no setup of its own, so the contents come only from the two
 * overrides.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfiguration_100_Lines_5x4 : PaylineConfiguration
    {
        /// <summary>
        /// Adds nothing beyond the base constructor; neither array is built here.
        /// </summary>
        public PaylineConfiguration_100_Lines_5x4()
        {

        }

        /// <summary>
        /// Replaces paylines with a new array of 100 five-value lines. The lines are laid out in
        /// groups of related shapes, described at the start of each group below.
        /// </summary>
        protected override void SetPaylineShapes()
        {
            // The outer length is exactly 100, and every index from 0 to 99 is assigned below.
            // Adding a line means raising this length and the one in SetPaylineColors together;
            // otherwise writing index 100 throws IndexOutOfRangeException.
            paylines = new int[100][];
// Indices 0 to 3 are flat lines at values 1, 4, 2 and 3, in that order.
paylines[0] = new int[] { 1, 1, 1, 1, 1 };
paylines[0] = new int[]{1,1,1,1,1};
paylines[1] = new int[]{4,4,4,4,4};
paylines[2] = new int[]{2,2,2,2,2};
paylines[3] = new int[]{3,3,3,3,3};
// Indices 4 to 7 go out and back symmetrically in steps of one; for example, index 4 runs 1, 2, 3,
// 2, 1 and peaks at the middle position.
paylines[4] = new int[]{1,2,3,2,1};
paylines[5] = new int[]{4,3,2,3,4};
paylines[6] = new int[]{3,2,1,2,3};
paylines[7] = new int[]{2,3,4,3,2};
// Indices 8 to 13 alternate between two neighboring values; for example, index 9 runs 4, 3, 4, 3,
// 4.
paylines[8] = new int[]{1,2,1,2,1};
paylines[9] = new int[]{4,3,4,3,4};
paylines[10] = new int[]{2,1,2,1,2};
paylines[11] = new int[]{3,4,3,4,3};
paylines[12] = new int[]{2,3,2,3,2};
paylines[13] = new int[]{3,2,3,2,3};
// Indices 14 to 19 keep the middle three positions equal and move both ends one value away, as in
// 1, 2, 2, 2, 1.
paylines[14] = new int[]{1,2,2,2,1};
paylines[15] = new int[]{4,3,3,3,4};
paylines[16] = new int[]{2,1,1,1,2};
paylines[17] = new int[]{3,4,4,4,3};
paylines[18] = new int[]{2,3,3,3,2};
paylines[19] = new int[]{3,2,2,2,3};
// Indices 20 to 25 move only the middle position, by one value; for example, index 20 runs 1, 1,
// 2, 1, 1.
paylines[20] = new int[]{1,1,2,1,1};
paylines[21] = new int[]{4,4,3,4,4};
paylines[22] = new int[]{2,2,1,2,2};
paylines[23] = new int[]{3,3,4,3,3};
paylines[24] = new int[]{2,2,3,2,2};
paylines[25] = new int[]{3,3,2,3,3};
// Indices 26 to 29 move only the middle position, by two values; for example, index 26 runs 1, 1,
// 3, 1, 1.
paylines[26] = new int[]{1,1,3,1,1};
paylines[27] = new int[]{4,4,2,4,4};
paylines[28] = new int[]{3,3,1,3,3};
paylines[29] = new int[]{2,2,4,2,2};
// Indices 30 to 33 move both ends two values away from a flat middle three; for example, index 30
// runs 1, 3, 3, 3, 1.
paylines[30] = new int[]{1,3,3,3,1};
paylines[31] = new int[]{4,2,2,2,4};
paylines[32] = new int[]{3,1,1,1,3};
paylines[33] = new int[]{2,4,4,4,2};
// In indices 34 to 37, the middle sits two values from its neighbors and the ends sit one value
// from theirs; for example, index 34 runs 2, 1, 3, 1, 2.
paylines[34] = new int[]{2,1,3,1,2};
paylines[35] = new int[]{3,4,2,4,3};
paylines[36] = new int[]{2,3,1,3,2};
paylines[37] = new int[]{3,2,4,2,3};
// Indices 38 to 41 alternate between values two apart; for example, index 38 runs 1, 3, 1, 3, 1.
paylines[38] = new int[]{1,3,1,3,1};
paylines[39] = new int[]{4,2,4,2,4};
paylines[40] = new int[]{3,1,3,1,3};
paylines[41] = new int[]{2,4,2,4,2};
// Indices 42 to 45 follow the 38 to 41 zigzag with the middle pulled one value back toward the
// ends; for example, index 42 runs 1, 3, 2, 3, 1.
paylines[42] = new int[]{1,3,2,3,1};
paylines[43] = new int[]{4,2,3,2,4};
paylines[44] = new int[]{3,1,2,1,3};
paylines[45] = new int[]{2,4,3,4,2};
// Indices 46 to 53 climb or fall one value per step and stay flat elsewhere. Indices 46 to 49 span
// the whole range from 1 to 4 (for example, 1, 1, 2, 3, 4), while 50 to 53 span three values.
paylines[46] = new int[]{1,1,2,3,4};
paylines[47] = new int[]{4,4,3,2,1};
paylines[48] = new int[]{1,2,3,4,4};
paylines[49] = new int[]{4,3,2,1,1};
paylines[50] = new int[]{1,1,2,3,3};
paylines[51] = new int[]{2,2,3,4,4};
paylines[52] = new int[]{3,3,2,1,1};
paylines[53] = new int[]{4,4,3,2,2};
// Indices 54 to 57 run two steps one way and then alternate; for example, index 54 runs 1, 2, 3,
// 2, 3. Indices 58 to 61 put the alternation first, as in 3, 2, 3, 2, 1.
paylines[54] = new int[]{1,2,3,2,3};
paylines[55] = new int[]{2,3,4,3,4};
paylines[56] = new int[]{4,3,2,3,2};
paylines[57] = new int[]{3,2,1,2,1};
paylines[58] = new int[]{3,2,3,2,1};
paylines[59] = new int[]{4,3,4,3,2};
paylines[60] = new int[]{1,2,1,2,3};
paylines[61] = new int[]{2,3,2,3,4};
// Indices 62 to 73 are flat lines with only the second or only the fourth position moved by one;
// for example, index 62 runs 1, 2, 1, 1, 1 and index 63 runs 1, 1, 1, 2, 1.
paylines[62] = new int[]{1,2,1,1,1};
paylines[63] = new int[]{1,1,1,2,1};
paylines[64] = new int[]{2,1,2,2,2};
paylines[65] = new int[]{2,2,2,1,2};
paylines[66] = new int[]{2,3,2,2,2};
paylines[67] = new int[]{2,2,2,3,2};
paylines[68] = new int[]{3,2,3,3,3};
paylines[69] = new int[]{3,3,3,2,3};
paylines[70] = new int[]{3,4,3,3,3};
paylines[71] = new int[]{3,3,3,4,3};
paylines[72] = new int[]{4,3,4,4,4};
paylines[73] = new int[]{4,4,4,3,4};
// Indices 74 to 81 come in mirrored pairs, where each odd index is the even index before it read
// from the other end; for example, index 74 is 1, 1, 2, 3, 2 and index 75 is 2, 3, 2, 1, 1.
paylines[74] = new int[]{1,1,2,3,2};
paylines[75] = new int[]{2,3,2,1,1};
paylines[76] = new int[]{2,2,3,4,3};
paylines[77] = new int[]{3,4,3,2,2};
paylines[78] = new int[]{3,3,2,1,2};
paylines[79] = new int[]{2,1,2,3,3};
paylines[80] = new int[]{4,4,3,2,3};
paylines[81] = new int[]{3,2,3,4,4};
// Indices 82 to 85 keep a flat middle three and step one value each way at the ends, again as
// mirrored pairs; for example, index 82 runs 1, 2, 2, 2, 3.
paylines[82] = new int[]{1,2,2,2,3};
paylines[83] = new int[]{3,2,2,2,1};
paylines[84] = new int[]{2,3,3,3,4};
paylines[85] = new int[]{4,3,3,3,2};
// Indices 86 to 97 are flat lines with a single end moved by one value, in mirrored pairs; for
// example, index 86 is 1, 1, 1, 1, 2 and index 87 is 2, 1, 1, 1, 1.
paylines[86] = new int[]{1,1,1,1,2};
paylines[87] = new int[]{2,1,1,1,1};
paylines[88] = new int[]{2,2,2,2,3};
paylines[89] = new int[]{3,2,2,2,2};
paylines[90] = new int[]{3,3,3,3,4};
paylines[91] = new int[]{4,3,3,3,3};
paylines[92] = new int[]{1,2,2,2,2};
paylines[93] = new int[]{2,2,2,2,1};
paylines[94] = new int[]{2,3,3,3,3};
paylines[95] = new int[]{3,3,3,3,2};
paylines[96] = new int[]{3,4,4,4,4};
paylines[97] = new int[]{4,4,4,4,3};
// Indices 98 and 99 are the only shapes here whose neighboring positions jump the whole range from
// 1 to 4.
paylines[98] = new int[]{1,4,4,4,1};
paylines[99] = new int[]{4,1,1,1,4};
        }

        /// <summary>
        /// Fills paylineColors with one PhantomColor per index from 0 to 99, matching the length of
        /// paylines. Each of the first three arguments is written as a byte value over 255, and 1f
        /// stands for a full 255. The f suffix forces float division: in integers 189/255 would
        /// give 0, whereas 189f/255 gives about 0.741. The fourth argument is 1f in every entry.
        /// </summary>
        protected override void SetPaylineColors()
        {
            // The colors are not unique; indices 29, 51 and 55 all use 1f, 8f/255, 8f/255. A color
            // therefore does not identify a line on its own.
            paylineColors = new PhantomColor[100];
paylineColors[0] = new PhantomColor(189f/255,215f/255,24f/255,1f);
paylineColors[1] = new PhantomColor(255f/255,97f/255,24f/255,1f);
paylineColors[2] = new PhantomColor(16f/255,158f/255,140f/255,1f);
paylineColors[3] = new PhantomColor(198f/255,73f/255,198f/255,1f);
// Worked example: 231f/255 is about 0.906 and 16f/255 is about 0.063, so this entry passes 0.906,
// 1, 0.063, 1.
paylineColors[4] = new PhantomColor(231f/255,1f,16f/255,1f);
paylineColors[5] = new PhantomColor(1f,0f,0f,1f);
paylineColors[6] = new PhantomColor(1f,73f/255,1f,1f);
paylineColors[7] = new PhantomColor(0f,142f/255,115f/255,1f);
paylineColors[8] = new PhantomColor(1f,247f/255,90f/255,1f);
paylineColors[9] = new PhantomColor(222f/255,8f/255,0f,1f);
paylineColors[10] = new PhantomColor(49f/255,239f/255,33f/255,1f);
paylineColors[11] = new PhantomColor(115f/255,16f/255,189f/255,1f);
paylineColors[12] = new PhantomColor(24f/255,231f/255,74f/255,1f);
paylineColors[13] = new PhantomColor(16f/255,73f/255,214f/255,1f);
paylineColors[14] = new PhantomColor(1f,247f/255,156f/255,1f);
paylineColors[15] = new PhantomColor(140f/255,8f/255,33f/255,1f);
paylineColors[16] = new PhantomColor(0f,215f/255,239f/255,1f);
paylineColors[17] = new PhantomColor(222f/255,16f/255,181f/255,1f);
paylineColors[18] = new PhantomColor(33f/255,134f/255,16f/255,1f);
paylineColors[19] = new PhantomColor(49f/255,150f/255,222f/255,1f);
paylineColors[20] = new PhantomColor(132f/255,150f/255,0f,1f);
paylineColors[21] = new PhantomColor(1f,142f/255,8f/255,1f);
paylineColors[22] = new PhantomColor(107f/255,190f/255,1f,1f);
paylineColors[23] = new PhantomColor(173f/255,8f/255,99f/255,1f);
paylineColors[24] = new PhantomColor(8f/255,215f/255,189f/255,1f);
paylineColors[25] = new PhantomColor(165f/255,1f,24f/255,1f);
paylineColors[26] = new PhantomColor(82f/255,8f/255,156f/255,1f);
paylineColors[27] = new PhantomColor(49f/255,182f/255,1f,1f);
paylineColors[28] = new PhantomColor(1f,239f/255,82f/255,1f);
paylineColors[29] = new PhantomColor(1f,8f/255,8f/255,1f);
paylineColors[30] = new PhantomColor(16f/255,8f/255,156f/255,1f);
paylineColors[31] = new PhantomColor(0f,0f,165f/255,1f);
paylineColors[32] = new PhantomColor(1f,207f/255,8f/255,1f);
paylineColors[33] = new PhantomColor(231f/255,16f/255,90f/255,1f);
paylineColors[34] = new PhantomColor(247f/255,24f/255,181f/255,1f);
paylineColors[35] = new PhantomColor(231f/255,1f,123f/255,1f);
paylineColors[36] = new PhantomColor(239f/255,40f/255,16f/255,1f);
paylineColors[37] = new PhantomColor(24f/255,1f,99f/255,1f);
paylineColors[38] = new PhantomColor(8f/255,8f/255,173f/255,1f);
paylineColors[39] = new PhantomColor(8f/255,105f/255,33f/255,1f);
paylineColors[40] = new PhantomColor(247f/255,142f/255,0f,1f);
paylineColors[41] = new PhantomColor(0f,207f/255,33f/255,1f);
paylineColors[42] = new PhantomColor(99f/255,190f/255,1f,1f);
paylineColors[43] = new PhantomColor(0f,81f/255,173f/255,1f);
paylineColors[44] = new PhantomColor(198f/255,65f/255,8f/255,1f);
paylineColors[45] = new PhantomColor(1f,134f/255,206f/255,1f);
paylineColors[46] = new PhantomColor(0f,247f/255,247f/255,1f);
paylineColors[47] = new PhantomColor(148f/255,8f/255,198f/255,1f);
paylineColors[48] = new PhantomColor(107f/255,247f/255,1f,1f);
paylineColors[49] = new PhantomColor(214f/255,81f/255,231f/255,1f);
paylineColors[50] = new PhantomColor(16f/255,8f/255,156f/255,1f);
paylineColors[51] = new PhantomColor(1f,8f/255,8f/255,1f);
paylineColors[52] = new PhantomColor(33f/255,1f,107f/255,1f);
paylineColors[53] = new PhantomColor(8f/255,247f/255,1f,1f);
paylineColors[54] = new PhantomColor(16f/255,65f/255,1f,1f);
paylineColors[55] = new PhantomColor(1f,8f/255,8f/255,1f);
paylineColors[56] = new PhantomColor(49f/255,182f/255,1f,1f);
paylineColors[57] = new PhantomColor(173f/255,1f,33f/255,1f);
paylineColors[58] = new PhantomColor(231f/255,1f,123f/255,1f);
paylineColors[59] = new PhantomColor(0f,73f/255,165f/255,1f);
paylineColors[60] = new PhantomColor(74f/255,0f,148f/255,1f);
paylineColors[61] = new PhantomColor(198f/255,65f/255,8f/255,1f);
paylineColors[62] = new PhantomColor(99f/255,190f/255,1f,1f);
paylineColors[63] = new PhantomColor(148f/255,8f/255,206f/255,1f);
paylineColors[64] = new PhantomColor(222f/255,8f/255,82f/255,1f);
paylineColors[65] = new PhantomColor(247f/255,24f/255,181f/255,1f);
paylineColors[66] = new PhantomColor(247f/255,150f/255,8f/255,1f);
paylineColors[67] = new PhantomColor(1f,134f/255,206f/255,1f);
paylineColors[68] = new PhantomColor(1f,247f/255,99f/255,1f);
paylineColors[69] = new PhantomColor(0f,207f/255,33f/255,1f);
paylineColors[70] = new PhantomColor(1f,215f/255,24f/255,1f);
paylineColors[71] = new PhantomColor(8f/255,105f/255,24f/255,1f);
paylineColors[72] = new PhantomColor(8f/255,8f/255,173f/255,1f);
paylineColors[73] = new PhantomColor(107f/255,247f/255,1f,1f);
paylineColors[74] = new PhantomColor(214f/255,81f/255,231f/255,1f);
paylineColors[75] = new PhantomColor(231f/255,1f,16f/255,1f);
paylineColors[76] = new PhantomColor(181f/255,24f/255,1f,1f);
paylineColors[77] = new PhantomColor(0f,142f/255,115f/255,1f);
paylineColors[78] = new PhantomColor(49f/255,239f/255,33f/255,1f);
paylineColors[79] = new PhantomColor(16f/255,73f/255,214f/255,1f);
paylineColors[80] = new PhantomColor(41f/255,142f/255,214f/255,1f);
paylineColors[81] = new PhantomColor(1f,0f,0f,1f);
paylineColors[82] = new PhantomColor(107f/255,190f/255,1f,1f);
paylineColors[83] = new PhantomColor(1f,247f/255,90f/255,1f);
paylineColors[84] = new PhantomColor(231f/255,8f/255,8f/255,1f);
paylineColors[85] = new PhantomColor(49f/255,231f/255,33f/255,1f);
paylineColors[86] = new PhantomColor(33f/255,134f/255,16f/255,1f);
paylineColors[87] = new PhantomColor(189f/255,215f/255,24f/255,1f);
paylineColors[88] = new PhantomColor(1f,73f/255,1f,1f);
paylineColors[89] = new PhantomColor(16f/255,158f/255,140f/255,1f);
paylineColors[90] = new PhantomColor(247f/255,89f/255,24f/255,1f);
paylineColors[91] = new PhantomColor(231f/255,16f/255,189f/255,1f);
paylineColors[92] = new PhantomColor(0f,207f/255,189f/255,1f);
paylineColors[93] = new PhantomColor(1f,1f,165f/255,1f);
paylineColors[94] = new PhantomColor(181f/255,24f/255,115f/255,1f);
paylineColors[95] = new PhantomColor(0f,215f/255,239f/255,1f);
paylineColors[96] = new PhantomColor(1f,134f/255,8f/255,1f);
paylineColors[97] = new PhantomColor(115f/255,16f/255,173f/255,1f);
paylineColors[98] = new PhantomColor(140f/255,150f/255,8f/255,1f);
paylineColors[99] = new PhantomColor(132f/255,8f/255,33f/255,1f);
        }
    }
}
