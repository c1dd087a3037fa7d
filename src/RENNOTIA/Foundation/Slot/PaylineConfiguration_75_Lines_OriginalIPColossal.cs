/*
 * Supplies the base class with 75 payline shapes over row values 1 to 12, built as four families:
 * straight rows, chevrons, zigzags and flat-topped lines labelled metallic. Each family after the
 * straight rows slides one pattern from the lowest row number upward, then a mirrored pattern from
 * row 12 back down, so its members differ only in their starting row. The color array holds one
 * block of 25 colors written three times, so line i is drawn in color i mod 25.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfiguration_75_Lines_OriginalIPColossal : PaylineConfiguration
    {
        /// <summary>
        /// Both arrays are set when the base constructor calls the overrides below, so this body
        /// has nothing to add.
        /// </summary>
        public PaylineConfiguration_75_Lines_OriginalIPColossal() : base()
        {
        }

        /// <summary>
        /// Each shape lists five row values from 1 to 12. A rising pattern that spans k rows beyond
        /// its start can begin no higher than 12 - k, and a falling one no lower than 1 + k, which
        /// fixes how many members each family has.
        /// </summary>
        protected override void SetPaylineShapes()
        {
            // The size 75 equals the four family counts, 12 + 20 + 22 + 21, and the length of the
            // color array, and any index left unassigned would stay null.
            paylines = new int[75][];
            //12 horizontal
            paylines[0] = new int[] {1, 1, 1, 1, 1};
            // The straight line on row s sits at index s - 1, so row 12 is paylines[11].
            paylines[1] = new int[] {2, 2, 2, 2, 2};
            paylines[2] = new int[] {3, 3, 3, 3, 3};
            paylines[3] = new int[] {4, 4, 4, 4, 4};
            paylines[4] = new int[] {5, 5, 5, 5, 5};
            paylines[5] = new int[] {6, 6, 6, 6, 6};
            paylines[6] = new int[] {7, 7, 7, 7, 7};
            paylines[7] = new int[] {8, 8, 8, 8, 8};
            paylines[8] = new int[] {9, 9, 9, 9, 9};
            paylines[9] = new int[] {10, 10, 10, 10, 10};
            paylines[10] = new int[] {11, 11, 11, 11, 11};
            paylines[11] = new int[] {12, 12, 12, 12, 12};
            //20 chevrons
            paylines[12] = new int[] {1, 2, 3, 2, 1};
            // Rising chevrons {s, s+1, s+2, s+1, s} run for s = 1 to 10 at index 11 + s, since s =
            // 10 already peaks at 12.
            paylines[13] = new int[] {2, 3, 4, 3, 2};
            paylines[14] = new int[] {3, 4, 5, 4, 3};
            paylines[15] = new int[] {4, 5, 6, 5, 4};
            paylines[16] = new int[] {5, 6, 7, 6, 5};
            paylines[17] = new int[] {6, 7, 8, 7, 6};
            paylines[18] = new int[] {7, 8, 9, 8, 7};
            paylines[19] = new int[] {8, 9, 10, 9, 8};
            paylines[20] = new int[] {9, 10, 11, 10, 9};
            paylines[21] = new int[] {10, 11, 12, 11, 10};
            // Falling chevrons {s, s-1, s-2, s-1, s} start at 12 and step down to s = 3, the
            // lowest start whose middle value stays at 1, filling indices 22 to 31.
            paylines[22] = new int[] {12, 11, 10, 11, 12};
            paylines[23] = new int[] {11, 10, 9, 10, 11};
            paylines[24] = new int[] {10, 9, 8, 9, 10};
            paylines[25] = new int[] {9, 8, 7, 8, 9};
            paylines[26] = new int[] {8, 7, 6, 7, 8};
            paylines[27] = new int[] {7, 6, 5, 6, 7};
            paylines[28] = new int[] {6, 5, 4, 5, 6};
            paylines[29] = new int[] {5, 4, 3, 4, 5};
            paylines[30] = new int[] {4, 3, 2, 3, 4};
            paylines[31] = new int[] {3, 2, 1, 2, 3};
            //22 zigzags
            paylines[32] = new int[] {1, 2, 1, 2, 1};
            // Rising zigzags {s, s+1, s, s+1, s} cover s = 1 to 11 at indices 32 to 42.
            paylines[33] = new int[] {2, 3, 2, 3, 2};
            paylines[34] = new int[] {3, 4, 3, 4, 3};
            paylines[35] = new int[] {4, 5, 4, 5, 4};
            paylines[36] = new int[] {5, 6, 5, 6, 5};
            paylines[37] = new int[] {6, 7, 6, 7, 6};
            paylines[38] = new int[] {7, 8, 7, 8, 7};
            paylines[39] = new int[] {8, 9, 8, 9, 8};
            paylines[40] = new int[] {9, 10, 9, 10, 9};
            paylines[41] = new int[] {10, 11, 10, 11, 10};
            paylines[42] = new int[] {11, 12, 11, 12, 11};
            // Falling zigzags {s, s-1, s, s-1, s} run from s = 12 down to 2 at indices 43 to 53,
            // giving 11 + 11 = 22 lines.
            paylines[43] = new int[] {12, 11, 12, 11, 12};
            paylines[44] = new int[] {11, 10, 11, 10, 11};
            paylines[45] = new int[] {10, 9, 10, 9, 10};
            paylines[46] = new int[] {9, 8, 9, 8, 9};
            paylines[47] = new int[] {8, 7, 8, 7, 8};
            paylines[48] = new int[] {7, 6, 7, 6, 7};
            paylines[49] = new int[] {6, 5, 6, 5, 6};
            paylines[50] = new int[] {5, 4, 5, 4, 5};
            paylines[51] = new int[] {4, 3, 4, 3, 4};
            paylines[52] = new int[] {3, 2, 3, 2, 3};
            paylines[53] = new int[] {2, 1, 2, 1, 2};
            //21 metallic
            paylines[54] = new int[] {1, 2, 2, 2, 1};
            // Rising metallic lines {s, s+1, s+1, s+1, s} cover s = 1 to 11 at indices 54 to 64.
            paylines[55] = new int[] {2, 3, 3, 3, 2};
            paylines[56] = new int[] {3, 4, 4, 4, 3};
            paylines[57] = new int[] {4, 5, 5, 5, 4};
            paylines[58] = new int[] {5, 6, 6, 6, 5};
            paylines[59] = new int[] {6, 7, 7, 7, 6};
            paylines[60] = new int[] {7, 8, 8, 8, 7};
            paylines[61] = new int[] {8, 9, 9, 9, 8};
            paylines[62] = new int[] {9, 10, 10, 10, 9};
            paylines[63] = new int[] {10, 11, 11, 11, 10};
            paylines[64] = new int[] {11, 12, 12, 12, 11};
            // Falling metallic lines {s, s-1, s-1, s-1, s} start at 12 and stop at s = 3, at
            // indices 65 to 74, so this half has 10 members and the family totals 11 + 10 = 21.
            paylines[65] = new int[] {12, 11, 11, 11, 12};
            paylines[66] = new int[] {11, 10, 10, 10, 11};
            paylines[67] = new int[] {10, 9, 9, 9, 10};
            paylines[68] = new int[] {9, 8, 8, 8, 9};
            paylines[69] = new int[] {8, 7, 7, 7, 8};
            paylines[70] = new int[] {7, 6, 6, 6, 7};
            paylines[71] = new int[] {6, 5, 5, 5, 6};
            paylines[72] = new int[] {5, 4, 4, 4, 5};
            paylines[73] = new int[] {4, 3, 3, 3, 4};
            paylines[74] = new int[] {3, 2, 2, 2, 3};
        }

        /// <summary>
        /// Here the channels are written directly as fractions from 0 to 1, not as byte values over
        /// 255, and alpha is 1 throughout. The trailing comments give each entry's zero-based
        /// index, unlike the one-based labels on the 40-line shapes.
        /// </summary>
        protected override void SetPaylineColors()
        {
            // Entries 0 to 24 define 25 colors, and entries 25 to 49 and 50 to 74 repeat them in
            // the same order. For example, paylines[60] takes entry 60, which equals entry 10,
            // (0.467, 0.718, 1). The blocks follow index rather than family, so paylines[0], a
            // straight line, and paylines[25], a falling chevron, share red (1, 0, 0). Changing
            // one color while keeping this pattern means editing all three copies. The int literal
            // 0 in the blue channel of entries 0, 25 and 50 converts to 0f.
            paylineColors = new PhantomColor[]{
                new PhantomColor(1f, 0f, 0, 1f),        //0
                new PhantomColor(1f, 1f, 0f, 1f),       //1
                new PhantomColor(1f, 0.173f, 1f, 1f),   //2
                new PhantomColor(0.149f, 0.518f, 0.102f, 1f), //3
                new PhantomColor(0.196f, 0.071f, 0.996f, 1f), //4
                new PhantomColor(0.588f, 0f, 0.698f, 1f),    //5
                new PhantomColor(0f, 1f, 1f, 1f),           //6
                new PhantomColor(1f, 0.682f, 0f, 1f),  //7
                new PhantomColor(0f, 1f, 0f, 1f),   //8
                new PhantomColor(0.831f, 0.62f, 0.094f, 1f),  //9
                new PhantomColor(0.467f, 0.718f, 1f, 1f), //10
                new PhantomColor(1f, 0.533f, 0.325f, 1f), //11
                new PhantomColor(0.788f, 0.788f, 0.788f, 1f), //12
                new PhantomColor(0.91f, 0.604f, 1f, 1f), //13
                new PhantomColor(0.749f, 0.686f, 0f, 1f), //14
                new PhantomColor(0.576f, 0f, 0f, 1f), //15
                new PhantomColor(0f, 0.043f, 0.871f, 1f),  //16
                new PhantomColor(0.631f, 0.651f, 0.976f, 1f), //17
                new PhantomColor(0f, 0.996f, 0.957f, 1f), //18
                new PhantomColor(0.886f, 0.757f, 0.49f, 1f), //19
                new PhantomColor(0f, 1f, 0.498f, 1f), //20
                new PhantomColor(0f, 0.980f, 0.498f, 1f), //21
                new PhantomColor(0.898f, 0.875f, 0.529f, 1f), //22
                new PhantomColor(0.91f, 0.502f, 0.294f, 1f), //23
                new PhantomColor(0.996f, 0.208f, 0.988f, 1f), //24
                new PhantomColor(1f, 0f, 0, 1f),        //25
                new PhantomColor(1f, 1f, 0f, 1f),       //26
                new PhantomColor(1f, 0.173f, 1f, 1f),   //27
                new PhantomColor(0.149f, 0.518f, 0.102f, 1f), //28
                new PhantomColor(0.196f, 0.071f, 0.996f, 1f), //29
                new PhantomColor(0.588f, 0f, 0.698f, 1f),    //30
                new PhantomColor(0f, 1f, 1f, 1f),           //31
                new PhantomColor(1f, 0.682f, 0f, 1f),  //32
                new PhantomColor(0f, 1f, 0f, 1f),   //33
                new PhantomColor(0.831f, 0.62f, 0.094f, 1f),  //34
                new PhantomColor(0.467f, 0.718f, 1f, 1f), //35
                new PhantomColor(1f, 0.533f, 0.325f, 1f), //36
                new PhantomColor(0.788f, 0.788f, 0.788f, 1f), //37
                new PhantomColor(0.91f, 0.604f, 1f, 1f), //38
                new PhantomColor(0.749f, 0.686f, 0f, 1f), //39
                new PhantomColor(0.576f, 0f, 0f, 1f), //40
                new PhantomColor(0f, 0.043f, 0.871f, 1f),  //41
                new PhantomColor(0.631f, 0.651f, 0.976f, 1f), //42
                new PhantomColor(0f, 0.996f, 0.957f, 1f), //43
                new PhantomColor(0.886f, 0.757f, 0.49f, 1f), //44
                new PhantomColor(0f, 1f, 0.498f, 1f), //45
                new PhantomColor(0f, 0.980f, 0.498f, 1f), //46
                new PhantomColor(0.898f, 0.875f, 0.529f, 1f), //47
                new PhantomColor(0.91f, 0.502f, 0.294f, 1f), //48
                new PhantomColor(0.996f, 0.208f, 0.988f, 1f), //49
                new PhantomColor(1f, 0f, 0, 1f),        //50
                new PhantomColor(1f, 1f, 0f, 1f),       //51
                new PhantomColor(1f, 0.173f, 1f, 1f),   //52
                new PhantomColor(0.149f, 0.518f, 0.102f, 1f), //53
                new PhantomColor(0.196f, 0.071f, 0.996f, 1f), //54
                new PhantomColor(0.588f, 0f, 0.698f, 1f),    //55
                new PhantomColor(0f, 1f, 1f, 1f),           //56
                new PhantomColor(1f, 0.682f, 0f, 1f),  //57
                new PhantomColor(0f, 1f, 0f, 1f),   //58
                new PhantomColor(0.831f, 0.62f, 0.094f, 1f),  //59
                new PhantomColor(0.467f, 0.718f, 1f, 1f), //60
                new PhantomColor(1f, 0.533f, 0.325f, 1f), //61
                new PhantomColor(0.788f, 0.788f, 0.788f, 1f), //62
                new PhantomColor(0.91f, 0.604f, 1f, 1f), //63
                new PhantomColor(0.749f, 0.686f, 0f, 1f), //64
                new PhantomColor(0.576f, 0f, 0f, 1f), //65
                new PhantomColor(0f, 0.043f, 0.871f, 1f),  //66
                new PhantomColor(0.631f, 0.651f, 0.976f, 1f), //67
                new PhantomColor(0f, 0.996f, 0.957f, 1f), //68
                new PhantomColor(0.886f, 0.757f, 0.49f, 1f), //69
                new PhantomColor(0f, 1f, 0.498f, 1f), //70
                new PhantomColor(0f, 0.980f, 0.498f, 1f), //71
                new PhantomColor(0.898f, 0.875f, 0.529f, 1f), //72
                new PhantomColor(0.91f, 0.502f, 0.294f, 1f), //73
                new PhantomColor(0.996f, 0.208f, 0.988f, 1f), //74
            };
        }
    }
}
