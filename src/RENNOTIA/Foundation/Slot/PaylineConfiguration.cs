/*
 * Abstract base holding payline shapes and their colors. Its constructor calls the two abstract
 * setters, so a subclass's overrides fill both arrays before that subclass's own constructor body
 * runs.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Foundation.Slot
{
    public abstract class PaylineConfiguration
    {
        /// <summary>
        /// Starts as an empty array, which the constructor's setter calls then replace.
        /// </summary>
        [JsonProperty("paylines")]
        protected int[][] paylines = new int[0][];

        [JsonProperty("paylineColors")]
        protected PhantomColor[] paylineColors = new PhantomColor[0];

        public PaylineConfiguration()
        {
            SetPaylineShapes();
            SetPaylineColors();
        }

        public virtual int[][] GetPaylineShapes()
        {
            return paylines;
        }

        public virtual PhantomColor[] GetPaylineColors()
        {
            return paylineColors;
        }

        protected abstract void SetPaylineShapes();
        protected abstract void SetPaylineColors();
    }
}
