// Part of the engine stand-in (stubs/UnityEngine): a text or binary file asset (.txt, .bytes, .json...).
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// A file's bytes, and its text read as UTF-8.
	/// </summary>
	public class TextAsset : Object
	{
		private byte[] m_bytes;

		internal TextAsset(string name, byte[] bytes)
		{
			this.name = name;
			m_bytes = bytes ?? new byte[0];
		}

		public string text
		{
			get
			{
				int start = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_bytes, start, m_bytes.Length - start);
			}
		}

		public byte[] bytes
		{
			get { return m_bytes; }
		}

		public override string ToString()
		{
			return text;
		}
	}
}
