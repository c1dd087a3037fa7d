// Part of the engine stand-in (stubs/UnityEngine): an event whose listeners run in the order added.
using System;

namespace UnityEngine.Events
{
	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public UnityEvent()
		{
		}

		public void AddListener(UnityAction call)
		{
			AddDelegate(call);
		}

		public void Invoke()
		{
			foreach (Delegate d in m_listeners.ToArray())
			{
				((UnityAction)d)();
			}
		}
	}
}
