// The title data of King Midas (reel strips and pays) is not in the first commit.
namespace RENNOTIA.Foundation.Slot.KingMidas
{
	/// <summary>
	/// The math model the King Midas controller gives its game. The title's strips and pays are not
	/// in the first commit, so it adds nothing to the base model.
	/// </summary>
	public class KingMidas96Percent : PhantomMathModel
	{
		public KingMidas96Percent() : base()
		{
		}
	}
}
