using Newtonsoft.Json;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.BattleshipColossalReels
{
	/// <summary>
	/// One square of the battle board pick'em: a value (the multiplier or the credits drawn for it,
	/// -1 when the prize has none), a prize type (0 multiplier, 1 single wilds, 2 full reel wild,
	/// 3 credits; plus 4 when the square also grants an extra pick) and the wild positions it
	/// places on the reels.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class BattleShipPickemPrize : PhantomPickemPrize, IPrize<BattleShipPickemPrize>
	{
		/// <summary>
		/// Added to the prize type when the square grants an extra pick.
		/// </summary>
		public const int EXTRA_PICK_OFFSET = 4;

		[JsonProperty]
		protected PhantomPrizeList<TypedSymbolPosition> _wildPositions;

		public BattleShipPickemPrize(long iValueIn, int iTypeIn, PhantomPrizeList<TypedSymbolPosition> wildPositionsIn) : base(iValueIn, iTypeIn)
		{
			_wildPositions = (wildPositionsIn != null) ? wildPositionsIn : new PhantomPrizeList<TypedSymbolPosition>();
		}

		public PhantomPrizeList<TypedSymbolPosition> wildPositions { get { return _wildPositions; } }

		/// <summary>
		/// The prize type without the extra pick flag.
		/// </summary>
		public int iBasePrizeType { get { return _iPrizeType % EXTRA_PICK_OFFSET; } }

		public bool bGrantsExtraPick { get { return _iPrizeType >= EXTRA_PICK_OFFSET; } }

		/// <summary>
		/// The copy gets its own copy of the wild positions.
		/// </summary>
		public new BattleShipPickemPrize Clone()
		{
			return new BattleShipPickemPrize(_iPrizeValue, _iPrizeType, _wildPositions.Clone());
		}
	}
}
