// The title data of Fortune Seeker (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.FortuneSeeker
{
	/// <summary>
	/// The math model the Fortune Seeker controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class FortuneSeeker94Percent : PhantomMathModel
	{
		public FortuneSeeker94Percent() : base()
		{
		}
	}
}
