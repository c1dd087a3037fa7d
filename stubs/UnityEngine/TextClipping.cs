// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine
{
	public enum TextClipping
	{
		Overflow = 0,
		Clip = 1
	}
}
