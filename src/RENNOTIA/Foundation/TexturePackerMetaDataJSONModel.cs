using Newtonsoft.Json;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The "meta" block of a TexturePacker sheet: which image the frames are on and its size.
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class TexturePackerMetaDataJSONModel
	{
		[JsonProperty("app")]
		private string m_app;

		[JsonProperty("version")]
		private string m_version;

		[JsonProperty("image")]
		private string m_image;

		[JsonProperty("format")]
		private string m_format;

		[JsonProperty("size")]
		private TexturePackerSpriteFrameJSONModel.PixelSize m_size;

		[JsonProperty("scale")]
		private string m_scale;

		public string App
		{
			get { return m_app; }
		}

		public string Version
		{
			get { return m_version; }
		}

		public string Image
		{
			get { return m_image; }
		}

		public string Format
		{
			get { return m_format; }
		}

		/// <summary>
		/// The sheet size in pixels; null when the file does not give it.
		/// </summary>
		public TexturePackerSpriteFrameJSONModel.PixelSize Size
		{
			get { return m_size; }
		}

		public float Scale
		{
			get
			{
				float fScale;
				if (!string.IsNullOrEmpty(m_scale) && float.TryParse(m_scale, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fScale))
				{
					return fScale;
				}
				return 1.0f;
			}
		}
	}
}
