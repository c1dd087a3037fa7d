// The title data of Lil Red (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.LilRed
{
	/// <summary>
	/// The math model the Lil Red controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class LilRed96Percent : PhantomMathModel
	{
		public LilRed96Percent() : base()
		{
		}
	}
}
