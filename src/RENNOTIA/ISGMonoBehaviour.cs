using System.Collections;
using UnityEngine;

namespace RENNOTIA
{
	/// <summary>
	/// The coroutine calls of a MonoBehaviour, for code that runs coroutines on something it only
	/// knows through this interface.
	/// </summary>
	public interface ISGMonoBehaviour
	{
		Coroutine StartCoroutine(IEnumerator coroutine);

		Coroutine StartCoroutine(string coroutine, object value);

		void StopAllCoroutines();

		void StopCoroutine(IEnumerator coroutine);

		void StopCoroutine(string coroutine);
	}
}
