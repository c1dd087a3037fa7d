/*
 * Runs queued coroutines one at a time on a singleton MonoBehaviour and reports loading progress
 * as a fraction. Add appends a coroutine and starts the head only when the queue has just gone
 * from empty to one entry. The queue never advances by itself: EndInitCoroutine must be called
 * after each coroutine finishes, which pops the head and starts the next one. Progress divides the
 * number of Increment calls by the sizes summed in Add.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
	public class InitCoroutineQueue : SGMonoBehaviourSingleton<InitCoroutineQueue> {
		protected int							maxProgress;
		protected int							progressCounter;
		
		protected PhantomArrayList<IEnumerator> initCoroutineQueue = new PhantomArrayList<IEnumerator>();

		//constructors
		public InitCoroutineQueue(
			) 
		{
		}

		//---------------------------------------------------------------------------- static methods
		public static void Init(
			MonoBehaviour newParent
			)
		{
			// Resets both counters but leaves any queued coroutines in place.
			SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.maxProgress = 0;
			SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.progressCounter = 0;
		}

		public static int Size(
			) 
		{
			return SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.initCoroutineQueue.Count;
		}

		public static void Start(
			)
		{
		  if(SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.initCoroutineQueue.Count > 0) {
				// The head is started but not removed; it stays first until EndInitCoroutine pops
				// it.
				SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.StartCoroutine(SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.initCoroutineQueue.First());
			}
		}

		public static void EndInitCoroutine(
			)
		{
			// Pops before calling Start, so Start picks up the next entry rather than rerunning
			// the one just finished.
			SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.initCoroutineQueue.PopFront();
			Start();
		}

		public static void Clear(
			) 
		{
			SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.initCoroutineQueue.Clear();
		}
		
		public static void Add(
			IEnumerator initCoroutine
			)
		{
			Add(initCoroutine, 0);
		}
		
		public static void Add(
			IEnumerator initCoroutine,
			int size
			)
		{
			// The size adds to the progress denominator even when it is zero, as it is for the
			// one-argument Add.
			SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.maxProgress += size;
			
			Instance.initCoroutineQueue.Add(initCoroutine);
			// Only the add that makes the queue non-empty starts a coroutine; later adds wait for
			// EndInitCoroutine.
			if(Instance.initCoroutineQueue.Count == 1) {
				Start();
			}
		}
		
		public static void Increment(
			)
		{
			SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.progressCounter += 1; 
		}
		
		public static float Progress(
			)
		{
			// Guards against dividing by zero when every added entry had size 0.
			if(SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.maxProgress == 0) {
				return 0;
			}
			
			// For example, with maxProgress 10 and 4 increments the result is 0.4; 12 increments
			// clamp to 1.
			return Math.Max(0, Math.Min(1, (float)SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.progressCounter/(float)SGMonoBehaviourSingleton<InitCoroutineQueue>.Instance.maxProgress));
		}
		
		private void OnDestroy()
		{
			// Drops pending entries and stops whatever is running, so nothing continues on a
			// destroyed instance.
			initCoroutineQueue.Clear();
			StopAllCoroutines();
		}
	}
}
