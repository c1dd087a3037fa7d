// The title data of King Midas (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.KingMidas
{
	/// <summary>
	/// The math model the King Midas controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class KingMidas96Percent : PhantomMathModel
	{
		public KingMidas96Percent() : base()
		{
		}
	}
}
