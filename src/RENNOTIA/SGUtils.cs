using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENNOTIA
{
	/// <summary>
	/// The SG runtime's shared JSON set-up: the record converter (one record instance per type),
	/// the keyed-object converter and the property-changed converter, and settings that use all
	/// three.
	/// </summary>
	public class SGUtils : SGSingleton<SGUtils>
	{
		private SGRecordConverter m_recordsConverter;
		private SGKeyObjectsConverter m_keyObjectsConverter;
		private SGPropertyChangedEventConverter m_propertyChangedEventConverter;
		private JsonSerializerSettings m_settings;

		protected SGUtils()
		{
			m_recordsConverter = new SGRecordConverter();
			m_propertyChangedEventConverter = new SGPropertyChangedEventConverter();
			m_settings = new JsonSerializerSettings();
			m_settings.Converters = new List<JsonConverter>();
			m_settings.Converters.Add(m_recordsConverter);
			m_settings.Converters.Add(m_propertyChangedEventConverter);
			m_recordsConverter.Settings = new JsonSerializerSettings();
		}

		public SGRecordConverter RecordsConverter
		{
			get { return m_recordsConverter; }
		}

		/// <summary>
		/// Made on first use: building it maps every SGKeyObject type, which throws when one lacks
		/// its JsonObject Id.
		/// </summary>
		public SGKeyObjectsConverter KeyObjectsConverter
		{
			get
			{
				if (m_keyObjectsConverter == null)
				{
					m_keyObjectsConverter = new SGKeyObjectsConverter();
					m_keyObjectsConverter.Settings = new JsonSerializerSettings();
					m_settings.Converters.Add(m_keyObjectsConverter);
				}
				return m_keyObjectsConverter;
			}
		}

		public SGPropertyChangedEventConverter PropertyChangedEventConverter
		{
			get { return m_propertyChangedEventConverter; }
		}

		public JsonSerializerSettings Settings
		{
			get { return m_settings; }
		}

		public string Serialize(object value)
		{
			return JsonConvert.SerializeObject(value, Formatting.None, m_settings);
		}

		public T Deserialize<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json, m_settings);
		}
	}
}
