/*
 * Holds 15 line shapes, each five values from 1 to 3, and gives every line the same color.
 * SetPaylineShapes fills the inherited paylines array and SetPaylineColors fills paylineColors,
 * both at length 15. The shapes equal indices 0 to 14 of PaylineConfiguration_20_Lines.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfiguration_15_ReelIntensity : PaylineConfiguration
    {
        public PaylineConfiguration_15_ReelIntensity()
        {

        }

        protected override void SetPaylineShapes()
        {
           // Index 0 is the flat line at value 2, followed by flat lines at 1 and 3. Index 3 runs
           // 1, 2, 3, 2, 1, and index 4 is its top-to-bottom flip.
           paylines = new int[15][];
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
        }

        protected override void SetPaylineColors()
        {
           // All 15 entries pass 255f/255, which is 1, then 45f/255 (about 0.176) twice, then 1f.
           // Each index still gets its own PhantomColor, so changing one line's color means
           // editing that index alone.
           paylineColors = new PhantomColor[15];
paylineColors[0] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[1] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[2] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[3] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[4] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[5] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[6] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[7] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[8] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[9] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[10] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[11] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[12] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[13] = new PhantomColor(255f/255,45f/255,45f/255,1f);
paylineColors[14] = new PhantomColor(255f/255,45f/255,45f/255,1f);
        }
    }
}
