// Part of the engine stand-in (stubs/UnityEngine).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A running coroutine, returned by StartCoroutine. Yielding it waits until it has finished.
	/// </summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_routine;
		internal string m_sMethodName;
		internal bool m_bDone;
		internal bool m_bStopped;
		internal CoroutineScheduler.WaitKind m_eWait;
		internal object m_waitObject;
		internal float m_fResumeAt;
		internal int m_iYieldFrame;
		internal readonly List<Coroutine> m_waiters = new List<Coroutine>();

		internal Coroutine()
		{
		}
	}
}
