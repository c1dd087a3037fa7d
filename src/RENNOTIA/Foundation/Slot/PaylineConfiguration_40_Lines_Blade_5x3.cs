/*
 * Supplies a 40-line table whose rows hold five values from 1 to 3, by overriding the hooks that
 * assign the inherited paylines and paylineColors arrays. Both arrays are written with collection
 * initializers, so their lengths come from the number of entries listed rather than from a
 * declared size. The colours step gradually from one index to the next. They come close to the
 * 40-line Blade table's values but do not equal them.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfiguration_40_Lines_Blade_5x3 : PaylineConfiguration
    {
        /// <summary>
        /// An empty constructor; only the implicit base constructor call happens here.
        /// </summary>
        public PaylineConfiguration_40_Lines_Blade_5x3() { }

        /// <summary>
        /// Each call assigns a newly built jagged array to paylines, discarding the previous one.
        /// </summary>
        protected override void SetPaylineShapes()
        {
            // Row 0 is the flat value 2, which maps onto itself under v to 4 - v. From index 1 to
            // 38, each odd index mirrors the even index after it; for example, 5 {2,1,2,3,2} pairs
            // with 6 {2,3,2,1,2}. Adding or removing a row here changes paylines.Length directly,
            // but the colour list below does not follow automatically. The GPlusDeluxe 5x3
            // configuration holds these same 40 rows, in the same order.
            paylines = new int[][] {
                new int[] { 2, 2, 2, 2, 2 },
                new int[] { 1, 1, 1, 1, 1 },
                new int[] { 3, 3, 3, 3, 3 },
                new int[] { 1, 2, 3, 2, 1 },
                new int[] { 3, 2, 1, 2, 3 },
                new int[] { 2, 1, 2, 3, 2 },
                new int[] { 2, 3, 2, 1, 2 },
                new int[] { 1, 1, 2, 3, 3 },
                new int[] { 3, 3, 2, 1, 1 },
                new int[] { 1, 2, 1, 2, 1 },
                new int[] { 3, 2, 3, 2, 3 },
                new int[] { 2, 1, 1, 1, 2 },
                new int[] { 2, 3, 3, 3, 2 },
                new int[] { 1, 2, 2, 2, 1 },
                new int[] { 3, 2, 2, 2, 3 },
                new int[] { 2, 2, 1, 2, 2 },
                new int[] { 2, 2, 3, 2, 2 },
                new int[] { 2, 1, 2, 1, 2 },
                new int[] { 2, 3, 2, 3, 2 },
                new int[] { 1, 1, 1, 2, 3 },
                new int[] { 3, 3, 3, 2, 1 },
                new int[] { 1, 2, 3, 3, 3 },
                new int[] { 3, 2, 1, 1, 1 },
                new int[] { 2, 2, 2, 1, 2 },
                new int[] { 2, 2, 2, 3, 2 },
                new int[] { 1, 2, 2, 2, 3 },
                new int[] { 3, 2, 2, 2, 1 },
                new int[] { 3, 3, 2, 1, 2 },
                new int[] { 1, 1, 2, 3, 2 },
                new int[] { 3, 2, 3, 3, 3 },
                new int[] { 1, 2, 1, 1, 1 },
                new int[] { 1, 2, 3, 2, 2 },
                new int[] { 3, 2, 1, 2, 2 },
                new int[] { 2, 1, 2, 1, 1 },
                new int[] { 2, 3, 2, 3, 3 },
                new int[] { 1, 2, 2, 2, 2 },
                new int[] { 3, 2, 2, 2, 2 },
                new int[] { 2, 1, 1, 1, 1 },
                new int[] { 2, 3, 3, 3, 3 },
                new int[] { 2, 2, 2, 2, 1 },
            };
        }

        /// <summary>
        /// Replaces paylineColors with the 40 entries listed, matching the 40 rows above by index.
        /// </summary>
        protected override void SetPaylineColors()
        {
            // The fourth argument is 1.000 for every entry, while the first three shift a little
            // at each step. For example, index 0 is (0, 0.188, 1) and index 39 is (0.451, 0,
            // 0.914).
            paylineColors = new PhantomColor[] {
                new PhantomColor(0.000f, 0.1882353f, 1.000f, 1.000f),
                new PhantomColor(0.000f, 0.42352942f, 1.000f, 1.000f),
                new PhantomColor(0.000f, 0.5058824f, 1.000f, 1.000f),
                new PhantomColor(0.000f, 0.5647059f, 1.000f, 1.000f),
                new PhantomColor(0.000f, 0.7921569f, 1.000f, 1.000f),
                new PhantomColor(0.000f, 0.84313726f, 1.000f, 1.000f),
                new PhantomColor(0.000f, 0.9137255f, 0.7764706f, 1.000f),
                new PhantomColor(0.000f, 0.92941177f, 0.7019608f, 1.000f),
                new PhantomColor(0.000f, 0.9529412f, 0.5411765f, 1.000f),
                new PhantomColor(0.000f, 0.9607843f, 0.5019608f, 1.000f),
                new PhantomColor(0.000f, 1.000f, 0.28235295f, 1.000f),
                new PhantomColor(0.03137255f, 0.99607843f, 0.28627452f, 1.000f),
                new PhantomColor(0.078431375f, 0.99215686f, 0.2784314f, 1.000f),
                new PhantomColor(0.30980393f, 0.9647059f, 0.21960784f, 1.000f),
                new PhantomColor(0.35686275f, 0.9607843f, 0.20392157f, 1.000f),
                new PhantomColor(0.41960785f, 0.9529412f, 0.18431373f, 1.000f),
                new PhantomColor(0.7058824f, 0.9529412f, 0.16470589f, 1.000f),
                new PhantomColor(0.7490196f, 0.92156863f, 0.09019608f, 1.000f),
                new PhantomColor(0.8117647f, 0.9137255f, 0.07450981f, 1.000f),
                new PhantomColor(0.9529412f, 0.9098039f, 0.023529412f, 1.000f),
                new PhantomColor(1.000f, 0.8509804f, 0.015686275f, 1.000f),
                new PhantomColor(1.000f, 0.73333335f, 0.000f, 1.000f),
                new PhantomColor(1.000f, 0.6745098f, 0.000f, 1.000f),
                new PhantomColor(1.000f, 0.654902f, 0.007843138f, 1.000f),
                new PhantomColor(1.000f, 0.59607846f, 0.000f, 1.000f),
                new PhantomColor(1.000f, 0.5137255f, 0.003921569f, 1.000f),
                new PhantomColor(1.000f, 0.39607844f, 0.023529412f, 1.000f),
                new PhantomColor(1.000f, 0.33333334f, 0.000f, 1.000f),
                new PhantomColor(1.000f, 0.34901962f, 0.05490196f, 1.000f),
                new PhantomColor(1.000f, 0.23921569f, 0.12156863f, 1.000f),
                new PhantomColor(1.000f, 0.14509805f, 0.19607843f, 1.000f),
                new PhantomColor(1.000f, 0.023529412f, 0.27058825f, 1.000f),
                new PhantomColor(1.000f, 0.003921569f, 0.28627452f, 1.000f),
                new PhantomColor(0.9647059f, 0.000f, 0.32156864f, 1.000f),
                new PhantomColor(0.8117647f, 0.000f, 0.49019608f, 1.000f),
                new PhantomColor(0.7882353f, 0.003921569f, 0.5176471f, 1.000f),
                new PhantomColor(0.7490196f, 0.000f, 0.56078434f, 1.000f),
                new PhantomColor(0.627451f, 0.000f, 0.7294118f, 1.000f),
                new PhantomColor(0.54901963f, 0.000f, 0.800f, 1.000f),
                new PhantomColor(0.4509804f, 0.000f, 0.9137255f, 1.000f)
        };
        }
    }
}
