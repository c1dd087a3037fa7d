using System.Collections;
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation {
	//This class will queue allow us to attach a queue of IEnumerators(coroutines)
	//and will run them one by one. For example this might be needed if we need to load an asset map,
	//and then afterwards whatever happens, wait until the asset map is completely done loading.

	public class CoroutineQueue : MonoBehaviour
	{
		protected PhantomArrayList<IEnumerator> coroutineQueue = new PhantomArrayList<IEnumerator>();
		private bool hasStarted;
		
		public void Start()
		{
			hasStarted = true;
			// Starts only the head of the queue; the rest wait until EndInitCoroutine is called.
			if(coroutineQueue.Size() > 0)
			{
				StartCoroutine(coroutineQueue.First());
			}
		}

		/// <summary>
		/// Each queued coroutine must call this when it finishes, or the queue stalls. It drops the
		/// head and starts the next.
		/// </summary>
		public void EndInitCoroutine()
		{
			coroutineQueue.PopFront();
			Start();
		}
		
		public void Add(IEnumerator coroutineToAdd)
		{
			coroutineQueue.Add(coroutineToAdd);

			// A size of one means nothing was running, so start at once if Unity has already run
			// Start (otherwise Start will); otherwise the new entry waits its turn.
			if(coroutineQueue.Size() == 1 && hasStarted)
			{
				Start();
			}
		}

		public void Clear()
		{
			// Does not stop a coroutine already started.
			coroutineQueue = new PhantomArrayList<IEnumerator>();
		}
	}
}
