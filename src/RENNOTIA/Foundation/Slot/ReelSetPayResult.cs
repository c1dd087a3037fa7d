/*
 * Computes the pay lists for one reel set from the pay window of the matching spin result. Pay
 * functions are attached first; each attach records the index its output will have, so attaching
 * line then scatter gives iLinePayId 0 and iScatterPayId 1. SetupResult then finds the SpinResult
 * with the same reel set id in a frame, runs every attached function on its pay window in attach
 * order, and appends each returned list. The getters read those lists back by the recorded
 * indexes, so they need SetupResult to have found a match first.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
    public class ReelSetPayResult : Result, IResult
    {
        /// <summary>
        /// A pay calculation that turns a pay window into a list of pays; one is attached per pay
        /// type.
        /// </summary>
        public delegate List<HydraPhantomPay> DoPay(PayWindow pwIn);

        private int id;

        public int iReelSetId;

        public int iLinePayId;
        public int iPatternPayId;
        public int iScatterPayId;

        public PayWindow pwPayWindow;
        /// <summary>
        /// Outputs of the pay functions, in the same order as lPayFunctionOrder, so the recorded
        /// ids index both lists.
        /// </summary>
        private List<List<HydraPhantomPay>> lPayPayOrder = new List<List<HydraPhantomPay>>();
        private List<DoPay> lPayFunctionOrder = new List<DoPay>();

        public ReelSetPayResult(int iReelSetIdIn)
        {
            this.iReelSetId = iReelSetIdIn;
        }

        public virtual void SetupResult(Frame lsrIn)
        {
            // Every matching SpinResult in the frame appends a full set of lists, and so does a
            // second call; the ids still point at the first set.
            foreach (IResult ir in lsrIn.fFrame)
            {
                if (ir is SpinResult)
                {
                    SpinResult sr = ((SpinResult)ir);

                    if (sr.iReelSetId == this.iReelSetId)
                    {
                        this.pwPayWindow = sr.pwPayWindow;

                        for (id = 0; id < this.lPayFunctionOrder.Count; id++)
                        {
                            this.lPayPayOrder.Add(this.lPayFunctionOrder[id](this.pwPayWindow));
                        }
                    }
                }
            }
        }

        public virtual List<HydraPhantomPay> GetLinePay()
        {
            // A pay type that was never attached keeps id 0 and returns whichever list was
            // attached first.
            return this.lPayPayOrder[iLinePayId];
        }

        public virtual List<HydraPhantomPay> GetScatterPay()
        {
            return this.lPayPayOrder[iScatterPayId];
        }

        public virtual List<HydraPhantomPay> GetPatternPay()
        {
            return this.lPayPayOrder[iPatternPayId];
        }

        public virtual void AttatchLinePayDelegate(DoPay dLinePayIn)
        {
            // Count before Add is the index this delegate, and later its result, will occupy.
            this.iLinePayId = this.lPayFunctionOrder.Count;
            this.lPayFunctionOrder.Add(dLinePayIn);
        }

		public virtual void AttatchScatterPayDelegate(DoPay dScatterPayIn) 
		{
			this.iScatterPayId = this.lPayFunctionOrder.Count;
			this.lPayFunctionOrder.Add (dScatterPayIn);
		}

        public virtual void AttatchPatternPayDelegate(DoPay dPatternPayIn)
        {
            this.iPatternPayId = this.lPayFunctionOrder.Count;
            this.lPayFunctionOrder.Add(dPatternPayIn);
        }

        /// <summary>
        /// Clears and drops the function list, so no delegate stays referenced after cleanup;
        /// computed pay lists are kept.
        /// </summary>
        public virtual void Cleanup()
        {
            for (int ir = 0; ir < this.lPayFunctionOrder.Count; ir++)
            {
                this.lPayFunctionOrder[ir] = null;
            }
            this.lPayFunctionOrder.Clear();
            this.lPayFunctionOrder = null;
        }
    }
}
