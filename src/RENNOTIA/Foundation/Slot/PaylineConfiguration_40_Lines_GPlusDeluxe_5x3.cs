/*
 * Provides a 40-line table with five positions and values from 1 to 3, by overriding the two hooks
 * that build the inherited paylines and paylineColors arrays. The shape rows match those in the
 * Blade 5x3 configuration, in the same order; only the colour table differs. Each array comes from
 * an initializer list, so its length equals the number of entries written.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfiguration_40_Lines_GPlusDeluxe_5x3 : PaylineConfiguration
    {
        /// <summary>
        /// Empty apart from the implicit call to the PaylineConfiguration constructor.
        /// </summary>
        public PaylineConfiguration_40_Lines_GPlusDeluxe_5x3() { }

        /// <summary>
        /// Assigns a brand-new shape array on every call instead of changing the existing one.
        /// </summary>
        protected override void SetPaylineShapes()
        {
            // This list copies the Blade 5x3 rows entry for entry, but an edit here leaves that
            // class unchanged, and the reverse holds too. Each value is 1, 2 or 3, and
            // neighbouring positions in a row differ by at most 1.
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
        /// Supplies exactly 40 colours, one for each shape index above.
        /// </summary>
        protected override void SetPaylineColors()
        {
            // Unlike the Blade tables, consecutive entries here jump far apart; index 0 (0, 0.502,
            // 0.992) is followed by index 1 (0, 1, 0.059). The comma after the last entry is
            // allowed by C# and adds no element. The fourth argument is 1 in every entry.
            paylineColors = new PhantomColor[] {
                new PhantomColor(0f,0.5019608f,0.99215686f,1f),
                new PhantomColor(0f,1f,0.05882353f,1f),
                new PhantomColor(0.5529412f,0f,1f,1f),
                new PhantomColor(0.43137255f,1f,0.019607844f,1f),
                new PhantomColor(0f,0.38431373f,0.9764706f,1f),
                new PhantomColor(0.24705882f,0.9843137f,0.047058824f,1f),
                new PhantomColor(0.5686275f,1f,0.015686275f,1f),
                new PhantomColor(0.8156863f,0f,0.92941177f,1f),
                new PhantomColor(0.972549f,0f,0.22352941f,1f),
                new PhantomColor(0.83137256f,0.972549f,0f,1f),
                new PhantomColor(0.45882353f,0f,1f,1f),
                new PhantomColor(0f,1f,0.8784314f,1f),
                new PhantomColor(0.62352943f,0.99215686f,0.007843138f,1f),
                new PhantomColor(0.34901962f,0f,0.9764706f,1f),
                new PhantomColor(0f,0.23529412f,0.9843137f,1f),
                new PhantomColor(0f,0.8f,0.9607843f,1f),
                new PhantomColor(1f,0.84705883f,0f,1f),
                new PhantomColor(1f,0.72156864f,0f,1f),
                new PhantomColor(0.68235296f,0f,0.9647059f,1f),
                new PhantomColor(0.972549f,0f,0.5254902f,1f),
                new PhantomColor(0f,0.0627451f,1f,1f),
                new PhantomColor(0.85882354f,0f,0.78431374f,1f),
                new PhantomColor(1f,0.5568628f,0f,1f),
                new PhantomColor(0f,1f,0.5764706f,1f),
                new PhantomColor(0f,1f,0.16862746f,1f),
                new PhantomColor(0.09803922f,0.99607843f,0.007843138f,1f),
                new PhantomColor(0.78431374f,0f,0.9882353f,1f),
                new PhantomColor(1f,0.22745098f,0f,1f),
                new PhantomColor(0f,1f,0.7607843f,1f),
                new PhantomColor(0.91764706f,0f,0.654902f,1f),
                new PhantomColor(0f,0.9843137f,0.34117648f,1f),
                new PhantomColor(0.8627451f,0f,0.02745098f,1f),
                new PhantomColor(0f,0.94509804f,0.9529412f,1f),
                new PhantomColor(0f,0.69411767f,1f,1f),
                new PhantomColor(0.9372549f,0f,0.35686275f,1f),
                new PhantomColor(1f,1f,0f,1f),
                new PhantomColor(0.61960787f,0f,0.99607843f,1f),
                new PhantomColor(0.8627451f,0.03137255f,0.003921569f,1f),
                new PhantomColor(0f,1f,0.47843137f,1f),
                new PhantomColor(0.98039216f,0.22352941f,0f,1f),
        };
        }
    }
}
