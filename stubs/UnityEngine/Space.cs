// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine
{
	public enum Space
	{
		World = 0,
		Self = 1
	}
}
