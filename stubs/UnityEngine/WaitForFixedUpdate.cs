// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine
{
	/// <summary>
	/// Yielded from a coroutine: the stand-in has no physics step, so it resumes on the next frame.
	/// </summary>
	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}
}
