// The title data of Mayan Sun (reel strips and pays) is not in the first commit.
namespace RENNOTIA.Foundation.Slot.MayanSun
{
	/// <summary>
	/// The math model the Mayan Sun controller gives its game. The title's strips and pays are not
	/// in the first commit, so it adds nothing to the base model.
	/// </summary>
	public class MayanSun96Percent : PhantomMathModel
	{
		public MayanSun96Percent() : base()
		{
		}
	}
}
