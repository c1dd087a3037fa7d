using Newtonsoft.Json;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// A reel position with a type: where a feature puts something (a wild, a shot) and what kind
	/// it is. A row or type of -1 means "any" / "none" to the feature that reads it.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class TypedSymbolPosition : IPrize<TypedSymbolPosition>
	{
		[JsonProperty]
		public int iType;
		[JsonProperty]
		public int reel;
		[JsonProperty]
		public int row;

		public TypedSymbolPosition(int iTypeIn, int reelIn, int rowIn)
		{
			iType = iTypeIn;
			reel = reelIn;
			row = rowIn;
		}

		public TypedSymbolPosition Clone()
		{
			return new TypedSymbolPosition(iType, reel, row);
		}

		public override string ToString()
		{
			return string.Format("[TypedSymbolPosition]: Type: {0}, Reel: {1}, Row: {2}", iType, reel, row);
		}
	}
}
