/*
 * Holds one symbol's flags and names as public fields with defaults: ID -1, one empty name in each
 * pool and asset array, two render flags both false, and two wild flags set to false then true.
 */
namespace RENNOTIA.Foundation
{
    public class SymbolData
    {
        public bool bIsBonusSymbol = false;
        public bool bIsScatterSymbol = false;
        public bool bOneScatterPerReel = false;
        public string sSymbolName = string.Empty;
        public int iSymbolID = -1;
        public bool[] bWildBehaviors = new bool[] { false, true };
        public bool[] bRenderBehaviors = new bool[2];
        public string[] sPreSymbolPoolNames = new string[] { string.Empty };
        public string[] sMidSymbolPoolNames = new string[] { string.Empty };
        public string[] sPostSymbolPoolNames = new string[] { string.Empty };
        public string[] sSymbolAssetNames = new string[] { string.Empty };
    }
}
