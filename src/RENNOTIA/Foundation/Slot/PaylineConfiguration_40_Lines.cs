/*
 * Holds 40 line shapes, each five values from 1 to 4, and a color for each. SetPaylineShapes fills
 * the inherited paylines array and SetPaylineColors fills paylineColors, both at length 40 and
 * indexed 0 to 39. Unlike the other configurations here, the colors are written directly as float
 * fractions rather than as byte values over 255.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfiguration_40_Lines : PaylineConfiguration
    {
        /// <summary>
        /// Adds nothing beyond the base constructor; neither array is built here.
        /// </summary>
        public PaylineConfiguration_40_Lines()
        {

        }

        protected override void SetPaylineShapes()
        {
            // The outer length is 40, and indices 0 to 39 are each assigned once below. Adding a
            // line means raising this length and the one in SetPaylineColors together.
            paylines = new int[40][];
// Indices 0 to 3 are flat lines at values 1, 4, 2 and 3, in that order.
paylines[0] = new int[] { 1, 1, 1, 1, 1 };
paylines[1] = new int[] { 4, 4, 4, 4, 4 };
paylines[2] = new int[] { 2, 2, 2, 2, 2 };
paylines[3] = new int[] { 3, 3, 3, 3, 3 };
// Indices 4 to 7 go out and back in steps of one; for example, index 4 runs 4, 3, 2, 3, 4. In
// PaylineConfiguration_100_Lines_5x4, index 4 is 1, 2, 3, 2, 1 instead, so the same index does not
// name the same shape across these classes.
paylines[4] = new int[] { 4, 3, 2, 3, 4 };
paylines[5] = new int[] { 1, 2, 3, 2, 1 };
paylines[6] = new int[] { 3, 2, 1, 2, 3 };
paylines[7] = new int[] { 2, 3, 4, 3, 2 };
paylines[8] = new int[] { 3, 2, 4, 2, 3 };
// Indices 9 to 13 alternate between two values: one apart in 9, 10 and 12, and two apart in 11 and
// 13.
paylines[9] = new int[] { 4, 3, 4, 3, 4 };
paylines[10] = new int[] { 1, 2, 1, 2, 1 };
paylines[11] = new int[] { 4, 2, 4, 2, 4 };
paylines[12] = new int[] { 2, 1, 2, 1, 2 };
paylines[13] = new int[] { 1, 3, 1, 3, 1 };
paylines[14] = new int[] { 2, 3, 1, 3, 2 };
// Indices 15 to 18 and 24 keep the middle three positions flat and move both ends by one. Indices
// 19 to 23 and 25 move only the middle position by one; for example, index 20 runs 1, 1, 2, 1, 1.
paylines[15] = new int[] { 4, 3, 3, 3, 4 };
paylines[16] = new int[] { 2, 1, 1, 1, 2 };
paylines[17] = new int[] { 3, 4, 4, 4, 3 };
paylines[18] = new int[] { 2, 3, 3, 3, 2 };
paylines[19] = new int[] { 2, 2, 3, 2, 2 };
paylines[20] = new int[] { 1, 1, 2, 1, 1 };
paylines[21] = new int[] { 4, 4, 3, 4, 4 };
paylines[22] = new int[] { 2, 2, 1, 2, 2 };
paylines[23] = new int[] { 3, 3, 4, 3, 3 };
paylines[24] = new int[] { 3, 2, 2, 2, 3 };
paylines[25] = new int[] { 3, 3, 2, 3, 3 };
// Indices 26 to 39 are single mixed shapes that rise or fall across part of the line; for example,
// index 26 stays at 1 for three positions and then climbs to 3.
paylines[26] = new int[] { 1, 1, 1, 2, 3 };
paylines[27] = new int[] { 4, 4, 4, 3, 2 };
paylines[28] = new int[] { 3, 3, 2, 1, 1 };
paylines[29] = new int[] { 1, 2, 2, 2, 3 };
paylines[30] = new int[] { 1, 1, 2, 3, 3 };
paylines[31] = new int[] { 4, 4, 3, 2, 2 };
paylines[32] = new int[] { 2, 2, 3, 4, 4 };
paylines[33] = new int[] { 1, 2, 3, 3, 3 };
paylines[34] = new int[] { 4, 3, 4, 4, 4 };
paylines[35] = new int[] { 4, 3, 3, 3, 2 };
paylines[36] = new int[] { 2, 1, 2, 3, 2 };
paylines[37] = new int[] { 3, 4, 3, 2, 3 };
paylines[38] = new int[] { 1, 2, 1, 1, 1 };
paylines[39] = new int[] { 4, 3, 2, 2, 2 };
        }
        protected override void SetPaylineColors()
        {
            // Each argument is a float cast divided by (float)1. The cast binds before the
            // division, so (float) 0.173/(float) 1 is 0.173f, and dividing by 1 leaves every value
            // as written. Casting the double literal 0.173 to float stores the nearest float
            // value. All values already lie between 0 and 1, and the fourth argument is 1 in every
            // entry.
            paylineColors = new PhantomColor[40];
paylineColors[0] = new PhantomColor((float) 1/(float) 1,(float) 0/(float) 1,(float) 0/(float) 1,(float) 1/(float) 1);
paylineColors[1] = new PhantomColor((float) 1/(float) 1,(float) 1/(float) 1,(float) 0/(float) 1,(float) 1/(float) 1);
paylineColors[2] = new PhantomColor((float) 1/(float) 1,(float) 0.173/(float) 1,(float) 1/(float) 1,(float) 1/(float) 1);
paylineColors[3] = new PhantomColor((float) 0.149/(float) 1,(float) 0.518/(float) 1,(float) 0.102/(float) 1,(float) 1/(float) 1);
paylineColors[4] = new PhantomColor((float) 0.196/(float) 1,(float) 0.071/(float) 1,(float) 0.996/(float) 1,(float) 1/(float) 1);
paylineColors[5] = new PhantomColor((float) 0.588/(float) 1,(float) 0/(float) 1,(float) 0.698/(float) 1,(float) 1/(float) 1);
paylineColors[6] = new PhantomColor((float) 0/(float) 1,(float) 1/(float) 1,(float) 1/(float) 1,(float) 1/(float) 1);
paylineColors[7] = new PhantomColor((float) 1/(float) 1,(float) 0.682/(float) 1,(float) 0/(float) 1,(float) 1/(float) 1);
paylineColors[8] = new PhantomColor((float) 0/(float) 1,(float) 1/(float) 1,(float) 0/(float) 1,(float) 1/(float) 1);
paylineColors[9] = new PhantomColor((float) 0.831/(float) 1,(float) 0.62/(float) 1,(float) 0.094/(float) 1,(float) 1/(float) 1);
paylineColors[10] = new PhantomColor((float) 0.467/(float) 1,(float) 0.718/(float) 1,(float) 1/(float) 1,(float) 1/(float) 1);
paylineColors[11] = new PhantomColor((float) 0.40625/(float) 1,(float) 0.0703/(float) 1,(float) 0/(float) 1,(float) 1/(float) 1);
paylineColors[12] = new PhantomColor((float) 0.788/(float) 1,(float) 0.788/(float) 1,(float) 0.788/(float) 1,(float) 1/(float) 1);
paylineColors[13] = new PhantomColor((float) 0.91/(float) 1,(float) 0.604/(float) 1,(float) 1/(float) 1,(float) 1/(float) 1);
paylineColors[14] = new PhantomColor((float) 0.749/(float) 1,(float) 0.686/(float) 1,(float) 0/(float) 1,(float) 1/(float) 1);
paylineColors[15] = new PhantomColor((float) 0.576/(float) 1,(float) 0/(float) 1,(float) 0/(float) 1,(float) 1/(float) 1);
paylineColors[16] = new PhantomColor((float) 0/(float) 1,(float) 0.043/(float) 1,(float) 0.871/(float) 1,(float) 1/(float) 1);
paylineColors[17] = new PhantomColor((float) 0.631/(float) 1,(float) 0.651/(float) 1,(float) 0.976/(float) 1,(float) 1/(float) 1);
paylineColors[18] = new PhantomColor((float) 0/(float) 1,(float) 0.996/(float) 1,(float) 0.957/(float) 1,(float) 1/(float) 1);
paylineColors[19] = new PhantomColor((float) 0.886/(float) 1,(float) 0.757/(float) 1,(float) 0.49/(float) 1,(float) 1/(float) 1);
paylineColors[20] = new PhantomColor((float) 0.9609/(float) 1,(float) 0.9609/(float) 1,(float) 0.6602/(float) 1,(float) 1/(float) 1);
paylineColors[21] = new PhantomColor((float) 0/(float) 1,(float) 0.98/(float) 1,(float) 0.498/(float) 1,(float) 1/(float) 1);
paylineColors[22] = new PhantomColor((float) 0.898/(float) 1,(float) 0.875/(float) 1,(float) 0.529/(float) 1,(float) 1/(float) 1);
paylineColors[23] = new PhantomColor((float) 0.91/(float) 1,(float) 0.502/(float) 1,(float) 0.294/(float) 1,(float) 1/(float) 1);
paylineColors[24] = new PhantomColor((float) 0.996/(float) 1,(float) 0.208/(float) 1,(float) 0.988/(float) 1,(float) 1/(float) 1);
// From index 25 on, the values carry up to about eight decimal digits, for example 0.78039216,
// while earlier entries mostly use three. Both forms go through the same cast and division.
paylineColors[25] = new PhantomColor((float) 1/(float) 1,(float) 0.78039216/(float) 1,(float) 0.5647059/(float) 1,(float) 1/(float) 1);
paylineColors[26] = new PhantomColor((float) 0/(float) 1,(float) 0.7921569/(float) 1,(float) 0.007843138/(float) 1,(float) 1/(float) 1);
paylineColors[27] = new PhantomColor((float) 0.023529412/(float) 1,(float) 0.4117647/(float) 1,(float) 1/(float) 1,(float) 1/(float) 1);
paylineColors[28] = new PhantomColor((float) 1/(float) 1,(float) 0.54901963/(float) 1,(float) 0.54901963/(float) 1,(float) 1/(float) 1);
paylineColors[29] = new PhantomColor((float) 0.7254902/(float) 1,(float) 0.78039216/(float) 1,(float) 0.9411765/(float) 1,(float) 1/(float) 1);
paylineColors[30] = new PhantomColor((float) 0.5686275/(float) 1,(float) 0.34117648/(float) 1,(float) 0.05490196/(float) 1,(float) 1/(float) 1);
paylineColors[31] = new PhantomColor((float) 0.8666667/(float) 1,(float) 0.54901963/(float) 1,(float) 0.87058824/(float) 1,(float) 1/(float) 1);
paylineColors[32] = new PhantomColor((float) 0.4117647/(float) 1,(float) 0.67058825/(float) 1,(float) 0.41960785/(float) 1,(float) 1/(float) 1);
paylineColors[33] = new PhantomColor((float) 0.6156863/(float) 1,(float) 0.7647059/(float) 1,(float) 0.57254905/(float) 1,(float) 1/(float) 1);
paylineColors[34] = new PhantomColor((float) 0.8235294/(float) 1,(float) 1/(float) 1,(float) 0/(float) 1,(float) 1/(float) 1);
paylineColors[35] = new PhantomColor((float) 0.34509805/(float) 1,(float) 0.36078432/(float) 1,(float) 0.99215686/(float) 1,(float) 1/(float) 1);
paylineColors[36] = new PhantomColor((float) 1/(float) 1,(float) 0.98039216/(float) 1,(float) 0.47058824/(float) 1,(float) 1/(float) 1);
paylineColors[37] = new PhantomColor((float) 0.57254905/(float) 1,(float) 0.5647059/(float) 1,(float) 0.34117648/(float) 1,(float) 1/(float) 1);
paylineColors[38] = new PhantomColor((float) 1/(float) 1,(float) 0.34509805/(float) 1,(float) 0.37254903/(float) 1,(float) 1/(float) 1);
paylineColors[39] = new PhantomColor((float) 0.6666667/(float) 1,(float) 0.67058825/(float) 1,(float) 0.49803922/(float) 1,(float) 1/(float) 1);
        }
    }
}
