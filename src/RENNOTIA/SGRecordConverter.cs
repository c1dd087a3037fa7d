using UnityEngine;
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace RENNOTIA
{
	/// <summary>
	/// Keeps one record instance per type so that all Serialization information is kept
	/// </summary>
	public class SGRecordConverter : JsonConverter
	{
		/// <summary>
		/// One instance per record type; CanConvert claims only the types registered here.
		/// </summary>
		private Dictionary<Type, ISGRecord> Map
		{ get; set; }

		public JsonSerializerSettings Settings
		{ get; set; }

		/// <summary>
		/// Throws KeyNotFoundException for an unregistered type; call Has first.
		/// </summary>
		public object this[Type type]
		{
			get
			{
				return Map[type];
			}
		}
		
		public SGRecordConverter()
		{
			Map = new Dictionary<Type, ISGRecord>();
		}

		#region [ ISGRecord Methods ]
		
		/// <summary>
		/// Idempotent: the first call creates the instance, even through a non-public constructor,
		/// and later calls return that same one.
		/// </summary>
		public ISGRecord Add(Type type)
		{
			ISGRecord current;
			if(!Map.TryGetValue(type, out current))
			{
				current = Activator.CreateInstance(type, true) as ISGRecord;
				Map.Add(type, current);
			}
			return current;
		}
		
		public T Add<T>()
			where T : ISGRecord
		{
			return (T)Add(typeof(T));
		}
		
		public bool Has(Type type)
		{
			return Map.ContainsKey(type);
		}
		public bool Has<T>()
			where T : ISGRecord
		{
			return Has(typeof(T));
		}
		
		public object Get(Type type)
		{
			return this[type];
		}
		
		public T Get<T>()
			where T : ISGRecord
		{
			return (T)Get(typeof(T));
		}
		
		/// <summary>
		/// Returns null when the type was not registered.
		/// </summary>
		public object Remove(Type type)
		{
			ISGRecord record = null;
			if(Map.TryGetValue(type, out record))
			{
				Map.Remove(type);
			}
			return record;
		}
		
		public T Remove<T>()
		{
			return (T) Remove(typeof(T));
		}
		
		#endregion [ ISGRecord Methods ]
		
		
		#region [ JsonConverter Methods ]

		public override bool CanConvert(Type objectType)
		{
			return Map.ContainsKey(objectType);
		}
		
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			// Serializing with Settings rather than the calling serializer keeps this converter
			// from being applied to the record again.
			string serializedValue = JsonConvert.SerializeObject(value, writer.Formatting, Settings);
			
			// just write out the json
			writer.WriteRawValue(serializedValue);
		}
		
		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// find if there is a record that matches
			ISGRecord current;
			// Populate fills the shared instance instead of replacing it, so references to it stay
			// valid, and OnUpdated then fires after each load.
			if(Map.TryGetValue(objectType, out current))
			{
				// set the data on the object
				serializer.Populate(reader, current);
				current.OnUpdated.Invoke();
				
				// return the current object
				return current;
			}
			
			// if we get here, we couldn't find the type in the data dictionary, so throw an exception
			throw new SGException("Failed for find record for type \"" + objectType.Name + "\".");
		}

		#endregion [ JsonConverter Methods ]
	} 
}
