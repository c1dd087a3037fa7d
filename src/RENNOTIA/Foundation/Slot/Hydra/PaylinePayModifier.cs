/*
 * Temporarily swaps one symbol's pay table based on which paylines it would win on. CheckPayLines
 * inspects the reel set's dummy paylines, and ResetPay restores the table passed to the
 * constructor.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class PaylinePayModifier
    {
        public PaylinePayModifier(HydraReelSet pSet, HydraSymbol pSymbol, int[] iOriginPay, Dictionary<int, int[]> iDict_TargetPay)
        {
            _pSet = pSet;
            _pSymbol = pSymbol;
            _iOriginPay = iOriginPay;
            _iDict_TargetPay = iDict_TargetPay;
        }

        /// <summary>
        /// A payline counts when its index is a key of the target dictionary and its first winning
        /// symbol type is this symbol; with several matches, the last one's table stays set.
        /// </summary>
        public void CheckPayLines(long lTotalBet, long lBetPerLine, bool bDoingFreeSpins)
        {
            PhantomArrayList<WinningLineInfo> pWinningPaylines = _pSet.GetDummyPaylines(lTotalBet, lBetPerLine, bDoingFreeSpins);
            WinningLineInfo pPayline;

            for (int i = 0; i < pWinningPaylines.Size(); i++)
            {
                pPayline = pWinningPaylines.At(i);
                if (_iDict_TargetPay.ContainsKey(pPayline.paylineIndex))
                {
                    if (pPayline.winningSymbolTypes.At(0) == _pSymbol.GetIndex())
                    {
                        _pSymbol.SetSymbolPay(_iDict_TargetPay[pPayline.paylineIndex]);
                    }
                }
            }
        }

        public void ResetPay()
        {
            _pSymbol.SetSymbolPay(_iOriginPay);
        }

        private HydraReelSet _pSet;
        private HydraSymbol _pSymbol;
        private int[] _iOriginPay;
        private Dictionary<int, int[]> _iDict_TargetPay;
    }
}
