/*
 * Stores one payline as the row picked on each of five reels, read and written as JSON under
 * "indices" and printable as a comma-separated list.
 */
using Newtonsoft.Json;



namespace RENNOTIA.Foundation.Slot
{
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class PaylineShape
    {
        [JsonProperty("indices")]
        public int[] paylineIndexes;

        /// <summary>
        /// Each argument is the row for that reel, kept in reel order.
        /// </summary>
        public PaylineShape(int reel1, int reel2, int reel3, int reel4, int reel5)
        {
            this.paylineIndexes = new int[5];
            this.paylineIndexes[0] = reel1;
            this.paylineIndexes[1] = reel2;
            this.paylineIndexes[2] = reel3;
            this.paylineIndexes[3] = reel4;
            this.paylineIndexes[4] = reel5;
        }

        /// <summary>
        /// The reel index is zero-based, so 0 to 4 for a constructor-built shape; anything outside
        /// the array's length throws IndexOutOfRangeException.
        /// </summary>
        public int GetRowForReel(int reel)
        {
            return this.paylineIndexes[reel];
        }

        public override string ToString()
        {
            string text = string.Empty;
            for (int i = 0; i < this.paylineIndexes.Length; i++)
            {
                // Every entry gets a trailing separator, so rows 1,1,0,2,2 print as "1, 1, 0, 2,
                // 2, ".
                text = text + this.paylineIndexes[i] + ", ";
            }
            return text;
        }
    }
}
