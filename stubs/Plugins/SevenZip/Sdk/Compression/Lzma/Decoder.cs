// Stand-in for the LZMA SDK decoder: hands on to SharpCompress's LZMA decoder.
using System.IO;

namespace SevenZip.Sdk.Compression.Lzma
{
	/// <summary>
	/// LZMA decoder for the SDK layout: properties set from the 5 header bytes, then Code with the sizes.
	/// </summary>
	public class Decoder
	{
		private readonly SharpCompress.Compressors.LZMA.Decoder m_decoder = new SharpCompress.Compressors.LZMA.Decoder();

		/// <summary>
		/// The 5 property bytes: lc/lp/pb, then the dictionary size.
		/// </summary>
		public void SetDecoderProperties(byte[] properties)
		{
			m_decoder.SetDecoderProperties(properties);
		}

		/// <summary>
		/// Decompresses inSize bytes of inStream into outSize bytes of outStream, reporting progress.
		/// </summary>
		public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
		{
			m_decoder.Code(inStream, outStream, inSize, outSize, progress == null ? null : new ProgressRelay(progress));
		}

		private sealed class ProgressRelay : SharpCompress.Compressors.LZMA.ICodeProgress
		{
			private readonly ICodeProgress m_target;

			public ProgressRelay(ICodeProgress target)
			{
				m_target = target;
			}

			public void SetProgress(long inSize, long outSize)
			{
				m_target.SetProgress(inSize, outSize);
			}
		}
	}
}
