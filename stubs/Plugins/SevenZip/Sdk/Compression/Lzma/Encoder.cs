// Stand-in for the LZMA SDK encoder: hands on to SharpCompress's LZMA encoder. Output is the raw LZMA stream
// of the SDK layout: the caller writes the 5 property bytes (WriteCoderProperties) and any length itself.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Sdk.Compression.Lzma
{
	/// <summary>
	/// LZMA encoder (lc 3, lp 0, pb 2, 1 MiB dictionary, no end marker).
	/// </summary>
	public class Encoder
	{
		private const int DICTIONARY_SIZE = 1 << 20;
		private const int BUFFER_SIZE = 1 << 16;

		private static LzmaEncoderProperties NewProperties()
		{
			return new LzmaEncoderProperties(false, DICTIONARY_SIZE);
		}

		/// <summary>
		/// Writes the 5 property bytes (lc/lp/pb byte, then the dictionary size, little-endian).
		/// </summary>
		public void WriteCoderProperties(Stream outStream)
		{
			byte[] properties;
			using (LzmaStream probe = new LzmaStream(NewProperties(), false, Stream.Null))
			{
				properties = probe.Properties;
			}
			outStream.Write(properties, 0, properties.Length);
		}

		/// <summary>
		/// Compresses inSize bytes of inStream (all of it when inSize is -1) to outStream, reporting progress.
		/// outSize is not used by the encoder.
		/// </summary>
		public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
		{
			long outStart = outStream.CanSeek ? outStream.Position : 0;
			long read = 0;
			byte[] buffer = new byte[BUFFER_SIZE];
			LzmaStream encoder = new LzmaStream(NewProperties(), false, outStream);
			try
			{
				while (inSize < 0 || read < inSize)
				{
					int want = inSize < 0 ? buffer.Length : (int)Math.Min(buffer.Length, inSize - read);
					int n = inStream.Read(buffer, 0, want);
					if (n <= 0)
					{
						break;
					}
					encoder.Write(buffer, 0, n);
					read += n;
					if (progress != null)
					{
						progress.SetProgress(read, outStream.CanSeek ? outStream.Position - outStart : 0);
					}
				}
			}
			finally
			{
				// Finishes the LZMA stream; the output stream stays open.
				encoder.Dispose();
			}
			if (progress != null)
			{
				progress.SetProgress(read, outStream.CanSeek ? outStream.Position - outStart : 0);
			}
		}
	}
}
