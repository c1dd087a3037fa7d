/*
 * Defines another fixed 40-line table, again with row values from 1 to 4 across five positions. It
 * overrides the shape and colour hooks to fill the inherited paylines and paylineColors arrays.
 * Its rows and their order differ from the Velranex and MayanTreasures tables: it opens with the
 * all-1 and all-4 rows, and the first 26 rows read the same backwards. The colour table changes
 * only a little from one index to the next, running from index 0 to index 39. No state is kept in
 * the class itself.
 */
namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Nothing to set up here; the implicit base constructor call is all that runs.
    /// </summary>
    public class PaylineConfiguration_40_Lines_Blade : PaylineConfiguration
    {
        public PaylineConfiguration_40_Lines_Blade() { }

        /// <summary>
        /// Each call allocates a new table and overwrites paylines. The 40 indexed writes below
        /// must cover indices 0 to 39 exactly, or a slot stays null.
        /// </summary>
        protected override void SetPaylineShapes()
        {
            // Rows are paired: each odd index mirrors the even index before it under v to 5 - v.
            // For example, index 6 {3,2,1,2,3} maps to index 7 {2,3,4,3,2}. Consecutive values in
            // any row differ by at most 1.
            paylines = new int[40][];
            paylines[0] = new int[] { 1, 1, 1, 1, 1 }; ;
            paylines[1] = new int[] { 4, 4, 4, 4, 4 }; ;
            paylines[2] = new int[] { 2, 2, 2, 2, 2 }; ;
            paylines[3] = new int[] { 3, 3, 3, 3, 3 }; ;
            paylines[4] = new int[] { 1, 2, 3, 2, 1 }; ;
            paylines[5] = new int[] { 4, 3, 2, 3, 4 }; ;
            paylines[6] = new int[] { 3, 2, 1, 2, 3 }; ;
            paylines[7] = new int[] { 2, 3, 4, 3, 2 }; ;
            // Indices 8 to 13 are zigzags that switch between two adjacent values at every
            // position, such as 1,2,1,2,1.
            paylines[8] = new int[] { 1, 2, 1, 2, 1 }; ;
            paylines[9] = new int[] { 4, 3, 4, 3, 4 }; ;
            paylines[10] = new int[] { 2, 1, 2, 1, 2 }; ;
            paylines[11] = new int[] { 3, 4, 3, 4, 3 }; ;
            paylines[12] = new int[] { 2, 3, 2, 3, 2 }; ;
            paylines[13] = new int[] { 3, 2, 3, 2, 3 }; ;
            paylines[14] = new int[] { 1, 2, 2, 2, 1 }; ;
            paylines[15] = new int[] { 4, 3, 3, 3, 4 }; ;
            paylines[16] = new int[] { 2, 1, 1, 1, 2 }; ;
            paylines[17] = new int[] { 3, 4, 4, 4, 3 }; ;
            paylines[18] = new int[] { 2, 3, 3, 3, 2 }; ;
            paylines[19] = new int[] { 3, 2, 2, 2, 3 }; ;
            paylines[20] = new int[] { 1, 1, 2, 1, 1 }; ;
            paylines[21] = new int[] { 4, 4, 3, 4, 4 }; ;
            paylines[22] = new int[] { 2, 2, 1, 2, 2 }; ;
            paylines[23] = new int[] { 3, 3, 4, 3, 3 }; ;
            paylines[24] = new int[] { 2, 2, 3, 2, 2 }; ;
            paylines[25] = new int[] { 3, 3, 2, 3, 3 }; ;
            // Indices 0 to 25 are all palindromes. From here on every row is lopsided, starting
            // flat and then sloping, as in 1,1,1,2,3.
            paylines[26] = new int[] { 1, 1, 1, 2, 3 }; ;
            paylines[27] = new int[] { 4, 4, 4, 3, 2 }; ;
            paylines[28] = new int[] { 1, 2, 3, 3, 3 }; ;
            paylines[29] = new int[] { 4, 3, 2, 2, 2 }; ;
            paylines[30] = new int[] { 1, 1, 2, 3, 3 }; ;
            paylines[31] = new int[] { 4, 4, 3, 2, 2 }; ;
            paylines[32] = new int[] { 2, 2, 3, 4, 4 }; ;
            paylines[33] = new int[] { 3, 3, 2, 1, 1 }; ;
            paylines[34] = new int[] { 1, 2, 2, 2, 3 }; ;
            paylines[35] = new int[] { 4, 3, 3, 3, 2 }; ;
            paylines[36] = new int[] { 2, 1, 2, 3, 2 }; ;
            paylines[37] = new int[] { 3, 4, 3, 2, 3 }; ;
            paylines[38] = new int[] { 1, 2, 1, 1, 1 }; ;
            // The final pair, indices 38 and 39, keeps the mirror rule: 5 - {1,2,1,1,1} gives
            // {4,3,4,4,4}.
            paylines[39] = new int[] { 4, 3, 4, 4, 4 }; ;
        }

        /// <summary>
        /// Replaces paylineColors with a new 40-entry array, giving one colour slot per payline
        /// index.
        /// </summary>
        protected override void SetPaylineColors()
        {
            // The arguments drift gradually with the index. The first is 0 up to index 10, climbs
            // to 1.000 by index 20, holds there through index 32, then falls to about 0.455 at
            // index 39. The third stays at 1.000 through index 5, sinks to 0 at index 24, then
            // rises back to about 0.914. The fourth is 1.000 everywhere. Reordering entries would
            // lose this step-by-step progression.
            paylineColors = new PhantomColor[40];
            paylineColors[0] = new PhantomColor(0.000f, 0.18039216f, 1.000f, 1.000f);
            paylineColors[1] = new PhantomColor(0.000f, 0.41960785f, 1.000f, 1.000f);
            paylineColors[2] = new PhantomColor(0.000f, 0.50980395f, 1.000f, 1.000f);
            paylineColors[3] = new PhantomColor(0.000f, 0.56078434f, 1.000f, 1.000f);
            paylineColors[4] = new PhantomColor(0.000f, 0.7921569f, 1.000f, 1.000f);
            paylineColors[5] = new PhantomColor(0.000f, 0.84313726f, 1.000f, 1.000f);
            paylineColors[6] = new PhantomColor(0.000f, 0.91764706f, 0.77254903f, 1.000f);
            paylineColors[7] = new PhantomColor(0.000f, 0.93333334f, 0.69803923f, 1.000f);
            paylineColors[8] = new PhantomColor(0.000f, 0.95686275f, 0.53333336f, 1.000f);
            paylineColors[9] = new PhantomColor(0.000f, 0.9647059f, 0.49019608f, 1.000f);
            paylineColors[10] = new PhantomColor(0.000f, 0.99607843f, 0.3137255f, 1.000f);
            paylineColors[11] = new PhantomColor(0.03137255f, 0.99607843f, 0.2784314f, 1.000f);
            paylineColors[12] = new PhantomColor(0.07450981f, 0.99215686f, 0.26666668f, 1.000f);
            paylineColors[13] = new PhantomColor(0.30980393f, 0.96862745f, 0.200f, 1.000f);
            paylineColors[14] = new PhantomColor(0.36078432f, 0.9647059f, 0.18431373f, 1.000f);
            paylineColors[15] = new PhantomColor(0.42352942f, 0.95686275f, 0.16862746f, 1.000f);
            paylineColors[16] = new PhantomColor(0.7058824f, 0.9529412f, 0.15686275f, 1.000f);
            paylineColors[17] = new PhantomColor(0.7607843f, 0.9254902f, 0.078431375f, 1.000f);
            paylineColors[18] = new PhantomColor(0.8235294f, 0.91764706f, 0.0627451f, 1.000f);
            paylineColors[19] = new PhantomColor(0.9372549f, 0.90588236f, 0.03529412f, 1.000f);
            paylineColors[20] = new PhantomColor(1.000f, 0.8509804f, 0.015686275f, 1.000f);
            paylineColors[21] = new PhantomColor(1.000f, 0.73333335f, 0.011764706f, 1.000f);
            paylineColors[22] = new PhantomColor(1.000f, 0.68235296f, 0.007843138f, 1.000f);
            paylineColors[23] = new PhantomColor(1.000f, 0.654902f, 0.007843138f, 1.000f);
            paylineColors[24] = new PhantomColor(1.000f, 0.5882353f, 0.000f, 1.000f);
            paylineColors[25] = new PhantomColor(1.000f, 0.5137255f, 0.003921569f, 1.000f);
            paylineColors[26] = new PhantomColor(1.000f, 0.3882353f, 0.019607844f, 1.000f);
            paylineColors[27] = new PhantomColor(1.000f, 0.3647059f, 0.03529412f, 1.000f);
            paylineColors[28] = new PhantomColor(1.000f, 0.34117648f, 0.047058824f, 1.000f);
            paylineColors[29] = new PhantomColor(1.000f, 0.23529412f, 0.11764706f, 1.000f);
            paylineColors[30] = new PhantomColor(1.000f, 0.13333334f, 0.18431373f, 1.000f);
            paylineColors[31] = new PhantomColor(1.000f, 0.019607844f, 0.25882354f, 1.000f);
            paylineColors[32] = new PhantomColor(1.000f, 0.003921569f, 0.27058825f, 1.000f);
            paylineColors[33] = new PhantomColor(0.96862745f, 0.000f, 0.30980393f, 1.000f);
            paylineColors[34] = new PhantomColor(0.83137256f, 0.000f, 0.47058824f, 1.000f);
            paylineColors[35] = new PhantomColor(0.79607844f, 0.003921569f, 0.5137255f, 1.000f);
            paylineColors[36] = new PhantomColor(0.75686276f, 0.000f, 0.5529412f, 1.000f);
            paylineColors[37] = new PhantomColor(0.5882353f, 0.000f, 0.75686276f, 1.000f);
            paylineColors[38] = new PhantomColor(0.5529412f, 0.000f, 0.79607844f, 1.000f);
            paylineColors[39] = new PhantomColor(0.45490196f, 0.000f, 0.9137255f, 1.000f);
        }
    }
}
