// The title data of Jewels of the Night (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.JewelsOfTheNight
{
	/// <summary>
	/// The math model the Jewels of the Night controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class JewelsOfTheNightMath96Percent : PhantomMathModel
	{
		public JewelsOfTheNightMath96Percent() : base()
		{
		}
	}
}
