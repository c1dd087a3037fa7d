/*
 * Holds 20 line shapes, each five values from 1 to 3, and a color for each. Through the two
 * PaylineConfiguration overrides, SetPaylineShapes fills paylines and SetPaylineColors fills
 * paylineColors, both sized 20 and indexed 0 to 19.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfiguration_20_Lines : PaylineConfiguration
    {
        public PaylineConfiguration_20_Lines()
        {

        }

        protected override void SetPaylineShapes()
        {
            // Indices 0 to 14 match PaylineConfiguration_15_ReelIntensity. Indices 15 and 16 move
            // only the middle position by one; 17 and 18 alternate between values two apart, as in
            // 1, 3, 1, 3, 1; and index 19 runs 3, 1, 2, 1, 3.
            paylines = new int[20][];
paylines[0] = new int[] { 2, 2, 2, 2, 2 };
paylines[1] = new int[] { 1, 1, 1, 1, 1 };
paylines[2] = new int[] { 3, 3, 3, 3, 3 };
paylines[3] = new int[] { 1, 2, 3, 2, 1 };
paylines[4] = new int[] { 3, 2, 1, 2, 3 };
paylines[5] = new int[] { 2, 1, 2, 3, 2 };
paylines[6] = new int[] { 2, 3, 2, 1, 2 };
paylines[7] = new int[] { 1, 1, 2, 3, 3 };
paylines[8] = new int[] { 3, 3, 2, 1, 1 };
paylines[9] = new int[] { 1, 2, 1, 2, 1 };
paylines[10] = new int[] { 3, 2, 3, 2, 3 };
paylines[11] = new int[] { 2, 1, 1, 1, 2 };
paylines[12] = new int[] { 2, 3, 3, 3, 2 };
paylines[13] = new int[] { 1, 2, 2, 2, 1 };
paylines[14] = new int[] { 3, 2, 2, 2, 3 };
paylines[15] = new int[] { 2, 2, 1, 2, 2 };
paylines[16] = new int[] { 2, 2, 3, 2, 2 };
paylines[17] = new int[] { 1, 3, 1, 3, 1 };
paylines[18] = new int[] { 3, 1, 3, 1, 3 };
paylines[19] = new int[] { 3, 1, 2, 1, 3 };
        }

        protected override void SetPaylineColors()
        {
            // Each of the first three arguments is a byte value over 255 computed in float, and 1f
            // equals 255f/255. Entries 0 to 14 keep the first argument high and the third at most
            // 40f/255, so they differ mostly in the second argument. Entries 15 to 19 depart from
            // that pattern, for example 51f/255, 247f/255, 1f at index 15.
            paylineColors = new PhantomColor[20];
paylineColors[0] = new PhantomColor(255f/255,162f/255,0f/255,1f);
paylineColors[1] = new PhantomColor(255f/255,95f/255,27f/255,1f);
paylineColors[2] = new PhantomColor(249f/255,240f/255,25f/255,1f);
paylineColors[3] = new PhantomColor(252f/255,5f/255,0f/255,1f);
paylineColors[4] = new PhantomColor(247f/255,246f/255,24f/255,1f);
paylineColors[5] = new PhantomColor(251f/255,114f/255,0f/255,1f);
paylineColors[6] = new PhantomColor(242f/255,206f/255,10f/255,1f);
paylineColors[7] = new PhantomColor(230f/255,24f/255,1f/255,1f);
paylineColors[8] = new PhantomColor(222f/255,229f/255,29f/255,1f);
paylineColors[9] = new PhantomColor(175f/255,3f/255,4f/255,1f);
paylineColors[10] = new PhantomColor(224f/255,245f/255,30f/255,1f);
paylineColors[11] = new PhantomColor(222f/255,101f/255,11f/255,1f);
paylineColors[12] = new PhantomColor(237f/255,194f/255,40f/255,1f);
paylineColors[13] = new PhantomColor(230f/255,93f/255,0f/255,1f);
paylineColors[14] = new PhantomColor(1f,199f/255,0f/255,1f);
paylineColors[15] = new PhantomColor(51f/255,247f/255,1f,1f);
paylineColors[16] = new PhantomColor(175f/255,11f/255,248f/255,1f);
paylineColors[17] = new PhantomColor(167f/255,1f,0f/255,1f);
paylineColors[18] = new PhantomColor(228f/255,0f/255,166f/255,1f);
paylineColors[19] = new PhantomColor(235f/255,0f/255,163f/255,1f);
        }
    }
}
