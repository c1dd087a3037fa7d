namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The music under a credit count-up: a bang-up sample that loops while credits are counted,
	/// and a stinger that hits when the count-up is stopped. The loop then rings on under the
	/// stinger for the stinger delay before it is gone.
	/// </summary>
	public class OBDERELSlotCounterLoop
	{
		protected PhantomSample pSampleLoop;
		protected PhantomSample pSampleStinger;
		protected float fStingerDelay;
		protected bool bRunning;

		public OBDERELSlotCounterLoop()
		{
			bRunning = false;
		}

		/// <summary>
		/// Starts the loop at full volume. A loop still running is cut off without its stinger, so
		/// two count-ups never sound together.
		/// </summary>
		public void Start(PhantomSample pLoop, PhantomSample pStinger, float fStingerDelayMS)
		{
			if(pSampleLoop != null && pSampleLoop != pLoop)
			{
				pSampleLoop.Stop();
			}

			pSampleLoop = pLoop;
			pSampleStinger = pStinger;
			fStingerDelay = fStingerDelayMS;

			if(pSampleLoop != null)
			{
				pSampleLoop.Loop(100.0f);
			}
			bRunning = true;
		}

		/// <summary>
		/// Ends the count-up music: the stinger plays and the loop fades out over the stinger
		/// delay (at once when the delay is 0). Stopping a loop that is not running does nothing.
		/// </summary>
		public void Stop()
		{
			if(!bRunning)
			{
				return;
			}
			bRunning = false;

			if(pSampleStinger != null)
			{
				pSampleStinger.Play();
			}

			if(pSampleLoop != null)
			{
				if(fStingerDelay > 0.0f)
				{
					pSampleLoop.SetFadeOut(fStingerDelay);
				}
				else
				{
					pSampleLoop.Stop();
				}
			}
		}

		/// <summary>
		/// Holds the loop while the game is paused or out of focus and lets it carry on when both
		/// are back.
		/// </summary>
		public void Update(bool isPaused, bool hasFocus)
		{
			if(!bRunning || pSampleLoop == null)
			{
				return;
			}

			bool bShouldHold = isPaused || !hasFocus;
			if(bShouldHold && !pSampleLoop.IsPaused())
			{
				pSampleLoop.Pause();
			}
			else if(!bShouldHold && pSampleLoop.IsPaused())
			{
				pSampleLoop.Resume();
			}
		}

		/// <summary>
		/// Loop volume from 0 to 100, for instance silent while a big win sounds.
		/// </summary>
		public void SetVolume(float fVolume)
		{
			if(pSampleLoop != null)
			{
				pSampleLoop.SetVolume(fVolume);
			}
		}

		/// <summary>
		/// Brings the running loop up from its current volume to full over fDurationMS.
		/// </summary>
		public void SetFadeIn(float fDurationMS)
		{
			if(bRunning && pSampleLoop != null)
			{
				pSampleLoop.SetFade(fDurationMS, pSampleLoop.GetVolume(), 100.0f);
			}
		}
	}
}
