// Part of the engine stand-in (stubs/UnityEngine): a Java class, for its static fields and methods.
namespace UnityEngine
{
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
			: base(className)
		{
		}
	}
}
