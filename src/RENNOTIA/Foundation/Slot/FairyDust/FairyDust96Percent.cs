// The title data of Fairy Dust (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.FairyDust
{
	/// <summary>
	/// The math model the Fairy Dust controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class FairyDust96Percent : PhantomMathModel
	{
		public FairyDust96Percent() : base()
		{
		}
	}
}
