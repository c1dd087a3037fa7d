using Newtonsoft.Json;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// One sprite of a TexturePacker sheet ("JSON (Array)" format): where it sits on the sheet and
	/// how it was trimmed. All values are pixels.
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class TexturePackerSpriteFrameJSONModel
	{
		/// <summary>
		/// A pixel rectangle, top-left origin.
		/// </summary>
		[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
		public class PixelRect
		{
			[JsonProperty("x")]
			public int x;
			[JsonProperty("y")]
			public int y;
			[JsonProperty("w")]
			public int w;
			[JsonProperty("h")]
			public int h;
		}

		/// <summary>
		/// A pixel size.
		/// </summary>
		[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
		public class PixelSize
		{
			[JsonProperty("w")]
			public int w;
			[JsonProperty("h")]
			public int h;
		}

		[JsonProperty("filename")]
		private string m_name;

		[JsonProperty("frame")]
		private PixelRect m_frame;

		[JsonProperty("rotated")]
		private bool m_rotated;

		[JsonProperty("trimmed")]
		private bool m_trimmed;

		[JsonProperty("spriteSourceSize")]
		private PixelRect m_spriteSourceSize;

		[JsonProperty("sourceSize")]
		private PixelSize m_sourceSize;

		/// <summary>
		/// The sprite's name without the image extension ("Reelplate.png" is "Reelplate").
		/// </summary>
		public string Name
		{
			get
			{
				if (m_name == null)
				{
					return string.Empty;
				}
				int iDot = m_name.LastIndexOf('.');
				if (iDot > 0 && iDot >= m_name.Length - 5)
				{
					return m_name.Substring(0, iDot);
				}
				return m_name;
			}
		}

		/// <summary>
		/// The sprite's area on the sheet, in the sprite's own orientation: a rotated sprite covers
		/// h by w pixels of the sheet.
		/// </summary>
		public PixelRect Frame
		{
			get { return m_frame ?? new PixelRect(); }
		}

		/// <summary>
		/// True when the sprite was turned a quarter turn clockwise on the sheet.
		/// </summary>
		public bool Rotated
		{
			get { return m_rotated; }
		}

		public bool Trimmed
		{
			get { return m_trimmed; }
		}

		/// <summary>
		/// Where the trimmed part lies in the original image.
		/// </summary>
		public PixelRect SpriteSourceSize
		{
			get
			{
				if (m_spriteSourceSize != null)
				{
					return m_spriteSourceSize;
				}
				PixelRect rect = new PixelRect();
				rect.w = Frame.w;
				rect.h = Frame.h;
				return rect;
			}
		}

		/// <summary>
		/// The size of the original, untrimmed image.
		/// </summary>
		public PixelSize SourceSize
		{
			get
			{
				if (m_sourceSize != null)
				{
					return m_sourceSize;
				}
				PixelSize size = new PixelSize();
				size.w = Frame.w;
				size.h = Frame.h;
				return size;
			}
		}
	}
}
