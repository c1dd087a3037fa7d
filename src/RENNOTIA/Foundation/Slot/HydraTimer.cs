using System;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A millisecond timer on HydraTime's clock that calls its callback when it runs out, once or
	/// every period while it repeats. HydraTime keeps these by ID and updates them.
	/// </summary>
	public class HydraTimer
	{
		protected Action callBack;
		protected float fStartTime;
		protected float fDuration;
		protected bool bRepeat;
		protected bool bRunning;

		public HydraTimer(Action callBack)
		{
			this.callBack = callBack;
			bRunning = false;
		}

		/// <summary>
		/// Starts (or restarts) the timer now.
		/// </summary>
		public void StartTimer(float fDuration, bool bRepeat)
		{
			this.fDuration = fDuration;
			this.bRepeat = bRepeat;
			fStartTime = HydraTime.Time;
			bRunning = true;
		}

		/// <summary>
		/// Stops the timer; with performCallback a running timer calls its callback now.
		/// </summary>
		public void ClearTimer(bool performCallback)
		{
			bool bWasRunning = bRunning;
			bRunning = false;

			if (performCallback && bWasRunning && callBack != null)
			{
				callBack();
			}
		}

		public void Update()
		{
			if (!bRunning)
			{
				return;
			}

			float fNow = HydraTime.Time;

			if (fNow - fStartTime < fDuration)
			{
				return;
			}

			if (bRepeat && fDuration > 0.0f)
			{
				fStartTime += fDuration;
			}
			else
			{
				bRunning = false;
			}

			if (callBack != null)
			{
				callBack();
			}
		}

		public bool IsRunning()
		{
			return bRunning;
		}

		/// <summary>
		/// Milliseconds left, 0 when stopped.
		/// </summary>
		public float GetTimeRemaining()
		{
			if (!bRunning)
			{
				return 0.0f;
			}

			return Math.Max(0.0f, fDuration - (HydraTime.Time - fStartTime));
		}
	}
}
