/*
 * Looks up fixed screen geometry for each SlotTypes layout. This covers the three rects each
 * button method returns through its out parameters, the rect that clips the reels, a payline
 * thickness, and the anchor points for credits, free-spin counter, win and lines-bet text. Each
 * method is a chain of exact equality tests on slotType that returns literal PhantomRect or
 * PhantomPoint values, often with several layouts sharing one branch. The button methods, the
 * anchor methods and the payline thickness give zero for layouts they do not name, while both
 * clip-rect methods fall back to a rect computed from symbol midpoints and symbol sizes. Many
 * clip-rect branches add the shared symbolOffset, so those results follow whatever offset is set
 * when they are called.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot
{
// Begin Slot Utility Function Class



public partial class SlotUtilityFunctions
{


// UI /////////////////////////////////////////////////////////////////////////
public static void GetPayTablesButtonRects( out PhantomRect rect,
                                            out PhantomRect moRect,
                                            out PhantomRect ocRect,
                                            SlotTypes slotType)
{
    // UNKNOWN shares the PHANTOM_5X4 geometry here, as it does in the max-bet, spin, credits, win
    // and lines-bet lookups. Branches test exact enum equality, so a layout gets a non-zero rect
    // only when it is named in a branch.
    if ((slotType == SlotTypes.UNKNOWN) ||
        (slotType == SlotTypes.PHANTOM_5X4))
    {
        // For this group the pay-tables rect sits left of the max-bet and spin rects of the same
        // layout, which start at x 0.6816406 and 0.8203125.
        rect    = new PhantomRect(0.07128906f, 0.66015625f,  0.07421875f, 0.075520836f);
        // In every branch of the five button lookups, moRect and ocRect have the same width and
        // height and differ only in position; here both are 0.515625 by 0.375, one at y 0.40625
        // and one at y 0.015625.
        moRect  = new PhantomRect(0.015625f,   0.40625f,    0.515625f,  0.375f);
        ocRect  = new PhantomRect(0.015625f,   0.015625f,   0.515625f,  0.375f);
    }
    else if ((slotType == SlotTypes.PHANTOM_PLUS_5X3) ||
             (slotType == SlotTypes.PHANTOM_PLUS_5X4) ||
             (slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF))
    {
        // The three PHANTOM_PLUS layouts share one set, and only the pay-tables and spin lookups
        // name them, so their select-lines, bet-per-line and max-bet rects are all zero.
        rect    = new PhantomRect(0.17382812f, 0.8463542f,  0.1171875f, 0.067708336f);
        // Unlike most branches, here rect, moRect and ocRect all have the same width, 0.1171875.
        moRect  = new PhantomRect(0.36914062f, 0.8828125f,  0.1171875f, 0.1015625f);
        ocRect  = new PhantomRect(0.25f,       0.88671875f, 0.1171875f, 0.1015625f);
    }
    else if ((slotType == SlotTypes.UNITY_5X3) ||
             (slotType == SlotTypes.OBDEREL_5X3_SJP) ||
             (slotType == SlotTypes.OBDEREL_5x3_HHP))
    {
        // OBDEREL_5x3_HHP is grouped here but is absent from the lines, bet-per-line, max-bet and
        // spin tables, so those give it all-zero rects.
        rect    = new PhantomRect(0.2f,         0.85166666f,    0.1125f,        0.048333332f);
        // The rect just above is 0.1125 wide from x 0.2, so it ends at 0.3125, 0.0175 short of the
        // select-lines rect at 0.33. Its y of 0.85166666 differs slightly from the 0.85333335
        // shared by the other UNITY_5X3 buttons.
        moRect  = new PhantomRect(0.7207031f,   0f,             0.17578125f,    0.2265625f);
        ocRect  = new PhantomRect(0.001953125f, 0.234375f,      0.17578125f,    0.2265625f);
    }
    else if (slotType == SlotTypes.ADVENTURE5_5X3)
    {
        // ADVENTURE5_5X3 pay-tables, select-lines, bet-per-line and max-bet rects share y
        // 0.7083333 and step right at x 0.167, 0.271, 0.376 and 0.479. The spin rect instead
        // starts at y 0.69921875 and is 0.075520836 tall.
        rect    = new PhantomRect(0.16699219f, 0.7083333f,  0.099609375f,   0.052083332f);
        moRect  = new PhantomRect(0.7480469f,  0.046875f,   0.19921875f,    0.15625f);
        // In every ADVENTURE5_5X3 pair across the five lookups, ocRect has the smaller x of the
        // two.
        ocRect  = new PhantomRect(0.5058594f,  0.046875f,   0.19921875f,    0.15625f);
    }
    else if ((slotType == SlotTypes.UNITY_5X4) ||
             (slotType == SlotTypes.PHANTOM_HEX))
    {
        // For UNITY_5X4 and PHANTOM_HEX, the pay-tables, select-lines, bet-per-line and max-bet
        // rects are all 0.12011719 by 0.09765625 at y 0.7213542. Their x steps by about 0.13,
        // through 0.20605469, 0.33691406, 0.46679688 and 0.5986328.
        rect    = new PhantomRect(0.20605469f, 0.7213542f,  0.12011719f,    0.09765625f);
        // In this branch of all five button lookups, ocRect's y is exactly 0.5 more than moRect's.
        moRect  = new PhantomRect(0.25f,       0.00390625f, 0.24023438f,    0.14648438f);
        ocRect  = new PhantomRect(0.25f,       0.50390625f, 0.24023438f,    0.14648438f);
    }
    else
    {
        // Every other layout, including every OBDEREL type except the two named above, gets
        // zero-size rects at the origin rather than an error.
        rect    = new PhantomRect(0f, 0f, 0f, 0f);
        moRect  = new PhantomRect(0f, 0f, 0f, 0f);
        ocRect  = new PhantomRect(0f, 0f, 0f, 0f);
    }
}



/// <summary>
/// Only UNITY_5X3, OBDEREL_5X3_SJP, ADVENTURE5_5X3, UNITY_5X4 and PHANTOM_HEX get real rects here.
/// Every other layout, UNKNOWN included, gets all-zero rects.
/// </summary>
public static void GetSelectLinesButtonRects(   out PhantomRect rect,
                                                out PhantomRect moRect,
                                                out PhantomRect ocRect,
                                                SlotTypes slotType)
{
    // UNITY_5X3 and OBDEREL_5X3_SJP share every rect in the select-lines, bet-per-line, max-bet
    // and spin lookups, though the pay-tables lookup also groups OBDEREL_5x3_HHP with them.
    if ((slotType == SlotTypes.UNITY_5X3) ||
        (slotType == SlotTypes.OBDEREL_5X3_SJP))
    {
        // The select-lines, bet-per-line and max-bet rects for this group are 0.1125 wide at x
        // 0.33, 0.4625 and 0.595. That is a step of 0.1325, leaving a 0.02 gap between buttons,
        // while spin at 0.77125 is wider (0.145) and taller (0.08).
        rect    = new PhantomRect(0.33f,        0.85333335f,    0.1125f,        0.046666667f);
        // The pair sits side by side at y 0.2421875, ocRect 0.1796875 further along x;
        // bet-per-line continues the row with its pair at 0.5410156 and 0.7207031.
        moRect  = new PhantomRect(0.18164062f,  0.2421875f,     0.17578125f,    0.21875f);
        ocRect  = new PhantomRect(0.36132812f,  0.2421875f,     0.17578125f,    0.21875f);
    }
    else if (slotType == SlotTypes.ADVENTURE5_5X3)
    {
        // Here ocRect is at x 0.0078125, left of moRect, the reverse of the UNITY_5X3 order above.
        rect    = new PhantomRect(0.27148438f,  0.7083333f,     0.09472656f,    0.052083332f);
        moRect  = new PhantomRect(0.22460938f,  0.28125f,       0.18945312f,    0.15625f);
        ocRect  = new PhantomRect(0.0078125f,   0.28125f,       0.18945312f,    0.15625f);
    }
    else if ((slotType == SlotTypes.UNITY_5X4) ||
             (slotType == SlotTypes.PHANTOM_HEX))
    {
        rect    = new PhantomRect(0.33691406f,  0.7213542f,     0.12011719f,    0.09765625f);
        moRect  = new PhantomRect(0.49609375f,  0.00390625f,    0.24023438f,    0.14648438f);
        // The moRect and ocRect x values 0.25, 0.49609375 and 0.7421875 advance across the
        // pay-tables, select-lines and bet-per-line lookups for these two layouts.
        ocRect  = new PhantomRect(0.49609375f,  0.50390625f,    0.24023438f,    0.14648438f);
    }
    else
    {
        // PHANTOM_5X4 also lands here, so that layout has pay-tables, max-bet and spin rects but a
        // zero select-lines rect.
        rect    = new PhantomRect(0f, 0f, 0f, 0f);
        moRect  = new PhantomRect(0f, 0f, 0f, 0f);
        ocRect  = new PhantomRect(0f, 0f, 0f, 0f);
    }
}



/// <summary>
/// Names the same layouts as GetSelectLinesButtonRects, each rect one step right of its
/// select-lines rect: 0.4625 after 0.33, 0.37597656 after 0.27148438, and 0.46679688 after
/// 0.33691406. UNKNOWN and PHANTOM_5X4 get zero rects here.
/// </summary>
public static void GetBetPerLineButtonRects(out PhantomRect rect,
                                            out PhantomRect moRect,
                                            out PhantomRect ocRect,
                                            SlotTypes slotType)
{
    if ((slotType == SlotTypes.UNITY_5X3) ||
        (slotType == SlotTypes.OBDEREL_5X3_SJP))
    {
        rect    = new PhantomRect(0.4625f,      0.85333335f,    0.1125f,        0.046666667f);
        moRect  = new PhantomRect(0.5410156f,   0.2421875f,     0.17578125f,    0.21875f);
        ocRect  = new PhantomRect(0.7207031f,   0.2421875f,     0.17578125f,    0.21875f);
    }
    else if (slotType == SlotTypes.ADVENTURE5_5X3)
    {
        // ADVENTURE5_5X3 button widths narrow along the row: 0.099609375, 0.09472656, 0.09082031
        // and 0.087890625 for pay-tables, select-lines, bet-per-line and max-bet.
        rect    = new PhantomRect(0.37597656f, 0.7083333f,   0.09082031f,    0.052083332f);
        moRect  = new PhantomRect(0.2109375f,  0.49609375f,  0.18164062f,    0.15625f);
        // This pair is 0.18164062 wide, slightly narrower than the select-lines pair at
        // 0.18945312, though both start ocRect at x 0.0078125.
        ocRect  = new PhantomRect(0.0078125f,  0.49609375f,  0.18164062f,    0.15625f);
    }
    else if ((slotType == SlotTypes.UNITY_5X4) ||
             (slotType == SlotTypes.PHANTOM_HEX))
    {
        rect    = new PhantomRect(0.46679688f, 0.7213542f,  0.12011719f,    0.09765625f);
        moRect  = new PhantomRect(0.7421875f,  0.00390625f, 0.24023438f,    0.14648438f);
        ocRect  = new PhantomRect(0.7421875f,  0.50390625f, 0.24023438f,    0.14648438f);
    }
    else
    {
        // PHANTOM_PLUS, PHANTOM_5X4, UNKNOWN and every OBDEREL type except OBDEREL_5X3_SJP end up
        // here.
        rect    = new PhantomRect(0f, 0f, 0f, 0f);
        moRect  = new PhantomRect(0f, 0f, 0f, 0f);
        ocRect  = new PhantomRect(0f, 0f, 0f, 0f);
    }
}



/// <summary>
/// Names the same layouts as GetPayTablesButtonRects except the PHANTOM_PLUS group and
/// OBDEREL_5x3_HHP, which get zero rects here.
/// </summary>
public static void GetMaxBetButtonRects(out PhantomRect rect,
                                        out PhantomRect moRect,
                                        out PhantomRect ocRect,
                                        SlotTypes slotType)
{
    if ((slotType == SlotTypes.UNKNOWN) ||
        (slotType == SlotTypes.PHANTOM_5X4))
    {
        // For this group the max-bet rect ends at x 0.6816406 + 0.13671875 = 0.8183594, just
        // before the spin rect that starts at 0.8203125.
        rect    = new PhantomRect(0.6816406f, 0.7552083f,   0.13671875f,    0.13802083f);
        // Both are 0.2734375 by 0.20703125 at x 0.62890625, with ocRect 0.2109375 further along y.
        moRect  = new PhantomRect(0.62890625f, 0.00390625f,  0.2734375f,     0.20703125f);
        ocRect  = new PhantomRect(0.62890625f, 0.21484375f,  0.2734375f,     0.20703125f);
    }
    else if (slotType == SlotTypes.UNITY_5X3 ||
        (slotType == SlotTypes.OBDEREL_5X3_SJP))
    {
        // The condition has no brackets around the first test, but == binds tighter than ||, so
        // both layouts still select this branch.
        rect    = new PhantomRect(0.595f, 0.85333335f,  0.1125f, 0.046666667f);
        moRect  = new PhantomRect(0.36132812f, 0.0078125f,  0.17578125f,    0.21875f);
        ocRect  = new PhantomRect(0.5410156f, 0.0078125f,  0.17578125f,    0.21875f);
    }
    else if (slotType == SlotTypes.ADVENTURE5_5X3)
    {
        rect    = new PhantomRect(0.4794922f,  0.7083333f,  0.087890625f,   0.052083332f);
        moRect  = new PhantomRect(0.23242188f, 0.046875f,   0.17578125f,    0.15625f);
        ocRect  = new PhantomRect(0.015625f,   0.046875f,   0.17578125f,    0.15625f);
    }
    else if ((slotType == SlotTypes.UNITY_5X4) ||
             (slotType == SlotTypes.PHANTOM_HEX))
    {
        rect    = new PhantomRect(0.5986328f, 0.7213542f,   0.12011719f,    0.09765625f);
        moRect  = new PhantomRect(0.00390625f, 0.15625f,    0.24023438f,    0.14648438f);
        // The pair shares x 0.00390625 at y 0.15625 and 0.65625, while the spin pair for these
        // layouts uses x 0.25 at the same two y values.
        ocRect  = new PhantomRect(0.00390625f, 0.65625f,    0.24023438f,    0.14648438f);
    }
    else
    {
        rect    = new PhantomRect(0f, 0f, 0f, 0f);
        moRect  = new PhantomRect(0f, 0f, 0f, 0f);
        ocRect  = new PhantomRect(0f, 0f, 0f, 0f);
    }
}



/// <summary>
/// Names more layouts than any other button lookup: the pay-tables groups except OBDEREL_5x3_HHP,
/// plus both OBDEREL_UNITY_5X3_CASCADE variants, OBDEREL_UNITY_5X3_CASCADE_v2 and OBDEREL_5X4_HHSR.
/// </summary>
public static void GetSpinButtonRects(  out PhantomRect rect,
                                        out PhantomRect moRect,
                                        out PhantomRect ocRect,
                                        SlotTypes slotType)
{
    if ((slotType == SlotTypes.UNKNOWN) ||
        (slotType == SlotTypes.PHANTOM_5X4))
    {
        rect    = new PhantomRect(0.8203125f,  0.74479166f,  0.15429688f,    0.14973958f);
        // This pair sits side by side at y 0.00390625, with ocRect starting 0.3125 further along x
        // than moRect.
        moRect  = new PhantomRect(0.00390625f,  0.00390625f, 0.30859375f,    0.22460938f);
        ocRect  = new PhantomRect(0.31640625f,  0.00390625f, 0.30859375f,    0.22460938f);
    }
    else if (slotType == SlotTypes.UNITY_5X3 ||
        (slotType == SlotTypes.OBDEREL_5X3_SJP))
    {
        // This rect starts at the same y 0.85333335 as the group's other buttons but is 0.145 by
        // 0.08 instead of 0.1125 by 0.046666667.
        rect    = new PhantomRect(0.77125f,     0.85333335f,    0.145f, 0.08f);
        moRect  = new PhantomRect(0.001953125f, 0.4765625f,     0.2265625f,     0.375f);
        ocRect  = new PhantomRect(0.23242188f,  0.4765625f,     0.2265625f,     0.375f);
    }
    else if (slotType == SlotTypes.ADVENTURE5_5X3)
    {
        rect    = new PhantomRect(0.8173828f,   0.69921875f,    0.12695312f,    0.075520836f);
        moRect  = new PhantomRect(0.734375f,    0.50390625f,    0.25390625f,    0.2265625f);
        ocRect  = new PhantomRect(0.44335938f,  0.5f,           0.25390625f,    0.2265625f);
    }
    else if ((slotType == SlotTypes.UNITY_5X4) ||
             (slotType == SlotTypes.PHANTOM_HEX))
    {
        rect    = new PhantomRect(0.7705078f, 0.7213542f,   0.16699219f,    0.09765625f);
        moRect  = new PhantomRect(0.25f,       0.15625f,    0.33398438f,    0.14648438f);
        ocRect  = new PhantomRect(0.25f,       0.65625f,    0.33398438f,    0.14648438f);
    }
    else if ((slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE) ||
             (slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_CF))
    {
        // Both cascade layouts share this set. The pair are strips 0.52734375 by 0.16015625 at y
        // 0.16796875 and 0.00390625, leaving a 0.00390625 gap because 0.00390625 + 0.16015625 =
        // 0.1640625.
        rect    = new PhantomRect(0.46796876f, 0.7916667f, 0.10546875f, 0.11388889f);
        moRect  = new PhantomRect(0.0078125f, 0.16796875f, 0.52734375f, 0.16015625f);
        ocRect  = new PhantomRect(0.0078125f, 0.00390625f, 0.52734375f, 0.16015625f);
    }
    else if (slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_v2)
    {
        // OBDEREL_UNITY_5X3_CASCADE_v2 has its own branch but gets the same all-zero rects as the
        // fallback.
        rect    = new PhantomRect(0f, 0f, 0f, 0f);
        moRect  = new PhantomRect(0f, 0f, 0f, 0f);
        ocRect  = new PhantomRect(0f, 0f, 0f, 0f);
    }
    else if (slotType == SlotTypes.OBDEREL_5X4_HHSR)
    {
        // OBDEREL_5X4_HHSR has a spin rect but no entry in any other button lookup, and
        // OBDEREL_5X4_HHSR_CANVAS falls through to zero here.
        rect    = new PhantomRect(0.61015624f, 0.8875f,         0.125f,         0.11111111f);
        moRect  = new PhantomRect(0.63671875f, 0.6953125f,      0.3125f,        0.15625f);
        ocRect  = new PhantomRect(0.63671875f, 0.53515625f,     0.3125f,        0.15625f);
    }
    else if ((slotType == SlotTypes.PHANTOM_PLUS_5X3) ||
             (slotType == SlotTypes.PHANTOM_PLUS_5X4) ||
             (slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF))
    {
        // ocRect sits 0.15234375 lower in y than moRect, and all three rects share the width
        // 0.15820312.
        rect    = new PhantomRect(0.7949219f,   0.84375f,   0.15820312f,    0.098958336f);
        moRect  = new PhantomRect(0.001953125f, 0.734375f,  0.15820312f,    0.1484375f);
        ocRect  = new PhantomRect(0.001953125f, 0.58203125f,0.15820312f,    0.1484375f);
    }
    else
    {
        rect    = new PhantomRect(0f, 0f, 0f, 0f);
        moRect  = new PhantomRect(0f, 0f, 0f, 0f);
        ocRect  = new PhantomRect(0f, 0f, 0f, 0f);
    }
}



// Slot Reels /////////////////////////////////////////////////////////////////

public static PhantomRect GetSlotReelsClipRect(SlotTypes slotType)
{
    // Branches differ in how they place the clip. Most add symbolOffset to literal x and y.
    // UNKNOWN, the PHANTOM_PLUS and 5X4 wide-case types, OBDEREL_5X3_SJP, SJP_RETAIL and both
    // colossal types use fixed literals. The wrap-around, WIN_IT_AGAIN, deluxe and fallback cases
    // derive the rect from symbol or reel-plate positions.
    if (slotType == SlotTypes.UNKNOWN)
    {
        return new PhantomRect( 0.17382812f, 0.092447914f,     0.6591797f, 0.4921875f);
    }
    else if (slotType == SlotTypes.ADVENTURE5_5X3)
    {
        return new PhantomRect(0.15234375f + symbolOffset.x, 0.084635414f + symbolOffset.y,
                               0.6953125f, 0.4921875f);
    }
    else if (slotType == SlotTypes.PHANTOM_PLUS_5X3)
    {
        // The three PHANTOM_PLUS clips share x 0.10644531 and width 0.7861328 and differ only in
        // top and height; TOP_SHELF starts at the largest y, 0.2063802, and is the shortest.
        return new PhantomRect(0.10644531f, 0.088541664f, 0.7861328f, 0.60807294f);
    }
    else if ((slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE)   ||
             (slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE_SS))
    {
        // The 5X4 wide-case pair uses the PHANTOM_PLUS width 0.7861328 but x 0.20507812, so its
        // right edge lands at about 0.9912.
        return new PhantomRect(0.20507812f, 0.033854168f, 0.7861328f, 0.64453125f);
    }
    else if (slotType == SlotTypes.PHANTOM_PLUS_5X4)
    {
        return new PhantomRect(0.10644531f, 0.037760418f, 0.7861328f, 0.6770833f);
    }
    else if (slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF)
    {
        return new PhantomRect(0.10644531f, 0.2063802f, 0.7861328f, 0.5078125f);
    }
    else if ((slotType == SlotTypes.UNITY_5X3) ||
             (slotType == SlotTypes.OBDEREL_CLASSIC_MAS))
    {
        // UNITY_5X3 and OBDEREL_CLASSIC_MAS share this 0.84 by 0.64 clip before the offset is
        // added.
        return new PhantomRect(0.08f + symbolOffset.x, 0.07f + symbolOffset.y, 0.84f, 0.64f);
    }
    else if (slotType == SlotTypes.PHANTOM_5X4)
    {
        return new PhantomRect(0.1953125f + symbolOffset.x, 0.013020833f + symbolOffset.y,
                               0.6113281f, 0.5729167f);
    }
    else if (slotType == SlotTypes.UNITY_5X4)
    {
        // UNITY_5X4 matches PHANTOM_5X4 except for x: 0.19433594 against 0.1953125, about 0.001
        // apart.
        return new PhantomRect(0.19433594f + symbolOffset.x, 0.013020833f + symbolOffset.y,
                               0.6113281f, 0.5729167f);
    }
    else if ((slotType == SlotTypes.OBDEREL_5X3) ||
             (slotType == SlotTypes.OBDEREL_RRD) ||
             (slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE) ||
             (slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE_SPINSTREAK))
    {
        // Four OBDEREL 5X3 layouts share this clip; the 5X4 branches below keep its x of
        // 0.21953125 and width of 0.5609375.
        return new PhantomRect(0.21953125f + symbolOffset.x, 0.13472222f + symbolOffset.y,
                               0.5609375f, 0.5416667f);
    }
    else if (slotType == SlotTypes.OBDEREL_5X3_WRAP_AROUND)
    {
        // The clip runs from half a symbol before the midpoint of (0, 2) to half a symbol past (4,
        // 2) in x, and starts half a symbol above (0, 1) in y. Its height is fixed at three symbol
        // heights rather than taken from a row count. For example, with symbol width 0.1, mid x
        // 0.25 and 0.75 give x 0.2 and width 0.8 - 0.2 = 0.6.
        return new PhantomRect(GetSymbolMidPosition(0, 2, slotType).x - (GetSymbolWidth(slotType) / 2.0f),
                               GetSymbolMidPosition(0, 1, slotType).y - (GetSymbolHeight(slotType) / 2.0f),
                               GetSymbolMidPosition(4, 2, slotType).x + (GetSymbolWidth(slotType) / 2.0f) - (GetSymbolMidPosition(0, 2, slotType).x - (GetSymbolWidth(slotType) / 2.0f)),
                               GetSymbolHeight(slotType) * 3.0f);
    }
    else if (slotType == SlotTypes.OBDEREL_5X4)
    {
        // Compared with the 5X3 clip, this is shifted 1/360 lower in x, starts at the smaller y
        // 0.034722222 and is taller, 0.647 against 0.5416667.
        return new PhantomRect(0.21953125f + symbolOffset.x - (1.0f/360.0f), 0.034722222222222224f + symbolOffset.y, 0.5609375f, 0.647f);
    }
    else if (slotType == SlotTypes.OBDEREL_5X4_LF)
    {
        // LF keeps OBDEREL_5X4's x and width but starts at y 0.11944444, so its bottom edge is at
        // about 0.6639 against 0.6817 for OBDEREL_5X4.
        return new PhantomRect(0.21953125f + symbolOffset.x - (1.0f/360.0f), 0.11944444444444445f + symbolOffset.y, 0.5609375f, 0.54444444444444444f);
    }
    else if ((slotType == SlotTypes.OBDEREL_5X4_HHSR) ||
             (slotType == SlotTypes.OBDEREL_5X4_HHSR_CANVAS))
    {
            // Both HHSR layouts lower the OBDEREL_5X4 origin by 10/360 in x and 1/360 in y and
            // widen the clip to 0.6095486.
            return new PhantomRect(0.21953125f + symbolOffset.x - (10.0f/360.0f), 0.034722222222222224f + symbolOffset.y - (1.0f/360.0f),
                                   0.6095486f, 0.66366667f);
    }
    else if (slotType == SlotTypes.OBDEREL_CLASSIC_5X3)
    {
        return new PhantomRect(0.22695312f + symbolOffset.x, 0.14444445f + symbolOffset.y,
                               0.55078125f, 0.48333332f);
    }
    else if (slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC)
    {
        // Returns whatever rectCCClipRect holds at call time, with no symbolOffset added in this
        // method.
        return rectCCClipRect;
    }
    else if (slotType == SlotTypes.OBDEREL_MECHANICAL_5X3)
    {
        return new PhantomRect(0.1859375f + symbolOffset.x, 0.261111f + symbolOffset.y,
                       0.6640625f, 0.34583333f);
    }
    else if (slotType == SlotTypes.OBDEREL_MECHANICAL_5X3_TYPE2)
    {
        // TYPE2 keeps MECHANICAL_5X3's x and width but starts at y 0.1736111, ending at about
        // 0.5917 against 0.6069.
        return new PhantomRect(0.1859375f + symbolOffset.x, 0.1736111f + symbolOffset.y,
                       0.6640625f, 0.41805556f);
    }
    else if (slotType == SlotTypes.OBDEREL_CLASSIC_REI)
    {
        return new PhantomRect(0.21171875f + symbolOffset.x, 0.13611111f + symbolOffset.y,
                               0.5765625f, 0.45972222f);
    }
    else if (slotType == SlotTypes.OBDEREL_CLASSIC_RII)
    {
        return new PhantomRect(0.21210937f + symbolOffset.x, 0.14791666f + symbolOffset.y,
                               0.5765625f, 0.47083333f);
    }
    else if (slotType == SlotTypes.OBDEREL_CLASSIC_ATG)
    {
        // OBDEREL_CLASSIC_ATG returns exactly the same values as OBDEREL_CLASSIC_RII.
        return new PhantomRect(0.21210937f + symbolOffset.x, 0.14791666f + symbolOffset.y,
                               0.5765625f, 0.47083333f);
    }
    else if (slotType == SlotTypes.OBDEREL_CLASSIC_9S)
    {
        return new PhantomRect(0.2328125f + symbolOffset.x, 0.15833333f + symbolOffset.y,
                               0.53515625f, 0.46666667f);
    }
    else if (slotType == SlotTypes.OBDEREL_CLASSIC_GW)
    {
        return new PhantomRect(0.21953125f + symbolOffset.x, 0.15277778f + symbolOffset.y,
                               0.5609375f, 0.46666667f);
    }
    else if (slotType == SlotTypes.OBDEREL_MECHANICAL_3X3)
    {
        return new PhantomRect(0.22421876f + symbolOffset.x, 0.24583334f + symbolOffset.y,
                               0.5523437f, 0.3611111f);
    }
    else if (slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE)
    {
        return new PhantomRect(0.2328125f + symbolOffset.x, 0.23194444f + symbolOffset.y,
                               0.5335938f, 0.46944445f);
    }
    else if (slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_CF)
    {
        // The CF cascade clip spans 0.95390624 from x 0.02734375, reaching about 0.9812, far wider
        // than the plain cascade's 0.5335938.
        return new PhantomRect(0.02734375f + symbolOffset.x, 0.18333334f + symbolOffset.y,
                               0.95390624f, 0.5591666f);
    }
    else if (slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_v2)
    {
        return new PhantomRect(0.05131579f + symbolOffset.x, 0.0f + symbolOffset.y,
                               0.8986842f, 0.9409091f);
    }
    else if ((slotType == SlotTypes.OBDEREL_MONEYBURST_WIDE) ||
             (slotType == SlotTypes.OBDEREL_MONEYBURST_NARROW))
    {
        return new PhantomRect(0.2453125f + symbolOffset.x, 0.041666668f + symbolOffset.y,
                               0.93026316f, 0.622222240f);
    }
    else if (slotType == SlotTypes.OBDEREL_WIN_IT_AGAIN)
    {
        // The clip is the box from the bounding rect of symbol (0, 1) to that of (4, 3). x and y
        // come from the first, while width and height reach the far edges x + w and y + h of the
        // second. For example, a first rect at (0.2, 0.1) and a second at (0.7, 0.5) sized 0.1 by
        // 0.15 give width 0.8 - 0.2 = 0.6 and height 0.65 - 0.1 = 0.55.
        return new PhantomRect(GetSymbolBoundingRect(0, 1, slotType).x,
                               GetSymbolBoundingRect(0, 1, slotType).y,
                               GetSymbolBoundingRect(4, 3, slotType).x + GetSymbolBoundingRect(4, 3, slotType).w - GetSymbolBoundingRect(0, 1, slotType).x,
                               GetSymbolBoundingRect(4, 3, slotType).y + GetSymbolBoundingRect(4, 3, slotType).h - GetSymbolBoundingRect(0, 1, slotType).y);
    }
    else if (slotType == SlotTypes.OBDEREL_5X3_SJP)
    {
        // The SJP pair uses fixed positions, so unlike OBDEREL_5X3 its clip ignores symbolOffset.
        return new PhantomRect(0.23828125f, 0.16111112f,
                               0.5140625f, 0.49861112f);
    }
    else if (slotType == SlotTypes.OBDEREL_5X3_SJP_RETAIL)
    {
        return new PhantomRect(0.2328125f, 0.16388889f,
                               0.534375f, 0.46666667f);
    }
    else if ((slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE) ||
             (slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_BS) ||
             (slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5OAKU))
    {
        // All three deluxe variants centre on the reel plate of plain OBDEREL_G_PLUS_DELUXE, not
        // their own, so they share one 0.6875 by 0.67083335 clip.
        return PhantomUtil.CreateRectFromCenterCoord(GetReelPlateMidCoord(SlotTypes.OBDEREL_G_PLUS_DELUXE).x,
                                                     GetReelPlateMidCoord(SlotTypes.OBDEREL_G_PLUS_DELUXE).y,
                                                     0.6875f,
                                                     0.67083335f);
    }
    else if (slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5X4)
    {
        // Close to the OBDEREL_5X4 clip: x 0.2195 against 0.21953125, width 0.561 against
        // 0.5609375, and height 0.6469333 against 0.647.
        return new PhantomRect(0.2195f + symbolOffset.x - (1.0f/360.0f), 0.034700003f + symbolOffset.y, 0.561f, 0.6469333f);
    }
    else if (slotType == SlotTypes.OBDEREL_COLOSSAL_REELS)
    {
        // This clip ends at x 0.134375 + 0.42265624 = 0.55703124, and GetColossalSlotReelsClipRect
        // starts its clip for this layout at 0.57734376, about 0.0203 further along x.
        return new PhantomRect(0.134375f, 0.23888889f,
                    0.42265624f, 0.3888889f);
    }
    else if (slotType == SlotTypes.OBDEREL_COLOSSAL_KISS)
    {
        // KISS keeps the COLOSSAL_REELS x and width but is shorter, 0.2923611 from y 0.27638888.
        return new PhantomRect(0.134375f, 0.27638888f,
                               0.42265624f, 0.2923611f);
    }
    else
    {
        // Any layout not named above gets a clip over the symbol grid, from half a symbol before
        // the midpoint of (0, 1) to half a symbol past that of (4, rowCount). For example, mids
        // (0.3, 0.2) and (0.7, 0.6) with symbols 0.1 by 0.12 give x 0.25, y 0.14, width 0.5 and
        // height 0.52.
        int rowCount = GetSlotRowCount(slotType);

        // In this call the row argument runs from 1 to rowCount and the reel argument ends at 4.
        PhantomPoint firstMidCoords     = GetSymbolMidPosition(0, 1, slotType);
        PhantomPoint lastMidCoords      = GetSymbolMidPosition(4, rowCount, slotType);

        firstMidCoords.x -= GetSymbolWidth(slotType) / 2.0f;
        firstMidCoords.y -= GetSymbolHeight(slotType) / 2.0f;

        lastMidCoords.x += GetSymbolWidth(slotType) / 2.0f;
        lastMidCoords.y += GetSymbolHeight(slotType) / 2.0f;

        // Width and height are plain differences, so they are positive only when the last midpoint
        // lies beyond the first on both axes.
        PhantomRect rect = new PhantomRect(firstMidCoords.x, firstMidCoords.y,
                                           lastMidCoords.x - firstMidCoords.x,
                                           lastMidCoords.y - firstMidCoords.y);

        return rect;
    }
}


/// <summary>
/// Uses fixed rects for the two colossal layouts. Every other layout gets the same
/// midpoint-and-half-symbol construction as the GetSlotReelsClipRect fallback, over reels 5 to 9
/// with colossal symbol sizes and the colossal row count.
/// </summary>
public static PhantomRect GetColossalSlotReelsClipRect(SlotTypes slotType)
{
    if (slotType == SlotTypes.OBDEREL_COLOSSAL_REELS)
    {
        // Both colossal clips share x 0.57734376 and width 0.2890625; KISS instead starts at y
        // 0.079166666 and is 0.58194447 tall rather than 0.78333336.
        return new PhantomRect(0.57734376f, 0.043055557f, 0.2890625f, 0.78333336f);
    }
    else if (slotType == SlotTypes.OBDEREL_COLOSSAL_KISS)
    {
        return new PhantomRect(0.57734376f, 0.079166666f, 0.2890625f, 0.58194447f);
    }
    else
    {
        int rowCount = GetColossalSlotRowCount(slotType);

        // Reel indices 5 and 9 are measured here, following indices 0 to 4 used by the main clip
        // fallback.
        PhantomPoint firstMidCoords     = GetSymbolMidPosition(5, 1, slotType);
        PhantomPoint lastMidCoords      = GetSymbolMidPosition(9, rowCount, slotType);

        // The margin is half the colossal symbol size, not GetSymbolWidth or GetSymbolHeight, so
        // it scales with the colossal symbols.
        firstMidCoords.x -= GetColossalSymbolWidth(slotType) / 2.0f;
        firstMidCoords.y -= GetColossalSymbolHeight(slotType) / 2.0f;

        lastMidCoords.x += GetColossalSymbolWidth(slotType) / 2.0f;
        lastMidCoords.y += GetColossalSymbolHeight(slotType) / 2.0f;

        PhantomRect rect = new PhantomRect(firstMidCoords.x, firstMidCoords.y,
                                           lastMidCoords.x - firstMidCoords.x,
                                           lastMidCoords.y - firstMidCoords.y);

        return rect;
    }
}


/// <summary>
/// Most OBDEREL layouts share 0.01805556. The classic, hex, colossal, PHANTOM_5X4, UNITY_5X4 and
/// ADVENTURE5_5X3 layouts all return 0.010416666666666666. OBDEREL_MECHANICAL_3X3 appears in no
/// branch, so like any unlisted layout it gets 0.0f.
/// </summary>
public static float GetPaylineThickness(SlotTypes slotType)
{
    // Here UNKNOWN shares UNITY_5X3's thickness, not PHANTOM_5X4's as in the button and anchor
    // lookups.
    if ((slotType == SlotTypes.UNKNOWN) ||
        (slotType == SlotTypes.UNITY_5X3))
    {
        return 0.013333334f;
    }
    else if ((slotType == SlotTypes.PHANTOM_PLUS_5X3) ||
             (slotType == SlotTypes.PHANTOM_PLUS_5X4) ||
             (slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF))
    {
        return 0.013020833333333334f;
    }
    else if ((slotType == SlotTypes.PHANTOM_5X4) ||
             (slotType == SlotTypes.UNITY_5X4) ||
             (slotType == SlotTypes.ADVENTURE5_5X3))
    {
        return 0.010416666666666666f;
    }
    else if ((slotType == SlotTypes.OBDEREL_5X3) ||
             (slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE) ||
             (slotType == SlotTypes.OBDEREL_5X3_WIDE_CASE_SPINSTREAK) ||
             (slotType == SlotTypes.OBDEREL_RRD) ||
             (slotType == SlotTypes.OBDEREL_CLASSIC_MAS) ||
             (slotType == SlotTypes.OBDEREL_5X4) ||
             (slotType == SlotTypes.OBDEREL_5X4_LF) ||
             (slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE) ||
             (slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE_SS) ||
             (slotType == SlotTypes.OBDEREL_MECHANICAL_5X3) ||
             (slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE) ||
             (slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_v2) ||
             (slotType == SlotTypes.OBDEREL_5X4_HHSR) ||
             (slotType == SlotTypes.OBDEREL_5X4_HHSR_CANVAS) ||
             (slotType == SlotTypes.OBDEREL_MECHANICAL_5X3_TYPE2) ||
             (slotType == SlotTypes.OBDEREL_WIN_IT_AGAIN) ||
             (slotType == SlotTypes.OBDEREL_5X3_SJP) ||
             (slotType == SlotTypes.OBDEREL_5X3_SJP_RETAIL) ||
             (slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE) ||
             (slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_BS) ||
             (slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5OAKU) ||
             (slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE_5X4) ||
             (slotType == SlotTypes.OBDEREL_UNITY_5X3_CASCADE_CF) ||
             (slotType == SlotTypes.OBDEREL_5x3_HHP) ||
             (slotType == SlotTypes.OBDEREL_MONEYBURST_NARROW) ||
             (slotType == SlotTypes.OBDEREL_5X3_WRAP_AROUND) ||
             (slotType == SlotTypes.OBDEREL_MONEYBURST_WIDE))
    {
        return 0.01805556f;
    }
    else if ((slotType == SlotTypes.OBDEREL_CLASSIC_5X3) ||
             (slotType == SlotTypes.OBDEREL_CLASSIC_REI) ||
             (slotType == SlotTypes.OBDEREL_CLASSIC_RII) ||
             (slotType == SlotTypes.OBDEREL_CLASSIC_9S) ||
             (slotType == SlotTypes.OBDEREL_CLASSIC_GW) ||
             (slotType == SlotTypes.OBDEREL_CLASSIC_ATG) ||
             (slotType == SlotTypes.OBDEREL_CLASSIC_GENERIC))
    {
        return 0.010416666666666666f;
    }
    else if (slotType == SlotTypes.PHANTOM_HEX)
    {
        // PHANTOM_HEX and each colossal type have separate branches but return the same value as
        // the classic group.
        return 0.010416666666666666f;
    }
    else if (slotType == SlotTypes.OBDEREL_COLOSSAL_REELS)
    {
        return 0.010416666666666666f;
    }
    else if (slotType == SlotTypes.OBDEREL_COLOSSAL_KISS)
    {
        return 0.010416666666666666f;
    }
    else
    {
        return 0.0f;
    }
}


// Slot UI Text Anchor Points /////////////////////////////////////////////////
public static PhantomPoint GetCreditsTextAnchorPoint(SlotTypes slotType)
{
    // UNKNOWN and PHANTOM_5X4 share one credits anchor, as they do in the win and lines-bet
    // lookups; the result is only a point, with no size or alignment.
    if ((slotType == SlotTypes.UNKNOWN) ||
        (slotType == SlotTypes.PHANTOM_5X4))
    {
        return new PhantomPoint(0.2783203f, 0.6953125f);
    }
    else if (slotType == SlotTypes.UNITY_5X3)
    {
        // UNITY_5X3's credits, win and lines-bet anchors share y 0.8183594 at x 0.19384766,
        // 0.38183594 and 0.6376953, placing the three texts on one row.
        return new PhantomPoint(0.19384766f, 0.8183594f);
    }
    else if ((slotType == SlotTypes.PHANTOM_PLUS_5X3) ||
             (slotType == SlotTypes.PHANTOM_PLUS_5X4) ||
             (slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF))
    {
        return new PhantomPoint(0.25878906f, 0.8027344f);
    }
    else if ((slotType == SlotTypes.UNITY_5X4) ||
             (slotType == SlotTypes.ADVENTURE5_5X3))
    {
        // UNITY_5X4 and ADVENTURE5_5X3 share credits and win anchors at y 0.6692708, but they
        // split in the lines-bet lookup.
        return new PhantomPoint(0.2553711f, 0.6692708f);
    }
    else if (slotType == SlotTypes.OBDEREL_G_PLUS_DELUXE)
    {
        // Only plain OBDEREL_G_PLUS_DELUXE gets a credits anchor; its BS and 5OAKU variants, which
        // share its reel clip, get (0, 0) here.
        return new PhantomPoint(0.4675781f, 0.81666666f);
    }
    else if (slotType == SlotTypes.PHANTOM_HEX)
    {
        // PHANTOM_HEX credits and win anchors share x 0.84765625 and are 0.05859376 apart in y
        // (0.59244794 and 0.6510417).
        return new PhantomPoint(0.84765625f, 0.59244794f);
    }
    else
    {
        // Unlisted layouts get (0, 0), the same value every anchor lookup here returns for a
        // layout it does not name.
        return new PhantomPoint(0.0f, 0.0f);
    }
}


/// <summary>
/// Only the PHANTOM_PLUS layouts and the OBDEREL 5X4 family get a counter position. HHSR_CANVAS
/// has its own point, apart from HHSR.
/// </summary>
public static PhantomPoint GetFreeSpinCounterTextAnchorPoint(SlotTypes slotType)
{
    if ((slotType == SlotTypes.PHANTOM_PLUS_5X3) ||
        (slotType == SlotTypes.PHANTOM_PLUS_5X4) ||
        (slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF))
    {
        return new PhantomPoint(0.87841797f, 0.9140625f);
    }
    else if ((slotType == SlotTypes.OBDEREL_5X4) ||
        (slotType == SlotTypes.OBDEREL_5X4_LF) ||
        (slotType == SlotTypes.OBDEREL_5X4_HHSR) ||
        (slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE) ||
        (slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE_SS))
    {
        // The 5X4 OBDEREL types here share one point; HHSR_CANVAS, tested next, sits 0.040625
        // lower in x at 0.25.
        return new PhantomPoint(0.290625f, 0.7875f);
    }
    else if (slotType == SlotTypes.OBDEREL_5X4_HHSR_CANVAS)
    {
        return new PhantomPoint(0.25f, 0.7847222222222222f);
    }
    else
    {
        // OBDEREL_G_PLUS_DELUXE_5X4 is not listed, so despite its 5X4 reel clip it gets (0, 0).
        return new PhantomPoint(0.0f, 0.0f);
    }
}


/// <summary>
/// Names the same layouts as GetCreditsTextAnchorPoint except OBDEREL_G_PLUS_DELUXE, so no OBDEREL
/// layout gets a win anchor.
/// </summary>
public static PhantomPoint GetWinTextAnchorPoint(SlotTypes slotType)
{
    if ((slotType == SlotTypes.UNKNOWN) ||
        (slotType == SlotTypes.PHANTOM_5X4))
    {
        return new PhantomPoint(0.8095703f, 0.6796875f);
    }
    else if (slotType == SlotTypes.UNITY_5X3)
    {
        return new PhantomPoint(0.38183594f, 0.8183594f);
    }
    else if ((slotType == SlotTypes.PHANTOM_PLUS_5X3) ||
             (slotType == SlotTypes.PHANTOM_PLUS_5X4) ||
             (slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF))
    {
        return new PhantomPoint(0.7973633f, 0.78255206f);
    }
    else if ((slotType == SlotTypes.UNITY_5X4) ||
             (slotType == SlotTypes.ADVENTURE5_5X3))
    {
        return new PhantomPoint(0.4243164f, 0.6692708f);
    }
    else if (slotType == SlotTypes.PHANTOM_HEX)
    {
        return new PhantomPoint(0.84765625f, 0.6510417f);
    }
    else
    {
        return new PhantomPoint(0.0f, 0.0f);
    }
}


/// <summary>
/// The OBDEREL 5X4 layouts get a lines-bet anchor here, but the credits and win anchors give them
/// (0, 0).
/// </summary>
public static PhantomPoint GetLinesBetTextAnchorPoint(SlotTypes slotType)
{
    if ((slotType == SlotTypes.UNKNOWN) ||
        (slotType == SlotTypes.PHANTOM_5X4))
    {
        // For this group the lines-bet anchor lies at x 0.23828125, below the credits anchor's x
        // of 0.2783203, and at the larger y 0.82682294.
        return new PhantomPoint(0.23828125f, 0.82682294f);
    }
    else if ((slotType == SlotTypes.PHANTOM_PLUS_5X3) ||
             (slotType == SlotTypes.PHANTOM_PLUS_5X4) ||
             (slotType == SlotTypes.PHANTOM_PLUS_TOP_SHELF))
    {
        return new PhantomPoint(0.43066406f, 0.8964844f);
    }
    else if (slotType == SlotTypes.PHANTOM_HEX)
    {
        return new PhantomPoint(0.16113281f, 0.6692708f);
    }
    else if (slotType == SlotTypes.UNITY_5X3)
    {
        return new PhantomPoint(0.6376953f, 0.8183594f);
    }
    else if (slotType == SlotTypes.ADVENTURE5_5X3)
    {
        // ADVENTURE5_5X3 is split from UNITY_5X4 here: x 0.6523672 and y 0.6682708 against
        // 0.6513672 and 0.6692708, each 0.001 apart.
        return new PhantomPoint(0.6523672f, 0.6682708f);
    }
    else if (slotType == SlotTypes.UNITY_5X4)
    {
        return new PhantomPoint(0.6513672f, 0.6692708f);
    }
    else if ((slotType == SlotTypes.OBDEREL_5X4) ||
             (slotType == SlotTypes.OBDEREL_5X4_LF) ||
             (slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE) ||
             (slotType == SlotTypes.OBDEREL_5X4_WIDE_CASE_SS) ||
             (slotType == SlotTypes.OBDEREL_5X4_HHSR))
    {
        // As in the free-spin counter lookup, HHSR is grouped with the other 5X4 types, but this
        // anchor sits at y 0.93333334 rather than the counter's 0.7875.
        return new PhantomPoint(0.40234375f, 0.93333334f);
    }
    else if (slotType == SlotTypes.OBDEREL_5X4_HHSR_CANVAS)
    {
        return new PhantomPoint(0.31171876f, 0.9291667f);
    }
    else
    {
        return new PhantomPoint(0.0f, 0.0f);
    }
}

// End Slot Utility Function Class
}
}
