/*
 * Plain data record for one button event: integer ID, PhantomPoint and control name.
 */
namespace RENNOTIA.Foundation
{
	public class ButtonEvent
	{
		public int eventID;
		public PhantomPoint p;
		public string controlName;

		public enum EventID { RELEASE = 0, PRESS = 1 }
	}
}
