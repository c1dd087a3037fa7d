// The title data of Summer Solstice (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.SummerSolstice
{
	/// <summary>
	/// The math model the Summer Solstice controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class SummerSolstice96Percent : PhantomMathModel
	{
		public SummerSolstice96Percent() : base()
		{
		}
	}
}
