/*
 * These are read-only result records built from slot pay events: a line win, a scatter win and a
 * whole-spin payout. Their constructors are internal, so only this assembly creates them from
 * events, and the private setters stop outside code from changing the values.
 */
namespace RENNOTIA.Foundation.Slot
{
    public struct SlotLinePay
    {
        /// <summary>
        /// The this() call zero-fills the struct so its auto-properties can be assigned inside the
        /// constructor.
        /// </summary>
        internal SlotLinePay(SlotEventLinePay evt) : this()
        {
            SymbolRank = evt.symbolRank;
            SymbolCount = evt.symbolCount;
            IsFreeSpin = evt.bDoingFreeSpins;
        }
        public int SymbolRank { get; private set; }
        public int SymbolCount { get; private set; }
        public bool IsFreeSpin { get; private set; }
        public long Credits { get; private set; }
    }

    public struct SlotScatterPay
    {
        internal SlotScatterPay(SlotEventScatterPay evt) : this()
        {
            SymbolCount = evt.symbolCount;
            IsFreeSpin = evt.bDoingFreeSpins;
            Credits = evt.credits;
        }
        public int SymbolCount { get; private set; }
        public bool IsFreeSpin { get; private set; }
        public long Credits { get; private set; }
    }

    public struct SlotPayout
    {
        internal SlotPayout(SlotEventPayout evt) : this()
        {
            Credits = evt.creditsPaid;
            Bet = evt.creditsBet;
            Denomination = evt.denom;
            IsFreeSpin = evt.bDoingFreeSpins;
            WasPaidFor = evt.bPaidForSpin;
            SlotGameType = evt.gameType;
        }
        public long Credits { get; private set; }
        public long Bet { get; private set; }
        public int Denomination { get; private set; }
        public bool IsFreeSpin { get; private set; }
        public bool WasPaidFor { get; private set; }
        public int SlotGameType { get; private set; }
    }

}
