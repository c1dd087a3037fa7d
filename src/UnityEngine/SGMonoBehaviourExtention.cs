using System.Collections.Generic;

namespace UnityEngine
{
    public static class SGMonoBehaviourExtention
    {
        /// <summary>
        /// Performs GetComponents that attempts to return components implementing an interface. When generic parameter T is not a type of
        /// Interface, a SGException is thrown. This inspects the already attached components on the input instance, executing them against
        /// the supplied criteria. Unlike GetComponent itself, this will never return abstract types, only their first concrete derived type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance"></param>
        /// <returns></returns>
        public static T GetIComponent<T>(this MonoBehaviour instance) where T : class
        {
            // The MonoBehaviour only supplies its GameObject; the interface check and all matching
            // happen in the GameObject overload.
            return SGGameObjectExtention.GetIComponent<T>(instance.gameObject);
        }

        /// <summary>
        /// Returns an enumerable of the components that implement interface T, otherwise the Enumerable is empty.
        /// Unlike GetComponents itself, this will never return abstract types, only their first concrete derived type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance"></param>
        /// <returns></returns>
        public static IEnumerable<T> GetIComponents<T>(this MonoBehaviour instance) where T : class
        {
            // Re-yielding keeps this method lazy as well: instance.gameObject is not read and no
            // exception surfaces until the result is enumerated.
            foreach (T item in SGGameObjectExtention.GetIComponents<T>(instance.gameObject))
                yield return item;
        }

    }

}
