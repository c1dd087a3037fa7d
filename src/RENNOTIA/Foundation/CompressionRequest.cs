/*
 * Base for one asynchronous LZMA job: it holds the streams, the four callbacks, the worker thread
 * and the state shared between that thread and the main thread. The constructor stores its
 * arguments and then calls the subclass's StartRequest, which starts the worker and returns the
 * Size. The worker writes Progress through the coder's SetProgress callback and records any
 * Exception. The owner calls Update each frame on the main thread; Update raises OnProgress and,
 * once the thread has stopped, marks the request finished or reports the failure. Cancel aborts
 * the thread and Close releases both streams.
 */
using System;
using System.Threading;
using SevenZip.Sdk;
using System.IO;

namespace RENNOTIA.Foundation
{
    internal abstract class CompressionRequest : ICodeProgress
    {
        #region Private variables
        private Thread              m_thread                    =   null;
        private bool                m_isfinished                =   false;
        private bool                m_paused                    =   false;
        private Stream              m_src                       =   null;
        private Stream              m_dst                       =   null;
        private CompressionStartedDelegate      m_onStart           =   null;
        private CompressionProgressDelegate     m_onProgress        =   null;
        private CompressionCompleteDelegate     m_onComplete        =   null;
        private CompressionErrorDelegate        m_onError           =   null;
        private Exception           m_exception                 =   null;
        private ThreadPriority      m_priority;

        /// <summary>
        /// Written by the worker thread and read by Update on the main thread. PreviousProgress
        /// holds the last value reported, so OnProgress fires only when the value rises.
        /// </summary>
        private float               m_progress                  =   0;
        private float               m_previousProgress          =   0;
        private long                m_size                      =   0;

        #endregion

        #region Constructor
        internal CompressionRequest(Stream src, 
                                    Stream dst, 
                                    CompressionStartedDelegate onStart,
                                    CompressionProgressDelegate onProgress,
                                    CompressionCompleteDelegate onComplete, 
                                    CompressionErrorDelegate    onError, 
                                    ThreadPriority priority)
        {
            Isfinished      = false;
            Src             = src;
            Dst             = dst;
            OnStart         = onStart;
            OnProgress      = onProgress;
            OnComplete      = onComplete;
            OnError         = onError;
            Priority        = priority;

            PreviousProgress = 0;
            // This must run last: StartRequest reads Src, Priority and OnError, which are set
            // above, and it runs before the subclass constructor body.
            Size = StartRequest();                        
        }
        #endregion

        #region Properties
        protected Thread                    Thread 
        {
            get { return m_thread; }
            set { m_thread = value; }
        }
        public bool                         Isfinished 
        {
            get { return m_isfinished; }
            protected set { m_isfinished = value; }
        }
        public bool                         Paused 
        {
            get { return m_paused; }
            internal set
            {
                // Only a real change has any effect. Resuming wakes a worker thread that is
                // blocked in a sleep, wait or join by interrupting it.
                if (m_paused != value)
                {
                    m_paused = value;
                    if (!value && Thread != null && Thread.ThreadState == ThreadState.WaitSleepJoin)
                    {
                        Thread.Interrupt();
                    }
                }
            }
        }
        internal Stream                     Src 
        {
            get { return m_src; }
            private set { m_src = value; }
        }
        internal Stream                     Dst 
        {
            get { return m_dst; }
            private set { m_dst = value; }
        }
        internal CompressionStartedDelegate  OnStart 
        {
            get { return m_onStart; }
            private set { m_onStart = value; }
        }
        internal CompressionProgressDelegate OnProgress
        {
            get { return m_onProgress; }
            private set { m_onProgress = value; }
        }
        internal CompressionCompleteDelegate OnComplete
        {
            get { return m_onComplete; }
            private set { m_onComplete = value; }
        }
        internal CompressionErrorDelegate    OnError
        {
            get { return m_onError; }
            private set { m_onError = value; }
        }
        public Exception                Exception 
        {
            get { return m_exception; }
            protected set { m_exception = value; }
        }
        protected ThreadPriority            Priority 
        {
            get { return m_priority; }
            private set { m_priority = value; }
        }
        protected float Progress
        {
            get { return m_progress; }
            set { m_progress = value; }
        }
        private float PreviousProgress
        {
            get { return m_previousProgress; }
            set { m_previousProgress = value; }
        }
        public long Size
        {
            get { return m_size; }
            private set { m_size = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Each subclass implements this to create its coder and start the worker thread. It is
        /// called from the constructor, and its return value becomes Size.
        /// </summary>
        protected abstract long StartRequest();
        internal void Update()
        {
            if (Thread != null && Thread.IsAlive)
            {
                // Progress readings of 0.2 and then 0.2 again produce one report, because the
                // callback needs a value higher than the last one reported.
                if (OnProgress != null && PreviousProgress < Progress)
                {
                    PreviousProgress = Progress;
                    OnProgress(Src, Dst, Progress);
                }
            }
            else if (Exception != null)
            {
                // Reported once. The exception is kept, so the caller removes the request as
                // failed rather than complete.
                if (!Isfinished)
                {
                    Thread = null;
                    Isfinished = true;
                    if (OnError != null)
                    {
                        OnError(Src, Dst, m_exception); 
                    }
                    else
                    {
                        // With no OnError, the failure is rethrown to whoever called Update, after
                        // Isfinished has already been set to true.
                        throw Exception;
                    }
                }
            }
            else
            {
                // Reached when the thread has exited without an exception, or was never started.
                Thread = null;
                Isfinished = true;
            }
        }
        
        virtual internal void Cancel()
        {
            // Thread is null when the decompress header failed: no thread was started to abort.
            if (Thread != null)
            {
                // The worker is aborted before Close releases the streams it reads and writes.
                Thread.Abort();
            }
            Close();
        }
        /// <summary>
        /// ICodeProgress callback invoked by the LZMA coder on the worker thread; each subclass
        /// turns the byte counts into Progress.
        /// </summary>
        public abstract void SetProgress(long inSize, long outSize);
        virtual internal void Close()
        {
            // Flushes then closes both streams and clears the references. After this Src and Dst
            // are null, so calling Close a second time would dereference null.
            Src.Flush();
            Src.Close();
            Src = null;

            Dst.Flush();
            Dst.Close();
            Dst = null;

            Thread = null;
            // Clearing the exception means a cancelled request no longer reads as failed.
            Exception = null;
        }
        #endregion
    }
}
