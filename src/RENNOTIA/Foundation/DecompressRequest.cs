/*
 * Decompresses a stream produced by CompressRequest: a 5-byte LZMA properties block, an 8-byte
 * uncompressed length, then the compressed data. StartRequest, run from the base constructor,
 * reads that header synchronously on the calling thread. It starts DoDecompress on a worker thread
 * only if the header is complete. Progress is measured against the length from the header, and a
 * decode exception is stored for the base Update to report.
 */
using System;
using System.Threading;
using SevenZip.Sdk;
using System.IO;
using LzmaHelper = SevenZip.Sdk.Compression.Lzma;

namespace RENNOTIA.Foundation
{
    internal class DecompressRequest : CompressionRequest
    {
        #region Private variables
        /// <summary>
        /// A new decoder is created for each request in StartRequest and configured from the header
        /// before the thread starts.
        /// </summary>
        private LzmaHelper.Decoder        m_decoder                   =   null;
        private long                    m_decompressedSize;
        #endregion

        #region Constructor
        internal DecompressRequest(Stream src, 
                                 Stream dst, 
                                 CompressionStartedDelegate onStart,
                                 CompressionProgressDelegate onProgress,
                                 CompressionCompleteDelegate onComplete, 
                                 CompressionErrorDelegate    onError,
                                 ThreadPriority priority) : base(src, dst, onStart, onProgress, onComplete, onError, priority)
        {
            
        }
        #endregion

        #region Properties
        private LzmaHelper.Decoder        Decoder                     
        {
            get { return m_decoder; }
            set { m_decoder = value; }
        }
        private long                    DecompressedSize            
        {
            get { return m_decompressedSize; }
            set { m_decompressedSize = value; }
        }
        #endregion

        #region Methods
        override protected long StartRequest()
        {
            Decoder = new LzmaHelper.Decoder();
            long decompressedSize;

            // On a short header, ReadHeader has already called OnError or thrown, and no thread
            // starts.
            if (ReadHeader(out decompressedSize))
            {
                DecompressedSize = decompressedSize;
                Thread = new Thread(new ThreadStart(DoDecompress));
                Thread.Priority = Priority;
                Thread.Start();                
            }

            return decompressedSize;
        }
        public override void SetProgress(long inSize, long outSize) 
        {
            // Output bytes written so far over the decompressed size read from the header.
            Progress = (float)((double)outSize / (double)DecompressedSize);
        }
        private bool ReadHeader(out long decompressedSize)
        {
            decompressedSize = 0;
            byte[] properties2 = new byte[5];

            // Fewer than 5 bytes leaves the decoder unconfigured. The error goes to OnError or,
            // when there is none, is thrown out of the constructor.
            if (Src.Read(properties2, 0, 5) != 5)
            {
                Exception e = new Exception("input .lzma is too short");                
                if (OnError != null)
                {
                    OnError(Src, Dst, e);
                }
                else
                {
                    throw e;
                }

                return false;
            }

            Decoder.SetDecoderProperties(properties2);

            decompressedSize = 0;
            for (int i = 0; i < 8; i++)
            {
                int v = Src.ReadByte();
                if (v < 0)
                {
                    Exception e = new Exception("Can't Read 1");
                    if (OnError != null)
                    {
                        OnError(Src, Dst, e);
                    }
                    else
                    {
                        throw e;
                    }
                    return false;
                }
                // Bytes are least significant first: 00 10 00 00 00 00 00 00 gives 0x10 << 8 =
                // 4096.
                decompressedSize |= ((long)(byte)v) << (8 * i);
            }

            return true;
        }

        private void DoDecompress()
        {
            // Reading the header advanced Position by 13 bytes, so a 1013-byte source leaves 1000
            // compressed bytes. Src must support Length and Position.
            long compressedSize = Src.Length - Src.Position;

            try
            {
                Decoder.Code(Src, Dst, compressedSize, DecompressedSize, this);
            }
            catch (Exception e)
            {
                Exception = e;
            }
        }
        #endregion
    }
}
