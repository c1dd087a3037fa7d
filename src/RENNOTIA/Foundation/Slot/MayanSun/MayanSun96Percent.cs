// The title data of Mayan Sun (reel strips and pays) is not in this project.
namespace RENNOTIA.Foundation.Slot.MayanSun
{
	/// <summary>
	/// The math model the Mayan Sun controller gives its game. The title's strips and pays are not
	/// in this project, so it adds nothing to the base model.
	/// </summary>
	public class MayanSun96Percent : PhantomMathModel
	{
		public MayanSun96Percent() : base()
		{
		}
	}
}
