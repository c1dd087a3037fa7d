/*
 * Steps several coroutines side by side inside one coroutine, and exposes the MonoBehaviour
 * coroutine start and stop calls through ISGMonoBehaviour by explicit methods that forward to the
 * inherited ones.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA
{
	/// <summary>
	/// Simple wrapper for Monobehaviour implementing ISGMonoBehaviour
	/// </summary>
	public class SGMonoBehaviour : MonoBehaviour, ISGMonoBehaviour
	{	
		/// <summary>
		/// Each frame advances every running enumerator one step, ignoring what it yields, drops
		/// finished ones, then yields; empty input ends at once.
		/// </summary>
		public IEnumerator ParallelCoroutine(IEnumerable<IEnumerator> coroutines)
		{
			var running = new List<IEnumerator>(coroutines);
	
			while(running.Count > 0)
			{
            	var i = 0;
				while(i < running.Count)
				{
	                if(!running[i].MoveNext())
	                {
	                    running.RemoveAt(i);
	                    // Cancels the following increment so the element shifted into slot i is
	                    // not skipped.
	                    i--;
	                }
					i++;
				}
				yield return null;
			}
		}

		#region [ ISGMonoBehaviour implementation ]

		Coroutine ISGMonoBehaviour.StartCoroutine (IEnumerator coroutine)
		{
			return StartCoroutine(coroutine);
		}

		Coroutine ISGMonoBehaviour.StartCoroutine (string coroutine, object value)
		{
			return StartCoroutine(coroutine, value);
		}

		void ISGMonoBehaviour.StopAllCoroutines ()
		{
			StopAllCoroutines();
		}

		void ISGMonoBehaviour.StopCoroutine (IEnumerator coroutine)
		{
			StopCoroutine(coroutine);
		}

		void ISGMonoBehaviour.StopCoroutine (string coroutine)
		{
			StopCoroutine(coroutine);
		}

		#endregion
	}
}
