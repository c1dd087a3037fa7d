// The title data of Jewels of Africa (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.JewelsOfAfrica
{
	/// <summary>
	/// The math model the Jewels of Africa controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class JewelsOfAfrica96Percent : PhantomMathModel
	{
		public JewelsOfAfrica96Percent() : base()
		{
		}
	}
}
