/*
 * Holds two pools of PhantomSample, the main celebration samples and the stingers, plus a
 * counter-loop flag that GetIsCounterLoop returns. The constructor stores the arrays and at once
 * builds a RandomWithoutRepeat index source for each pool longer than one entry. GetSample and
 * GetStinger then draw an index from that source, take element 0 when no source exists, or return
 * null when the pool is null. Stop walks only the main sample pool, calling Stop on each entry.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public class OriginalIPSlotCelebrationsSample
    {
        protected PhantomSample[] pSamples_Samples;
        protected PhantomSample[] pSamples_Stingers;
        protected bool bIsCounterLoop;

        /// <summary>
        /// Left null for a null pool or a pool of one entry, and the getters test this field to
        /// choose between a drawn index and element 0.
        /// </summary>
        protected RandomWithoutRepeat rwr_Samples;
        protected RandomWithoutRepeat rwr_Stingers;

        public OriginalIPSlotCelebrationsSample(PhantomSample[] pSamples_Samples, PhantomSample[] pSample_Stingers, bool bIsCounterLoop)
        {
            this.pSamples_Samples   = pSamples_Samples;
            this.pSamples_Stingers  = pSample_Stingers;
            this.bIsCounterLoop = bIsCounterLoop;
            CreateRandomWithoutRepeatElements();
        }

        private void CreateRandomWithoutRepeatElements()
        {
            if (this.pSamples_Samples != null && this.pSamples_Samples.Length > 1)
            {
                // The range runs from 0 to the pool length, so five samples give (0, 5), and the
                // getters index the array with whatever GetNextIndex returns.
                this.rwr_Samples = new RandomWithoutRepeat(0, this.pSamples_Samples.Length);
            }

            if (this.pSamples_Stingers != null && this.pSamples_Stingers.Length > 1)
            {
                this.rwr_Stingers = new RandomWithoutRepeat(0, this.pSamples_Stingers.Length);
            }
        }

        public PhantomSample GetSample()
        {
            PhantomSample pSample = null;
            if (this.pSamples_Samples != null)
            {
                if (this.rwr_Samples != null)
                {
                    pSample = this.pSamples_Samples[this.rwr_Samples.GetNextIndex()];
                }
                else
                {
                    pSample = this.pSamples_Samples[0];
                }
            }
            return pSample;
        }

        public PhantomSample GetStinger()
        {
            PhantomSample pSample = null;
            if (this.pSamples_Stingers != null)
            {
                if (this.rwr_Stingers != null)
                {
                    pSample = this.pSamples_Stingers[this.rwr_Stingers.GetNextIndex()];
                }
                else
                {
                    pSample = this.pSamples_Stingers[0];
                }
            }
            return pSample;
        }

        public bool GetIsCounterLoop()
        {
            return bIsCounterLoop;
        }

        public void Stop()
        {
            if (this.pSamples_Samples != null)
            {
                for (var i = 0; i < this.pSamples_Samples.Length; i++)
                {
                    this.pSamples_Samples[i].Stop();
                }
            }
        }
    }
}
