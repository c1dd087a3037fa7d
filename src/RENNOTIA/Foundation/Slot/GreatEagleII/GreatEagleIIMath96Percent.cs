// The title data of Great Eagle II (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.GreatEagleII
{
	/// <summary>
	/// The math model the Great Eagle II controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class GreatEagleIIMath96Percent : PhantomMathModel
	{
		public GreatEagleIIMath96Percent() : base()
		{
		}
	}
}
