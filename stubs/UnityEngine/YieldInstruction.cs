// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine
{
	/// <summary>
	/// Base class of the things a coroutine can yield to wait on.
	/// </summary>
	public class YieldInstruction
	{
	}
}
