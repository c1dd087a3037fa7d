using UnityEngine;
using System.Collections.Generic;
using System;

using Newtonsoft.Json;

namespace RENNOTIA
{
	/// <summary>
	/// Keyed Object dictionary.  
	/// </summary>
	public class SGKeyObjects : Dictionary<string, SGKeyObject>
	{
		public SGKeyObjects()
		{
		}
		
		/// <summary>
		/// Determines whether this instance has the specified type.
		/// </summary>
		/// <returns><c>true</c> if this instance has the specified type; otherwise, <c>false</c>.</returns>
		/// <param name="type">Type.</param>
		public bool Has(Type type)
		{
			// The type must carry a JsonObject attribute, otherwise attr is null and this throws.
			var attr = type.GetFirstCustomAttribute<JsonObjectAttribute>(false);
			var id = attr.Id;

			return this.ContainsKey(id);
		}
		public bool Has<T>()	
			where T : SGKeyObject
		{
			return Has(typeof(T));
		}
		
		/// <summary>
		/// Gets the object stored for the specified type.
		/// </summary>
		/// <returns>The object, or null if none is stored.</returns>
		/// <param name="type">Type.</param>
		public object Get(Type type)
		{
			var attr = type.GetFirstCustomAttribute<JsonObjectAttribute>(false);
			var id = attr.Id;

			SGKeyObject current;
			if(TryGetValue(id, out current))
			{
				return current;
			}

			return null;
		}
		
		/// <summary>
		/// Returns default(T) when missing; the cast throws if the stored object is not a T.
		/// </summary>
		public T Get<T>()	
			where T : SGKeyObject
		{
			var attr = typeof(T).GetFirstCustomAttribute<JsonObjectAttribute>(false);
			var id = attr.Id;

			SGKeyObject current;
			if(TryGetValue(id, out current))
			{
				return (T)current;
			}

			return (T)((object) null);
		}
	}

	
}
