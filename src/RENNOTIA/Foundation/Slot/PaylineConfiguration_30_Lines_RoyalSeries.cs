/*
 * Holds 30 line shapes, each five values from 1 to 3, and a color for each. The two
 * PaylineConfiguration overrides fill paylines and paylineColors at length 30. The colors mostly
 * change gradually from one index to the next, so nearby indices tend to get similar colors.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfiguration_30_Lines_RoyalSeries : PaylineConfiguration
    {
        public PaylineConfiguration_30_Lines_RoyalSeries()
        {

        }

        protected override void SetPaylineShapes()
        {
            // Indices 0 to 2 are flat lines at 2, 1 and 3. Indices 3 to 28 come in pairs where the
            // second flips the first top to bottom, each value v becoming 4 minus v; for example,
            // index 3 runs 1, 2, 3, 2, 1 and index 4 runs 3, 2, 1, 2, 3. Index 29 (1, 2, 3, 3, 3)
            // has no partner.
            paylines = new int[30][];
paylines[0] = new int[] { 2, 2, 2, 2, 2 };
paylines[1] = new int[] { 1, 1, 1, 1, 1 };
paylines[2] = new int[] { 3, 3, 3, 3, 3 };
paylines[3] = new int[] { 1, 2, 3, 2, 1 };
paylines[4] = new int[] { 3, 2, 1, 2, 3 };
paylines[5] = new int[] { 1, 2, 2, 2, 1 };
paylines[6] = new int[] { 3, 2, 2, 2, 3 };
paylines[7] = new int[] { 2, 1, 2, 1, 2 };
paylines[8] = new int[] { 2, 3, 2, 3, 2 };
paylines[9] = new int[] { 2, 1, 2, 3, 2 };
paylines[10] = new int[] { 2, 3, 2, 1, 2 };
paylines[11] = new int[] { 2, 1, 1, 1, 2 };
paylines[12] = new int[] { 2, 3, 3, 3, 2 };
paylines[13] = new int[] { 1, 2, 1, 2, 1 };
paylines[14] = new int[] { 3, 2, 3, 2, 3 };
paylines[15] = new int[] { 1, 1, 2, 1, 1 };
paylines[16] = new int[] { 3, 3, 2, 3, 3 };
paylines[17] = new int[] { 1, 3, 1, 3, 1 };
paylines[18] = new int[] { 3, 1, 3, 1, 3 };
paylines[19] = new int[] { 1, 3, 2, 3, 1 };
paylines[20] = new int[] { 3, 1, 2, 1, 3 };
paylines[21] = new int[] { 1, 1, 2, 3, 3 };
paylines[22] = new int[] { 3, 3, 2, 1, 1 };
paylines[23] = new int[] { 1, 1, 1, 2, 3 };
paylines[24] = new int[] { 3, 3, 3, 2, 1 };
paylines[25] = new int[] { 1, 3, 3, 3, 1 };
paylines[26] = new int[] { 3, 1, 1, 1, 3 };
paylines[27] = new int[] { 2, 2, 1, 2, 2 };
paylines[28] = new int[] { 2, 2, 3, 2, 2 };
paylines[29] = new int[] { 1, 2, 3, 3, 3 };
        }

        protected override void SetPaylineColors()
        {
            // The first three arguments are byte values over 255, with 1f for 255; 0f/255
            // evaluates to 0. Entries 0 to 3 keep the first argument at 1f and the third at 0
            // while the second falls through 159, 106, 60 and 23. Entries 9 to 14 hold the third
            // at 1f while the first falls from 252 to 33. Entries 15 to 19 hold the first at 0 and
            // the third at 1f while the second rises from 44 to 253.
            paylineColors = new PhantomColor[30];
paylineColors[0] = new PhantomColor(1f,159f/255,0f/255,1f);
paylineColors[1] = new PhantomColor(1f,106f/255,0f/255,1f);
paylineColors[2] = new PhantomColor(1f,60f/255,0f/255,1f);
paylineColors[3] = new PhantomColor(1f,23f/255,0f/255,1f);
paylineColors[4] = new PhantomColor(253f/255,31f/255,31f/255,1f);
paylineColors[5] = new PhantomColor(1f,13f/255,48f/255,1f);
paylineColors[6] = new PhantomColor(1f,0f/255,74f/255,1f);
paylineColors[7] = new PhantomColor(1f,0f/255,118f/255,1f);
paylineColors[8] = new PhantomColor(1f,0f/255,174f/255,1f);
paylineColors[9] = new PhantomColor(252f/255,0f/255,1f,1f);
paylineColors[10] = new PhantomColor(204f/255,0f/255,1f,1f);
paylineColors[11] = new PhantomColor(144f/255,0f/255,1f,1f);
paylineColors[12] = new PhantomColor(84f/255,0f/255,1f,1f);
paylineColors[13] = new PhantomColor(60f/255,0f/255,1f,1f);
paylineColors[14] = new PhantomColor(33f/255,0f/255,1f,1f);
paylineColors[15] = new PhantomColor(0f/255,44f/255,1f,1f);
paylineColors[16] = new PhantomColor(0f/255,108f/255,1f,1f);
paylineColors[17] = new PhantomColor(0f/255,156f/255,1f,1f);
paylineColors[18] = new PhantomColor(0f/255,209f/255,1f,1f);
paylineColors[19] = new PhantomColor(0f/255,253f/255,1f,1f);
paylineColors[20] = new PhantomColor(0f/255,1f,123f/255,1f);
paylineColors[21] = new PhantomColor(31f/255,244f/255,3f/255,1f);
paylineColors[22] = new PhantomColor(1f/255,175f/255,1f/255,1f);
paylineColors[23] = new PhantomColor(75f/255,175f/255,1f/255,1f);
paylineColors[24] = new PhantomColor(100f/255,175f/255,1f/255,1f);
paylineColors[25] = new PhantomColor(119f/255,202f/255,0f/255,1f);
paylineColors[26] = new PhantomColor(143f/255,202f/255,0f/255,1f);
paylineColors[27] = new PhantomColor(171f/255,202f/255,0f/255,1f);
paylineColors[28] = new PhantomColor(195f/255,202f/255,0f/255,1f);
paylineColors[29] = new PhantomColor(211f/255,200f/255,45f/255,1f);
        }
    }
}
