/*
 * Holds scatter combos in insertion order and returns the first one whose pattern matches the
 * screen, so earlier combos take priority.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class PhantomScatterComboSet : PhantomComboSet
    {
        PhantomArrayList<PhantomScatterCombo> pListCombos = new PhantomArrayList<PhantomScatterCombo>();
        private static PhantomScatterCombo NullPhantomScatterCombo = new PhantomScatterCombo(-1, -1, -1);

        public PhantomScatterComboSet()
        {
        }

        public PhantomArrayList<PhantomScatterCombo> GetListCombos()
        {
            return pListCombos;
        }

        public void AddCombo(PhantomScatterCombo pCombo)
        {
            pListCombos.Add(pCombo);
        }

        public PhantomScatterCombo FindScatterCombo(PhantomScreen pScreen, ref WinningLineInfo line)
        {
            for (int i = 0; i < pListCombos.Size(); i++)
            {
                // Each attempt writes into a clone, so line receives only the matched combo's
                // positions. With no match, line stays as passed and the shared sentinel, with id,
                // group and value all -1, is returned.
                WinningLineInfo candidate = line.Clone();
                if (pListCombos[i].Matches(pScreen, ref candidate))
                {
                    line = candidate;
                    return pListCombos[i];
                }
            }
            return NullPhantomScatterCombo;
    }

    }
}
