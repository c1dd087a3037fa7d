// Part of the engine stand-in (stubs/UnityEngine): base of events with run-time listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	[Serializable]
	public abstract class UnityEventBase
	{
		internal readonly List<Delegate> m_listeners = new List<Delegate>();

		protected void AddDelegate(Delegate listener)
		{
			if (listener != null)
			{
				m_listeners.Add(listener);
			}
		}
	}
}
