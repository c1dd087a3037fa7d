// The title data of Golden Maiden (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.GoldenMaiden
{
	/// <summary>
	/// The math model the Golden Maiden controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class GoldenMaiden96Percent : PhantomMathModel
	{
		public GoldenMaiden96Percent() : base()
		{
		}
	}
}
