// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine
{
	/// <summary>
	/// Yielded from a coroutine: resumes it at the end of the frame, after OnGUI.
	/// </summary>
	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}
}
