// Part of the engine stand-in (stubs/UnityEngine): runs coroutines frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Steps each coroutine when what it yielded allows: null (next frame), WaitForSeconds (scaled time),
	/// WaitForEndOfFrame, WWW and AsyncOperation (until done), a Coroutine or a nested IEnumerator
	/// (until it has finished; the waiting coroutine goes on in the same frame).
	/// </summary>
	internal static class CoroutineScheduler
	{
		internal enum WaitKind
		{
			None,
			NextFrame,
			Seconds,
			EndOfFrame,
			Child,
			Www,
			Async
		}

		private static readonly List<Coroutine> s_running = new List<Coroutine>();

		internal static void Clear()
		{
			foreach (Coroutine c in s_running)
			{
				c.m_bStopped = true;
			}
			s_running.Clear();
		}

		internal static int RunningCount
		{
			get { return s_running.Count; }
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (owner.m_gameObject != null && !owner.m_gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine();
			c.m_owner = owner;
			c.m_routine = routine;
			c.m_sMethodName = methodName;
			s_running.Add(c);
			Step(c);
			return c;
		}

		private static void Step(Coroutine c)
		{
			if (c.m_bDone || c.m_bStopped)
			{
				return;
			}
			c.m_eWait = WaitKind.None;
			c.m_waitObject = null;
			bool more;
			try
			{
				more = c.m_routine.MoveNext();
			}
			catch (Exception e)
			{
				more = false;
				EngineLoop.ReportException(e);
			}
			if (c.m_bStopped)
			{
				return;
			}
			if (!more)
			{
				Finish(c);
				return;
			}
			Wait(c, c.m_routine.Current);
		}

		private static void Wait(Coroutine c, object yielded)
		{
			c.m_iYieldFrame = Time.frameCount;
			if (yielded == null)
			{
				c.m_eWait = WaitKind.NextFrame;
			}
			else if (yielded is WaitForSeconds)
			{
				c.m_eWait = WaitKind.Seconds;
				c.m_fResumeAt = Time.time + ((WaitForSeconds)yielded).m_Seconds;
			}
			else if (yielded is WaitForEndOfFrame)
			{
				c.m_eWait = WaitKind.EndOfFrame;
			}
			else if (yielded is Coroutine)
			{
				WaitOnChild(c, (Coroutine)yielded);
			}
			else if (yielded is IEnumerator)
			{
				Coroutine child = Start(c.m_owner, (IEnumerator)yielded, null);
				WaitOnChild(c, child);
			}
			else if (yielded is WWW)
			{
				c.m_eWait = WaitKind.Www;
				c.m_waitObject = yielded;
			}
			else if (yielded is AsyncOperation)
			{
				c.m_eWait = WaitKind.Async;
				c.m_waitObject = yielded;
			}
			else
			{
				// WaitForFixedUpdate and any other value: the next frame.
				c.m_eWait = WaitKind.NextFrame;
			}
		}

		private static void WaitOnChild(Coroutine c, Coroutine child)
		{
			if (child == null || child.m_bDone || child.m_bStopped)
			{
				// Already over: go on next frame, as Unity does.
				c.m_eWait = WaitKind.NextFrame;
				return;
			}
			c.m_eWait = WaitKind.Child;
			c.m_waitObject = child;
			// Here several coroutines can wait on one child and all resume when it ends; Unity
			// lets only one coroutine wait on a given Coroutine and logs an error for the second.
			child.m_waiters.Add(c);
		}

		private static void Finish(Coroutine c)
		{
			c.m_bDone = true;
			s_running.Remove(c);
			Coroutine[] waiters = c.m_waiters.ToArray();
			c.m_waiters.Clear();
			foreach (Coroutine w in waiters)
			{
				if (!w.m_bDone && !w.m_bStopped && w.m_eWait == WaitKind.Child && w.m_waitObject == c)
				{
					Step(w);
				}
			}
		}

		/// <summary>
		/// Resumes every coroutine whose wait is over. endOfFrame: only those waiting for the frame's end.
		/// </summary>
		internal static void Tick(bool endOfFrame)
		{
			Coroutine[] snapshot = s_running.ToArray();
			int frame = Time.frameCount;
			foreach (Coroutine c in snapshot)
			{
				if (c.m_bDone || c.m_bStopped)
				{
					continue;
				}
				if (c.m_owner == null)
				{
					// The owner was destroyed.
					c.m_bStopped = true;
					s_running.Remove(c);
					continue;
				}
				bool resume = false;
				switch (c.m_eWait)
				{
					case WaitKind.NextFrame:
						resume = !endOfFrame && c.m_iYieldFrame < frame;
						break;
					case WaitKind.Seconds:
						resume = !endOfFrame && c.m_iYieldFrame < frame && Time.time >= c.m_fResumeAt;
						break;
					case WaitKind.EndOfFrame:
						resume = endOfFrame;
						break;
					case WaitKind.Www:
						resume = !endOfFrame && ((WWW)c.m_waitObject).isDone;
						break;
					case WaitKind.Async:
						resume = !endOfFrame && ((AsyncOperation)c.m_waitObject).isDone;
						break;
				}
				if (resume)
				{
					Step(c);
				}
			}
		}

		internal static void Stop(MonoBehaviour owner, IEnumerator routine)
		{
			foreach (Coroutine c in s_running.ToArray())
			{
				if (c.m_owner == owner && c.m_routine == routine)
				{
					StopOne(c);
				}
			}
		}

		internal static void Stop(MonoBehaviour owner, Coroutine routine)
		{
			if (routine != null && routine.m_owner == owner)
			{
				StopOne(routine);
			}
		}

		internal static void Stop(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine c in s_running.ToArray())
			{
				if (c.m_owner == owner && c.m_sMethodName == methodName)
				{
					StopOne(c);
				}
			}
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (Coroutine c in s_running.ToArray())
			{
				if (ReferenceEquals(c.m_owner, owner))
				{
					StopOne(c);
				}
			}
		}

		private static void StopOne(Coroutine c)
		{
			c.m_bStopped = true;
			s_running.Remove(c);
		}
	}
}
