/*
 * Supplies the base class with 40 payline shapes and 40 colors for a layout of five positions
 * whose row values run from 1 to 4. Both arrays are built by the overrides that the base
 * constructor calls, and the inherited getters return them as stored. Payline index i pairs with
 * color index i.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfiguration_40_Lines_OriginalIP : PaylineConfiguration
    {
        /// <summary>
        /// Empty because the base constructor already calls SetPaylineShapes and SetPaylineColors,
        /// so this class needs no setup of its own.
        /// </summary>
        public PaylineConfiguration_40_Lines_OriginalIP() : base()
        {
        }

        /// <summary>
        /// Each line holds five row values, read left to right, in the range 1 to 4. The trailing
        /// comment number on each line is the array index plus one, so paylines[4] is labelled :5:.
        /// </summary>
        protected override void SetPaylineShapes()
        {
            // The size 40 must match the number of assignments below and the length of the color
            // array, and any slot left unfilled would stay null.
            paylines = new int[40][];
            // The four straight rows come first, in the order 1, 4, 2, 3, so a line's index does
            // not follow its row number.
            paylines[0] = new int[] { 1, 1, 1, 1, 1 };     //:1:   Row 1
            paylines[1] = new int[] { 4, 4, 4, 4, 4 };     //:2:   Row 4
            paylines[2] = new int[] { 2, 2, 2, 2, 2 };     //:3:   Row 2
            paylines[3] = new int[] { 3, 3, 3, 3, 3 };     //:4:   Row 3
            // V shapes and zigzags follow: {4, 3, 2, 3, 4} drops by one row per position to 2 at
            // the middle and then climbs back.
            paylines[4] = new int[] { 4, 3, 2, 3, 4 };     //:5:
            paylines[5] = new int[] { 1, 2, 3, 2, 1 };     //:6:
            paylines[6] = new int[] { 3, 2, 1, 2, 3 };     //:7:
            paylines[7] = new int[] { 2, 3, 4, 3, 2 };     //:8:
            paylines[8] = new int[] { 3, 2, 4, 2, 3 };     //:9:
            paylines[9] = new int[] { 4, 3, 4, 3, 4 };     //:10:
            paylines[10] = new int[] { 1, 2, 1, 2, 1 };    //:11:
            paylines[11] = new int[] { 4, 2, 4, 2, 4 };    //:12:
            paylines[12] = new int[] { 2, 1, 2, 1, 2 };    //:13:
            paylines[13] = new int[] { 1, 3, 1, 3, 1 };    //:14:
            paylines[14] = new int[] { 2, 3, 1, 3, 2 };    //:15:
            paylines[15] = new int[] { 4, 3, 3, 3, 4 };    //:16:
            paylines[16] = new int[] { 2, 1, 1, 1, 2 };    //:17:
            paylines[17] = new int[] { 3, 4, 4, 4, 3 };    //:18:
            paylines[18] = new int[] { 2, 3, 3, 3, 2 };    //:19:
            paylines[19] = new int[] { 2, 2, 3, 2, 2 };    //:20:
            paylines[20] = new int[] { 1, 1, 2, 1, 1 };    //:21:
            paylines[21] = new int[] { 4, 4, 3, 4, 4 };    //:22:
            paylines[22] = new int[] { 2, 2, 1, 2, 2 };    //:23:
            paylines[23] = new int[] { 3, 3, 4, 3, 3 };    //:24:
            paylines[24] = new int[] { 3, 2, 2, 2, 3 };    //:25:
            paylines[25] = new int[] { 3, 3, 2, 3, 3 };    //:26:
            paylines[26] = new int[] { 1, 1, 1, 2, 3 };    //:27:
            paylines[27] = new int[] { 4, 4, 4, 3, 2 };    //:28:
            paylines[28] = new int[] { 3, 3, 2, 1, 1 };    //:29:
            paylines[29] = new int[] { 1, 2, 2, 2, 3 };    //:30:
            paylines[30] = new int[] { 1, 1, 2, 3, 3 };    //:31:
            paylines[31] = new int[] { 4, 4, 3, 2, 2 };    //:32:
            paylines[32] = new int[] { 2, 2, 3, 4, 4 };    //:33:
            paylines[33] = new int[] { 1, 2, 3, 3, 3 };    //:34:
            paylines[34] = new int[] { 4, 3, 4, 4, 4 };    //:35:
            paylines[35] = new int[] { 4, 3, 3, 3, 2 };    //:36:
            paylines[36] = new int[] { 2, 1, 2, 3, 2 };    //:37:
            paylines[37] = new int[] { 3, 4, 3, 2, 3 };    //:38:
            paylines[38] = new int[] { 1, 2, 1, 1, 1 };    //:39:
            paylines[39] = new int[] { 4, 3, 2, 2, 2 };    //:40:
        }

        /// <summary>
        /// Each channel is written as a byte value over 255, so 254f / 255f gives about 0.996 and
        /// 0f / 255f gives 0. Alpha is 1 for every entry.
        /// </summary>
        protected override void SetPaylineColors()
        {
            // The 40 entries line up with the 40 shapes by index, so paylines[0] uses the first
            // color here. A few entries mix forms: in (225f / 255f, 1f, 1f / 255f, 1f) the bare 1f
            // is a full channel, equal to 255f / 255f, while 1f / 255f is only about 0.004.
            paylineColors = new PhantomColor[]{
                new PhantomColor(254f / 255f, 0f / 255f, 0f / 255f, 1f),
                new PhantomColor(254f / 255f, 254f / 255f, 0f / 255f, 1f),
                new PhantomColor(253f / 255f, 30f / 255f, 181f / 255f, 1f),
                new PhantomColor(0f / 255f, 98f / 255f, 11f / 255f, 1f),
                new PhantomColor(0f / 255f, 0f / 255f, 254f / 255f, 1f),
                new PhantomColor(163f / 255f, 0f / 255f, 240f / 255f, 1f),
                new PhantomColor(0f / 255f, 255f / 255f, 255f / 255f, 1f),
                new PhantomColor(255f / 255f, 154f / 255f, 2f / 255f, 1f),
                new PhantomColor(0f / 255f, 254f / 255f, 0f / 255f, 1f),
                new PhantomColor(147f / 255f, 106f / 255f, 0f / 255f, 1f),
                new PhantomColor(144f / 255f, 100f / 255f, 1f / 255f, 1f),
                new PhantomColor(109f / 255f, 35f / 255f, 10f / 255f, 1f),
                new PhantomColor(242f / 255f, 242f / 255f, 242f / 255f, 1f),
                new PhantomColor(76f / 255f, 40f / 255f, 86f / 255f, 1f),
                new PhantomColor(197f / 255f, 189f / 255f, 0f, 1f),
                new PhantomColor(184f / 255f, 0f, 0f, 1f),
                new PhantomColor(0f, 0f, 163f / 255f, 1f),
                new PhantomColor(110f / 255f, 110f / 255f, 184f / 255f, 1f),
                new PhantomColor(0f, 194f / 255f, 178f / 255f, 1f),
                new PhantomColor(255f / 255f, 255f / 255f, 224f / 255f, 1f),
                new PhantomColor(245f / 255f, 245f / 255f, 155f / 255f, 1f),
                new PhantomColor(1f / 255f, 255f / 255f, 192f / 255f, 1f),
                new PhantomColor(254f / 255f, 254f / 255f, 158f / 255f, 1f),
                new PhantomColor(255f / 255f, 133f / 255f, 61f / 255f, 1f),
                new PhantomColor(255f / 255f, 36f / 255f, 254f / 255f, 1f),
                new PhantomColor(253f / 255f, 233f / 255f, 160f / 255f, 1f),
                new PhantomColor(1f / 255f, 240f / 255f, 1f / 255f, 1f),
                new PhantomColor(0f, 128f / 255f, 255f / 255f, 1f),
                new PhantomColor(254f / 255f, 169f / 255f, 166f / 255f, 1f),
                new PhantomColor(211f / 255f, 231f / 255f, 255f / 255f, 1f),
                new PhantomColor(148f / 255f, 80f / 255f, 0f, 1f),
                new PhantomColor(202f / 255f, 114f / 255f, 201f / 255f, 1f),
                new PhantomColor(99f / 255f, 183f / 255f, 105f / 255f, 1f),
                new PhantomColor(179f / 255f, 224f / 255f, 165f / 255f, 1f),
                new PhantomColor(225f / 255f, 1f, 1f / 255f, 1f),
                new PhantomColor(86f / 255f, 94f / 255f, 254f / 255f, 1f),
                new PhantomColor(1f, 254f / 255f, 112f / 255f, 1f),
                new PhantomColor(162f / 255f, 160f / 255f, 86f / 255f, 1f),
                new PhantomColor(1f, 100f / 255f, 106f / 255f, 1f),
                new PhantomColor(194f / 255f, 194f / 255f, 140f / 255f, 1f)
            };
        }
    }
}
