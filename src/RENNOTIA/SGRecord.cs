using UnityEngine;

using Newtonsoft.Json;

namespace RENNOTIA
{
	/// <summary>
	/// Base class for data records for an object.
	/// 
	/// This should be inherited if you want to populate a child object.
	/// </summary>
	public class SGRecord : ISGRecord
	{
		/// <summary>
		/// The event is created in the constructor so that OnUpdated is never null when ReadJson
		/// invokes it.
		/// </summary>
		public SGRecord()
		{
			OnUpdated = new UnityEngine.Events.UnityEvent();
		}
		
		/// <summary>
		/// Excluded from JSON so that serializing never touches the listeners and Populate never
		/// replaces the event.
		/// </summary>
		[JsonIgnore()]
		public UnityEngine.Events.UnityEvent OnUpdated
		{ get; private set; }
	} 
}
