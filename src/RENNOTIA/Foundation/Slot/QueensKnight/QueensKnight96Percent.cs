// The title data of Queen's Knight (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.QueensKnight
{
	/// <summary>
	/// The math model the Queen's Knight controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class QueensKnight96Percent : PhantomMathModel
	{
		public QueensKnight96Percent() : base()
		{
		}
	}
}
