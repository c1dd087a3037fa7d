// The title data of Great Eagle II (reel strips and pays) is not in the first commit.
namespace RENNOTIA.Foundation.Slot.GreatEagleII
{
	/// <summary>
	/// The math model the Great Eagle II controller gives its game. The title's strips and pays are not
	/// in the first commit, so it adds nothing to the base model.
	/// </summary>
	public class GreatEagleIIMath96Percent : PhantomMathModel
	{
		public GreatEagleIIMath96Percent() : base()
		{
		}
	}
}
