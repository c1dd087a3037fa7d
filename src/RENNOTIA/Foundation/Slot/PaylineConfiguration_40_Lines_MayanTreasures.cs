/*
 * Gives PaylineConfiguration a 40-line table of five values per row, each from 1 to 4, through
 * overrides that fill the inherited paylines and paylineColors arrays. The shapes repeat the 5x4
 * Velranex rows except at index 5, and the colours repeat that class's values. Both arrays are
 * sized to 40 up front and filled index by index, so the declared size and the indices written
 * have to agree.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfiguration_40_Lines_MayanTreasures : PaylineConfiguration
    {
        /// <summary>
        /// No initialisation happens here beyond the implicit base constructor call.
        /// </summary>
        public PaylineConfiguration_40_Lines_MayanTreasures() { }

        /// <summary>
        /// Each call rebuilds paylines from scratch, so nothing from an earlier call survives.
        /// </summary>
        protected override void SetPaylineShapes()
        {
            // Every index from 0 to 39 is assigned; a slot left out would keep the null that new
            // int[40][] puts there. Apart from the pair at indices 4 and 5, each odd index is the
            // even index before it with v turned into 5 - v. For example, 6 {1,1,2,3,4} becomes 7
            // {4,4,3,2,1}.
            paylines = new int[40][];
            paylines[0] = new int[] { 2, 2, 2, 2, 2 }; ;
            paylines[1] = new int[] { 3, 3, 3, 3, 3 }; ;
            paylines[2] = new int[] { 1, 1, 1, 1, 1 }; ;
            paylines[3] = new int[] { 4, 4, 4, 4, 4 }; ;
            paylines[4] = new int[] { 2, 3, 4, 3, 2 }; ;
            // Index 5 ends on 1 where the Velranex table's index 5 ends on 3; this is the only row
            // where the two shape tables differ.
            paylines[5] = new int[] { 3, 2, 1, 2, 1 }; ;
            paylines[6] = new int[] { 1, 1, 2, 3, 4 }; ;
            paylines[7] = new int[] { 4, 4, 3, 2, 1 }; ;
            paylines[8] = new int[] { 2, 1, 1, 1, 2 }; ;
            paylines[9] = new int[] { 3, 4, 4, 4, 3 }; ;
            paylines[10] = new int[] { 1, 2, 3, 4, 4 }; ;
            paylines[11] = new int[] { 4, 3, 2, 1, 1 }; ;
            paylines[12] = new int[] { 2, 1, 2, 3, 2 }; ;
            paylines[13] = new int[] { 3, 4, 3, 2, 3 }; ;
            paylines[14] = new int[] { 1, 2, 1, 2, 1 }; ;
            paylines[15] = new int[] { 4, 3, 4, 3, 4 }; ;
            paylines[16] = new int[] { 2, 3, 2, 1, 2 }; ;
            paylines[17] = new int[] { 3, 2, 3, 4, 3 }; ;
            paylines[18] = new int[] { 1, 2, 2, 2, 1 }; ;
            paylines[19] = new int[] { 4, 3, 3, 3, 4 }; ;
            paylines[20] = new int[] { 2, 2, 3, 4, 4 }; ;
            paylines[21] = new int[] { 3, 3, 2, 1, 1 }; ;
            paylines[22] = new int[] { 2, 2, 1, 2, 2 }; ;
            paylines[23] = new int[] { 3, 3, 4, 3, 3 }; ;
            paylines[24] = new int[] { 2, 3, 3, 3, 4 }; ;
            paylines[25] = new int[] { 3, 2, 2, 2, 1 }; ;
            paylines[26] = new int[] { 1, 1, 2, 1, 1 }; ;
            paylines[27] = new int[] { 4, 4, 3, 4, 4 }; ;
            paylines[28] = new int[] { 1, 2, 3, 3, 4 }; ;
            paylines[29] = new int[] { 4, 3, 2, 2, 1 }; ;
            paylines[30] = new int[] { 1, 1, 1, 2, 3 }; ;
            paylines[31] = new int[] { 4, 4, 4, 3, 2 }; ;
            paylines[32] = new int[] { 2, 1, 1, 2, 3 }; ;
            paylines[33] = new int[] { 3, 4, 4, 3, 2 }; ;
            paylines[34] = new int[] { 1, 2, 2, 3, 4 }; ;
            paylines[35] = new int[] { 4, 3, 3, 2, 1 }; ;
            paylines[36] = new int[] { 2, 1, 2, 3, 4 }; ;
            paylines[37] = new int[] { 3, 4, 3, 2, 1 }; ;
            paylines[38] = new int[] { 1, 2, 3, 4, 3 }; ;
            // Index 39 is the last slot of the 40-entry array and is the mirror of index 38 under
            // 5 - v.
            paylines[39] = new int[] { 4, 3, 2, 1, 2 }; ;
        }

        /// <summary>
        /// Fills paylineColors with 40 entries so that each of the 40 shape indices has a colour.
        /// </summary>
        protected override void SetPaylineColors()
        {
            // The values match the 5x4 Velranex configuration index for index. A change here does
            // not carry over to that configuration, or the other way round.
            paylineColors = new PhantomColor[40];
            // All arguments lie between 0 and 1, and the fourth is 1.0 in every entry.
            paylineColors[0] = new PhantomColor(1.0f, 0.0f, 0.0f, 1.0f);
            paylineColors[1] = new PhantomColor(1.0f, 1.0f, 0.0f, 1.0f);
            paylineColors[2] = new PhantomColor(1.0f, 0.173f, 1.0f, 1.0f);
            paylineColors[3] = new PhantomColor(0.149f, 0.518f, 0.102f, 1.0f);
            paylineColors[4] = new PhantomColor(0.196f, 0.071f, 0.996f, 1.0f);
            paylineColors[5] = new PhantomColor(0.588f, 0.000f, 0.698f, 1.0f);
            paylineColors[6] = new PhantomColor(0.000f, 1.000f, 1.000f, 1.0f);
            paylineColors[7] = new PhantomColor(1.000f, 0.682f, 0.000f, 1.0f);
            paylineColors[8] = new PhantomColor(0.000f, 1.000f, 0.000f, 1.0f);
            paylineColors[9] = new PhantomColor(0.831f, 0.620f, 0.094f, 1.0f);
            paylineColors[10] = new PhantomColor(0.467f, 0.718f, 1.000f, 1.0f);
            paylineColors[11] = new PhantomColor(0.40625f, 0.0703f, 0.000f, 1.0f);
            paylineColors[12] = new PhantomColor(0.788f, 0.788f, 0.788f, 1.0f);
            paylineColors[13] = new PhantomColor(0.910f, 0.604f, 1.000f, 1.0f);
            paylineColors[14] = new PhantomColor(0.749f, 0.686f, 0.000f, 1.0f);
            paylineColors[15] = new PhantomColor(0.576f, 0.000f, 0.000f, 1.0f);
            paylineColors[16] = new PhantomColor(0.000f, 0.043f, 0.871f, 1.0f);
            paylineColors[17] = new PhantomColor(0.631f, 0.651f, 0.976f, 1.0f);
            paylineColors[18] = new PhantomColor(0.000f, 0.996f, 0.957f, 1.0f);
            paylineColors[19] = new PhantomColor(0.886f, 0.757f, 0.490f, 1.0f);
            paylineColors[20] = new PhantomColor(0.9609f, 0.9609f, 0.6602f, 1.0f);
            paylineColors[21] = new PhantomColor(0.000f, 0.980f, 0.498f, 1.0f);
            paylineColors[22] = new PhantomColor(0.898f, 0.875f, 0.529f, 1.0f);
            paylineColors[23] = new PhantomColor(0.910f, 0.502f, 0.294f, 1.0f);
            paylineColors[24] = new PhantomColor(0.996f, 0.208f, 0.988f, 1.0f);
            // From here to index 39 the arguments are written as long fractions, such as
            // 0.78039217, instead of three or four decimals; only the literal form changes.
            paylineColors[25] = new PhantomColor(1.0f, 0.78039217f, 0.5647059f, 1.0f);
            paylineColors[26] = new PhantomColor(0.0f, 0.7921569f, 0.007843138f, 1.0f);
            paylineColors[27] = new PhantomColor(0.023529412f, 0.4117647f, 1.0f, 1.0f);
            paylineColors[28] = new PhantomColor(1.0f, 0.54901963f, 0.54901963f, 1.0f);
            paylineColors[29] = new PhantomColor(0.7254902f, 0.78039217f, 0.9411765f, 1.0f);
            paylineColors[30] = new PhantomColor(0.5686275f, 0.34117648f, 0.05490196f, 1.0f);
            paylineColors[31] = new PhantomColor(0.8666667f, 0.54901963f, 0.87058824f, 1.0f);
            paylineColors[32] = new PhantomColor(0.4117647f, 0.67058825f, 0.41960785f, 1.0f);
            paylineColors[33] = new PhantomColor(0.6156863f, 0.7647059f, 0.57254905f, 1.0f);
            paylineColors[34] = new PhantomColor(0.8235294f, 1.0f, 0.0f, 1.0f);
            paylineColors[35] = new PhantomColor(0.34509805f, 0.36078432f, 0.99215686f, 1.0f);
            paylineColors[36] = new PhantomColor(1.0f, 0.98039216f, 0.47058824f, 1.0f);
            paylineColors[37] = new PhantomColor(0.57254905f, 0.5647059f, 0.34117648f, 1.0f);
            paylineColors[38] = new PhantomColor(1.0f, 0.34509805f, 0.37254903f, 1.0f);
            paylineColors[39] = new PhantomColor(0.6666667f, 0.67058825f, 0.49803922f, 1.0f);
        }
    }
}
