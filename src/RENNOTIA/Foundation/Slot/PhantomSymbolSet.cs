/*
 * Keeps a named, ordered list of math symbols. GetListSymbols hands out the live list, so changes
 * made through it, and later AddSymbol calls, are seen by every holder of that list.
 */
namespace RENNOTIA.Foundation.Slot

{
    public class PhantomSymbolSet
    {
        private string str_Identifier;
        PhantomArrayList<PhantomMathSymbol> pListSymbols = new PhantomArrayList<PhantomMathSymbol>();

        public PhantomSymbolSet()
        {
        }

        public PhantomArrayList<PhantomMathSymbol> GetListSymbols()
        {
            return pListSymbols;
        }

        public void SetIdentifier(string id)
        {
            str_Identifier = id;
        }

        public string GetIdentifier()
        {
            return str_Identifier;
        }

        public void AddSymbol(PhantomMathSymbol pNewSymbol)
        {
            pListSymbols.Add(pNewSymbol);
        }
    }
}
