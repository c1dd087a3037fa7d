using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class SGGameObjectExtention
    {
        /// <summary>
        /// Performs GetComponents that attempts to return components implementing an interface. When generic parameter T is not a type of
        /// Interface, a SGException is thrown. This inspects the already attached components on the input instance, executing them against
        /// the supplied criteria. Unlike GetComponent itself, this will never return abstract types, only their first concrete derived type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance"></param>
        /// <returns></returns>
        public static T GetIComponent<T>(this GameObject instance) where T : class
        {
            // Checked eagerly here, so a non-interface T throws on the call itself, before any
            // component is read.
            if(!typeof(T).IsInterface)
                throw new RENNOTIA.SGException("Type \"" + typeof(T).Name + "\" is not an interface!");

            //Do a GetComponents call and return the first that matches
            Component[] comps = instance.GetComponents<Component>();
            foreach (Component co in comps)
            {
                // Components are tested in the order GetComponents returns them and the first
                // match wins; with no match the result is null, since T is a reference type.
                if (co is T) return co as T;
            }

            //Attempt failed
            return default(T);
        }

        /// <summary>
        /// Returns an enumerable of the components that implement interface T, otherwise the Enumerable is empty.
        /// Unlike GetComponents itself, this will never return abstract types, only their first concrete derived type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance"></param>
        /// <returns></returns>
        public static IEnumerable<T> GetIComponents<T>(this GameObject instance) where T : class
        {
            // This method is an iterator, so the interface check and the scan run only on the
            // first MoveNext, not when the method is called.
            if (!typeof(T).IsInterface)
                throw new RENNOTIA.SGException("Type \"" + typeof(T).Name + "\" is not an interface!");

            //Do a GetComponents call and return all that match
            Component[] comps = instance.GetComponents<Component>();
            foreach (Component co in comps)
            {
                if (co is T)
                    yield return co as T;
            }
        }
        
    }
}
