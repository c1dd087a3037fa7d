namespace RENNOTIA.Foundation
{
    //
    // PhantomSimpleTimer
    //
    // This class implements a simple timer that uses the game engine's frame timer.
    public class PhantomSimpleTimer
    {
        private float endTime;
        private float startTime;
        private bool bIsStarted;

        public PhantomSimpleTimer()
        {
            // A start time of zero means not started. IsDone and Update rely on this.
            endTime = 0;
            startTime = 0;
            bIsStarted = false;
        }
        public bool IsStarted()
        {
            return bIsStarted;
        }

        //StartTimer
        //@Description: Start this timer with a certain amount of time to elapse for this timer.
        //@Param - timeToElapseInMS: This time in milliseconds for when you want this so called "timer" to run
        public void StartTimer(float timeToElapseInMS)
        {
            startTime = PhantomUtil.PhantomGetTimeMS();
            // The end time is absolute, in the same millisecond clock as PhantomGetTimeMS.
            endTime = startTime + timeToElapseInMS;
            bIsStarted = true;
        }

        //StartTimer
        //@Description: Start this timer with a certain start time and amount of time to elapse for this timer.
        //@Param - timeToElapseInMS: This time in milliseconds for when you want this so called "timer" to run.
        public void StartTimer(float fStartTime, float timeToElapseInMS)
        {
            startTime = fStartTime;
            endTime = startTime + timeToElapseInMS;
            
            // A start time in the future leaves the timer unstarted until Update sees the clock
            // pass it.
            bIsStarted = false;
            if ( PhantomUtil.PhantomGetTimeMS() >= startTime)
            {
                bIsStarted = true;
            }
        }

        //Update
        //@Description: Updates the state of the timer
        public void Update()
        {
            // A zero or negative span never counts as started here.
            if (startTime != 0.0f && PhantomUtil.PhantomGetTimeMS() > startTime && endTime > startTime)
            {
                bIsStarted = true;
            }
        }

        // ResetTimer
        //@Description: Resets this timer back to a "normalized" state.
        public void ResetTimer()
        {
            startTime = 0;
            endTime = 0;
            bIsStarted = false;
        }

        // IsDone
        //@Description: Returns whether this timer is done or not.
        //!N.B. - this will reset the timer once you check to see if done
        public bool IsDone()
        {
            bool bDone = false;
            // This succeeds once only, because clearing startTime makes later calls return false
            // until the timer is restarted. endTime is kept, so IsCompleted still reports true.
            if ( startTime != 0.0f && endTime < PhantomUtil.PhantomGetTimeMS() )
            {
                bDone = true;
                startTime = 0;
                bIsStarted = false;
            }
            return bDone;
        }

        //IsCompleted
        //@Description: Returns whether or not this timer is completed
        public bool IsCompleted()
        {
            bool bCompleted = false;
            // This check ignores startTime. A reset timer, with endTime 0, reports completed as
            // soon as the clock is above zero.
            if (endTime < PhantomUtil.PhantomGetTimeMS())
            {
                bCompleted = true;
            }
            return bCompleted;
        }
    };
}
