using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Static hub that carries SlotEvents between a slot game and whatever watches it (the scene
	/// controller, the slot bar, celebrations, payline renderers). Listeners register per event
	/// type. A listener may also give a veto handler: before an event is delivered every veto
	/// handler of its type is asked, and one DENY stops the delivery to all handlers.
	/// </summary>
	public static class SlotEventDispatcher
	{
		public delegate void EventHandler(SlotEvent e);
		public delegate VetoVote VetoHandler(SlotEvent e);

		private class Listener
		{
			public EventHandler handler;
			public VetoHandler veto;

			public Listener(EventHandler handler, VetoHandler veto)
			{
				this.handler = handler;
				this.veto = veto;
			}
		}

		private static Dictionary<int, List<Listener>> listeners = new Dictionary<int, List<Listener>>();

		public static void AddSlotEventListener(int eventType, EventHandler handler)
		{
			AddSlotEventListener(eventType, handler, null);
		}

		public static void AddSlotEventListener(int eventType, EventHandler handler, VetoHandler veto)
		{
			if(handler == null && veto == null)
			{
				return;
			}

			List<Listener> list;
			if(!listeners.TryGetValue(eventType, out list))
			{
				list = new List<Listener>();
				listeners.Add(eventType, list);
			}

			list.Add(new Listener(handler, veto));
		}

		/// <summary>
		/// Removes every registration of this handler for the event type, with whatever veto it was
		/// registered with, so a controller that registered a veto may remove it with the handler
		/// alone.
		/// </summary>
		public static void RemoveSlotEventListener(int eventType, EventHandler handler)
		{
			List<Listener> list;
			if(!listeners.TryGetValue(eventType, out list))
			{
				return;
			}

			for(int i = list.Count - 1; i >= 0; i--)
			{
				if(list[i].handler == handler)
				{
					list.RemoveAt(i);
				}
			}
		}

		public static void RemoveSlotEventListener(int eventType, EventHandler handler, VetoHandler veto)
		{
			List<Listener> list;
			if(!listeners.TryGetValue(eventType, out list))
			{
				return;
			}

			for(int i = list.Count - 1; i >= 0; i--)
			{
				if(list[i].handler == handler && (veto == null || list[i].veto == veto))
				{
					list.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Delivers the event to the handlers registered for its type, in registration order. The
		/// listeners are copied first, so a handler may add or remove listeners, or broadcast,
		/// while it runs.
		/// </summary>
		public static void Broadcast(SlotEvent e)
		{
			if(e == null)
			{
				return;
			}

			List<Listener> list;
			if(!listeners.TryGetValue(e.eventType, out list) || list.Count == 0)
			{
				return;
			}

			Listener[] snapshot = list.ToArray();

			bool bDenied = false;
			for(int i = 0; i < snapshot.Length; i++)
			{
				if(snapshot[i].veto != null && snapshot[i].veto(e) == VetoVote.DENY)
				{
					bDenied = true;
				}
			}

			if(bDenied)
			{
				return;
			}

			for(int i = 0; i < snapshot.Length; i++)
			{
				if(snapshot[i].handler != null)
				{
					snapshot[i].handler(e);
				}
			}
		}

		/// <summary>
		/// Number of registrations for an event type.
		/// </summary>
		public static int GetListenerCount(int eventType)
		{
			List<Listener> list;
			if(!listeners.TryGetValue(eventType, out list))
			{
				return 0;
			}
			return list.Count;
		}

		/// <summary>
		/// Drops every listener of every type.
		/// </summary>
		public static void RemoveAllListeners()
		{
			listeners.Clear();
		}
	}
}
