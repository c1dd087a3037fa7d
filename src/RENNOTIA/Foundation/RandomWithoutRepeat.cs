/*
 * Picks random integers from min up to but not including numberOfItems, and redraws so the same
 * value never comes twice in a row unless that range holds only one value.
 */
using System;

namespace RENNOTIA.Foundation
{
    public class RandomWithoutRepeat
    {
        protected int iMinNumber;
        protected int iNumberItems;
        protected int iLastIndex;

        public RandomWithoutRepeat(int min, int numberOfItems)
        {
            iMinNumber = min;
            iNumberItems = numberOfItems;
            SetFirstIndex();
        }

        public void SetFirstIndex()
        {
            iLastIndex = UnityEngine.Random.Range(iMinNumber, iNumberItems);
        }

        public int GetCurrentIndex()
        {
            return iLastIndex;
        }

        public int GetNextIndex()
        {
            int val;
            // With min 0 and numberOfItems 3, draws come from 0, 1 and 2, and a 1 drawn right
            // after a 1 is redrawn.
            do
            {
                val = UnityEngine.Random.Range(iMinNumber, iNumberItems);
            } while (val == iLastIndex && iNumberItems - iMinNumber > 1);

            iLastIndex = val;
            return iLastIndex;
        }
    }
}
