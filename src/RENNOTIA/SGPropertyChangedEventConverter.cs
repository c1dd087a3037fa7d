using UnityEngine;
using System;

using Newtonsoft.Json;
using System.Reflection;

namespace RENNOTIA
{
	/// <summary>
	/// Will serialize the wrappedvalue and set the corresponding value on the SGPropertyChangedEvent
	/// </summary>
	public class SGPropertyChangedEventConverter : JsonConverter
	{
		#region [ Constructor ]
		public SGPropertyChangedEventConverter()
		{
		}
		#endregion [ Constructor ]
		
		#region [ JsonConverter Implementation ]

		/// <summary>
		/// Matches closed SGPropertyChangedEvent types, so a wrapped property is written as its
		/// plain value.
		/// </summary>
		public override bool CanConvert(Type objectType)
		{
			var canConvert = objectType.ExtendsGeneric(typeof(SGPropertyChangedEvent<>));
			return canConvert;
		}

		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}

		public override bool CanRead
		{
			get
			{
				return true;
			}
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			if(value == null)
				return;
			
			// get the value of the element
			PropertyInfo pi = value.GetType().GetProperty("Value");
			// Only the inner value is written; the wrapper type leaves no trace in the JSON.
			object o = pi.GetValue(value, null);
			
			// the calling serializer will serialize the object reference itself and not the wrapper.
			serializer.Serialize(writer, o);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, 
			JsonSerializer serializer)
		{
			// A wrapper is created when none exists, which needs a public parameterless
			// constructor.
			if(existingValue == null)
				existingValue = Activator.CreateInstance(objectType);
			
			// get the value of the element
			PropertyInfo pi = objectType.GetProperty("Value");
			
			// special for reading
			pi.SetValue(existingValue, Convert.ChangeType(reader.Value, pi.PropertyType) ,null);

			return existingValue;
		}
		
		#endregion [ JsonConverter Implementation ]
	} 
}
