// Part of the engine stand-in (stubs/UnityEngine): the Java bridge; there is no Java machine, so it only answers.
namespace UnityEngine
{
	public sealed class AndroidJNI
	{
		public static int AttachCurrentThread()
		{
			return 0;
		}
	}
}
