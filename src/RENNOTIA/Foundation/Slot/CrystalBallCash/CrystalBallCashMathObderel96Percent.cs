// The title data of Crystal Ball Cash (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.CrystalBallCash
{
	/// <summary>
	/// The math model the Crystal Ball Cash controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class CrystalBallCashMathObderel96Percent : PhantomMathModel
	{
		public CrystalBallCashMathObderel96Percent() : base()
		{
		}
	}
}
