// The title data of Jade Monkey (reel strips and pays) is not in the first commit.
namespace RENNOTIA.Foundation.Slot.JadeMonkey
{
	/// <summary>
	/// The math model the Jade Monkey controller gives its game. The title's strips and pays are not
	/// in the first commit, so it adds nothing to the base model.
	/// </summary>
	public class JadeMonkey95Percent : PhantomMathModel
	{
		public JadeMonkey95Percent() : base()
		{
		}
	}
}
