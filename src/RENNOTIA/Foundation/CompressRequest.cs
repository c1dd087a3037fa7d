/*
 * Compresses one source stream into a destination on a worker thread using the LZMA encoder. The
 * base constructor calls StartRequest, which creates the encoder and starts DoCompress. The
 * encoder reports back through SetProgress, and a caught exception is stored for the base Update
 * to report. The output begins with the encoder properties and an 8-byte uncompressed length,
 * which is the header DecompressRequest reads back.
 */
using System;
using System.Threading;
using SevenZip.Sdk;
using System.IO;
using LzmaHelper = SevenZip.Sdk.Compression.Lzma;

namespace RENNOTIA.Foundation
{
    internal class CompressRequest : CompressionRequest
    {
        #region Private variables
        private LzmaHelper.Encoder        m_coder                     =   null;
        #endregion

        #region Constructor
        internal CompressRequest(Stream src, 
                                 Stream dst, 
                                 CompressionStartedDelegate onStart,
                                 CompressionProgressDelegate onProgress,
                                 CompressionCompleteDelegate onComplete, 
                                 CompressionErrorDelegate     onError,
                                 ThreadPriority priority) : base(src, dst, onStart, onProgress, onComplete, onError,  priority)
        {
            
        }
        #endregion

        #region Properties
        private LzmaHelper.Encoder        Coder                       
        {
            get { return m_coder; }
            set { m_coder = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs from inside the base constructor, so the thread is already running when the request
        /// is stored. The returned source length becomes Size, which is later passed to the
        /// completion callback.
        /// </summary>
        override protected long StartRequest()
        {
            Coder = new LzmaHelper.Encoder();

            Thread = new Thread(new ThreadStart(DoCompress));
            Thread.Priority = Priority;
            Thread.Start();

            return Src.Length;
        }
        public override void SetProgress(long inSize, long outSize) 
        {
            // Fraction of input consumed so far; for example, 512 KB read from a 2 MB source gives
            // 0.25.
            Progress = (float)((double)inSize / (double)Src.Length); 
        }
        private void DoCompress()
        {
            Coder.WriteCoderProperties(Dst);		    
            // The length is written as 8 bytes in host byte order, while ReadHeader assembles it
            // least significant byte first.
            Dst.Write(BitConverter.GetBytes(Src.Length), 0, 8);
    		
            try
            {
                Coder.Code(Src, Dst, Src.Length, -1, this);
            }
            catch(Exception e)
            {
                Exception = e;
            }
        }
        #endregion
    }
}
