// The reel strips of Gems Gems Gems are not in this project (its pays are, in GemsGemsGemsMathClass).
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.OBDERELSuperMultiPay.GemsGemsGems
{
	/// <summary>
	/// The 96% math the Gems Gems Gems controller gives its game: the pays of GemsGemsGemsMathClass.
	/// The strips are not in this project, so its loader is a blank one (no text) and the
	/// reels get none.
	/// </summary>
	public class GemsGemsGems96Percent : GemsGemsGemsMathClass
	{
		public GemsGemsGems96Percent() : base()
		{
			SetMathLoader(new MathLoader(null));
		}
	}
}
