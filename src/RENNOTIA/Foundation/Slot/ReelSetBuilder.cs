/*
 * Builds and configures reel sets from a JSON description plus the symbols, clip rects, payline
 * config and bet values the caller supplies. BuildReelSet compacts the JSON text and reads the set
 * ID, reel count, visible symbols per reel and set type. It takes the per-reel probabilities from
 * the math model and creates the matching set class. It then attaches a new ReelLandingController
 * and ReelSetPaylineMultiplier to the set and stores both by set ID, so callers can configure them
 * after building. The two dictionaries keep their entries across calls, so one builder can hold
 * several sets.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
    public class ReelSetBuilder
    {
        const int STANDARD_REEL_SET = 0;
        const int COLOSSAL_REEL_SET = 1;

        JSONObject jsonObject_PrimaryObject = null;
        HydraPhantomMathModel mathModel_OwnedMathModel = null;

        Dictionary<int, ReelLandingController> reelLandingControllers_BySetID;
        public Dictionary<int, ReelLandingController> ReelLandingControllers
        {
            get { return reelLandingControllers_BySetID; }
        }

        Dictionary<int, ReelSetPaylineMultiplier> reelsetPaylineMultipliers_BySetID;
        public Dictionary<int, ReelSetPaylineMultiplier> ReelSetPaylineMultipliers
        {
            get { return reelsetPaylineMultipliers_BySetID; }
        }

        public ReelSetBuilder(HydraPhantomMathModel mathModel)
        {
            mathModel_OwnedMathModel = mathModel;

            reelsetPaylineMultipliers_BySetID = new Dictionary<int, ReelSetPaylineMultiplier>();
            reelLandingControllers_BySetID = new Dictionary<int, ReelLandingController>();
        }

        public HydraReelSet BuildReelSet(HydraSymbol[] symbols_SymbolsForSet, PhantomRect[] rects_ReelClipRects, HydraPaylineRenderer paylineRenderer_ToUse, PaylineConfigData paylineConfig_ToUse, long lBetPerLine, string sJsonText, int iPaylinesBetCount = 0)
        {
            // The text is compacted before parsing, so whitespace outside quoted strings never
            // reaches the JSON parser.
            jsonObject_PrimaryObject = new JSONObject(FormatJSONString(sJsonText));

            int iSetID          = jsonObject_PrimaryObject.getInteger("SetID");
            int iReelCount      = jsonObject_PrimaryObject.getInteger("ReelCount");
            int[] vsPerReel     = GetIntArray(jsonObject_PrimaryObject, "VisSymbolsPerReel");
            int[][] probsPerReel = mathModel_OwnedMathModel.GetReelProbsForSet(iSetID);
            HydraReelSet set = GetSetForSetType(jsonObject_PrimaryObject.getInteger("SetType"));
            ReelLandingController reelLandingController_OwnedController = new ReelLandingController(set);
            ReelSetPaylineMultiplier paylineMultiplier = new ReelSetPaylineMultiplier(set);
            // Dictionary.Add throws ArgumentException if this builder already built a set with the
            // same SetID, so each SetID can be built only once per builder.
            reelLandingControllers_BySetID.Add(iSetID, reelLandingController_OwnedController);
            reelsetPaylineMultipliers_BySetID.Add(iSetID, paylineMultiplier);

            // The probability, visible-symbol and clip-rect arrays must each hold at least
            // ReelCount entries, or indexing throws.
            for (int i = 0; i < iReelCount; i++)
            {
                HydraSlotReel newReel = new HydraSlotReel(i, symbols_SymbolsForSet, probsPerReel[i], vsPerReel[i], rects_ReelClipRects[i]);
                set.Add(newReel);
            }
            set.SetShouldStopAnimationsWhenCyclingPaylines(jsonObject_PrimaryObject.getBoolean("ShouldStopAnimationsWhenCyclingPaylines"));
            set.SetReelSetID(iSetID);
            set.AttachPaylineShapes(paylineConfig_ToUse.GetPaylineShapes());
            set.AttachPaylineColors(paylineConfig_ToUse.GetPaylineColors());
            set.AttachPaylineRenderer(paylineRenderer_ToUse);
            set.SetBetPerLine(lBetPerLine);
            // An iPaylinesBetCount of 0 or less means every payline shape is bet; for example, 0
            // with 20 shapes gives 20.
            set.SetPaylinesBetCount(iPaylinesBetCount > 0 ? iPaylinesBetCount : paylineConfig_ToUse.GetPaylineShapes().Length);    // Primarily for "Fixed" games w/o choice in paylines.
            set.Init();
            return set;
        }

        HydraReelSet GetSetForSetType(int iSetType)
        {
            // Any SetType other than 1, including unknown values, yields a standard HydraReelSet.
            switch (iSetType)
            {
                case COLOSSAL_REEL_SET:
                    {
                        return new HydraColossalReelSet();
                    }
                case STANDARD_REEL_SET:
                default:
                    {
                        return new HydraReelSet();
                    }
            }
        }

        int[] GetIntArray(JSONObject jsonObj_PrimeObject, string sObjectNameToGet)
        {
            int[] ret;
            JSONObject obj = jsonObj_PrimeObject.getObject(sObjectNameToGet);
            // Expects the named member to be a JSON array whose entries hold float values. The int
            // cast truncates each value toward zero, so 3.0 gives 3 and 2.9 gives 2.
            ret = new int[obj.list.Count];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = (int)obj.getIndex(i).f;
            }
            return ret;
        }

        string FormatJSONString(string sJsonText)
        {
            // Copies the text one character at a time. Form feeds, newlines, carriage returns,
            // vertical tabs and tabs are dropped everywhere, while spaces are dropped only outside
            // quotes. Each double quote flips the in-string flag, so { "Set ID": 1 } becomes {"Set
            // ID":1}.
            string ret = string.Empty;

            bool bInString = false;
            int i;
            for (i = 0; i < sJsonText.Length; i++)
            {
                switch (sJsonText[i])
                {
                    case ' ':
                        {
                            if (bInString)
                            {
                                ret += sJsonText[i];
                            }
                            break;
                        }
                    case '\f':
                        {
                            break;
                        }
                    case '\n':
                        {
                            break;
                        }
                    case '\r':
                        {
                            break;
                        }
                    case '\v':
                        {
                            break;
                        }
                    case '\t':
                        {
                            break;
                        }
                    case '"':
                        {
                            bInString = !bInString;
                            ret += sJsonText[i];
                            break;
                        }
                    default:
                        {
                            ret += sJsonText[i];
                            break;
                        }
                }
            }
            return ret;
        }
    }
}
