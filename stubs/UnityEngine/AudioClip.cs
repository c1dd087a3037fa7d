// Part of the engine stand-in (stubs/UnityEngine): a sound asset. Holds its length (read from a WAV header); plays nothing.
using System;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		private int m_iSamples;
		private int m_iChannels = 1;
		private int m_iFrequency = 44100;

		private AudioClip()
		{
		}

		/// <summary>
		/// A clip named after its file; the length comes from a WAV header, else it is 0.
		/// </summary>
		internal static AudioClip FromFile(string name, byte[] data)
		{
			AudioClip clip = new AudioClip();
			clip.name = name;
			if (data != null && data.Length >= 44 && data[0] == 'R' && data[1] == 'I' && data[2] == 'F' && data[3] == 'F')
			{
				int i = 12;
				int blockAlign = 0;
				while (i + 8 <= data.Length)
				{
					string id = System.Text.Encoding.ASCII.GetString(data, i, 4);
					int size = BitConverter.ToInt32(data, i + 4);
					if (id == "fmt " && i + 20 <= data.Length)
					{
						clip.m_iChannels = BitConverter.ToInt16(data, i + 10);
						clip.m_iFrequency = BitConverter.ToInt32(data, i + 12);
						blockAlign = BitConverter.ToInt16(data, i + 20);
					}
					else if (id == "data" && blockAlign > 0)
					{
						clip.m_iSamples = size / blockAlign;
						break;
					}
					i += 8 + size + (size & 1);
				}
			}
			return clip;
		}

		/// <summary>
		/// Length in seconds.
		/// </summary>
		public float length
		{
			get { return m_iFrequency > 0 ? (float)m_iSamples / m_iFrequency : 0f; }
		}

		public int frequency
		{
			get { return m_iFrequency; }
		}
	}
}
