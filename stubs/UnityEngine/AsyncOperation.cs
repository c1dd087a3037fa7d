// Part of the engine stand-in (stubs/UnityEngine).
namespace UnityEngine
{
	/// <summary>
	/// An operation that finishes later; a coroutine that yields it waits until isDone.
	/// </summary>
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_bDone;

		public bool isDone
		{
			get { return m_bDone; }
		}
	}
}
