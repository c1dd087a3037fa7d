// The title data of Golden Hammer (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.GoldenHammer
{
	/// <summary>
	/// The math model the Golden Hammer controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class GoldenHammer96Percent : PhantomMathModel
	{
		public GoldenHammer96Percent() : base()
		{
		}
	}
}
