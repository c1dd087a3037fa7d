/*
 * Fixed record of a symbol's reel, row and symbol id; values are set only by the constructor and
 * exposed through getter-only properties.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class SymbolPayPosition
    {		
		private int _iReel;
		private int _iRow;
		private int _iSymbol;

        public SymbolPayPosition(int iReelIn, int iRowIn, int iSymbolIn)
        {
			this._iReel = iReelIn;
			this._iRow = iRowIn;
			this._iSymbol = iSymbolIn;
        }

		public int iReel
		{
			get { return _iReel; }
		}
		
		public int iRow
		{
			get { return _iRow; }
		}

		public int iSymbol
		{
			get { return _iSymbol; }
		}
	}
}
