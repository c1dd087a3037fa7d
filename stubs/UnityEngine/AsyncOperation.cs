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

		public float progress
		{
			get { return m_bDone ? 1.0f : 0.0f; }
		}

		public int priority { get; set; }

		public bool allowSceneActivation { get; set; }
	}
}
