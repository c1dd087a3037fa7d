/*
 * Keeps the running compression and decompression requests, keyed by their source stream, and
 * drives them from Unity's per-frame Update. Compress and Decompress build a request, whose
 * constructor already starts its work, and add it to the map. Update then polls each request,
 * forwards OnComplete or OnError, and drops finished or failed ones. Cancel and CancelAll abort
 * requests and close their streams, application pause is pushed to every request, and quitting
 * cancels all that remain.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace RENNOTIA.Foundation
{
    public class Compression : SGMonoBehaviourSingleton<Compression>
    {
        #region Private variables
        private bool m_paused = false;
        private ThreadPriority m_minimumThreadPriority = ThreadPriority.Normal;
        private ThreadPriority m_maximumThreadPriority = ThreadPriority.Normal;
        /// <summary>
        /// Holds one request per source stream; that stream is the key used by IsProcessing and
        /// Cancel.
        /// </summary>
        private Dictionary<Stream, CompressionRequest> m_requests = new Dictionary<Stream, CompressionRequest>();
        #endregion

        #region Properties
        public ThreadPriority MinimumThreadPriority
        {
            get { return m_minimumThreadPriority; }
            set { m_minimumThreadPriority = value;  }
        }
        public ThreadPriority MaximumThreadPriority
        {
            get { return m_maximumThreadPriority; }
            set { m_maximumThreadPriority = value; }
        }
        private Dictionary<Stream, CompressionRequest> Requests
        {
            get { return m_requests; }
            set { m_requests = value; }
        }
        private bool Paused
        {
            get { return m_paused; }
            set { m_paused = value; }
        }
        #endregion

        #region Methods
        protected ThreadPriority BoundPriority(ThreadPriority priority)
        {
            ThreadPriority boundPriority = (ThreadPriority)Math.Max((int)priority, (int)MinimumThreadPriority);
            return (ThreadPriority)Math.Max((int)boundPriority, (int)MaximumThreadPriority);
        }
        public void CancelAll()
        {
            // Cancel removes the key it is given, so each pass shrinks the map until it is empty.
            while (Requests.Count > 0)
            {
                Cancel(Requests.Keys.First());
            }
        }
        public void Compress(Stream                  src, 
                             Stream                  dst,
                             [Optional] [DefaultParameterValue(null)] CompressionStartedDelegate onStart,
                             [Optional] [DefaultParameterValue(null)] CompressionProgressDelegate onProgress, 
                             [Optional] [DefaultParameterValue(null)] CompressionCompleteDelegate onComplete,
                             [Optional] [DefaultParameterValue(null)] CompressionErrorDelegate onError,
                             [Optional][DefaultParameterValue(ThreadPriority.Normal)] ThreadPriority priority)

        {
            // Dictionary.Add throws ArgumentException if src already has a request in the map.
            Requests.Add(src, new CompressRequest(src, dst, onStart, onProgress, onComplete, onError, BoundPriority(priority)));
        }
        public void Decompress(Stream src, 
                               Stream dst,
                               [Optional] [DefaultParameterValue(null)]  CompressionStartedDelegate    onStart,
                               [Optional] [DefaultParameterValue(null)]  CompressionProgressDelegate   onProgress,
                               [Optional] [DefaultParameterValue(null)]  CompressionCompleteDelegate   onComplete,
                               [Optional] [DefaultParameterValue(null)]  CompressionErrorDelegate      onError,
                               [Optional] [DefaultParameterValue(ThreadPriority.Normal)]   ThreadPriority      priority)
        {
        	// The header is read during this constructor call, so a short input reaches onError
        	// before the request is stored, or throws here when onError is null.
        	Requests.Add(src, new DecompressRequest(src, dst, onStart, onProgress, onComplete, onError, BoundPriority(priority)));
        }
        public bool IsProcessing(Stream src)
        {
            return Requests.ContainsKey(src);
        }
        public void Cancel(Stream src)
        {
            // Streams with no request are ignored. A cancelled request leaves the map at once, so
            // Update never sends it OnComplete or OnError.
            if (Requests.ContainsKey(src))
            {
                CompressionRequest request = Requests[src];
                request.Cancel();
                Requests.Remove(src);
            }
        }
        protected void Update()
        {
            // Iterates a copy so requests can be removed from Requests inside the loop without
            // invalidating the enumerator.
            Dictionary<Stream, CompressionRequest> requestsCopy = new Dictionary<Stream,CompressionRequest>(Requests);
            
            foreach (KeyValuePair<Stream, CompressionRequest> request in requestsCopy)
            {
                // Update the request.
                request.Value.Update();
                
                // An exception takes priority over completion. When the request has no OnError,
                // its own Update may already have rethrown the exception out of this method.
                if (request.Value.Exception != null)
                {
                    // A failure that the request's own Update has reported (it is then finished)
                    // is not reported again.
                    if (request.Value.OnError != null && !request.Value.Isfinished)
                    {
                        request.Value.OnError(request.Value.Src, request.Value.Dst, request.Value.Exception);
                    }
                    
                    Requests.Remove(request.Key);
                }
                else if (request.Value.Isfinished)
                {
                    if (request.Value.OnComplete != null)
                    {
                        // Size is the source length for compression and the length read from the
                        // header for decompression.
                        request.Value.OnComplete(request.Value.Src, request.Value.Dst, request.Value.Size);
                    }
                    Requests.Remove(request.Key);
                }
            }
        }
        protected void OnApplicationPause(bool pauseStatus)
        {
            // The pause state is recorded here and pushed to every active request.
            Paused = pauseStatus;
            
            foreach (CompressionRequest request in Requests.Values)
            {
                request.Paused = pauseStatus;
            }
        }
        protected override void OnApplicationQuit()
        {
            // Cancelling at quit aborts the worker threads and closes all streams still open.
            base.OnApplicationQuit();
            CancelAll();
        }
        #endregion
    }
}
