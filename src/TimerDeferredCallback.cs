/*
 * A singleton MonoBehaviour that runs callbacks after a delay. Each frame it ticks every
 * TimerDeferredCallbackEvent, then drops those that have completed. An event fires once, when its
 * FeatureTimer runs out of time or, in the obsolete float form, when PhantomGetTimeMS minus its
 * start time reaches maxTime.
 */
using UnityEngine;
using RENNOTIA;
using System.Collections.Generic;
using System.Linq;

using RENNOTIA.Foundation;

public class TimerDeferredCallback : SGMonoBehaviourSingleton<TimerDeferredCallback>
{
	List<TimerDeferredCallbackEvent> events = new List<TimerDeferredCallbackEvent>();
	
	protected void Update()
	{
		// Count is read on every pass, so events that a callback adds during this loop are ticked
		// in the same frame.
		for(int i = 0; i < events.Count; ++i)
		{
			events[i].Update();
		}
		
		events.RemoveAll(x => x.complete);
	}
	
	public void Add(float newMaxTime, TimerDeferredCallbackEvent.Callback newCallback)
	{
		events.Add(new TimerDeferredCallbackEvent(newMaxTime, newCallback));
	}
	
	public void Add(FeatureTimer timer, TimerDeferredCallbackEvent.Callback callback)
	{
		// A null timer is ignored and nothing is queued.
		if(timer != null)
		{
			events.Add(new TimerDeferredCallbackEvent(timer, callback));
		}
	}
	
	public void Remove(TimerDeferredCallbackEvent.Callback newCallback)
	{
		// Drops every event whose invocation list contains this delegate, including events that
		// have not fired yet.
		events.RemoveAll(x => x.callback.GetInvocationList().Contains(newCallback));
	}
}

public class TimerDeferredCallbackEvent
{
	public delegate void Callback();
	
	[System.ObsoleteAttribute("Use FeatureTimer instead.")]
	private float maxTime;
	
	[System.ObsoleteAttribute("Use FeatureTimer instead.")]
	private float startTime;
	
	public Callback callback {get; set;}
	
	public bool complete {get; set;}
	
	bool active;
	
	private FeatureTimer timer {get; set;}
	
	[System.ObsoleteAttribute("Use TimerDeferredCallbackEvent(FeatureTimer, Callback) instead.")]
	public TimerDeferredCallbackEvent(float newMaxTime, Callback newCallback)
	{
		maxTime = newMaxTime;
		callback += newCallback;
		Initialize();
	}
	
	public TimerDeferredCallbackEvent(FeatureTimer timer, Callback callback)
	{
		this.timer = timer;
		this.callback += callback;
		
		Initialize();
	}
	
	public void Update()
	{
		if(active)
		{
			// When a timer is set it decides firing, and maxTime is ignored.
			if(timer != null)
			{
				if(timer.bOutOfTime)
				{
					Execute();
				}				
			}
			else if(PhantomUtil.PhantomGetTimeMS() - startTime >= maxTime)
			{
				Execute();
			}
		}
	}
	
	void Initialize()
	{
		active = true;
		startTime = PhantomUtil.PhantomGetTimeMS();
	}
	
	void Execute()
	{
		// active is cleared before the callback runs, so the event fires only once even if it
		// stays in the list.
		active = false;
		complete = true;
		callback();
	}
}
