using System.Collections.Generic;
using UnityEngine; 


namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The MemoryManager is used to track the number of times an object has been referenced
	/// and tells the caller when the object is no longer referenced. It also tracks
	/// when an object has been loaded twice and only holds one reference.
	/// </summary>
	public class MemoryManager
	{
		/// <summary>
		/// Keyed by object, so the same asset loaded twice shares one count rather than getting two
		/// entries.
		/// </summary>
		private Dictionary<Object, int> referenceCounter = new Dictionary<Object, int>();
		
		/// <summary>
		/// Increments the reference count for the specified unityObj
		/// or adds an entry for it if it doesn't exist.
		/// </summary>
		/// <param name='unityObj'>
		/// Unity object.
		/// </param>
		public void IncrementReferenceCount(Object unityObj)
		{
			// if the object is already referenced, increment its reference count
			if(referenceCounter.ContainsKey(unityObj)){
				referenceCounter[unityObj]++;
			}
			// otherwise, initialize its reference count to one
			else{
				referenceCounter.Add(unityObj, 1);
			}
		}
		
		/// <summary>
		/// Decrements the reference count for the specified unityObj
		/// or returns true to the caller if the unityObj should be released.
		/// </summary>
		/// <returns>
		/// True if the object should be released.
		/// </returns>
		/// <param name='unityObj'>
		/// Unity object.
		/// </param>
		public bool DecrementReferenceCount(Object unityObj)
		{
			bool tRelease = false;
			
			// if the object has more than one reference, decrement its count
			if(referenceCounter[unityObj] > 1){
				// Only reaches here when the object was incremented earlier; an object never
				// incremented makes the indexer above throw KeyNotFoundException.
				referenceCounter[unityObj]--;
			}
			// otherwise, remove it from the memory manager, and set the return to true to destroy it
			else{
				// The entry is dropped when the last reference goes, so a later increment starts
				// the count again at one.
				referenceCounter.Remove (unityObj);
				tRelease = true;
			}
			
			return tRelease;
		}
	}
}
