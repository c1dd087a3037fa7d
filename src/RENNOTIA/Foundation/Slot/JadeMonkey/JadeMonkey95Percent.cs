// The title data of Jade Monkey (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.JadeMonkey
{
	/// <summary>
	/// The math model the Jade Monkey controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class JadeMonkey95Percent : PhantomMathModel
	{
		public JadeMonkey95Percent() : base()
		{
		}
	}
}
