// The title data of Maori Riches (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.MaoriRiches
{
	/// <summary>
	/// The math model the Maori Riches controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class MaoriRiches96Percent : PhantomMathModel
	{
		public MaoriRiches96Percent() : base()
		{
		}
	}
}
