using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace RENNOTIA
{
	/// <summary>
	/// Convert model objects to a simplified JSON representation based upon Id and convert that back into the objects.
	/// </summary>
	public class SGKeyObjectsConverter : JsonConverter
	{

		#region [ Constructor ]
		/// <summary>
		/// The map is built once per converter instance, so every SGKeyObject subclass must be
		/// valid before the first converter is created or construction throws.
		/// </summary>
		public SGKeyObjectsConverter()
		{
			// create the mapping from name to the object type
			CreateMap();
			
		}
		
		#endregion [ Constructor ]
		
		
		#region [ Public Properties ]

		protected Dictionary<string, Type> Map
		{ get; set; }

		protected Dictionary<Type, string> ReverseMap
		{ get; set; }

		public JsonSerializerSettings Settings
		{ get; set; }

		#endregion [ Public Properties ]

		#region [ Public Methods ]

		/// <summary>
		/// Create the mapping from object key Id to its corresponding C# type and back.
		/// </summary>
		protected void CreateMap()
		{
			Map = new Dictionary<string, Type>();
			ReverseMap = new Dictionary<Type, string>();
			
			// Abstract types are skipped; every concrete SGKeyObject type needs a JsonObject
			// attribute with a non-empty Id that no other type uses, otherwise CreateMap throws.
			var arr = typeof(SGKeyObject).EnumerateAssinableClasses();
			foreach(var item in arr)
			{
				if(item.IsAbstract)
					continue;
				
				var attr = item.GetFirstCustomAttribute<JsonObjectAttribute>(false);
				if(attr == null)
				{
					throw new SGException(item.Name + " does not specify a JsonObject Attribute with a name. All SGKeyObject types must have a JsonObjectAttribute with a unique Id!");
				}
				
				var name = attr.Id;
				if(!string.IsNullOrEmpty(name))
				{
					// ReverseMap is only written alongside Map, so the two stay one-to-one.
					if(!Map.ContainsKey(name))
					{
						Map.Add(name, item);
						ReverseMap.Add(item, name);
					}
					else
					{
						throw new SGException("Two or more SGKeyObject found with the same Id \"" + name + "\"!  Types \"" + item.Name + "\", \"" + Map[name].Name + "\".");
					}
				}
				else
				{
					throw new SGException("Type \"" + item.Name + "\" must have a non-null non-empty Id that is unique between all SGKeyObject.");
				}
			}
		}



		#endregion [ Public Methods ]
		
		#region [ Overriden Methods ]
		
		/// <summary>
		///  Return true if the specified type can be converted.  Only works for types that derive from SGKeyObjects.
		/// </summary>
		/// <param name="objectType">Type of the object.</param>
		public override bool CanConvert(Type objectType)
		{
			// Matches the SGKeyObjects collection type, not single SGKeyObject values.
			return typeof(SGKeyObjects).IsAssignableFrom(objectType);
		}
		
		/// <summary>
		/// Writes the JSON representation of the object.
		/// </summary>
		/// <param name="writer">The <see cref="JsonWriter"/> to write to.</param>
		/// <param name="value">The value.</param>
		/// <param name="serializer">The calling serializer.</param>
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			// The output is one JSON object whose property names are the collection keys, which
			// ReadJson later looks up in Map.
			var items = value as SGKeyObjects;
			
			// Write out the items
			writer.WriteStartObject();	
			foreach(var item in items)
			{
				// write out property name 
				writer.WritePropertyName(item.Key);
					
				// serialize info for this node
				if(item.Value.GetType().ExtendsGeneric(typeof(SGConvertibleKeyObject<>)))
				{
					Type vt = item.Value.GetType();
					// Convertible objects are written as their bare Value, so they round-trip only
					// as long as ReadJson can rebuild them from that primitive.
					PropertyInfo pi = vt.GetProperty("Value");

					// write out the property via reflection
					writer.WriteValue(pi.GetValue(item.Value, null));
				}
				else
				{
					// write out the serialized value
					writer.WriteRawValue(JsonConvert.SerializeObject(item.Value, Formatting.None, Settings));
				}

			}
			writer.WriteEndObject();
		}
		
		/// <summary>
		/// Reads the JSON representation of the object.
		/// </summary>
		/// <param name="reader">The <see cref="JsonReader"/> to read from.</param>
		/// <param name="objectType">Type of the object.</param>
		/// <param name="existingValue">The existing value of object being read.</param>
		/// <param name="serializer">The calling serializer.</param>
		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			var jObj = JObject.Load(reader);

			// Convert each node and add it to the collection.
			SGKeyObjects items = new SGKeyObjects();
			foreach(var item in jObj)
			{
				// get the serialized info
				string jItem = item.Value.ToString();
				
				// see if there is a defined type for this node
				Type type = typeof(System.Object);
				// On a miss, TryGetValue leaves type null, so the type checks that follow have no
				// fallback type to work with.
				if(!Map.TryGetValue(item.Key, out type))
				{
					// could not map key to an object
					Debug.LogWarning("Unable to map object key \"" + item.Key + "\" to an object type.  Please ensure there is an object type with a JsonObject attribute with 'id' = \"" + item.Key + "."); 
				}
					
				// if this is a custom object, deserialize it based upon its convertible type
				if(type.ExtendsGeneric(typeof(SGConvertibleKeyObject<>)))
				{
					// for custom objects, set the value on the object assuming it has a 'Value' property
					PropertyInfo pi = type.GetProperty("Value");

					// create the instance
					SGKeyObject obj = null;
					
					// if the record converter has the key in it's data, then use it
					if(RENNOTIA.SGUtils.Instance.RecordsConverter.Has(type))
					{
						// When a shared record exists for this type it is reused and updated in
						// place, so other holders of that instance see the loaded value.
						obj = RENNOTIA.SGUtils.Instance.RecordsConverter[type] as SGKeyObject;
						pi.SetValue(obj, Convert.ChangeType(jItem, pi.PropertyType), null);
					}

					// if the object doesn't exist, then create it
					if(obj == null)
					{
						// The type must have a constructor that takes one argument of the Value
						// property's type.
						var param = new object[] { Convert.ChangeType(jItem, pi.PropertyType)};
						obj = Activator.CreateInstance(type, param) as SGKeyObject;
					}

					// add the instance to the collection
					items.Add(item.Key, obj);
				}
				else
				{
					// just deserialize the json
					items.Add(item.Key, JsonConvert.DeserializeObject(jItem, type, Settings) as SGKeyObject);
				}

			}
			return items;
		}
		
		#endregion [ Overriden Methods ]
	} 
}
